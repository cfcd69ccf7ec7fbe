using System;
using System.Windows.Forms;

namespace MelneVex.SettingFRM
{
    /// <summary>
    /// Hosts the proxy-check settings page with OK, Apply, Cancel and Restore defaults. Apply and
    /// OK save through the page; Apply stays disabled until the page reports a change.
    /// </summary>
    public class SettingsFRM : Form
    {
        private ProxyCheckFRM page;
        private Button btnOK = new Button();
        private Button btnApply = new Button();
        private Button btnCancel = new Button();
        private Button btnRestore = new Button();

        public SettingsFRM()
        {
            page = new ProxyCheckFRM(ref btnApply);
            page.TopLevel = false;
            page.Location = new System.Drawing.Point(0, 0);
            this.Controls.Add(page);
            page.Show();
            addButton(btnRestore, "Restore defaults", 8, 110, new EventHandler(btnRestore_Click));
            addButton(btnOK, "OK", 148, 75, new EventHandler(btnOK_Click));
            addButton(btnApply, "Apply", 228, 75, new EventHandler(btnApply_Click));
            addButton(btnCancel, "Cancel", 308, 75, new EventHandler(btnCancel_Click));
            // Loading the page's values raised its change events; nothing has changed yet.
            btnApply.Enabled = false;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(page.Width, page.Height + 40);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            // Mono's ShowDialog disables every other open form, the hosted page among them.
            this.Load += delegate { page.Enabled = true; };
        }

        private void addButton(Button btn, string text, int left, int width, EventHandler onClick)
        {
            btn.Text = text;
            btn.Location = new System.Drawing.Point(left, page.Height + 8);
            btn.Size = new System.Drawing.Size(width, 25);
            btn.Click += onClick;
            this.Controls.Add(btn);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            page.saveSetting();
            btnApply.Enabled = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            page.saveSetting();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            iProperties.MAIN.reset();
            page.setSettingToUI();
        }
    }
}
