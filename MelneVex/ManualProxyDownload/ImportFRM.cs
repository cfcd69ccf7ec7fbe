/*
 * Shows a dialog that scans pasted text for IPv4 addresses with ports. Each hit becomes a new row
 * under folder ID "1" of the caller's proxy table, and the table is then saved to its file. The
 * Import button runs importText and reports how many rows were added. It sets DialogResult to OK
 * only when at least one row was added, which closes the dialog when it is shown modally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MelneVex.ManualProxyDownload
{
    /// <summary>
    /// Takes pasted text, finds the IPv4 addresses with their ports in it and adds each one to
    /// Downloads (ID "1") as a basic proxy.
    /// </summary>
    public class ImportFRM : Form
    {
        /// <summary>
        /// This is the caller's table: rows are added to it and saved through it directly, so the
        /// caller sees the import without reloading.
        /// </summary>
        private MyDataMNG tableOfProxy;
        private TextBox tbText = new TextBox();
        private CheckBox cbNoPort = new CheckBox();
        private Button btnImport = new Button();

        public ImportFRM(MyDataMNG table)
        {
            tableOfProxy = table;
            tbText.Multiline = true;
            tbText.AcceptsReturn = true;
            tbText.AcceptsTab = true;
            tbText.ScrollBars = ScrollBars.Both;
            tbText.Location = new System.Drawing.Point(8, 8);
            tbText.Size = new System.Drawing.Size(420, 260);
            cbNoPort.Text = "Also addresses without a port";
            cbNoPort.Location = new System.Drawing.Point(8, 278);
            cbNoPort.Size = new System.Drawing.Size(250, 22);
            btnImport.Text = "Import";
            btnImport.Location = new System.Drawing.Point(353, 276);
            btnImport.Size = new System.Drawing.Size(75, 25);
            btnImport.Click += new EventHandler(btnImport_Click);
            this.Controls.Add(tbText);
            this.Controls.Add(cbNoPort);
            this.Controls.Add(btnImport);
            this.ClientSize = new System.Drawing.Size(436, 310);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import proxies from text";
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            int added = importText(tbText.Text, cbNoPort.Checked);
            MessageBox.Show(this, added + " proxies were added to Downloads.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // When nothing was found, DialogResult stays unset, so a modal dialog stays open and
            // the text can be edited and imported again.
            if (added > 0) this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds every address found as "ip:port"; a missing port becomes 80 and one out of range
        /// is brought into range, as the add dialog does.
        /// </summary>
        private int importText(string text, bool getIPwithNoPort)
        {
            DataTable found = new mFillter().getFilteredIPs(text, new List<string> { ":", " ", "\t" }, getIPwithNoPort);
            // The add dialog is created only for its port and split-address rules and is never
            // shown here.
            FRMaddProxy portRules = new FRMaddProxy();
            // One PIDmng instance gives every row in the loop its ID through getNEWpid.
            PIDmng pid = new PIDmng();
            foreach (DataRow r in found.Rows)
            {
                string ip = r["IP"].ToString();
                string port = portRules.checkNchangePort(r["Port"].ToString());
                string split = portRules.getFullAddForSplit(ip, port, "", "", "", "", "", "", "", "");
                // Name and address are both "ip:port", "1" is the parent folder, and the last
                // "false" is the IsFolder value the import test selects on.
                tableOfProxy.addNewRow(ip + ":" + port, ip + ":" + port, "", "", "", "", "", "1", pid.getNEWpid(), "5", "false", split, "false");
            }
            // The table is saved once after the loop, even when nothing was found.
            tableOfProxy.saveTBLToFile();
            // The return value is the number of found rows, and each found row was added once
            // above.
            return found.Rows.Count;
        }
    }
}
