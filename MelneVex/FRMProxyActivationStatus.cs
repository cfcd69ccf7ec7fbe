/*
 * Builds a fixed dialog that names the active proxy and offers three buttons. Each button carries
 * a DialogResult, so a click closes the modal form and ShowDialog returns Yes, No or Cancel.
 */
using System.Windows.Forms;

namespace MelneVex
{
    /// <summary>
    /// Tells that a proxy is active and asks what to do: Yes turns it off and goes on, No goes on
    /// with it, Cancel stops.
    /// </summary>
    public class FRMProxyActivationStatus : Form
    {
        public FRMProxyActivationStatus()
        {
            Label lbMessage = new Label();
            lbMessage.Location = new System.Drawing.Point(12, 12);
            lbMessage.Size = new System.Drawing.Size(330, 50);
            // The proxy name is read once at construction, so the text does not change while the
            // dialog is open.
            lbMessage.Text = "A proxy is active now: " + Proxies.GetProxyName() + "\nYes: turn it off and go on. No: go on with it. Cancel: stop.";
            this.Controls.Add(lbMessage);
            // The buttons are 75 wide and start 80 apart at 102, 182 and 262, so the last one ends
            // at 337 inside the 354 client width.
            addButton("Yes", DialogResult.Yes, 102);
            addButton("No", DialogResult.No, 182);
            addButton("Cancel", DialogResult.Cancel, 262);
            this.ClientSize = new System.Drawing.Size(354, 102);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Proxy is active";
        }

        /// <summary>
        /// Because each button has a DialogResult, clicking it closes the modal form without a
        /// handler. Closing the window from its title bar returns Cancel.
        /// </summary>
        private void addButton(string text, DialogResult result, int left)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.DialogResult = result;
            btn.Location = new System.Drawing.Point(left, 68);
            btn.Size = new System.Drawing.Size(75, 23);
            this.Controls.Add(btn);
        }
    }
}
