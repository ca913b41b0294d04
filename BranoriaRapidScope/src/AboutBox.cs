using System.Drawing;
using System.Windows.Forms;

namespace Branoria.RapidScope
{
    /// <summary>
    /// About dialog showing the attributes of RapidScope.exe
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Text = "About " + RapidScopeAssemblyInfo.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 200);

            // With a single column, each label and the button take their own row in the order
            // added.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(12), ColumnCount = 1 };
            foreach (var line in new[]
            {
                RapidScopeAssemblyInfo.Product,
                "Version " + RapidScopeAssemblyInfo.Version,
                RapidScopeAssemblyInfo.Company,
                RapidScopeAssemblyInfo.Copyright,
                RapidScopeAssemblyInfo.Description,
            })
            {
                layout.Controls.Add(new Label { Text = line, AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            }
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            layout.Controls.Add(okButton);
            // OK is both the accept and the cancel button, so Enter and Esc each close the dialog
            // with DialogResult.OK.
            AcceptButton = okButton;
            CancelButton = okButton;
            Controls.Add(layout);
        }
    }
}
