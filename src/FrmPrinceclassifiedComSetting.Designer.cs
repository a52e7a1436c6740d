using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmPrinceclassifiedComSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            LblLogin = new UILabel { Location = new Point(10, 10), AutoSize = true };
            LblUsername = new UILabel { Location = new Point(20, 40), AutoSize = true };
            Username = new UITextBox { Location = new Point(150, 37), Width = 200 };
            LblPassword = new UILabel { Location = new Point(20, 70), AutoSize = true };
            Password = new UITextBox { Location = new Point(150, 67), Width = 200, UseSystemPasswordChar = true };
            LblOptions = new UILabel { Location = new Point(10, 105), AutoSize = true };
            IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(20, 130), AutoSize = true };
            LblPhoneFormat = new UILabel { Location = new Point(20, 163), AutoSize = true, Text = "Phone format" };
            PhoneFormat = new UIComboBox { Location = new Point(150, 160), DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "+62xxx", "62xxx", "0xxx" });
            LblFilterPhoneInitial = new UILabel { Location = new Point(20, 193), AutoSize = true, Text = "Phone initial" };
            FilterPhoneInitial = new UITextBox { Location = new Point(150, 190), Width = 200 };
            FilterPhoneInitialInfo = new UILabel { Location = new Point(150, 215), Size = new Size(300, 45) };
            LblInterval = new UILabel { Location = new Point(10, 270), AutoSize = true };
            LblIntervalList = new UILabel { Location = new Point(20, 298), AutoSize = true };
            IntervalListMin = new UITextBox { Location = new Point(150, 295), Width = 50 };
            uiLabel11 = new UILabel { Location = new Point(205, 298), AutoSize = true, Text = "-" };
            IntervalListMax = new UITextBox { Location = new Point(220, 295), Width = 50 };
            LblSecond1 = new UILabel { Location = new Point(280, 298), AutoSize = true };
            LblIntervalNextPage = new UILabel { Location = new Point(20, 328), AutoSize = true };
            IntervalNextPageMin = new UITextBox { Location = new Point(150, 325), Width = 50 };
            uiLabel7 = new UILabel { Location = new Point(205, 328), AutoSize = true, Text = "-" };
            IntervalNextPageMax = new UITextBox { Location = new Point(220, 325), Width = 50 };
            LblSecond2 = new UILabel { Location = new Point(280, 328), AutoSize = true };
            LblIntervalDetail = new UILabel { Location = new Point(20, 358), AutoSize = true };
            IntervalDetailMin = new UITextBox { Location = new Point(150, 355), Width = 50 };
            uiLabel1 = new UILabel { Location = new Point(205, 358), AutoSize = true, Text = "-" };
            IntervalDetailMax = new UITextBox { Location = new Point(220, 355), Width = 50 };
            LblSecond3 = new UILabel { Location = new Point(280, 358), AutoSize = true };
            BtnReset = new UISymbolButton { Location = new Point(20, 395), AutoSize = true };
            LblFilterUrls = new UILabel { Location = new Point(10, 10), AutoSize = true };
            FilterUrls = new UITextBox { Location = new Point(10, 35), Size = new Size(440, 380), Multiline = true, ScrollBars = ScrollBars.Vertical };

            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone,
                LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblInterval,
                LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            ClientSize = new Size(480, 470);
            StartPosition = FormStartPosition.CenterScreen;

            Load += FrmPrinceclassifiedComSetting_Load;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
        }
    }
}
