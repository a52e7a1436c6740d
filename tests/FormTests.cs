/*
 * Tests the settings form through reflection. Each test wraps given settings in a session, shows
 * the form, then reads private controls by field name. It checks what the form displays and what
 * it writes back into the session's settings. Helpers build the expected phone-initial info text
 * from fixed SERT strings and the shared CT captions. Show raises Load, which the designer wires
 * to the form's load handler, so the controls hold values only once Open returns.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class FormTests
{
    /// <summary>
    /// Show is needed because Load fires only then, and every assertion depends on what the load
    /// handler puts into the controls.
    /// </summary>
    static FrmPrinceclassifiedComSetting Open(AppSettings cfg)
    {
        var form = new FrmPrinceclassifiedComSetting(new AppSession("princeclassifiedcom", "princeclassified.com", cfg));
        form.Show();
        return form;
    }

    /// <summary>
    /// Reads a private instance field by name; a name that matches no field gives a
    /// NullReferenceException, and a wrong T gives an invalid cast.
    /// </summary>
    static T Get<T>(Form form, string name) =>
        (T)typeof(FrmPrinceclassifiedComSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static string Text(Form form, string name) => Get<Control>(form, name).Text;

    /// <summary>
    /// Gets the form's private Session field so the tests can check its Cfg after UI events.
    /// </summary>
    static AppSession Session(Form form) => Get<AppSession>(form, "Session");

    /// <summary>
    /// Expected info text: the message, a fixed SERT string, then the PhoneInitial caption from the
    /// shared CT.
    /// </summary>
    static string Info(string msg) => msg + Module1.SERT("⨜⨒", 1803102770) + BaseConfig<CT>.Current.PhoneInitial;

    /// <summary>
    /// Expected text when no list is shown: this happens with initials set but no phone format, and
    /// again after the initials are cleared.
    /// </summary>
    static string DefaultInfo => Info(Module1.SERT("夊夏夏夔夌夏夛夈夙夒夋夏夏夔夌夏夛", 53164442));

    /// <summary>
    /// Separator between initials, as they appear in the stored FilterPhoneInitial value.
    /// </summary>
    static string Sep => Module1.SERT("̾", 552796933);

    /// <summary>
    /// Expected text for a list: each initial gets a fixed suffix, the entries are joined by a
    /// fixed string, and Info wraps the result.
    /// </summary>
    static string Listed(params string[] initials) =>
        Info(string.Join(Module1.SERT("萒萞", 234849342), Array.ConvertAll(initials, x => x + Module1.SERT("룱룱", 1968289929))));

    [Fact]
    public void OpeningShowsSettingsAndLabels()
    {
        // Every field read back below gets a non-default value, so each assertion shows that the
        // form copied that setting.
        var cfg = new AppSettings { Username = "budi", PhoneFormat = "62xxx", FilterPhoneInitial = "811", IsSaveOnlyHasPhone = true,
            IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4, IntervalNextPageMax = 6, IntervalDetailMin = 7, IntervalDetailMax = 9,
            FilterUrls = "a.com\r\nb.com" };
        using (var form = Open(cfg))
        {
            Assert.Equal("budi", Text(form, "Username"));
            // No saved password is given, so the box must stay empty.
            Assert.Equal("", Text(form, "Password"));
            Assert.Equal("62xxx", Text(form, "PhoneFormat"));
            Assert.Equal("811", Text(form, "FilterPhoneInitial"));
            Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            Assert.Equal(new[] { "2", "3", "4", "6", "7", "9" }, Array.ConvertAll(new[] { "IntervalListMin", "IntervalListMax",
                "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" }, n => Text(form, n)));
            Assert.Equal("a.com\r\nb.com", Text(form, "FilterUrls"));
            // Both a format and an initial are set, so the info lists 811.
            Assert.Equal(Listed("811"), Text(form, "FilterPhoneInitialInfo"));
            var ct = BaseConfig<CT>.Current;
            Assert.Equal(ct.Options, form.Text);
            Assert.Equal(ct.FilterBlockedUrls, Text(form, "LblFilterUrls"));
            // Opening the form registered it for retranslation.
            Assert.Contains(form, App.TranslateForms);
            // Change one caption, retranslate, then restore it at once, because CT.Current is
            // shared by every test.
            var old = ct.ResetDefault;
            ct.ResetDefault = "Reset";
            form.TranslateForm();
            ct.ResetDefault = old;
            Assert.Equal("Reset", Text(form, "BtnReset"));
        }
    }

    [Fact]
    public void SavedPasswordShowsDecrypted()
    {
        string encrypted;
        // Encrypts with the key in the named container to get the Base64 text that the form must
        // turn back into the plain password.
        using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = Module1.SERT("RSAKEYVALUE", 2089322858) }))
            encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("rahasia"), false));
        using (var form = Open(new AppSettings { Password = encrypted }))
            Assert.Equal("rahasia", Text(form, "Password"));
    }

    [Fact]
    public void PickingPhoneFormatStoresItAndRebuildsInfo()
    {
        using (var form = Open(new AppSettings { FilterPhoneInitial = "811" }))
        {
            // No phone format is chosen yet, so the info shows the default text even though 811 is
            // set.
            Assert.Equal(DefaultInfo, Text(form, "FilterPhoneInitialInfo"));
            // Index 2 is the third designer item, 0xxx; setting it raises SelectedIndexChanged.
            Get<ComboBox>(form, "PhoneFormat").SelectedIndex = 2;
            Assert.Equal("0xxx", Session(form).Cfg.PhoneFormat);
            Assert.Equal(Listed("811"), Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void TypingPhoneInitialsStoresStrippedTextAndListsEach()
    {
        using (var form = Open(new AppSettings { PhoneFormat = "+62xxx" }))
        {
            var initials = Get<TextBox>(form, "FilterPhoneInitial");
            // A SERT character is typed inside the second initial; the assertion expects it
            // removed, leaving 852.
            initials.Text = "811" + Sep + "8" + Module1.SERT("欓", 1620405044) + "52";
            Assert.Equal("811" + Sep + "852", Session(form).Cfg.FilterPhoneInitial);
            Assert.Equal(Listed("811", "852"), Text(form, "FilterPhoneInitialInfo"));
            // Clearing the initials brings back the default info.
            initials.Text = "";
            Assert.Equal(DefaultInfo, Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void TickingSaveOnlyHasPhoneStoresIt()
    {
        using (var form = Open(new AppSettings()))
        {
            // Setting Checked raises CheckedChanged, whose handler must write the value into the
            // settings.
            Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            Assert.True(Session(form).Cfg.IsSaveOnlyHasPhone);
        }
    }

    [Fact]
    public void ResetShowsDefaults()
    {
        var defaults = new AppSettings();
        // Non-default values make the reset visibly change each field that is checked afterwards.
        using (var form = Open(new AppSettings { Username = "budi", PhoneFormat = "0xxx", FilterPhoneInitial = "811", IsSaveOnlyHasPhone = true, IntervalDetailMax = 9, FilterUrls = "a.com" }))
        {
            // PerformClick runs the BtnReset_Click handler wired in the designer.
            Get<Button>(form, "BtnReset").PerformClick();
            Assert.Equal(defaults.Username, Text(form, "Username"));
            Assert.Equal(defaults.IntervalDetailMax.ToString(), Text(form, "IntervalDetailMax"));
            Assert.Equal(defaults.FilterUrls, Text(form, "FilterUrls"));
            // The reset is checked in both places: some defaults on the controls, the rest in the
            // session settings.
            var cfg = Session(form).Cfg;
            Assert.Equal(defaults.PhoneFormat, cfg.PhoneFormat);
            Assert.Equal(defaults.FilterPhoneInitial, cfg.FilterPhoneInitial);
            Assert.Equal(defaults.IsSaveOnlyHasPhone, cfg.IsSaveOnlyHasPhone);
        }
    }
}
