/*
 * A settings dialog that loads the session's AppSettings into its controls, lets the user edit
 * login, crawl intervals, URL filters and phone-number filters, and writes the values back to
 * Session.Cfg when OK is pressed. SetCfg fills the controls from a settings object. The Load
 * handler then sets SdhInit, so change handlers only rebuild the phone-filter preview once the
 * controls are filled. The phone format and the "save only with phone" option are written to
 * Session.Cfg as soon as they change, while the remaining fields are only copied in btnOK_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Sunny.UI;

namespace Obsalin
{
    // ReSharper disable once InconsistentNaming
    public partial class FrmTonatonComSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg object this form reads and writes directly, so edits are
        /// visible to the rest of the program without copying.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Set only after Load has filled the controls; until then the TextChanged and
        /// SelectedIndexChanged handlers skip SetFilterPhoneInitial.
        /// </summary>
        private bool SdhInit = false;
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel LblDash1;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel LblDash2;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel LblDash3;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmTonatonComSetting(AppSession session)
        {
            InitializeComponent();
            this.Session = session;

            // Tab pages get the form's background colour so they blend with the surrounding form.
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            
            // The form adds itself to App.TranslateForms and applies the current language's texts
            // right away.
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written to the shared config immediately, so the change stays in place even if the
            // dialog is not confirmed with OK.
            this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            if (this.SdhInit) this.SetFilterPhoneInitial();
        }

        private void FrmTonatonComSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(this.Session.Cfg);
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only refills the controls with a fresh AppSettings. Session.Cfg takes these defaults
            // when OK is pressed, except the phone fields, which the change handlers write
            // straight away because SdhInit is already true.
            this.SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records which stage was running, so the debug message shows where saving failed: 1
            // phone fields, 2 default substitution, 3 conversion and copying.
            int no = 0;

            try
            {
                no = 1;
                this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                
                no = 2;
                // Only the exact text "0" is replaced by a default, for example list interval 6 to
                // 9 seconds. An empty box reaches Convert.ToInt32, which throws FormatException
                // and is reported as stage 3.
                if (this.IntervalListMin.Text == "0") this.IntervalListMin.Text = "6";
                if (this.IntervalListMax.Text == "0") this.IntervalListMax.Text = "9";
                if (this.IntervalNextPageMin.Text == "0") this.IntervalNextPageMin.Text = "3";
                if (this.IntervalNextPageMax.Text == "0") this.IntervalNextPageMax.Text = "5";
                if (this.IntervalDetailMin.Text == "0") this.IntervalDetailMin.Text = "5";
                if (this.IntervalDetailMax.Text == "0") this.IntervalDetailMax.Text = "9";
                // Removes one trailing separator: "a|b|" becomes "a|b", while "a||" becomes "a|".
                if (this.FilterUrls.Text.Right(1) == "|") this.FilterUrls.Text = this.FilterUrls.Text.Left(this.FilterUrls.Text.Length - 1);
                
                no = 3;
                this.Session.Cfg.IntervalListMin = Convert.ToInt32(this.IntervalListMin.Text);
                this.Session.Cfg.IntervalListMax = Convert.ToInt32(this.IntervalListMax.Text);
                this.Session.Cfg.IntervalNextPageMin = Convert.ToInt32(this.IntervalNextPageMin.Text);
                this.Session.Cfg.IntervalNextPageMax = Convert.ToInt32(this.IntervalNextPageMax.Text);
                this.Session.Cfg.IntervalDetailMin = Convert.ToInt32(this.IntervalDetailMin.Text);
                this.Session.Cfg.IntervalDetailMax = Convert.ToInt32(this.IntervalDetailMax.Text);
                this.Session.Cfg.Username = this.Username.Text;
                // The password is stored encrypted, and SetCfg decrypts it again when the form
                // loads.
                this.Session.Cfg.Password = this.Password.Text.EncryptRSA("");
                this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
                this.Session.Cfg.FilterUrls = this.FilterUrls.Text;
                this.Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"Can't save settings: {no} {ex.Message}", "Error");
                // Clearing DialogResult keeps the modal dialog open so the user can correct the
                // input. Fields already assigned before the exception stay changed in Session.Cfg.
                this.DialogResult = DialogResult.None;
            }

        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit) this.SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // The box is cleared first, so an empty stored password leaves it blank instead of
            // keeping the previous text.
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // The combo selection is matched by exact text against the stored format string.
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);
            
            if (string.IsNullOrEmpty(cfg.Password) == false) this.Password.Text = cfg.Password.DecryptRSA("");
            
            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            this.FilterUrls.Text = cfg.FilterUrls;
        }
        
        public void TranslateForm()
        {
            var ct = CT.Current;

            this.Text = ct.Options;
            this.TabOptions.Text = ct.Options;
            this.TabFilters.Text = ct.Filters;
            
            this.LblLogin.Text = ct.Login;
            this.LblUsername.Text = ct.Username;
            this.LblPassword.Text = ct.Password;
            
            this.LblOptions.Text = ct.Options;
            this.IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            this.LblInterval.Text = ct.Interval;
            this.LblIntervalList.Text = ct.GetList;
            this.LblIntervalNextPage.Text = ct.NextPage;
            this.LblIntervalDetail.Text = ct.GetDetail;
            this.LblSecond1.Text = ct.Seconds;
            this.LblSecond2.Text = ct.Seconds;
            this.LblSecond3.Text = ct.Seconds;
            
            this.LblFilterUrls.Text = ct.FilterBlockedUrls;
            this.BtnReset.Text = ct.ResetDefault;
        }
        
        /// <summary>
        /// Builds the preview text for the phone-prefix filter and stores the space-stripped filter
        /// text in Session.Cfg.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var filter = "";

            try
            {
                // Spaces are removed before saving, so "02 4" is stored as "024".
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace(" ", "");
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                
                if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                {
                    // Takes the prefix that GetBetween extracts from the selected phone format.
                    // Each filter entry is then placed after this prefix and followed by two
                    // marker characters.
                    var pre = this.PhoneFormat.Text.GetBetween("<", "占");
                    if (!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                    {
                        // Empty entries are kept. "024,05" gives two entries joined by ",,", while
                        // "024," gives a second entry with only the prefix and markers.
                        var phones = this.FilterPhoneInitial.Text.Split(",", StringSplitOptions.None);
                        List<string> ls = new List<string>();
                        foreach (var phone in phones)
                        {
                            ls.Add(pre + phone + "占占");
                        }
                        filter = string.Join(",,", ls);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the preview is still updated below with whatever
                // filter was built.
                App.Debug($"SetFilterPhoneInitial error{ex.Message}", "");
            }

            // When the format or the filter text is empty, the preview shows just the separator
            // and the translated hint.
            FilterPhoneInitialInfo.Text = filter + ",,,, " + CT.Current.PhoneInitial;
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not components exist, so the form's own resources are
            // always released.
            base.Dispose(disposing);
        }
        
    }
}
