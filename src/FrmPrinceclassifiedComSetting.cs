/*
 * Shows and edits the scraper settings held in the session's AppSettings, with a login, timing
 * intervals, phone options and URL filters. On load, SetCfg copies the settings into the controls,
 * and only then is SdhInit set, so that change handlers fired while the fields are filled do not
 * rebuild the phone hint. After that, edits to the phone format, the phone initials and the
 * save-only-with-phone box are written straight back to Session.Cfg. SetFilterPhoneInitial cleans
 * the initials text, stores it, and shows sample numbers built from the format's prefix and each
 * initial. TranslateForm sets the captions from the current CT texts.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using Obsalin;
using Newtonsoft.Json;
using System.ComponentModel;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmPrinceclassifiedComSetting : UIEditForm
    {
        private AppSession Session;

        /// <summary>
        /// Stays false until the first SetCfg in Load has finished, so handlers that run during
        /// that fill skip SetFilterPhoneInitial.
        /// </summary>
        private bool SdhInit = false;

        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmPrinceclassifiedComSetting(AppSession session)
        {
            // The designer controls must exist before the tab colours and captions below are set.
            InitializeComponent();

            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Registering the form in App.TranslateForms keeps it listed with the other
            // translatable forms.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs even before SdhInit is set, so selecting the index in SetCfg already
            // copies the format into Session.Cfg.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if(SdhInit) SetFilterPhoneInitial();
        }

        #region method

        #region event

        private void FrmPrinceclassifiedComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A fresh AppSettings supplies the default values. Only the values that handlers copy
            // back, such as the phone format, initials and checkbox, reach Session.Cfg this way.
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        #endregion

        /// <summary>
        /// Fills every control from cfg without saving anything itself. Any write-back comes only
        /// from the change handlers it fires.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Clearing the field first keeps an earlier password from staying in the box when cfg
            // has none.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when the stored format is not in the list, which leaves no
            // format selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password)) {
                // Only a non-empty stored password is decrypted for display. An empty one leaves
                // the box blank.
                Password.Text = cfg.Password.DecryptRSA(Module1.SERT("RSAKEYVALUE", 2089322858));
            }
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var ct = BaseConfig<CT>.Current;
            Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;
            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;
            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // This is the default hint. It stays in place when the format or the initials are
            // empty, or when building the samples throws.
            string msg = Module1.SERT("夊夏夏夔夌夏夛夈夙夒夋夏夏夔夌夏夛", 53164442);
            try
            {
                // A character is removed from the typed initials, and the cleaned text is written
                // back to both the box and Session.Cfg.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("欓", 1620405044), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The prefix is the part of the phone format between the two markers. It is
                    // put in front of every initial.
                    var prefix = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("ᢵ", 1249253533), Module1.SERT("롅", 1360771180));

                    if(!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries, so a doubled separator adds
                        // a sample made of the prefix and suffix alone.
                        var initials = FilterPhoneInitial.Text.Split(new[] { Module1.SERT("̾", 552796933) }, StringSplitOptions.None);
                        var list = new List<string>();
                        foreach (var x in initials) list.Add(prefix + x + Module1.SERT("룱룱", 1968289929));

                        // The joined samples replace the default hint.
                        msg = string.Join(Module1.SERT("萒萞", 234849342), list);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the hint is still written below.
                App.Debug(Module1.SERT("⭎⭸⭩⭛\u2B74⭱⭩⭸⭯⭍\u2B75⭲⭳⭸⭔⭳\u2B74⭩\u2B74⭼⭱⬧⬽", 1338190621) + ex.Message, Module1.SERT("", 2003583390));
            }

            // The hint is always followed by the translated PhoneInitial text.
            FilterPhoneInitialInfo.Text = msg + Module1.SERT("⨜⨒", 1803102770) + BaseConfig<CT>.Current.PhoneInitial;
        }

        #endregion

        #region Core Code

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
