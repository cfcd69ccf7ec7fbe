/*
 * Ties the proxy table, the folder tree and the recent-proxy list together. The table is bound to
 * the grid and its empty-folder labels, and the tree is built from the root "0" with a reference
 * to the same table. Commands that change the table save it to file and then call refreshView,
 * which rebuilds the tree on the folder shown in the grid, redraws it and re-reads the proxy
 * state. Switching the proxy always goes through a modal ConnectProxyFRM, and the settings keep
 * the address only when that dialog reports no exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALLAREN;
using MelneVex.generalClasses;
using MelneVex.NewProxyChecker;

namespace MelneVex
{
    /// <summary>
    /// The main window: the folder tree on the left, the shown folder's content on the right, the
    /// commands of the proxy list in the tool strip and the active proxy in the status strip.
    /// </summary>
    public partial class MainFRM : Form
    {
        /// <summary>
        /// The mini window and the import window receive this same instance, so their edits land in
        /// this table.
        /// </summary>
        internal MyDataMNG tableOfProxy = new MyDataMNG();
        private LastUsedProxyMNG lastUse;

        public MainFRM()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the grid, labels and text box passed
            // here are created there.
            tableOfProxy.initDataMNG(ref dataGridView1, ref label1, ref label2, ref tbPath);
            dataTreeView1.FirstINIT(ref tableOfProxy);
            dataTreeView1.initTopology("0");
            lastUse = new LastUsedProxyMNG(ref cbRecent);
            // The status strip shows the system proxy state before the window first appears.
            changeActiveProxy();
        }

        private void MainFRM_Load(object sender, EventArgs e)
        {
            // Shown once the grid is bound to the window, or Mono brings the hidden columns back.
            tableOfProxy.dataGridDisplayData("0", dataTreeView1.SelectedNode.FullPath);
        }

        public void changeActiveProxy()
        {
            // Only a status of 1 counts as set; any other value shows PROXY NOT SET and the
            // crimson icon.
            bool isSet = Proxies.GetProxyStatus() == 1;
            lbstatusText.Text = isSet ? Proxies.GetProxyName() : "PROXY NOT SET";
            lbstatus.Image = isSet ? Properties.Resources.GREEN : Properties.Resources.CRIMSON;
        }

        /// <summary>
        /// Rebuilds the tree on the folder shown in the grid and shows that folder again.
        /// </summary>
        internal void refreshView()
        {
            string shown = tableOfProxy.displayNodeIDinGrid;
            // A shown ID of "-1" is rebuilt on "0", the same mapping addProxyRow uses for new
            // rows.
            dataTreeView1.initTopology(shown == "-1" ? "0" : shown);
            tableOfProxy.updateDataGrid(dataTreeView1);
            // Every refresh also re-reads the system proxy state.
            changeActiveProxy();
        }

        private DataRow selectedGridRow()
        {
            // MultiSelect is off in the designer, so this returns null only when no row is
            // selected.
            if (dataGridView1.SelectedRows.Count != 1) return null;
            // The table row is found by the grid's ID cell. For example, ID 15 gives the filter
            // ID='15'; zero or several matches give null, and callers then skip the command.
            DataRow[] rows = tableOfProxy.Select("ID='" + dataGridView1.SelectedRows[0].Cells["ID"].Value + "'");
            return rows.Length == 1 ? rows[0] : null;
        }

        #region Proxies
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // NewRow gives a row with the table's columns that is not yet in the table, so
            // cancelling the dialog leaves the table unchanged.
            DataRow row = tableOfProxy.NewRow();
            FRMaddProxy frm = new FRMaddProxy("Add proxy", ref row);
            frm.ShowDialog(this);
            if (!frm.IsCanceled) addProxyRow(row, frm.CBisToFav.Checked);
        }

        /// <summary>
        /// Puts a proxy from the add dialog into the folder shown in the grid (My Proxies when the
        /// grid shows the top level) and, when asked, a copy of it with its own ID into Favorites.
        /// </summary>
        internal void addProxyRow(DataRow row, bool isToFav)
        {
            string folder = tableOfProxy.displayNodeIDinGrid;
            // For example, a grid showing folder "12" gives ParentFolderID "12", and a grid
            // showing "-1" gives "0".
            row["ParentFolderID"] = folder == "-1" ? "0" : folder;
            tableOfProxy.Rows.Add(row);
            // The Favorites copy goes into folder "2" with a new ID from PIDmng, so the two rows
            // never share an ID, which the single-match lookup in selectedGridRow relies on.
            if (isToFav) tableOfProxy.Rows.Add(tableOfProxy.copyAndReturnRow(row, "2", new PIDmng().getNEWpid()));
            // The table is saved before refreshView, so the file already matches what the rebuilt
            // view shows.
            tableOfProxy.saveTBLToFile();
            refreshView();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow row = selectedGridRow();
            // Folder rows are skipped, so the edit dialog opens only for proxy rows.
            if (row == null || tableOfProxy.isFolder(row["ID"].ToString())) return;
            FRMaddProxy frm = new FRMaddProxy("Edit proxy", ref row, true);
            frm.ShowDialog(this);
            if (frm.IsCanceled) return;
            // No values are copied back here; the save stores whatever the dialog left in the
            // table row it was given.
            tableOfProxy.saveTBLToFile();
            refreshView();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow row = selectedGridRow();
            // Focus decides the target: with the tree focused, its selected node is deleted;
            // otherwise the selected grid row is. Both paths pass an ID to deleteNodeOnUserAsk.
            if (dataTreeView1.Focused)
            {
                if (dataTreeView1.SelectedNode != null) dataTreeView1.deleteNodeOnUserAsk(((DataTreeNode)dataTreeView1.SelectedNode).nodeID);
            }
            else if (row != null)
            {
                dataTreeView1.deleteNodeOnUserAsk(row["ID"].ToString());
            }
        }

        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            DataTreeNode node = (DataTreeNode)dataTreeView1.SelectedNode;
            // With nothing selected in the tree, the new folder goes under "0".
            dataTreeView1.addNewFolder(node != null ? node.nodeID : "0");
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, so double-clicking a header does nothing.
            if (e.RowIndex < 0) return;
            DataRow row = selectedGridRow();
            if (row == null) return;
            string id = row["ID"].ToString();
            if (tableOfProxy.isFolder(id))
            {
                // This is called first because the next line reads SelectedNode.FullPath as the
                // path of the opened folder.
                dataTreeView1.getNodeOfSelectedRowInGrid(id);
                tableOfProxy.dataGridDisplayData(id, dataTreeView1.SelectedNode.FullPath);
            }
            else
                connectProxy(row["Name"].ToString(), row["Address"].ToString());
        }

        private void MainFRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete typed while a tree node is being renamed belongs to the edit box and must not
            // delete the node.
            bool isRenaming = dataTreeView1.SelectedNode != null && dataTreeView1.SelectedNode.IsEditing;
            if (e.KeyCode == Keys.Delete && !isRenaming) btnDelete_Click(sender, e);
            if (e.KeyCode == Keys.F1)
            {
                // KeyPreview is on, so the form sees F1 first, and suppressing it keeps F1 from
                // also reaching the focused control.
                e.SuppressKeyPress = true;
                btnHelp_Click(sender, e);
            }
        }
        #endregion

        #region Checking
        /// <summary>
        /// Checks the basic host:port proxies of the folder shown in the grid against the check
        /// server, failed ones again up to the times-to-check setting, and offers to remove the
        /// dead ones.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            string folder = tableOfProxy.displayNodeIDinGrid;
            string userIP = ProxyChecker.getUserIP();
            // An IP result that contains "fail", in any letter case, is shown as the error text;
            // otherwise that IP is passed with every proxy.
            if (userIP.ToLower().Contains("fail"))
            {
                MessageBox.Show(userIP, "Check proxies", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CountryChecker countries = new CountryChecker(iProperties.URL.STPSRegionsFile);
            bool isCheckRegion = countries.checkCountryList();
            List<DataRow> toCheck = new List<DataRow>();
            // Only non-folder, non-advanced rows directly in the shown folder are checked. Each
            // address must split into exactly two parts on ':', so "host:8080" is checked and
            // "a:b:c" is skipped.
            foreach (DataRow row in tableOfProxy.Select("ParentFolderID='" + folder + "' and IsFolder='false' and IsAdvance='false'"))
                if (row["Address"].ToString().Split(':').Length == 2) toCheck.Add(row);

            Cursor = Cursors.WaitCursor;
            // Each round rechecks only the rows that failed the round before. With TimesToCheck 3,
            // a proxy that is dead twice and then alive ends as ALIVE, while one dead three times
            // stays DEAD. With 0, nothing is checked and the table is only saved.
            for (int round = 0; round < iProperties.MAIN.CheckProxy_TimesToCheck && toCheck.Count > 0; round++)
            {
                // A new container per round holds only that round's proxies and the region
                // settings.
                ProxyContainer container = new ProxyContainer();
                container.isCheckRegion = isCheckRegion;
                container.setTBLofCountry(ref countries.tableOfCountry);
                foreach (DataRow row in toCheck)
                {
                    string[] hostPort = row["Address"].ToString().Split(':');
                    // Trimming allows spaces around the colon, and the row ID goes along so each
                    // result maps back to its row through Pid.
                    container.addPRXtolist(hostPort[0].Trim(), hostPort[1].Trim(), row["ID"].ToString(), userIP);
                }
                container.performProxyChecking();
                // The list is cleared before the results are read, so it collects only this
                // round's failures.
                toCheck.Clear();
                foreach (ProxyContainer result in container.listOfProxiesResult)
                {
                    bool alive = result.isSucceed;
                    // Each result overwrites the row's test fields, and dead rows get an empty
                    // delay and an empty anonymity level.
                    tableOfProxy.changeTestProxyDetails(result.Pid, result.RESregion, alive ? result.RESDelayTime : "", alive ? "ALIVE" : "DEAD", alive ? "7" : "6", alive ? result.RESanonLevel : "", "No Change", "No Change", false);
                    if (!alive) toCheck.Add(tableOfProxy.Select("ID='" + result.Pid + "'")[0]);
                }
            }
            Cursor = Cursors.Default;
            tableOfProxy.saveTBLToFile();
            refreshView();
            // The question comes after the save and refresh, so the DEAD marks are already in the
            // grid when the user decides.
            if (tableOfProxy.isDeadProxyExistInParent(folder) && MessageBox.Show("Some proxies are dead. Remove them from this folder?", "Check proxies", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                tableOfProxy.removeDeadProxyFromParent(folder);
                refreshView();
            }
        }
        #endregion

        #region Activation
        private void btnActivate_Click(object sender, EventArgs e)
        {
            DataRow row = selectedGridRow();
            if (row != null && !tableOfProxy.isFolder(row["ID"].ToString()))
                connectProxy(row["Name"].ToString(), row["Address"].ToString());
        }

        /// <summary>
        /// Sets the proxy as the mini window does, keeps it in the settings and the recent list.
        /// </summary>
        internal void connectProxy(string name, string address)
        {
            Exception failure = runConnectProxyFRM(true, address);
            // On failure CurrentAddress is cleared, and LastActiveProxy keeps its previous value.
            iProperties.SettingNoRestore.CurrentAddress = failure == null ? address : "";
            if (failure == null) iProperties.SettingNoRestore.LastActiveProxy = address;
            // The proxy joins the recent list whether or not it was set.
            lastUse.addProxyToList(name, address);
            // Setting index 0 raises SelectedIndexChanged, which returns at once for index 0, so
            // choosing from the list does not reconnect.
            cbRecent.SelectedIndex = 0;
            changeActiveProxy();
        }

        internal void btnDeactivate_Click(object sender, EventArgs e)
        {
            Exception failure = runConnectProxyFRM(false, "");
            if (failure == null)
                iProperties.SettingNoRestore.CurrentAddress = "";
            else
                MessageBox.Show("Error 771.\nFail deactivate proxy: " + failure.Message, "Error disconnect proxy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            changeActiveProxy();
        }

        private Exception runConnectProxyFRM(bool isConnect, string address)
        {
            ConnectProxyFRM fr = new ConnectProxyFRM(isConnect, address);
            // The connect form does not set its own position, so this centers it over the main
            // window.
            fr.StartPosition = FormStartPosition.CenterParent;
            fr.ShowDialog(this);
            return fr.exception;
        }

        private void cbRecent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 is the placeholder; refilling the list also lands here with index -1.
            if (cbRecent.SelectedIndex <= 0) return;
            string name = cbRecent.SelectedItem.ToString();
            // The item text is the proxy name, and the address comes from the recent-list manager.
            connectProxy(name, lastUse.getAddressOfSelectedProxy(name));
        }
        #endregion

        #region Other windows
        private void btnMini_Click(object sender, EventArgs e)
        {
            // The main window stays hidden while the modal mini window runs. The view is then
            // refreshed, because the mini window works on the same table and combo box.
            this.Hide();
            frmMinimize mini = new frmMinimize(tableOfProxy, ref cbRecent);
            mini.ShowDialog();
            this.Show();
            refreshView();
        }

        private void btnRotation_Click(object sender, EventArgs e)
        {
            new PRXRotation.PRXrotationFRM().ShowDialog(this);
            // After rotation only the status strip is refreshed, not the tree or the grid.
            changeActiveProxy();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            new ManualProxyDownload.ImportFRM(tableOfProxy).ShowDialog(this);
            // Imported rows go into the shared table, so the view is rebuilt when the import
            // window closes.
            refreshView();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            new SettingFRM.SettingsFRM().ShowDialog(this);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OpenURL.inDefaultBrowser(iProperties.URL.Help);
        }
        #endregion
    }
}
