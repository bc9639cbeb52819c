using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmBayutJoSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Name = "Tab1", Location = new Point(0, 0), Size = new Size(460, 440) };
            TabOptions = new TabPage { Name = "TabOptions" };
            TabFilters = new TabPage { Name = "TabFilters" };
            LblLogin = new UILabel { Name = "LblLogin", Location = new Point(10, 10) };
            LblUsername = new UILabel { Name = "LblUsername", Location = new Point(20, 40) };
            Username = new UITextBox { Name = "Username", Location = new Point(130, 38), Size = new Size(200, 24) };
            LblPassword = new UILabel { Name = "LblPassword", Location = new Point(20, 70) };
            Password = new UITextBox { Name = "Password", Location = new Point(130, 68), Size = new Size(200, 24), PasswordChar = '*' };
            LblOptions = new UILabel { Name = "LblOptions", Location = new Point(10, 100) };
            IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(20, 125), Size = new Size(400, 24) };
            LblInterval = new UILabel { Name = "LblInterval", Location = new Point(10, 160) };
            LblIntervalList = new UILabel { Name = "LblIntervalList", Location = new Point(20, 190) };
            IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(130, 188), Size = new Size(50, 24) };
            uiLabel11 = new UILabel { Name = "uiLabel11", Location = new Point(185, 190), Size = new Size(15, 23), Text = "-" };
            IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(205, 188), Size = new Size(50, 24) };
            LblSecond1 = new UILabel { Name = "LblSecond1", Location = new Point(265, 190) };
            LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Location = new Point(20, 220) };
            IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(130, 218), Size = new Size(50, 24) };
            uiLabel7 = new UILabel { Name = "uiLabel7", Location = new Point(185, 220), Size = new Size(15, 23), Text = "-" };
            IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(205, 218), Size = new Size(50, 24) };
            LblSecond2 = new UILabel { Name = "LblSecond2", Location = new Point(265, 220) };
            LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Location = new Point(20, 250) };
            IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(130, 248), Size = new Size(50, 24) };
            uiLabel1 = new UILabel { Name = "uiLabel1", Location = new Point(185, 250), Size = new Size(15, 23), Text = "-" };
            IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(205, 248), Size = new Size(50, 24) };
            LblSecond3 = new UILabel { Name = "LblSecond3", Location = new Point(265, 250) };
            LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Location = new Point(10, 290), Text = "Phone format" };
            PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(130, 288), Size = new Size(200, 24) };
            LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Location = new Point(10, 320), Text = "Phone initial" };
            FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(130, 318), Size = new Size(200, 24) };
            FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(20, 350), Size = new Size(420, 23) };
            BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(320, 380), Size = new Size(120, 28) };
            LblFilterUrls = new UILabel { Name = "LblFilterUrls", Location = new Point(10, 10), Size = new Size(420, 23) };
            FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(10, 40), Size = new Size(430, 360), Multiline = true };
            PhoneFormat.Items.AddRange(new object[] { "Jordan (+962)", "United Arab Emirates (+971)", "Saudi Arabia (+966)", "Egypt (+20)" });
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2, LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            ClientSize = new Size(460, 480);
            Controls.Add(Tab1);
            Load += FrmBayutJoSetting_Load;
        }
    }
}
