/*
 * Draws a settings page's title as bold 10-point text, left-aligned and vertically centred over a
 * light grey strip; HeaderName reads and writes that text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelneVex.SettingFRM
{
    /// <summary>
    /// Title strip of a settings page.
    /// </summary>
    public class settingFRMheader : UserControl
    {
        private Label lbHeader = new Label();

        public settingFRMheader()
        {
            lbHeader.Dock = DockStyle.Fill;
            lbHeader.TextAlign = ContentAlignment.MiddleLeft;
            // The control's own font family is kept, so only size and weight change.
            lbHeader.Font = new Font(this.Font.FontFamily, 10F, FontStyle.Bold);
            this.BackColor = Color.Gainsboro;
            this.Controls.Add(lbHeader);
        }

        public string HeaderName { get { return lbHeader.Text; } set { lbHeader.Text = value; } }
    }
}
