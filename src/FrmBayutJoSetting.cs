/*
 * A settings window that edits the AppSession's Config in place. On Load, SetCfg fills the
 * controls and SdhInit is then raised. From then on, the phone-format and phone-initial handlers
 * rebuild the preview label through SetFilterPhoneInitial. Some handlers write to Session.Config
 * as soon as a control changes. The remaining fields are parsed and copied only in btnOK_Click,
 * which also stamps Session.LastUpdate. TranslateForm labels the controls from the current
 * TranslationText, and the constructor registers the form in App.TranslateForms.
 */
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmBayutJoSetting : UIEditForm
    {
        /// <summary>
        /// The session whose Config is read and written directly. There is no separate copy, so
        /// handler writes take effect before OK is pressed.
        /// </summary>
        private AppSession Session;

        /// <summary>
        /// Stays false while SetCfg fills the controls during Load. This stops change handlers from
        /// rebuilding the preview against half-loaded values.
        /// </summary>
        bool SdhInit = false;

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

        public FrmBayutJoSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // The tab pages take the form's background colour so they blend with it.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// Stores the chosen format immediately and refreshes the preview, because the prefix in
        /// the preview is cut from this text.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Config.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Order matters: fill the controls while SdhInit is false, then enable the handlers, then
        /// build the preview once explicitly.
        /// </summary>
        private void FrmBayutJoSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Config);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Loads default AppSettings into the controls only. Session.Config changes only where a
        /// change handler writes it, or when OK copies the values.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Config.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// step records how far the copy got (0 = phone fields, 2 = text normalisation, 3 = config
        /// assignment) for the log. Any exception is caught and logged, and assignments made before
        /// the failure stay in Config. Convert.ToInt32 throws FormatException on non-numeric text,
        /// and that exception skips the LastUpdate stamp.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int step = 0;
            try
            {
                Session.Config.PhoneFormat = PhoneFormat.Text;
                Session.Config.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // Each interval box swaps one specific text value for a replacement before it is
                // parsed below.
                if (IntervalListMin.Text == "춸") IntervalListMin.Text = "䟵";
                if (IntervalListMax.Text == "끍") IntervalListMax.Text = "⅏";
                if (IntervalNextPageMin.Text == "蒙") IntervalNextPageMin.Text = "ϝ";
                if (IntervalNextPageMax.Text == "ꭻ") IntervalNextPageMax.Text = "옐";
                if (IntervalDetailMin.Text == "⥢") IntervalDetailMin.Text = "혃";
                if (IntervalDetailMax.Text == "庖") IntervalDetailMax.Text = "튘";

                // Drops a single trailing character when it matches. Only one character is
                // removed, even if several are present.
                if (StringHelper.Right(FilterUrls.Text, 1) == "\u202D")
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                step = 3;
                Session.Config.Username = Username.Text;
                // The password is kept encrypted in Config, and SetCfg decrypts it for display.
                Session.Config.Password = Password.Text.EncryptRSA("");
                Session.Config.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Config.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Config.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Config.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Config.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Config.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Config.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Config.FilterUrls = FilterUrls.Text;

                // Reached only if every assignment above succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"{step}: {ex.Message}", "⥠⥇⥏⥆");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// FindStringExact returns -1 when the format is not in the list, which leaves the combo
        /// with no selection.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so an empty stored password does not leave earlier text in the box.
            Password.Text ="";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("");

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
            // All visible captions come from the current translation, so calling this again
            // relabels the open form.
            var L = BaseConfig<TranslationText>.Current;

            Text = L.Options;

            TabOptions.Text = L.Options;
            TabFilters.Text = L.Filters;

            LblLogin.Text = L.Login;
            LblUsername.Text = L.Username;
            LblPassword.Text = L.Password;

            LblOptions.Text = L.Options;
            IsSaveOnlyHasPhone.Text = L.IsSaveOnlyHasPhone;

            LblInterval.Text = L.Interval;
            LblIntervalList.Text = L.List;
            LblIntervalNextPage.Text = L.NextPage;
            LblIntervalDetail.Text = L.GetDetail;

            LblSecond1.Text = L.Seconds;
            LblSecond2.Text = L.Seconds;
            LblSecond3.Text = L.Seconds;
            LblFilterUrls.Text = L.FilterBlockedUrls;
            BtnReset.Text = L.ResetDefault;
        }

        /// <summary>
        /// Builds the preview text. It strips one character from the initials, saves them to
        /// Config, then wraps each initial as prefix + initial + suffix. For example, if the split
        /// yields "5" and "6", the result is the two wrapped items joined by the separator string.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            // The default text is kept when the format or the initials are empty, or when an error
            // occurs before rs is reassigned.
            string rs = "ᇠᇽᇹᇳᆳᆳ";
            string[] listArray;
            List<string> listNew;
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("鴌", "");
                Session.Config.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (string.IsNullOrEmpty(PhoneFormat.Text) == false
                    && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // The prefix is the part of the format text between the two marker strings.
                    var prefix = StringHelper.GetBetween(PhoneFormat.Text, "\u0CF7", "땆");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // StringSplitOptions.None keeps empty entries, so adjacent separators
                        // produce items made of the prefix and suffix alone.
                        listArray = FilterPhoneInitial.Text.Split("䬘", StringSplitOptions.None);
                        listNew = new List<string>();
                        foreach (string col in listArray)
                            listNew.Add(prefix + col + "䗣䗣");
                        rs = String.Join("춘추", listNew);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Execution continues so the label below is still set.
                App.Debug( "褸褏褏褒褏"+ ex.Message, "褸褏褏褒褏");
            }
            // Runs on every call, appending the translated phone-initial caption after a fixed
            // separator.
            FilterPhoneInitialInfo.Text = rs + "ᤴ᤺" + BaseConfig<TranslationText>.Current.PhoneInitial;

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on explicit disposal, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
