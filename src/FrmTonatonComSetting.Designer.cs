using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmTonatonComSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Bounds = new Rectangle(8, 8, 470, 340) };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = new UILabel { Bounds = new Rectangle(10, 10, 200, 23) };
            LblUsername = new UILabel { Bounds = new Rectangle(20, 40, 110, 23) };
            Username = new UITextBox { Bounds = new Rectangle(140, 38, 300, 25) };
            LblPassword = new UILabel { Bounds = new Rectangle(20, 70, 110, 23) };
            Password = new UITextBox { Bounds = new Rectangle(140, 68, 300, 25), UseSystemPasswordChar = true };
            LblOptions = new UILabel { Bounds = new Rectangle(10, 105, 200, 23) };
            IsSaveOnlyHasPhone = new UICheckBox { Bounds = new Rectangle(20, 130, 420, 25) };
            LblInterval = new UILabel { Bounds = new Rectangle(10, 165, 200, 23) };
            LblIntervalList = new UILabel { Bounds = new Rectangle(20, 195, 110, 23) };
            IntervalListMin = new UITextBox { Bounds = new Rectangle(140, 193, 60, 25) };
            LblDash1 = new UILabel { Bounds = new Rectangle(205, 195, 15, 23), Text = "-" };
            IntervalListMax = new UITextBox { Bounds = new Rectangle(225, 193, 60, 25) };
            LblSecond1 = new UILabel { Bounds = new Rectangle(295, 195, 100, 23) };
            LblIntervalNextPage = new UILabel { Bounds = new Rectangle(20, 225, 110, 23) };
            IntervalNextPageMin = new UITextBox { Bounds = new Rectangle(140, 223, 60, 25) };
            LblDash2 = new UILabel { Bounds = new Rectangle(205, 225, 15, 23), Text = "-" };
            IntervalNextPageMax = new UITextBox { Bounds = new Rectangle(225, 223, 60, 25) };
            LblSecond2 = new UILabel { Bounds = new Rectangle(295, 225, 100, 23) };
            LblIntervalDetail = new UILabel { Bounds = new Rectangle(20, 255, 110, 23) };
            IntervalDetailMin = new UITextBox { Bounds = new Rectangle(140, 253, 60, 25) };
            LblDash3 = new UILabel { Bounds = new Rectangle(205, 255, 15, 23), Text = "-" };
            IntervalDetailMax = new UITextBox { Bounds = new Rectangle(225, 253, 60, 25) };
            LblSecond3 = new UILabel { Bounds = new Rectangle(295, 255, 100, 23) };
            BtnReset = new UISymbolButton { Bounds = new Rectangle(20, 285, 130, 28) };
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password,
                LblOptions, IsSaveOnlyHasPhone, LblInterval, LblIntervalList, IntervalListMin, LblDash1, IntervalListMax,
                LblSecond1, LblIntervalNextPage, IntervalNextPageMin, LblDash2, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, LblDash3, IntervalDetailMax, LblSecond3, BtnReset });

            LblFilterUrls = new UILabel { Bounds = new Rectangle(10, 10, 430, 23) };
            FilterUrls = new UITextBox { Bounds = new Rectangle(10, 35, 440, 100), Multiline = true, ScrollBars = ScrollBars.Vertical };
            LblPhoneFormat = new UILabel { Bounds = new Rectangle(10, 148, 120, 23), Text = "Phone format" };
            PhoneFormat = new UIComboBox { Bounds = new Rectangle(140, 145, 310, 25), DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "<0占占 占占占 占占占占", "<+233 占占 占占占 占占占占" });
            LblFilterPhoneInitial = new UILabel { Bounds = new Rectangle(10, 183, 120, 23), Text = "Phone initials" };
            FilterPhoneInitial = new UITextBox { Bounds = new Rectangle(140, 180, 310, 25) };
            FilterPhoneInitialInfo = new UILabel { Bounds = new Rectangle(140, 210, 310, 90) };
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls, LblPhoneFormat, PhoneFormat,
                LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo });

            ClientSize = new Size(486, 390);
            Controls.Add(Tab1);
            Load += FrmTonatonComSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
