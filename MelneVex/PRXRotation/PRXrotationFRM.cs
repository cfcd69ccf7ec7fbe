/*
 * Runs a proxy rotation that sets the system proxy to each proxy in a list in turn. The list is
 * read from an encrypted file next to the executable. The Start button launches two
 * BackgroundWorkers: bgwProgbar animates the progress bar, and bgwMain runs doMyWork. doMyWork
 * loads and filters the list, optionally checks the proxies online in batches, fills
 * tblOfOkToRotate and then calls PerformRotation, which sets a proxy and waits before moving to
 * the next one. The worker thread and the UI thread share the bool flags below, which the loops
 * poll, and all UI updates from the worker go through ReportProgress codes 1 to 8, handled in
 * bgwMain_ProgressChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using JALLAREN;
using MelneVex.NewProxyChecker;

namespace MelneVex.PRXRotation
{
    public partial class PRXrotationFRM : Form
    {

        /// <summary>
        /// Rows of IP, Port and Status for the proxies to rotate. doMyWork or setOnlineProxyToCheck
        /// replaces it with a new table, and PerformRotation reads it by row index.
        /// </summary>
        private System.Data.DataTable tblOfOkToRotate = new System.Data.DataTable();
        /// <summary>
        /// Polled by the bgwProgbar loop and by the countdown in PerformRotation, so setting it
        /// ends both. stopRotation and jobCompletedAction set it; the Start click resets it.
        /// </summary>
        private bool isProxyRotateDone = false;
        /// <summary>
        /// Set by the Stop button and checked around each online batch check and before
        /// PerformRotation, so a stop during loading or checking keeps rotation from starting.
        /// </summary>
        private bool isStopPressed = false;
        /// <summary>
        /// True only while performProxyChecking is blocking on a batch; stopRotation uses it to
        /// pick its message and to decide whether to call CancelAsync.
        /// </summary>
        private bool isCheckingProxyNow = false;
        /// <summary>
        /// Set by the "Stop Check &amp; Start Rotate" link; it ends the online batch loop and skips
        /// the remainder batch, so rotation starts with the proxies found so far.
        /// </summary>
        private bool isStopCheckPressed = false;
        /// <summary>
        /// Cuts the current countdown short. PerformRotation clears it before activating each
        /// proxy, so a click affects one wait only.
        /// </summary>
        private bool isSwitchProxyNow = false;
        public PRXrotationFRM()
        {
            InitializeComponent();
            // Sets the same text as the designer but with a line break so it wraps in the top bar.
            this.topbar1.aDescription = "Start proxy rotation to switch between your alive proxies. It will\nchange your proxy every few minuts.";
            
        }

        /// <summary>
        /// Everything from loading the list to the endless rotation runs inside this call, so
        /// RunWorkerCompleted fires only after doMyWork returns.
        /// </summary>
        private void bgwMain_DoWork(object sender, DoWorkEventArgs e)
        {
            doMyWork();
        }

        private void bgwProgbar_DoWork(object sender, DoWorkEventArgs e)
        {
            // Ticks every 100 ms until rotation is done; the percentage passed is not read by the
            // handler, which only advances the bar.
            while (true)
            {
                if (isProxyRotateDone) return;
                bgwProgbar.ReportProgress(1);
                System.Threading.Thread.Sleep(100);
            }
        }

        private void bgwProgbar_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Steps the bar by 10 per tick and wraps 100 back to 0, so 0, 10, ..., 100 takes ten
            // ticks and the eleventh resets it.
            if (this.progressBar1.Value != 100)
            {
                this.progressBar1.Value += 10;
            }
            else
            {
                this.progressBar1.Value = 0;
            }
        }

        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every close, even if no rotation was started, so the loops are told to exit and
        /// the system proxy is unset.
        /// </summary>
        private void PRXrotationFRM_FormClosing(object sender, FormClosingEventArgs e)
        {
            jobCompletedAction();
        }

        #region Private Functions

        /// <summary>
        /// Adds three untyped string columns. Both the filtered table and tblOfOkToRotate use this
        /// shape, so rows are copied by column name.
        /// </summary>
        private void initTBLOfProxyToCheck(ref System.Data.DataTable dt)
        {
            dt.Columns.Add("IP");
            dt.Columns.Add("Port");
            dt.Columns.Add("Status");
        }

        private void btnStartProxyRotation_Click(object sender, EventArgs e)
        {
            // Start is disabled first because RunWorkerAsync throws if the worker is still busy;
            // RunWorkerCompleted or jobCompletedAction enable it again.
            btnStartProxyRotation.Enabled = false;
            // The flags are reset before the workers start, since both workers read them from
            // their first loop pass.
            isStopPressed = false;
            isStopCheckPressed = false;
            progressBar1.Visible = true;
            lbStatus.Text = "";
            lbStatus.Visible = true;
            isProxyRotateDone = false;
            lbTimeToSwitch.Visible = false;
            btnStopRot.Enabled = true;
            lbError.Visible = false;
            pbError.Visible = false;
            lbErrorHere.Visible = false;
            bgwProgbar.RunWorkerAsync();
            bgwMain.RunWorkerAsync();
        }

        private void btnStopRot_Click(object sender, EventArgs e)
        {
            // isStopPressed is set before stopRotation so the worker sees the stop at its next
            // check even if it is in the middle of a batch.
            isStopPressed = true;
            stopRotation();
        }

        private System.Data.DataTable filterAndGetTable(ref System.Data.DataTable tblOfProxyFromFile)
        {
            System.Data.DataTable toReturn= new System.Data.DataTable();
            initTBLOfProxyToCheck(ref toReturn);


            //figure out from string "Address" the format proxy:port and validate it
            System.Data.DataRow[] dr = tblOfProxyFromFile.Select(getFilterProxyString());
            foreach (System.Data.DataRow drRow in dr)
            {

                string[] splitAddress;
                try
                {
                    splitAddress = drRow["Address"].ToString().Split(':');

                }
                catch
                {
                    continue;
                }
                IPAddress myIP;
                try
                {
                    //if fails IP is wrong
                    myIP = System.Net.IPAddress.Parse(splitAddress[0].Trim());

                }
                catch
                {
                    continue;
                }
                try
                {
                    // Only the range is tested here; the stored port is the trimmed string, not
                    // the parsed int.
                    int port = int.Parse(splitAddress[1].Trim());
                    if (!(port >= 0 && port <= 65535)) continue;
                    

                }
                catch
                {
                    continue;
                }
                System.Data.DataRow drd = toReturn.NewRow();
                drd["IP"] = splitAddress[0].Trim();
                drd["Port"] = splitAddress[1].Trim();
                toReturn.Rows.Add(drd);
            }

            return toReturn;
        }
        /// <summary>
        /// Reads prx.bin from the startup folder, passes its text to CryptorEngine.Decrypt, and
        /// loads the result as XML into a table named "Proxies". A missing file or unreadable
        /// content throws up to the catch in doMyWork, which shows error 1.
        /// </summary>
        private System.Data.DataTable loadprxTableFromFile()
        {
            string proxyListFile = Application.StartupPath + @"\prx.bin";
            StreamReader sr = File.OpenText(proxyListFile);
            string encryptedList = sr.ReadToEnd();
            sr.Close();
            string proxyListWithClosedTag = JALLAREN.CryptorEngine.Decrypt(encryptedList, true);



            System.Data.DataTable toReturn = new System.Data.DataTable();
            // Now create all columns needed in dataTable
            toReturn.TableName = "Proxies";
            // The thirteen columns are declared as strings before ReadXml, which is why filters
            // elsewhere compare IsFolder and IsAdvance with the text 'False'.
            toReturn.Columns.Add("Name");
            toReturn.Columns.Add("Address");
            toReturn.Columns.Add("Status");
            toReturn.Columns.Add("Response Time");
            toReturn.Columns.Add("Region");
            toReturn.Columns.Add("Proxy Type");
            toReturn.Columns.Add("Notes");
            toReturn.Columns.Add("ParentFolderID");
            toReturn.Columns.Add("ID");
            toReturn.Columns.Add("ImageNumber");
            toReturn.Columns.Add("IsAdvance");
            toReturn.Columns.Add("SplitedAddress");
            toReturn.Columns.Add("IsFolder");
            byte[] byteArray = Encoding.ASCII.GetBytes(proxyListWithClosedTag);
            MemoryStream stream = new MemoryStream(byteArray);
            toReturn.ReadXml(stream);

            //sort by status
            DataView dv = toReturn.DefaultView;
            // Sorting is ascending by the Status text, and that order is the order proxies are
            // checked and rotated.
            dv.Sort = "Status";
            toReturn = dv.ToTable();
            return toReturn;
        }
        private string getFilterProxyString()
        {
            // With the online check on, every non-folder, non-advance row is taken whatever its
            // stored status; otherwise only rows already marked 'ALIVE' are taken.
            string filter = "";

            if (iProperties.MAIN.ProxyRotationIsOnlineCheck)
            {
                filter = "IsFolder='False' and IsAdvance='False'";
            }
            else {
                filter = "IsFolder='False' and IsAdvance='False' and Status='ALIVE'";
            }
            return filter;
        }
        private void doMyWork()
        {
            // Code 1 updates the status label. Each early return below goes through
            // toolTipManager, which stops rotation and shows one of error codes 1 to 5.
            bgwMain.ReportProgress(1,"Getting list of proxies from file...");
            System.Data.DataTable tblGetProxy;
            System.Data.DataTable tblOfProxyFromFile;
            try
            {
                 tblOfProxyFromFile = loadprxTableFromFile();
                 
                bgwMain.ReportProgress(1, "Check if there is proxies...");
                //check for not empty
                System.Data.DataRow[] dr = tblOfProxyFromFile.Select("IsFolder='False'");
                if (dr.Length == 0)
                {
                    toolTipManager(2);
                    return;
                }
            }
            catch
            {
                toolTipManager(1);
                return;
            }
            
            // Filtering runs outside the try, after the list has loaded and been found non-empty.
            tblGetProxy = filterAndGetTable(ref tblOfProxyFromFile);
            if (iProperties.MAIN.ProxyRotationIsOnlineCheck)
            {
                bgwMain.ReportProgress(1,"Getting list of proxies to check online...");
                if (tblGetProxy.Rows.Count == 0)
                {
                    toolTipManager(4);
                    return;
                }
                bgwMain.ReportProgress(1,"Checking system proxy status...");
                // A "Yes" answer unsets the system proxy, "Cancel" stops the rotation, and any
                // other answer continues with the current proxy in place.
                if (Proxies.GetProxyStatus() == 1)
                {
                    //there is a proxy, ask user if he want to restore and then restore....
                    FRMProxyActivationStatus dlg = new FRMProxyActivationStatus();
                    DialogResult result = dlg.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        Proxies.UnsetProxy();
                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        stopRotation();
                        return;
                    }
                }
                // The IP is looked up before checking and passed to every checked proxy; a result
                // containing "fail" in any letter case is treated as an error.
                string userIP = JALLAREN.ProxyChecker.getUserIP();
                if (userIP.ToLower().Contains("fail"))
                {
                    toolTipManager(5);
                    return;
                }
                // The count shown is of filtered rows, before any batch is checked.
                bgwMain.ReportProgress(1, "Start verify online " + tblGetProxy.Rows.Count.ToString() + " proxies. Can take few minutes...");
                setOnlineProxyToCheck(tblGetProxy, userIP);
            }
            else
            {
                bgwMain.ReportProgress(1, "Looking for 'ALIVE' proxies status in the list...");
                if (tblGetProxy.Rows.Count == 0)
                {
                    toolTipManager(3);
                    return;
                }
                bgwMain.ReportProgress(1, "Preparing list of proxies to rotate...");
               
                // Without the online check the filtered rows are copied as they are, so Status
                // stays empty in tblOfOkToRotate.
                tblOfOkToRotate = new DataTable();
                initTBLOfProxyToCheck(ref tblOfOkToRotate);
                foreach (System.Data.DataRow drTemp in tblGetProxy.Rows)
                {
                    System.Data.DataRow drToAdd = tblOfOkToRotate.NewRow();
                    drToAdd["IP"] = drTemp["IP"];
                    drToAdd["Port"] = drTemp["Port"];
                    tblOfOkToRotate.Rows.Add(drToAdd);
                }
            }
            // The local tables are replaced so the loaded data is no longer held by these
            // variables while rotation runs indefinitely.
            tblGetProxy = new System.Data.DataTable();
            tblOfProxyFromFile = new DataTable();
            // A stop during loading or checking returns to here with isStopPressed set, and
            // rotation is skipped.
            if(!isStopPressed) PerformRotation();
            
            
        }

        /// <summary>
        /// This function is responsible to check proxies online, it checks 62 proxies per group
        /// and stops once 100 alive proxies were found
        /// </summary>
        /// <param name="tblToCheck"></param>
        /// <param name="userIP"></param>
        private void setOnlineProxyToCheck(System.Data.DataTable tblToCheck,string userIP) {
            // Full batches run only while at least 62 unchecked rows remain; what is left goes
            // into one final batch. With 150 rows, rows 0 to 61 and 62 to 123 are checked as
            // batches and rows 124 to 149 go in the final batch; with 40 rows the loop is skipped
            // and all 40 are checked at once.
            tblOfOkToRotate = new System.Data.DataTable();
            initTBLOfProxyToCheck(ref tblOfOkToRotate);

            int iCount = 0;
            // iCount is the index of the next unchecked row, shared by the full batches and the
            // final batch.
            while (!isStopCheckPressed && !(tblToCheck.Rows.Count - iCount < 62))
            {
                if (!isStopCheckPressed)
                {
                    ProxyContainer batchContainer = new ProxyContainer();
                    batchContainer.isCheckRegion = false; 
                    batchContainer.userIP = userIP;
                    //massive pop
                    for (int i = 0; i < 62; i++)
                    {
                        batchContainer.addPRXtolist(tblToCheck.Rows[iCount]["IP"].ToString().Trim(), tblToCheck.Rows[iCount]["Port"].ToString().Trim(), "", userIP);
                        iCount++;
                    }
                    // Stop is checked before and after the blocking check, so a stop during the
                    // check discards that batch's results.
                    if (isStopPressed) return;
                    isCheckingProxyNow = true;
                    batchContainer.performProxyChecking();
                    isCheckingProxyNow = false;

                    if (isStopPressed) return;
                    foreach (ProxyContainer PRX in batchContainer.listOfProxiesResult)
                    {
                        if (PRX.isSucceed)
                        {
                           
                            //store succeed
                            if (tblOfOkToRotate.Rows.Count < 100)
                            {
                                DataRow dr = tblOfOkToRotate.NewRow();
                                dr["IP"] = PRX.HOST;
                                dr["Port"] = PRX.port;
                                dr["Status"] = PRX.RESanonLevel;
                                tblOfOkToRotate.Rows.Add(dr);
                            }

                        }
                    }
                    // Reaching 100 ends the check at once, skipping both the remaining full
                    // batches and the final batch.
                    if (tblOfOkToRotate.Rows.Count >= 100)
                    {
                        //nothing to check, fill 100 proxies is enough!
                        return;
                    }
                    if (tblOfOkToRotate.Rows.Count != 0)
                    {
                        // Code 5 shows the running count and the link to stop checking and rotate
                        // with what has been found.
                        bgwMain.ReportProgress(5, "Found " + tblOfOkToRotate.Rows.Count.ToString() + " Alive proxies. Keep verify...");
                    }
                }
            }
            // After "Stop Check & Start Rotate" the final batch is skipped and rotation uses only
            // the proxies already stored.
            if (!isStopCheckPressed)
            {
                ProxyContainer remainContainer = new ProxyContainer();
                remainContainer.isCheckRegion = false;
                remainContainer.userIP = userIP;
                //POP remain proxies
                for (; iCount < tblToCheck.Rows.Count; iCount++)
                {
                    remainContainer.addPRXtolist(tblToCheck.Rows[iCount]["IP"].ToString().Trim(), tblToCheck.Rows[iCount]["Port"].ToString().Trim(), "", userIP);
                }
                if (isStopPressed) return;
                isCheckingProxyNow = true;
                remainContainer.performProxyChecking();
                isCheckingProxyNow = false;

                if (isStopPressed) return;
                foreach (ProxyContainer PRX in remainContainer.listOfProxiesResult)
                {
                    if (PRX.isSucceed)
                    {

                        //store succeed
                        if (tblOfOkToRotate.Rows.Count < 100)
                        {
                            DataRow dr = tblOfOkToRotate.NewRow();
                            dr["IP"] = PRX.HOST;
                            dr["Port"] = PRX.port;
                            dr["Status"] = PRX.RESanonLevel;
                            tblOfOkToRotate.Rows.Add(dr);
                        }

                    }
                }
            }
        }

        private void PerformRotation()
        {
            // Minutes to seconds, so a setting of 5 gives a 300-second wait per proxy.
            int sleepTimeTotal = iProperties.MAIN.ProxyRotationMinToSwitch * 60;
            // Code 4 shows the count and hides the stop-check link, since checking is over.
            bgwMain.ReportProgress(4,"Rotate between " + tblOfOkToRotate.Rows.Count.ToString() + " proxies.");
            //start rotation
            for (int i = 0; i < tblOfOkToRotate.Rows.Count; i++)
            {
                isSwitchProxyNow = false;
                bgwMain.ReportProgress(1, "Activating proxy "+tblOfOkToRotate.Rows[i]["IP"].ToString().Trim()+":"+tblOfOkToRotate.Rows[i]["Port"].ToString().Trim()+"...");
                // The system proxy is set to "IP:Port" built from the trimmed row values.
                Proxies.SetProxy(tblOfOkToRotate.Rows[i]["IP"].ToString().Trim() + ":" + tblOfOkToRotate.Rows[i]["Port"].ToString().Trim());
                bgwMain.ReportProgress(1, "Proxy "+tblOfOkToRotate.Rows[i]["IP"].ToString().Trim()+":"+tblOfOkToRotate.Rows[i]["Port"].ToString().Trim()+" is now active.");
                // now sleep the time
                int secondsLeft = sleepTimeTotal;
                // Setting i to -1 lets the loop's i++ wrap to 0, so rotation cycles until
                // isProxyRotateDone is set. With an empty table the body never runs and rotation
                // is stopped at once, below.
                if (i == tblOfOkToRotate.Rows.Count - 1)//if its last proxy, start from 0
                {
                    i = -1;
                }
                // secondsLeft is decremented before it is shown, so with 300 seconds the first
                // display is 4:59. A "Switch now" click ends only this wait, not the rotation.
                while (secondsLeft != 0 && !isProxyRotateDone && !isSwitchProxyNow)
                {
                    
                    secondsLeft--;
                    bgwMain.ReportProgress(2, getSwitchTimeBySecond(secondsLeft));
                    System.Threading.Thread.Sleep(1000);
                }

                // No stopRotation here: whoever set isProxyRotateDone has already stopped and
                // unset the proxy.
                if (isProxyRotateDone)
                {
                    //should exit here
                    return;
                }

            }
            // Only an empty table gets here; the stop also ends the progress bar worker.
            stopRotation();
        }

        /// <summary>
        /// Integer division gives whole minutes, and the remainder gives seconds padded to two
        /// digits. For 299, 299 / 60 is 4 and 299 - 240 is 59, giving "4:59"; 65 gives "1:05" and 0
        /// gives "0:00".
        /// </summary>
        private string getSwitchTimeBySecond(int second)
        {
            string toReturn = "";

            decimal part1 = Math.Round( decimal.Parse((second / 60).ToString()));
            decimal part2 = decimal.Parse(second.ToString()) - (part1 * 60);
            string part2ext = part2.ToString();
            if (part2 < 10) { part2ext = "0" + part2.ToString(); }
            toReturn = part1.ToString()+":"+part2ext;
            return toReturn;
        }
        private void bgwMain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. Codes 3 and 6 are sent without UserState, so only the other
            // cases read it.
            switch (e.ProgressPercentage)
            {
                case 1:
                    lbStatus.Text = e.UserState.ToString();
                    break;
                case 2:
                    //sec left to rotate
                    lbTimeToSwitch.Visible = true;
                    lbSwitchNow.Visible = true;
                    lbTimeToSwitch.Text = "Time to switch proxy: "+e.UserState.ToString();
                    break;
                case 3:
                    lbErrorHere.Visible = true;
                    lbError.Visible = true;
                    pbError.Visible = true;
                    break;
                case 4:
                    lbRotateBetween.Visible = true;
                    lbRotateBetween.Text = e.UserState.ToString();
                    // Hides the stop-check link shown by code 5, because rotation has begun.
                    lbStopCheckStartRot.Visible = false;
                    break;
                case 5:
                    //alive proxies found while still checking
                    lbTimeToSwitch.Visible = true;
                    lbTimeToSwitch.Text = e.UserState.ToString();
                    lbStopCheckStartRot.Visible = true;
                    break;
                case 6:
                    //stop checking and start rotation
                    lbStopCheckStartRot.Visible = false;
                    lbStatus.Text = "Stopping proxy verification... Rotate will start in a minute...";
                    lbTimeToSwitch.Visible = false;
                    break;
                case 7:
                    //STOP the rotation
                    lbStatus.Text = e.UserState.ToString();
                    // The wait icon stays until bgwMain_RunWorkerCompleted hides it once doMyWork
                    // has returned.
                    pictureBox1.Visible = true;
                    this.progressBar1.Visible = false;
                    lbTimeToSwitch.Visible = false;
                    lbSwitchNow.Visible = false;
                    lbStopCheckStartRot.Visible = false;
                    btnStopRot.Enabled = false;
                    lbRotateBetween.Visible = false;
                    break;
                case 8:
                    //error occured
                    toolTip1.SetToolTip(this.pbError, e.UserState.ToString());
                    toolTip1.SetToolTip(this.lbErrorHere, e.UserState.ToString());
                    break;


            }
        }

        private void bgwMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs once doMyWork returns by any path: an error, a stop, or the end of rotation.
            btnStartProxyRotation.Enabled = true;
            pictureBox1.Visible = false;
            lbStatus.Visible = false;
        }


        /// <summary>
        /// Called on the UI thread from the Stop button and toolTipManager, and on the bgwMain
        /// thread after Cancel in the question about the active proxy.
        /// </summary>
        private void stopRotation()
        {
            // The message depends on whether a batch check is blocking, because that check has to
            // finish before the worker sees the stop.
            if (isCheckingProxyNow) bgwMain.ReportProgress(7,"Stopping Proxy Verification... Can take a minute...");
            else
            {
                bgwMain.ReportProgress(7, "Stopping Proxy Rotation...");
            }
            
            // Setting the flag ends the countdown and the bgwProgbar loop at their next pass, and
            // the proxy is unset at once rather than waiting for them.
            isProxyRotateDone = true;
            Proxies.UnsetProxy();
            if (isCheckingProxyNow) { bgwMain.CancelAsync(); }
                
        }
        private void jobCompletedAction()
        {
            // Sets the controls directly rather than through ReportProgress because it runs on the
            // UI thread during form closing. It always unsets the proxy, even when none was set.
            isProxyRotateDone = true;
            this.progressBar1.Visible = false;
            lbTimeToSwitch.Visible = false;
            lbSwitchNow.Visible = false;
            lbStopCheckStartRot.Visible = false;
            btnStopRot.Enabled = false;
            Proxies.UnsetProxy();
            lbRotateBetween.Visible = false;
            btnStartProxyRotation.Enabled = true;
            lbStatus.Visible = false;
        }

        /// <summary>
        /// Runs on the UI thread, called there from bgwMain. The stop comes first so no rotation
        /// starts. The empty code 8 clears the previous tooltip text, then the title and icon are
        /// set, the new text is sent, and code 3 shows the error panel. errorIndex ranges from 1 to 5.
        /// </summary>
        private void toolTipManager(int errorIndex)
        {
            // Invoke is synchronous, so the worker waits until the error is shown, and its return
            // from doMyWork follows.
            if (InvokeRequired) { Invoke(new Action<int>(toolTipManager), errorIndex); return; }
            string strError = "";
            stopRotation();
            bgwMain.ReportProgress(8, "");
            switch (errorIndex)
            {
                case 1:
                    toolTip1.ToolTipTitle = "Error getting proxy list";
                    pbError.BackgroundImage = MelneVex.Properties.Resources.removeico;
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    strError = "ERROR 86697: Failed to get proxies list from the file system. Try to restart the application.\nIf this error repeats, report this to us.";
                    break;
                case 2:
                    toolTip1.ToolTipTitle = "No proxies in your list";
                    pbError.BackgroundImage =   MelneVex.Properties.Resources.Attention;
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    strError = "There is no proxies in your list. You can easly get proxies using our Proxy Download Manager.\nPress the help button for more help.";
                    break;
                case 3:
                    toolTip1.ToolTipTitle = "No Proxies to Rotate";
                    pbError.BackgroundImage = MelneVex.Properties.Resources.Attention;
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    strError = "No proxies to rotate. Either you don't have basic HTTP Proxies in the list or there is no 'Alive' proxy status in the list.\n Press the help button for more help.";
                    break;
                case 4:
                    toolTip1.ToolTipTitle = "No Proxies to Rotate";
                    pbError.BackgroundImage = MelneVex.Properties.Resources.Attention;
                    toolTip1.ToolTipIcon = ToolTipIcon.Warning;
                    strError = "No proxies to rotate. You probably don't have a basic HTTP proxies in the list.\nPress the help button for more help.";
                    break;
                case 5:
                    toolTip1.ToolTipTitle = "Failed to get user IP";
                    pbError.BackgroundImage = MelneVex.Properties.Resources.removeico;
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    strError = "Failed to get your online IP. If proxy is active, disable it or check your internet connection.";
                    break;
            }
            bgwMain.ReportProgress(8, strError);
            bgwMain.ReportProgress(3);

        }

        #endregion

        private void PRXrotationFRM_Load(object sender, EventArgs e)
        {

        }

        private void lbStopCheckStartRot_Click(object sender, EventArgs e)
        {
            // The flag is read only between batches, so a running batch finishes first; that is
            // why the code 6 message says rotation starts in a minute.
            isStopCheckPressed = true;
            bgwMain.ReportProgress(6);
        }

        private void lbSwitchNow_Click(object sender, EventArgs e)
        {
            // Ends only the current wait; the rotation loop then activates the next proxy in the
            // list, wrapping to the first after the last.
            isSwitchProxyNow = true;
        }

        private void pbError_Click(object sender, EventArgs e)
        {

        }
    }
}
