/*
 * A compact proxy-switcher window that browses a caller-supplied table of proxies and folders, one
 * folder level at a time. It also connects or disconnects proxies and records each chosen proxy in
 * a last-used list tied to the caller's combo box. displayedNodeID holds the folder being shown,
 * with "-1" as the top level. Double-clicking a folder opens it, and the back button climbs to the
 * folder's ParentFolderID. Connecting or disconnecting runs a modal ConnectProxyFRM and then
 * redraws the status bar from Proxies.GetProxyStatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using MelneVex.generalClasses;

namespace MelneVex
{
    public partial class frmMinimize : Form
    {
        /// <summary>
        /// Replaced by the constructor's table argument; queried by its ID, ParentFolderID,
        /// IsFolder, Name, Address and ImageNumber columns.
        /// </summary>
        private MyDataMNG tableOfPRX = new MyDataMNG();
        /// <summary>
        /// The grid's data source: an icon, the name, and a hidden RowID that holds the source
        /// row's ID so clicks can look the full row back up.
        /// </summary>
        private System.Data.DataTable tableToDisplay = new System.Data.DataTable();
        /// <summary>
        /// Replaced by the constructor's comb and handed to every LastUsedProxyMNG that records a
        /// connection.
        /// </summary>
        private ToolStripComboBox comboBox = new ToolStripComboBox();
        private System.Windows.Forms.ImageList ImagesLista = new ImageList();
        private string displayedNodeID = "-1";
        private bool isPin = false;

        /// <summary>
        /// Order matters: controls must exist before styling, and the table must be assigned before
        /// displayTable. displayTable must bind the grid before gridProperties, because the "  "
        /// and "RowID" grid columns exist only after binding.
        /// </summary>
        public frmMinimize(object table, ref System.Windows.Forms.ToolStripComboBox comb)
        {
            InitializeComponent();
            InitializeExtender();
            initImageList();
            initDisplayTable();
            this.toolStripButton2.ToolTipText = "Pin this window\nand keep it on top of the other";

            tableOfPRX = (MyDataMNG)table;

            displayTable("-1");
            gridProperties();

            this.lbstatusText.ForeColor = Color.Cornsilk;
            changeActiveProxy();
            comboBox = comb;
        }

        /// <summary>
        /// Builds only the designer controls; the table, image list, grid columns and styling are
        /// left unset.
        /// </summary>
        public frmMinimize() //EMPTY BUT MUST BE HERE
        {
            InitializeComponent();
        }
        #region Proxy Activation connection
        /// <summary>
        /// Shows the connect dialog modally. A null exception counts as success and stores the
        /// address as both current and last active; a failure clears the current address. Either
        /// way the status bar is refreshed.
        /// </summary>
        private void ConnectMyProxy(string address)
        {
            ConnectProxyFRM fr = new ConnectProxyFRM(true, address);
            fr.StartPosition = FormStartPosition.CenterParent;
            fr.ShowDialog(this);

            if (fr.exception == null)
            {
                iProperties.SettingNoRestore.CurrentAddress = address;
                iProperties.SettingNoRestore.LastActiveProxy = address;
            }
            else
            {
                iProperties.SettingNoRestore.CurrentAddress = "";
            }
            this.changeActiveProxy();
        }

        /// <summary>
        /// A failed disconnect reports the error and leaves CurrentAddress unchanged.
        /// </summary>
        private void disconnectProxy(bool onExit)
        {
            ConnectProxyFRM fr = new ConnectProxyFRM(false, "");
            fr.StartPosition = FormStartPosition.CenterParent;
            fr.ShowDialog(this);

            if (fr.exception == null)
            {
                iProperties.SettingNoRestore.CurrentAddress = "";            
            }
            else
            {
                MessageBox.Show("Error 771.\nFail deactivate proxy: " + fr.exception.Message, "Error disconnect proxy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.changeActiveProxy();
        }

        #region PROXY LAST used
        /// <summary>
        /// Status 1 shows the proxy name with a green light and enables Stop; status 0 shows a red
        /// light and disables Stop. Any other value leaves the label and button as they were.
        /// </summary>
        public void changeActiveProxy()
        {
            switch (Proxies.GetProxyStatus())
            {
                case 1:
                    this.lbstatusText.Text = Proxies.GetProxyName();
                    this.lbstatus.Image = Properties.Resources.GREEN;
                    btnStopProxy.Enabled = true;
                    break;
                case 0:
                    this.lbstatusText.Text = "PROXY NOT SET";
                    this.lbstatus.Image = Properties.Resources.CRIMSON;
                    btnStopProxy.Enabled = false;
                    break;
            }
            #endregion
        }
        #endregion

        #region Data Grid

        /// <summary>
        /// Each row's ImageNumber indexes this list, so the insertion order is the contract: 0 to 5
        /// are folder and web icons, and 6 and 7 are the proxy-state icons. An ImageNumber outside
        /// 0 to 7 makes displayTable throw.
        /// </summary>
        private void initImageList()
        {
            ImagesLista.ImageSize = new Size(new Point(15, 15));
            //0
            ImagesLista.Images.Add(Properties.Resources.webFolder);
            //1
            ImagesLista.Images.Add(Properties.Resources.downFolder);
            //2
            ImagesLista.Images.Add(Properties.Resources.FavFolder);
            //3
            ImagesLista.Images.Add(Properties.Resources.Folder_32);
            //4
            ImagesLista.Images.Add(Properties.Resources.Folder_32);
            //5
            ImagesLista.Images.Add(Properties.Resources.Web_32);

            ImagesLista.Images.Add(Properties.Resources.PRXdead);
            ImagesLista.Images.Add(Properties.Resources.PRXOKpng);
        }

        private void initDisplayTable()
        {
            // The two-space header is the icon column's name; gridProperties looks it up by this
            // exact string.
            tableToDisplay.Columns.Add("  ", typeof(Image));
            tableToDisplay.Columns.Add("Name");
            tableToDisplay.Columns.Add("RowID");
        }

        /// <summary>
        /// With Fill sizing and Name at the default FillWeight of 100, a weight of 30 gives the
        /// icon column about 30/130 of the grid, roughly 54 of 234 pixels.
        /// </summary>
        private void gridProperties()
        {
            dgv.Columns["  "].FillWeight = 30;
            dgv.Columns["  "].Resizable = DataGridViewTriState.False;
            dgv.Columns["RowID"].Visible = false;
            dgv.CellBorderStyle= DataGridViewCellBorderStyle.SingleHorizontal;
        }

        /// <summary>
        /// Rebuilds the display rows from the children of the given folder, then rebinds the grid.
        /// The parameter hides the field of the same name, so callers must update displayedNodeID
        /// themselves. ImageNumber goes through int.Parse, so a non-numeric value throws.
        /// </summary>
        private void displayTable(string displayedNodeID)
        {
            tableToDisplay.Rows.Clear();
            DataRow[] r = tableOfPRX.Select("ParentFolderID='" + displayedNodeID + "'");
            for (int i = 0; i < r.Length; i++)
            {
                int imageNumber = int.Parse(r[i]["ImageNumber"].ToString());
                tableToDisplay.Rows.Add(ImagesLista.Images[imageNumber], r[i]["Name"], r[i]["ID"]);
            }

            dgv.DataSource = tableToDisplay.DefaultView;

        }
        #endregion

        #region Extender
        // style
        private void InitializeExtender()
        {
            // The strips are repainted after initBARS so the new colours show at once.
            _vtExtender = new vtExtender();
          _vtExtender.Add(toolStrip2);
            _vtExtender.Add(statusStrip1);
            // Both times are in milliseconds.
            _vtExtender.ToolTipVisibleTime = 3000; // 3 sec
            _vtExtender.ToolTipDelayTime = 300; //0.3 sec

            //style color of proxy switcher
            initBARS();
            toolStrip2.Refresh();
            statusStrip1.Refresh();
        }

        /// <summary>
        /// These colours apply because MenuStyle is set to Custom; the shades give a dark grey
        /// theme with green button gradients.
        /// </summary>
        private void initBARS()
        {
            _vtExtender.ButtonGradientBegin = Color.Green;
            _vtExtender.ButtonGradientEnd = Color.FromArgb(255, 111, 111, 111);
            _vtExtender.DropArrowColor = Color.White;
            _vtExtender.SeperatorInnerColor = Color.FromArgb(255, 207, 207, 207);
            _vtExtender.SeperatorOuterColor = Color.FromArgb(255, 47, 47, 47);
            _vtExtender.MenuStripBorderColor = Color.Black;
            _vtExtender.ToolStripBorderColor = Color.Black;
            _vtExtender.StatusStripBorderColor = Color.Black;
            _vtExtender.MenuStyle = MenuType.Custom;
            _vtExtender.MenuBackGroundColor = Color.FromArgb(255, 74, 74, 74);
            _vtExtender.MenuForeColor = Color.White;
            _vtExtender.MenuFocusedForeColor = Color.LightGreen;
            _vtExtender.MenuImageMarginGradientBegin = Color.FromArgb(255, 42, 42, 42);
            _vtExtender.MenuItemForeColor = Color.White;
            _vtExtender.MenuItemFocusedForeColor = Color.LightBlue;
            _vtExtender.ToolTipUseIcon = true;
            _vtExtender.ToolTipGradientBegin = Color.Silver;
            _vtExtender.ToolTipGradientEnd = Color.Black;
            _vtExtender.ToolTipForeColor = Color.White;
            _vtExtender.GripStyle = GripType.Solid;
            _vtExtender.ButtonHoverEffect = ButtonHoverType.Glass;

        }
        #endregion

        private void frmMinimize_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Header cells report RowIndex -1 and are ignored. The row is matched by its hidden RowID,
        /// and only an exact single match goes on. IsFolder is compared as lowercase text, so a
        /// boolean True or the string "true" both count. A folder is opened; anything else is
        /// connected. The proxy is added to the last-used list whether or not the connection
        /// succeeded.
        /// </summary>
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            LastUsedProxyMNG lastUse = new LastUsedProxyMNG(ref comboBox);

            if (e.RowIndex < 0) return;

            DataGridViewRow r = dgv.Rows[e.RowIndex];

            DataRow[] myRow = this.tableOfPRX.Select("ID='" + r.Cells["RowID"].Value.ToString() + "'");
            if (myRow.Length == 1)
            {
                if (myRow[0]["IsFolder"].ToString().ToLower() == "true")
                {
                    displayedNodeID = myRow[0]["ID"].ToString();
                    displayTable(displayedNodeID);
                }
                else
                {
                    ConnectMyProxy(myRow[0]["Address"].ToString());
                    lastUse.addProxyToList(myRow[0]["Name"].ToString(), myRow[0]["Address"].ToString());
                    changeActiveProxy();
                }
            }
        }



        /// <summary>
        /// Moves to the parent of the current folder. If no single row has the current ID, for
        /// example at the root "-1", the view resets to the root.
        /// </summary>
        private void btnGoBack_Click(object sender, EventArgs e)
        {
            DataRow[] r = this.tableOfPRX.Select("ID='" + displayedNodeID + "'");
            if (r.Length == 1)
            {
                displayTable(r[0]["ParentFolderID"].ToString());
                displayedNodeID = r[0]["ParentFolderID"].ToString();
            }
            else
            {
                displayTable("-1");
                displayedNodeID = "-1";
            }
        }

        /// <summary>
        /// disconnectProxy already refreshes the status, so this second refresh repeats the same
        /// read.
        /// </summary>
        private void btnStopProxy_Click(object sender, EventArgs e)
        {
            disconnectProxy(false);
            changeActiveProxy();
        }

        /// <summary>
        /// MultiSelect is off, so at most one row can be selected. A selected folder is ignored,
        /// and a selected proxy is handled as a double-click would handle it.
        /// </summary>
        private void btnActivateProxy_Click(object sender, EventArgs e)
        {
            LastUsedProxyMNG lastUse = new LastUsedProxyMNG(ref comboBox);
            if (dgv.SelectedRows.Count == 1)
            {
                string rowID = dgv.SelectedRows[0].Cells["RowID"].Value.ToString();

                DataRow[] r = this.tableOfPRX.Select("ID='" + rowID + "'");
                if (r.Length == 1)
                {
                    if (r[0]["IsFolder"].ToString().ToLower() == "true") return;
                    else
                    {
                        ConnectMyProxy(r[0]["Address"].ToString());
                        lastUse.addProxyToList(r[0]["Name"].ToString(), r[0]["Address"].ToString());
                        changeActiveProxy();
                    }
                }
            }

        }

        /// <summary>
        /// Each click flips isPin; pinned keeps the window above other windows with TopMost and
        /// swaps the icon and tooltip to the unpin state.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.isPin = !this.isPin;

            if (isPin)
            {
                TopMost = true;
                toolStripButton2.ToolTipText = "Unpin this window";
                toolStripButton2.Image =Properties.Resources.tackNot;
            }
            else
            {
                TopMost = false;
                toolStripButton2.ToolTipText = "Pin this window\nand keep it on top of the other";
                toolStripButton2.Image =Properties.Resources.tack;
            }

        }

        /// <summary>
        /// Runs once the form is first shown: fetches ads when enableAds is set, otherwise shows
        /// the default image.
        /// </summary>
        private void frmMinimize_Shown(object sender, EventArgs e)
        {
            if(iProperties.FromWeb.enableAds)adControl1.update();
            else adControl1.setImageAsDefault();
        }

        /// <summary>
        /// Help requests, such as F1, open the configured help URL in the default browser.
        /// </summary>
        private void frmMinimize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OpenURL.inDefaultBrowser(iProperties.URL.Help);
        }
    }
}
