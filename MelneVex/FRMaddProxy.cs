/*
 * Collects a proxy's name, notes and either one address:port pair or separate HTTP, FTP, secure
 * and socks pairs, and writes them into a DataRow supplied by the caller. The add constructor
 * keeps the row in rowToRet. The edit constructor keeps it in rowtoEdit and restores the mode and
 * fields from its stored columns. Clicking the arrow or its label calls showHideAdvance, which
 * resizes the form, swaps the visible boxes and moves the main pair into the HTTP boxes. OK runs
 * checkIfOkToClose and checkAddressSyntax, normalizes ports with checkNchangePort, then
 * setProxyDef fills the row. okPressed tells FormClosing whether to ask before closing.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace MelneVex
{
    /// <summary>
    /// Add proxyFORM
    /// </summary>
    public partial class FRMaddProxy : Form
    {
        #region Vars

        /// <summary>
        /// The new row to be returned
        /// </summary>
        public System.Data.DataRow rowToRet = null;
        /// <summary>
        /// If going to edit
        /// </summary>
        public System.Data.DataRow rowtoEdit = null;
        /// <summary>
        /// True if going to edit
        /// </summary>
        private bool isEdit = false;

        /// <summary>
        /// True to return a new row. False if canceled
        /// </summary>
        public bool IsCanceled = true;
        /// <summary>
        /// True while the per-protocol boxes are shown. It decides which boxes checkIfOkToClose,
        /// checkAddressSyntax and getAddresses read, and it is saved lower-cased into the IsAdvance
        /// column.
        /// </summary>
        private bool IsAdvanceSetting = false;

        private string rememberMainAdd = "";
        private string rememberMainPort = "";
        /// <summary>
        /// Set at the start of BTNok_Click and reset when the dialog must stay open. While true,
        /// FormClosing skips its confirmation prompt.
        /// </summary>
        bool okPressed = false;
        #endregion

        #region CTor

        /// <summary>
        /// Open the form to get to proxy settings
        /// </summary>
        /// <param name="header">Header to be shown</param>
        /// <param name="_rowToRet">The returning proxy row</param>
        public FRMaddProxy(string header, ref System.Data.DataRow _rowToRet)
        {
            InitializeComponent();
            // setProxyDef writes into this row, so it must already exist with all the columns used
            // there. Only the reference is stored, so later changes to the caller's variable are
            // not seen here.
            this.rowToRet = _rowToRet;
            this.Text = header;
            // 265 is the collapsed height; showHideAdvance switches between 265 and 390.
            this.Height = 265;
            this.topbar1.aHeader = "Add new proxy";
            // Replaces the designer's description with one that has a line break.
            this.topbar1.aDescription = "Use this dialog to add new proxy details. Add the IP and\n port of the proxy.";
            this.topbar1.aImage = MelneVex.Properties.Resources.addproxy;

        }
        /// <summary>
        ///  Parameterless constructor
        /// </summary>
        public FRMaddProxy()
        {
        }
        /// <summary>
        /// Open the form to get to proxy settings
        /// </summary>
        /// <param name="header">Header to be shown</param>
        /// <param name="_rowToEdit">The row to be edit</param>
        /// <param name="_isEdit">True if going to edit</param>
        public FRMaddProxy(string header, ref System.Data.DataRow _rowToEdit, bool _isEdit)
        {
            InitializeComponent();
            this.Text = header;
            this.Height = 265;
            this.topbar1.aHeader = "Edit proxy";
            this.topbar1.aDescription = "Use this dialog to edit proxy details.";
            // rowtoEdit must have the columns IsAdvance, SplitedAddress, Notes and Name.
            // bool.Parse throws FormatException on any IsAdvance text other than true/false in any
            // case.
            this.rowtoEdit = _rowToEdit;
            // Must run before splitAddToBoxes. Switching to advanced moves the main address and
            // port into the HTTP boxes and clears the main ones. Run afterwards, it would
            // overwrite the stored HTTP values and wipe the stored main ones.
            showHideAdvance(bool.Parse(rowtoEdit["IsAdvance"].ToString()));
            splitAddToBoxes(rowtoEdit["SplitedAddress"].ToString());
            this.topbar1.aImage = MelneVex.Properties.Resources.EditBTN;
            this.tbnotes.Text = rowtoEdit["Notes"].ToString();
            this.TBNameProxy.Text = rowtoEdit["Name"].ToString();
            this.isEdit = true;
            // The favorites option applies only when adding, so it is hidden in edit mode.
            this.CBisToFav.Visible = false;
        }
        /// <summary>
        /// Splite string to boxes
        /// </summary>
        /// <param name="spd">String from proccesspiddat field SplitedAddress</param>
        public void splitAddToBoxes(string spd)
        {
            // Expects the layout getFullAddForSplit writes: tab-separated address/port pairs for
            // main, HTTP, FTP, secure and socks. With fewer than ten fields the index exception is
            // swallowed, leaving earlier boxes filled and later ones as they were. A null string
            // changes nothing.
            try
            {

                // A stored string ends in a tab, so Split yields eleven parts; the last, empty
                // part is ignored.
                string[] fields = spd.Split('\t');
                TBmainPXadd.Text = fields[0];
                tbMainPort.Text = fields[1];
                TBhttpadd.Text = fields[2];
                TBhttpPort.Text = fields[3];
                TBFTPadd.Text = fields[4];
                TBFTPport.Text = fields[5];
                tbSecureAdd.Text = fields[6];
                TBSecurePort.Text = fields[7];
                TBsocksAdd.Text = fields[8];
                TBSocksPort.Text = fields[9];
            }
            catch
            {
            }
        }
        /// <summary>
        /// Get the full string of the addresses and ports
        /// </summary>
        /// <returns>String split for database</returns>
        public string getFullAddForSplit(string TBmainPXadd, string tbMainPort, string TBhttpadd, string TBhttpPort, string TBFTPadd, string TBFTPport, string tbSecureAdd, string TBSecurePort, string TBsocksAdd, string TBSocksPort)
        {
            string toRet = "";
            toRet += TBmainPXadd.Trim() + "\t";
            toRet += tbMainPort.Trim() + "\t";
            toRet += TBhttpadd.Trim() + "\t";
            toRet += TBhttpPort.Trim() + "\t";
            toRet += TBFTPadd.Trim() + "\t";
            toRet += TBFTPport.Trim() + "\t";
            toRet += tbSecureAdd.Trim() + "\t";
            toRet += TBSecurePort.Trim() + "\t";
            toRet += TBsocksAdd.Trim() + "\t";
            toRet += TBSocksPort.Trim() + "\t";
            return toRet;
        }
        private string getFullAddForSplit()
        {
            // Same layout built from the current box texts; setProxyDef stores it in
            // SplitedAddress.
            string toRet = "";
            toRet += TBmainPXadd.Text.Trim() + "\t";
            toRet += tbMainPort.Text.Trim() + "\t";
            toRet += TBhttpadd.Text.Trim() + "\t";
            toRet += TBhttpPort.Text.Trim() + "\t";
            toRet += TBFTPadd.Text.Trim() + "\t";
            toRet += TBFTPport.Text.Trim() + "\t";
            toRet += tbSecureAdd.Text.Trim() + "\t";
            toRet += TBSecurePort.Text.Trim() + "\t";
            toRet += TBsocksAdd.Text.Trim() + "\t";
            toRet += TBSocksPort.Text.Trim() + "\t";
            return toRet;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the eight per-protocol boxes but leaves the main address and port alone.
        /// </summary>
        private void clearAdvanceTBs()
        {
            this.TBhttpPort.Text = "";
            this.TBhttpadd.Text = "";
            this.TBFTPport.Text = "";
            this.TBFTPadd.Text = "";
            this.tbSecureAdd.Text = "";
            this.TBSecurePort.Text = "";
            this.TBsocksAdd.Text = "";
            this.TBSocksPort.Text = "";

        }
        /// <summary>
        /// Events on leave port textboxes
        /// </summary>
        private void portBox_Leave(object sender, EventArgs e)
        {
            // Wired to all five port boxes, so the cast relies on the sender being a
            // MaskedTextBox. The error is cleared first so that a corrected value removes an
            // earlier icon.
            MaskedTextBox mtb = (MaskedTextBox)sender;
            errorProvider1.SetError(mtb, "");
            // An empty box is accepted here. Values are only flagged, never rewritten; BTNok_Click
            // does the rewriting. The "00000" mask allows up to 99999, so 65536 to 99999 get the
            // message.
            if (mtb.Text.Trim() != "")
            {
                try
                {
                    int i = int.Parse(mtb.Text.Trim());
                    if (i < 0 || i > 65535)
                    {
                        errorProvider1.SetError(mtb, "Port Must be between 0 to 65535");
                    }
                }
                catch
                {
                    errorProvider1.SetError(mtb, "Port Must be between 0 to 65535");
                }
            }
        }
        /// <summary>
        /// Before closeing checks if the user said ok
        /// </summary>
        /// <returns>0=false. 1=re-edit 2=true</returns>
        private int checkIfOkToClose()
        {
            // Returns 0 to close without saving, 1 to keep editing and 2 to go on saving. Basic
            // mode needs a main address; advanced mode needs at least one of the four protocol
            // addresses. Ports are not checked here.
            if (!IsAdvanceSetting)
            {
                if (TBmainPXadd.Text.Trim() == "")
                {
                    DialogResult dr = MessageBox.Show("You selected basic setting but no proxy server entered!\nDo you want to save? Press 'Yes' to go back and edit. Press 'No' to quit.", "No Proxy", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (DialogResult.No == dr)
                        return 0;
                    else
                    {
                        // Going back from basic mode also empties any per-protocol entries.
                        this.clearAdvanceTBs();
                        return 1;
                    }
                }
                else
                    return 2;
            }
            else
            {
                if (TBhttpadd.Text.Trim() == "" && TBFTPadd.Text.Trim() == "" && tbSecureAdd.Text.Trim() == "" && TBsocksAdd.Text.Trim() == "")
                {

                    DialogResult dr = MessageBox.Show("You selected advance setting but no proxy server entered!\nDo you want to save? Press 'Yes' to go back and edit. Press 'No' to quit.", "No Proxy", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (DialogResult.No == dr)
                        return 0;
                    else
                        return 1;
                }
                else
                    return 2;
            }
        }
        /// <summary>
        /// The label text is the only record of which way to toggle: "Advance" means advanced mode
        /// is not shown yet. showHideAdvance sets the text, so both strings must stay in step.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (label13.Text == "Advance")
                IsAdvanceSetting = true;
            else
                IsAdvanceSetting = false;

            showHideAdvance(IsAdvanceSetting);
        }
        /// <summary>
        /// Also called by the edit constructor, which is why the mode flag is set here and not only
        /// in the click handler.
        /// </summary>
        private void showHideAdvance(bool isAdvance)
        {
            IsAdvanceSetting = isAdvance;
            if (isAdvance == true)
            {
                
                // 390 shows the rows down to the second button pair at y=324.
                this.Height = 390;

                label13.Text = "Basic";
                pictureBox1.BackgroundImage = MelneVex.Properties.Resources.up_symbol;

                // The main pair moves into the HTTP boxes and the main boxes are emptied and then
                // disabled. They stay empty in advanced mode, so SplitedAddress saves empty main
                // fields.
                rememberMainPort = tbMainPort.Text.Trim();
                rememberMainAdd = TBmainPXadd.Text.Trim();
                TBhttpadd.Text = rememberMainAdd;
                TBhttpPort.Text = rememberMainPort;
                TBmainPXadd.Text = "";
                tbMainPort.Text = "";
                // The main port is now empty and disabled, so any error on it is dropped.
                errorProvider1.SetError(tbMainPort, "");
            }
            else
            {
                this.Height = 265;
                label13.Text = "Advance";
                pictureBox1.BackgroundImage = MelneVex.Properties.Resources.Down_symbol;
                // Restores the pair remembered when advanced mode was entered. Both are empty if
                // advanced mode was never entered on this form.
                tbMainPort.Text = rememberMainPort;
                TBmainPXadd.Text = rememberMainAdd;

                // The per-protocol port boxes are about to be hidden, so their errors are cleared.
                errorProvider1.SetError(TBFTPport, "");
                errorProvider1.SetError(TBhttpPort, "");
                errorProvider1.SetError(TBSocksPort, "");
                errorProvider1.SetError(TBSecurePort, "");

            }
            // There are two OK/Cancel pairs, at y=202 and y=324, so the visible pair sits under
            // whichever rows are shown. Both pairs share the same handlers.
            BTNok.Visible = !isAdvance;
            btnok2.Visible = isAdvance;
            btnCancel.Visible = !isAdvance;
            btnCancel2.Visible = isAdvance;
            label5.Visible = isAdvance;
            label6.Visible = isAdvance;
            label7.Visible = isAdvance;
            label8.Visible = isAdvance;
            label9.Visible = isAdvance;
            label10.Visible = isAdvance;
            label11.Visible = isAdvance;
            label12.Visible = isAdvance;
            tbMainPort.Enabled = !isAdvance;
            TBmainPXadd.Enabled = !isAdvance;
            TBhttpPort.Visible = isAdvance;
            TBhttpadd.Visible = isAdvance;
            TBFTPport.Visible = isAdvance;
            TBFTPadd.Visible = isAdvance;
            tbSecureAdd.Visible = isAdvance;
            TBSecurePort.Visible = isAdvance;
            TBsocksAdd.Visible = isAdvance;
            TBSocksPort.Visible = isAdvance;

        }
        private void tbMainPort_Enter(object sender, EventArgs e)
        {
            // The cast assumes the sender is a MaskedTextBox.
            MaskedTextBox mtb = (MaskedTextBox)sender;
            mtb.TextAlign = HorizontalAlignment.Left;
        }
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            // Bolds the "Advance"/"Basic" label while the pointer rests on the label or the arrow;
            // label13_MouseLeave sets it back.
            label13.Font = new Font(label13.Font, FontStyle.Bold);
        }
        /// <summary>
        /// Get the proxy address with the http= etc. prefixes added
        /// </summary>
        /// <returns>Proxy string combine from all values</returns>
        public string getAddresses()
        {
            string address = "";
            if (!IsAdvanceSetting)
            {
                // Basic mode gives "host:port", or just "host" when the port is empty.
                address = tbMainPort.Text.Trim() != "" ? TBmainPXadd.Text.Trim() + @":" + tbMainPort.Text.Trim() : TBmainPXadd.Text.Trim();
            }
            else
            {
                string http = "";
                string ftp = "";
                string secure = "";
                string socks = "";
                if (TBhttpadd.Text.Trim() != "")
                {
                    http = @"http=";
                    http += TBhttpPort.Text.Trim() != "" ? TBhttpadd.Text.Trim() + @":" + TBhttpPort.Text.Trim() : TBhttpadd.Text.Trim();
                }
                if (TBFTPadd.Text.Trim() != "")
                {
                    ftp = @"ftp=";
                    ftp += TBFTPport.Text.Trim() != "" ? TBFTPadd.Text.Trim() + @":" + TBFTPport.Text.Trim() : TBFTPadd.Text.Trim();
                }
                if (tbSecureAdd.Text.Trim() != "")
                {
                    secure = @"https=";
                    secure += TBSecurePort.Text.Trim() != "" ? tbSecureAdd.Text.Trim() + @":" + TBSecurePort.Text.Trim() : tbSecureAdd.Text.Trim();
                }
                if (TBsocksAdd.Text.Trim() != "")
                {
                    socks = @"socks=";
                    socks += TBSocksPort.Text.Trim() != "" ? TBsocksAdd.Text.Trim() + @":" + TBSocksPort.Text.Trim() : TBsocksAdd.Text.Trim();

                }
                if (ftp != "")
                {
                    address += ftp;
                }
                if (http != "")
                {
                    // A ';' goes before an entry only when an earlier entry was added, so the
                    // result never starts or ends with one.
                    if (ftp != "")
                        address += @";";
                    address += http;
                }
                if (secure != "")
                {
                    if (ftp != "" || http != "")
                        address += @";";
                    address += secure;
                }
                if (socks != "")
                {
                    if (ftp != "" || http != "" || secure != "")
                        address += @";";
                    address += socks;
                }
            }
            return address;
        }
        private void setProxyDef()
        {
            // Add mode fills every column, including a new ID from PIDmng. Edit mode leaves ID,
            // Region, Proxy Type and ParentFolderID as they were. A missing column makes the
            // DataRow indexer throw.
            if (this.isEdit == false)
            {
                PIDmng pid = new PIDmng();
                //Must put a new row while opening the form!!!!
                this.rowToRet["Name"] = nameToRet();
                this.rowToRet["Address"] = getAddresses();
                this.rowToRet["Status"] = "";
                this.rowToRet["Region"] = "";
                this.rowToRet["Proxy Type"] = "";
                this.rowToRet["Notes"] = tbnotes.Text.Trim();
                this.rowToRet["ParentFolderID"] = "";
                this.rowToRet["ID"] = pid.getNEWpid();
                this.rowToRet["ImageNumber"] = "5";
                // Saved as "true"/"false", which the edit constructor reads back with bool.Parse.
                this.rowToRet["IsAdvance"] = IsAdvanceSetting.ToString().ToLower();
                // Address holds the combined proxy string. SplitedAddress keeps the raw fields so
                // the edit constructor can refill each box.
                this.rowToRet["SplitedAddress"] = getFullAddForSplit();
                this.rowToRet["IsFolder"] = "false";

            }
            else
            {
                this.rowtoEdit["Name"] = nameToRet();
                this.rowtoEdit["Address"] = getAddresses();
                this.rowtoEdit["Status"] = "";
                this.rowtoEdit["Notes"] = tbnotes.Text.Trim();
                this.rowtoEdit["ImageNumber"] = "5";
                this.rowtoEdit["IsAdvance"] = IsAdvanceSetting.ToString().ToLower();
                this.rowtoEdit["SplitedAddress"] = getFullAddForSplit();
                this.rowtoEdit["IsFolder"] = "false";
            }
        }
        private string nameToRet()
        {
            if (TBNameProxy.Text.Trim() != "")
            {
                return TBNameProxy.Text.Trim();
            }

            return getAddresses();
        }

        #region Form events
        private void FRMaddProxy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close not started by a successful OK asks for confirmation and counts as a
            // cancel, even after the "go back and edit" answer set IsCanceled to false. Answering
            // No keeps the dialog open.
            if (!okPressed)
            {
                IsCanceled = true;
                DialogResult dr = MessageBox.Show("Are you sure you want to cancel?", "Cancel saving?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == dr)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #endregion

        #region Events
        /// <summary>
        /// Checking and changing the port to mutch win32 and limitation
        /// </summary>
        /// <param name="portToCheck">Port to check</param>
        /// <returns>Valid port</returns>
        public string checkNchangePort(string portToCheck)
        {
            // Returns a port string: empty or unparsable input gives "80". Six or more digits are
            // cut to the first five, values above 65535 drop by 65536 and zero or less becomes 1.
            // For example, "123456" becomes "12345", "70000" becomes "4464" and "0" becomes "1".
            if (portToCheck.Trim() != "")
            {
                try
                {
                    int i = int.Parse(portToCheck.Trim());
                    if (i >= 100000)
                    {
                        string p = i.ToString();
                        p = p.Remove(5);
                        portToCheck = p;
                        i = int.Parse(portToCheck);
                    }
                    if (i > 65535)
                        i -= 65536;
                    if (i <= 0)
                        i = 1;
                    portToCheck = i.ToString();
                }
                catch
                {
                    portToCheck = "80";
                }
            }
            else
                portToCheck = "80";
            return portToCheck;
        }
        /// <summary>
        /// The user can write anydirty text in every textbox
        /// So the text should be cleaned
        /// </summary>
        /// <param name="text">String to check</param>
        /// <returns>True if clean</returns>
        public bool checkSyntaxOfText(string text)
        {
            // Returns false at the first ':' and true for an empty string. getAddresses adds its
            // own ':' between host and port, so a colon typed into an address would make a second
            // one.
            bool toRet = true;

            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == ':')
                {
                    toRet = false;
                    return false;
                }
            }
            return toRet;
        }
        /// <summary>
        /// Rewrites the box in place and clears its error. An empty address empties the port. A
        /// filled address with an empty port gets "80". Otherwise the same cut and wrap as the
        /// public overload apply, but values below 0 become 0, "0" stays "0" and unparsable text
        /// empties the box.
        /// </summary>
        private void checkNchangePort(MaskedTextBox mtb, string _address)
        {
            errorProvider1.SetError(mtb, "");
            if (_address.Trim() != "")
            {
                if (mtb.Text.Trim() != "")
                {


                    try
                    {
                        int i = int.Parse(mtb.Text.Trim());
                        if (i >= 100000)
                        {
                            string p = i.ToString();
                            p = p.Remove(5);
                            mtb.Text = p;
                            i = int.Parse(mtb.Text);
                        }
                        if (i > 65535)
                            i -= 65536;
                        if (i < 0)
                            i = 0;
                        mtb.Text = i.ToString();
                    }
                    catch
                    {
                        mtb.Text = "";
                    }
                }
                else
                    mtb.Text = "80";
            }
            else
                mtb.Text = "";

        }
        #endregion
        /// <summary>
        /// Check which boxes are suppose to be filled (address) if tehn theco;umn cannot contain ":"
        /// </summary>
        private bool checkAddressSyntax()
        {
            // All five address errors are cleared first so that icons left from an earlier attempt
            // go away. Only the current mode's boxes are checked, and in advanced mode every box
            // is checked so each bad one gets an icon.
            bool toRet = true;
            errorProvider1.SetError(TBFTPadd, "");
            errorProvider1.SetError(TBsocksAdd, "");
            errorProvider1.SetError(TBhttpadd, "");
            errorProvider1.SetError(tbSecureAdd, "");
            errorProvider1.SetError(TBmainPXadd, "");
            string errTxt = "Address cannot contain :";
            if (!IsAdvanceSetting)
            {
                if (!checkSyntaxOfText(TBmainPXadd.Text.Trim()))
                {
                    toRet = false;
                    errorProvider1.SetError(TBmainPXadd, errTxt);
                }

            }
            else
            {
                if (!checkSyntaxOfText(TBFTPadd.Text.Trim()))
                {
                    toRet = false;
                    errorProvider1.SetError(TBFTPadd, errTxt);

                }
                if (!checkSyntaxOfText(TBsocksAdd.Text.Trim()))
                {
                    toRet = false;
                    errorProvider1.SetError(TBsocksAdd, errTxt);

                }
                if (!checkSyntaxOfText(TBhttpadd.Text.Trim()))
                {
                    toRet = false;
                    errorProvider1.SetError(TBhttpadd, errTxt);

                }
                if (!checkSyntaxOfText(tbSecureAdd.Text.Trim()))
                {
                    toRet = false;
                    errorProvider1.SetError(tbSecureAdd, errTxt);

                }
            }
            return toRet;
        }

        #region Events

        /// <summary>
        /// When OK pressed
        /// </summary>
        private void BTNok_Click(object sender, EventArgs e)
        {
            // Set before any Close() below so that FormClosing does not ask for confirmation on
            // this path.
            okPressed = true;
            //change port
            int num = checkIfOkToClose();
            if (num == 2)
            {
                if (checkAddressSyntax())
                {
                    // The main port is normalized in both modes. In advanced mode the main address
                    // is empty, so this just empties the port.
                    checkNchangePort(tbMainPort, TBmainPXadd.Text);

                    if (IsAdvanceSetting)
                    {
                        checkNchangePort(TBhttpPort, TBhttpadd.Text);
                        checkNchangePort(TBSecurePort, tbSecureAdd.Text);
                        checkNchangePort(TBFTPport, TBFTPadd.Text);
                        checkNchangePort(TBSocksPort, TBsocksAdd.Text);


                    }
                    else
                    {

                        // In basic mode the per-protocol boxes are blanked so that SplitedAddress
                        // stores only the main pair.
                        this.TBhttpPort.Text = "";
                        this.TBhttpadd.Text = "";
                        this.tbSecureAdd.Text = "";
                        this.TBSecurePort.Text = "";
                        this.TBsocksAdd.Text = "";
                        this.TBSocksPort.Text = "";
                        this.TBFTPport.Text = "";
                        this.TBFTPadd.Text = "";
                    }
                    // Must come before Close(), since FormClosing does not touch IsCanceled while
                    // okPressed is true.
                    IsCanceled = false;
                    setProxyDef();
                    this.Close();
                }
                else
                    okPressed = false;

            }
            else if (num == 0)
            {
                // Closes without writing the row; no prompt is shown because okPressed is still
                // true.
                IsCanceled = true;
                this.Close();
            }
            else if (num == 1)
            {
                // Stays open for editing. okPressed is reset so that closing later goes through
                // the cancel prompt.
                IsCanceled = false;
                okPressed = false;
            }

        }
        #endregion

        private void lbDesc_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help address from iProperties.URL.Help in the default browser.
            generalClasses.OpenURL.inDefaultBrowser(iProperties.URL.Help);
        }

        private void label13_MouseLeave(object sender, EventArgs e)
        {
            // Wired to MouseLeave of both label13 and the arrow picture, and undoes the bolding
            // from pictureBox1_MouseHover.
            label13.Font = new Font(label13.Font, FontStyle.Regular);
        }

        private void btnCancel2_Click(object sender, EventArgs e)
        {
            // Both Cancel buttons use this handler. Close() goes through FormClosing, which asks
            // for confirmation unless okPressed is set.
            Close();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }
    }
}
