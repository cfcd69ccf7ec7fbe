/*
 * UI tests for the main window: adding basic and advanced proxies, editing, deleting, folders, the
 * mini window, and activation with the recent list. Each test starts a new MainFRM through
 * StartTests.startMain and drives it through private handler names. Answers to dialogs are
 * registered with onDialog before the click that opens them. Results are checked in the in-memory
 * table or in the list loaded from file after Close.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelneVex;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class MainTests
    {
        static DataRow[] rows(MyDataMNG t, string filter) { return t.Select(filter); }

        static void pump()
        {
            // Ten rounds of pumping with 20 ms sleeps, about 200 ms, so that work the tree does a
            // moment later has run.
            for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        static MainFRM shownMain()
        {
            MainFRM main = StartTests.startMain();
            // The window is shown so that the Focus calls in the delete test take effect, since a
            // hidden control cannot take focus.
            main.Show();
            return main;
        }

        [Fact]
        public void AddBasicAndAdvancedProxyAndToFavorites()
        {
            MainFRM main = shownMain();
            onDialog("FRMaddProxy", f =>
            {
                type(f, "TBNameProxy", "tiny");
                type(f, "TBmainPXadd", "127.0.0.1:8888");
                click(f, "BTNok_Click");
                Assert.True(f.Visible); // an address holding ':' is refused
                type(f, "TBmainPXadd", "127.0.0.1");
                // 70000 is out of range and is saved as port 4464, which is 70000 − 65536.
                type(f, "tbMainPort", "70000");
                click(f, "BTNok_Click");
            });
            click(main, "btnAdd_Click");
            onDialog("FRMaddProxy", f =>
            {
                // After pictureBox1 is clicked, the dialog takes separate http and socks
                // addresses; the socks one is given no port and is saved with 80.
                click(f, "pictureBox1_Click");
                type(f, "TBhttpadd", "127.0.0.2");
                type(f, "TBhttpPort", "8080");
                type(f, "TBsocksAdd", "127.0.0.3");
                ((CheckBox)get<Control>(f, "CBisToFav")).Checked = true;
                click(f, "BTNok_Click");
            });
            click(main, "btnAdd_Click");
            onDialog("FRMaddProxy", f =>
            {
                onDialog("MessageBoxForm", m => m.DialogResult = DialogResult.Yes); // no address: go back and edit
                click(f, "BTNok_Click");
                onDialog("MessageBoxForm", m => m.DialogResult = DialogResult.Yes); // then cancel after all
                click(f, "btnCancel2_Click");
            });
            click(main, "btnAdd_Click");
            main.Close();

            MyDataMNG saved = StartTests.loadList();
            // Six rows: the three that a new list starts with (the delete test below counts from
            // them too), plus tiny and the two advanced rows.
            Assert.Equal(6, saved.Rows.Count);
            DataRow basic = rows(saved, "Name='tiny'").Single();
            Assert.Equal("127.0.0.1:4464", basic["Address"]);
            Assert.Equal("0", basic["ParentFolderID"]);
            DataRow[] advanced = rows(saved, "Address='http=127.0.0.2:8080;socks=127.0.0.3:80'");
            Assert.Equal(new[] { "0", "2" }, advanced.Select(r => (string)r["ParentFolderID"]).OrderBy(p => p));
            Assert.NotEqual(advanced[0]["ID"], advanced[1]["ID"]);
            Assert.Equal("true", advanced[0]["IsAdvance"]);
        }

        [Fact]
        public void EditChangesTheSelectedProxy()
        {
            MainFRM main = shownMain();
            // The split address matches the address, so the edit can change only the IP and keep
            // port 8888.
            main.tableOfProxy.addNewRow("old", "127.0.0.1:8888", "", "", "", "", "", "0", "500", "5", "false", "127.0.0.1\t8888\t\t\t\t\t\t\t\t\t", "false");
            main.refreshView();
            get<DataGridView>(main, "dataGridView1").Rows[0].Selected = true;
            onDialog("FRMaddProxy", f => { type(f, "TBmainPXadd", "127.0.0.9"); click(f, "BTNok_Click"); });
            click(main, "btnEdit_Click");
            main.Close();
            Assert.Equal("127.0.0.9:8888", rows(StartTests.loadList(), "ID='500'").Single()["Address"]);
        }

        static void selectInGrid(MainFRM main, string id)
        {
            // Selects the row with this ID and clears every other row, since the grid delete acts
            // on the grid's selection.
            foreach (DataGridViewRow r in get<DataGridView>(main, "dataGridView1").Rows)
                r.Selected = r.Cells["ID"].Value.ToString() == id;
        }

        [Fact]
        public void DeleteTheFocusedFolderOrTheGridsProxy()
        {
            MainFRM main = shownMain();
            DataTreeView tree = get<DataTreeView>(main, "dataTreeView1");
            main.tableOfProxy.addNewRow("keep me", "127.0.0.1:8888", "", "", "", "", "", "0", "599", "5", "false", "", "false");
            main.tableOfProxy.addNewRow("Work", "", "", "", "", "", "", "0", "600", "3", "", "", "true");
            main.tableOfProxy.addNewRow("p", "127.0.0.1:8888", "", "", "", "", "", "600", "601", "5", "false", "", "false");
            main.refreshView();
            selectInGrid(main, "599");
            tree.SelectedNode = tree.getNodeByNodeID("600");
            tree.Focus();
            onDialog("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            click(main, "btnDelete_Click"); // the tree has the focus: its folder goes, the grid's proxy stays
            Assert.Empty(rows(main.tableOfProxy, "ID='600' or ID='601'"));
            Assert.Single(rows(main.tableOfProxy, "ID='599'"));
            tree.SelectedNode = tree.getNodeByNodeID("1");
            click(main, "btnDelete_Click"); // a fixed folder stays
            // Four rows: the three that a new list starts with, plus the kept proxy 599.
            Assert.Equal(4, main.tableOfProxy.Rows.Count);

            get<DataGridView>(main, "dataGridView1").Focus();
            selectInGrid(main, "599");
            click(main, "btnDelete_Click");
            main.Close();
            // With the grid focused, the selected proxy is deleted instead, leaving the three
            // starting rows.
            Assert.Equal(3, StartTests.loadList().Rows.Count);
        }

        [Fact]
        public void NewFolderThenRename()
        {
            MainFRM main = shownMain();
            DataTreeView tree = get<DataTreeView>(main, "dataTreeView1");
            // The new folder under parent 0 is selected and named "New Folder".
            tree.addNewFolder("0");
            DataTreeNode node = (DataTreeNode)tree.SelectedNode;
            Assert.Equal("New Folder", node.TextLable);
            pump(); // the tree starts the rename a moment later
            // The label-edit handler is called directly with the new name; afterwards the node
            // text shows the name followed by its item count in brackets.
            click(tree, "dataTreeView1_AfterLabelEdit", new NodeLabelEditEventArgs(node, "Work"));
            node.EndEdit(true);
            Assert.Equal("Work (0)", node.Text);

            // F2 is handled once the tree registers its key handler: the count suffix goes for the edit.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tree, new object[] { new KeyEventArgs(Keys.F2) });
            Assert.Equal("Work", node.Text);
            // The edit is ended and the loop pumped so that the tree finishes before Close saves
            // the folder under parent 0.
            node.EndEdit(true);
            pump();
            main.Close();
            Assert.Equal("0", rows(StartTests.loadList(), "Name='Work' and IsFolder='true'").Single()["ParentFolderID"]);
        }

        [Fact]
        public void MoveAndCopyFolders()
        {
            MainFRM main = shownMain();
            DataTreeView tree = get<DataTreeView>(main, "dataTreeView1");
            main.tableOfProxy.addNewRow("A", "", "", "", "", "", "", "0", "700", "3", "", "", "true");
            main.tableOfProxy.addNewRow("B", "", "", "", "", "", "", "700", "701", "3", "", "", "true");
            main.tableOfProxy.addNewRow("p", "127.0.0.1:8888", "", "", "", "", "", "701", "702", "5", "false", "", "false");
            main.refreshView();

            // Copying into Downloads succeeds; copying into the folder's own child 701 is refused
            // with false.
            Assert.True(tree.copyFromTo("700", "1"));
            Assert.False(tree.copyFromTo("700", "701"));
            tree.copyAndDeleteNode("700", "701"); // into its own subtree: refused
            Assert.Equal("0", main.tableOfProxy.getParentID("700"));
            tree.copyAndDeleteNode("700", "2"); // into Favorites: refused
            Assert.Equal("0", main.tableOfProxy.getParentID("700"));
            main.Close();

            MyDataMNG saved = StartTests.loadList();
            string a = (string)rows(saved, "Name='A' and ParentFolderID='1'").Single()["ID"];
            string b = (string)rows(saved, "Name='B' and ParentFolderID='" + a + "'").Single()["ID"];
            string p = (string)rows(saved, "Name='p' and ParentFolderID='" + b + "'").Single()["ID"];
            // The copy in Downloads keeps names and nesting, but a, b and p are three distinct IDs
            // and none of them is 700, 701 or 702.
            Assert.Equal(3, new[] { a, b, p }.Except(new[] { "700", "701", "702" }).Distinct().Count());
        }

        [Fact]
        public void MiniWindowOpensAFolderThenActivatesAndStopsItsProxy()
        {
            MainFRM main = shownMain();
            main.tableOfProxy.addNewRow("tiny", "127.0.0.1:8888", "", "", "", "", "", "0", "900", "5", "false", "", "false");
            main.refreshView();
            object[] seen = null;
            onDialog("frmMinimize", f =>
            {
                DataGridView dgv = get<DataGridView>(f, "dgv");
                try
                {
                    // Both double-clicks hit row 0, column 1; the grid's contents change between
                    // them, so the same cell is a different row each time.
                    click(f, "dgv_CellDoubleClick", new DataGridViewCellEventArgs(1, 0)); // My Proxies
                    int inFolder = dgv.Rows.Count;
                    click(f, "dgv_CellDoubleClick", new DataGridViewCellEventArgs(1, 0)); // tiny
                    int status = Proxies.GetProxyStatus();
                    string line = get<ToolStripStatusLabel>(f, "lbstatusText").Text;
                    click(f, "btnStopProxy_Click");
                    int stopped = Proxies.GetProxyStatus();
                    click(f, "btnGoBack_Click");
                    // Collected here and asserted at the end: one row in the folder, status 1 with
                    // the address on the status line, 0 after stopping, and three rows after going
                    // back.
                    seen = new object[] { inFolder, status, line, stopped, dgv.Rows.Count };
                }
                finally { click(f, "toolStripButton1_Click"); }
            });
            // The recent list is emptied first, so tiny's position in cbRecent afterwards is
            // known.
            iProperties.SettingNoRestore.Last20UsedPorxy = "";
            click(main, "btnMini_Click");
            Assert.True(main.Visible);
            Assert.Equal("tiny", get<ToolStripComboBox>(main, "cbRecent").Items[1]);
            main.Close();
            Assert.Equal(new object[] { 1, 1, "127.0.0.1:8888", 0, 3 }, seen);
        }

        [Fact]
        public void ActivateAndDeactivateKeepStateAndRecentList()
        {
            MainFRM main = shownMain();
            iProperties.SettingNoRestore.Last20UsedPorxy = "";
            // Activating sets the proxy status to 1 and records the address both as the proxy name
            // and as CurrentAddress.
            main.connectProxy("tiny", "127.0.0.1:8888");
            Assert.Equal(1, Proxies.GetProxyStatus());
            Assert.Equal("127.0.0.1:8888", Proxies.GetProxyName());
            Assert.Equal("127.0.0.1:8888", iProperties.SettingNoRestore.CurrentAddress);

            // Deactivating clears CurrentAddress but keeps the address as LastActiveProxy.
            main.btnDeactivate_Click(null, null);
            Assert.Equal(0, Proxies.GetProxyStatus());
            Assert.Equal("", iProperties.SettingNoRestore.CurrentAddress);
            Assert.Equal("127.0.0.1:8888", iProperties.SettingNoRestore.LastActiveProxy);

            ToolStripComboBox recent = get<ToolStripComboBox>(main, "cbRecent");
            Assert.Equal("tiny", recent.Items[1]);
            recent.SelectedIndex = 1; // picking a recent name activates it again
            Assert.Equal(1, Proxies.GetProxyStatus());
            // Deactivated again so that the proxy set by the recent list does not stay active
            // after the test.
            main.btnDeactivate_Click(null, null);
            main.Close();
        }
    }
}
