/*
 * Lays out a dialog header: a bold title, a description placed below it and indented, and an image
 * docked to the right. The three properties pass straight through to the Text or Image of those
 * controls, so nothing is stored in the control itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelneVex.Controls
{
    /// <summary>
    /// Header of a dialog: a title, a description under it and an image on the right.
    /// </summary>
    public class Topbar : UserControl
    {
        private Label lbHeader = new Label();
        private Label lbDescription = new Label();
        private PictureBox pbImage = new PictureBox();

        public Topbar()
        {
            // Setting the font explicitly means the header no longer follows later Font changes on
            // the Topbar; the bold face comes from the font the Topbar has when it is built.
            lbHeader.Font = new Font(this.Font, FontStyle.Bold);
            lbHeader.Location = new Point(10, 6);
            lbHeader.AutoSize = true;
            // The transparent backgrounds let the Topbar's own background show behind both labels
            // and the image.
            lbHeader.BackColor = Color.Transparent;
            lbDescription.Location = new Point(22, 24);
            lbDescription.AutoSize = true;
            lbDescription.BackColor = Color.Transparent;
            pbImage.Size = new Size(48, 48);
            pbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            // Docked right, the image spans the full height of the control with a width of 48,
            // while both labels keep fixed positions.
            pbImage.Dock = DockStyle.Right;
            pbImage.BackColor = Color.Transparent;
            this.Controls.Add(lbHeader);
            this.Controls.Add(lbDescription);
            this.Controls.Add(pbImage);
        }

        public string aHeader { get { return lbHeader.Text; } set { lbHeader.Text = value; } }

        public string aDescription { get { return lbDescription.Text; } set { lbDescription.Text = value; } }

        public Image aImage { get { return pbImage.Image; } set { pbImage.Image = value; } }
    }
}
