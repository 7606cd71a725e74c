/*
 * Opens a fixed-size dialog titled and filled from the DisplayNameAttribute and
 * DescriptionAttribute read from the given control, with an OK button that closes it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ELBEZO
{
    /// <summary>
    /// The About box of the control: its display name and description, and an OK button.
    /// </summary>
    internal class AboutForm : Form
    {
        public AboutForm(NorteZo control)
        {
            AttributeCollection attributes = TypeDescriptor.GetAttributes(control);
            // Both attributes must be present on the control: a missing one makes the indexer
            // return null, and reading DisplayName or Description from it then throws.
            string name = ((DisplayNameAttribute)attributes[typeof(DisplayNameAttribute)]).DisplayName;
            Text = "About " + name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 110);
            Label label = new Label { Left = 12, Top = 12, Width = 276, Height = 50 };
            // The newline puts the name and the description on separate lines, which the 50-pixel
            // label height leaves room for.
            label.Text = name + "\n" + ((DescriptionAttribute)attributes[typeof(DescriptionAttribute)]).Description;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 213, Top = 75 };
            Controls.AddRange(new Control[] { label, ok });
            AcceptButton = ok;
        }
    }
}
