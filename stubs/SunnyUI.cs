// Stand-in for the Sunny.UI control library, which the NuGet registry here does not serve: each
// control is the plain Windows Forms class it stands for, with only what this project uses.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>An edit dialog: an OK button at its foot closes it with DialogResult.OK.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK;

        public UIEditForm()
        {
            btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 32, DialogResult = DialogResult.OK };
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
