// Stand-in for the Sunny.UI control library, which the NuGet registry here does not serve: each
// control is the plain Windows Forms class it stands for, with only what this project uses.
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>An edit dialog: an OK button at its foot closes it with DialogResult.OK, unless one of its
    /// Click handlers sets DialogResult to None.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK;
        private DialogResult? clickResult;

        public UIEditForm()
        {
            btnOK = new OkButton { Text = "OK", Dock = DockStyle.Bottom, Height = 32 };
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        // Windows Forms closes a dialog only once the click is handled; Mono's Form closes it as soon as its
        // DialogResult is set, so the result is held here while the OK button's Click handlers run.
        public new DialogResult DialogResult
        {
            get => clickResult ?? base.DialogResult;
            set { if (clickResult.HasValue) clickResult = value; else base.DialogResult = value; }
        }

        private class OkButton : Button
        {
            protected override void OnClick(EventArgs e)
            {
                var form = (UIEditForm)FindForm();
                form.clickResult = DialogResult.OK;
                base.OnClick(e);
                var result = form.clickResult.Value;
                form.clickResult = null;
                form.DialogResult = result;
            }
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
