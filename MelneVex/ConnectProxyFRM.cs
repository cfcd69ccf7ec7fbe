/*
 * Switches the system proxy on or off once the form is shown, then closes. Any exception from the
 * switch is stored in a public field instead of being thrown, so callers read it after ShowDialog
 * returns.
 */
using System;
using System.Windows.Forms;

namespace MelneVex
{
    /// <summary>
    /// Sets (true, address) or unsets (false) the system proxy when shown, keeps any failure in
    /// exception (null on success), and closes.
    /// </summary>
    public class ConnectProxyFRM : Form
    {
        /// <summary>
        /// This stays null on success, and the dialog result carries no outcome, so callers must
        /// read this field.
        /// </summary>
        public Exception exception = null;
        private bool isConnect;
        private string address;

        public ConnectProxyFRM(bool _isConnect, string _address)
        {
            isConnect = _isConnect;
            address = _address;
            Label lbStatus = new Label();
            lbStatus.Dock = DockStyle.Fill;
            lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbStatus.Text = isConnect ? "Activating proxy " + address + "..." : "Deactivating proxy...";
            this.Controls.Add(lbStatus);
            this.ClientSize = new System.Drawing.Size(280, 50);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Text = "Proxy";
            this.Shown += new EventHandler(ConnectProxyFRM_Shown);
        }

        private void ConnectProxyFRM_Shown(object sender, EventArgs e)
        {
            try
            {
                if (isConnect)
                    Proxies.SetProxy(address);
                else
                    Proxies.UnsetProxy();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            // Close runs on success and failure alike, so one ShowDialog call makes exactly one
            // attempt.
            this.Close();
        }
    }
}
