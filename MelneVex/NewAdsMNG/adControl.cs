/*
 * Shows one ad in either the embedded WebBrowser or the PictureBox. update() runs initAds on a
 * background worker, which either navigates to iDefaultURL or downloads the XML ad list, filters
 * it by iAdSize and iTargetApp into listOfKnowURL, picks a random entry and writes its HTML into
 * the browser. Every failure goes through doWhenNoInternetConnection, which shows a fallback and
 * starts a 60-second retry timer that calls update() again. The refresh timer reuses the cached
 * list, or reloads it when it is empty. The isPicBox and isWebBrowser flags, set by whichever path
 * ran last, decide which control the update worker's completion handler makes visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.Timers;
using MelneVex.generalClasses;


namespace MelneVex.NewAdsMNG
{
    public partial class adControl : UserControl
    {
        /// <summary>
        /// Names are compared as text with the XML "size" attribute through ToString, so a120x240
        /// only matches size="a120x240".
        /// </summary>
        public enum adSize
        {
            a120x600,
            a120x240,
            a125x125,
            a160x90,
            a160x600,
            a180x90,
            a180x150,
            a200x90,
            a234x60,
            a250x250,
            a300x600,
            a300x250,
            a336x280,
            a468x60,
            a468x15,
            a650x90,
            a728x90,
            a728x15
        }
        /// <summary>
        /// all accepts every ad; any other value is matched as a substring of the lower-cased
        /// "target" attribute of each ad node.
        /// </summary>
        public enum targetApp
        {
            sendhttptool,
            melnevex,
            ieproxyswitch,
            all
        }
        public enum viewOption
        {
            aWebBrowser,
            aPictureBox
        }
        /// <summary>
        /// Downloaded by MainInitListOfURLs only when iDefaultURL is empty.
        /// </summary>
        private string urlOfAdsXML = @"http://www.adpages.example/PublicFiles/adPagesList.xml";
        private ImageLayout bgimageLayout = ImageLayout.Center;
     //Variables

        private String defaultURL = "";
        private Boolean enableStatisic = true;
        private targetApp myTargetApp = targetApp.all;
        private String BGimageURL = "";
        private String DefaultHTML = "";
        private Color borderColor = Color.White;
        private Color backColor = Color.White;
        /// <summary>
        /// Seconds; the default of 300 agrees with the refresh timer's 300000 ms.
        /// </summary>
        private int refreshRate = 300;
        private adSize adsize = adSize.a120x240;
        private viewOption viewType = viewOption.aPictureBox;
     //Vars    

        
        /// Timer for refresh
        System.Timers.Timer timerForRefresh = new System.Timers.Timer(300000);
        /// Timer timerOnNoConnction 
        System.Timers.Timer timerOnNoConnction = new System.Timers.Timer(60000);
        /// List of ADS
        List<string> listOfKnowURL = new List<string>();
        /// is a pic box
        bool isPicBox = false;
        /// <summary>
        /// With isPicBox, tells bgworker_doUpdate_RunWorkerCompleted which control to show; set by
        /// the last display path that ran.
        /// </summary>
        bool isWebBrowser = false;

        /// <summary>
        /// Kept in a field so iDefaultImage can apply it again when a new image is set.
        /// </summary>
        public ImageLayout iBGImageLayout { get { return bgimageLayout; } set { bgimageLayout = value; picBox.BackgroundImageLayout = value; } }
        /// <summary>
        /// A non-null image makes the picture box visible and fill the control;
        /// doWhenNoInternetConnection shows it as the fallback when no default HTML is set.
        /// </summary>
        public Image iDefaultImage { get { return picBox.BackgroundImage; } set { picBox.BackgroundImage = value; picBox.BackgroundImageLayout = bgimageLayout; if (value != null) { picBox.Visible = true;  picBox.Dock = DockStyle.Fill; } } }

        /// <summary>
        /// Asks the system whether it reports a network connection; the returned flags are ignored
        /// by IsConnectedToInternet.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Neither timer is started here, so nothing loads until update() or startRefreshTime() is
        /// called.
        /// </summary>
        public adControl()
        {
            InitializeComponent();
         wb.WebBrowserShortcutsEnabled = false;
         wb.AllowWebBrowserDrop = false;
         wb.IsWebBrowserContextMenuEnabled = false;
         wb.ScriptErrorsSuppressed = false;
         wb.ScrollBarsEnabled = false;
         timerOnNoConnction.Elapsed += new ElapsedEventHandler(OnTimedEvent);
         timerForRefresh.Elapsed += new ElapsedEventHandler(OnTimedEventRefresh);
         
        }

        /// <summary>
        /// A non-empty value makes initAds navigate straight to this address and skip the XML list.
        /// </summary>
        public String iDefaultURL { get { return defaultURL; } set {defaultURL = value.Trim(); }}

        public Boolean iEnableStats { get { return enableStatisic; }  set { enableStatisic = value; } }

        public targetApp iTargetApp { get { return myTargetApp; } set { myTargetApp = value; } }

        public String iBGimageURL { get { return BGimageURL; } set { BGimageURL = value.Trim(); } }

        /// <summary>
        /// Shown in the browser at once; when non-empty it also becomes the fallback page in
        /// doWhenNoInternetConnection.
        /// </summary>
        public String iDefaultHTML { get { return DefaultHTML; }  set { DefaultHTML = value;  wb.DocumentText = value; } }

        public Color iBorderColor { get { return borderColor; }  set { borderColor = value; } }

        public Color iBackColor { get { return backColor; }  set { this.BackColor = value; backColor =value;  picBox.BackColor = value; } }

        
        /// <summary>
        /// Given in seconds, e.g. 120 gives an interval of 120000 ms. Zero leaves the old interval
        /// and stops the display paths from starting the timer.
        /// </summary>
        public int iRefreshRate { get { return refreshRate; } set { refreshRate = value; if (value != 0) { timerForRefresh.Interval = value * 1000;} }   }

        public adSize iAdSize { get { return adsize; }  set { adsize = value; } }

        public Boolean iScrollBarsEnabled { get { return wb.ScrollBarsEnabled; } set {wb.ScrollBarsEnabled = value; } }

        /// <summary>
        /// Switches the flags and the visible control at once, so the change shows before any
        /// update runs.
        /// </summary>
        public viewOption iViewType { get { return viewType; } set { viewType = value;if (value == viewOption.aPictureBox) { isPicBox = true; isWebBrowser = false; wb.Visible = false; picBox.Dock = DockStyle.Fill; picBox.Visible = true; } else { isPicBox = false; isWebBrowser = true; picBox.Visible = false; wb.Dock = DockStyle.Fill; wb.Visible = true; } } }

        public static bool IsConnectedToInternet()
        {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread; the IsBusy check skips a tick
        /// while the previous refresh is still running.
        /// </summary>
        private void OnTimedEventRefresh(Object source, ElapsedEventArgs e)
        {
            if (!bgworker_doRefresh.IsBusy)
                this.bgworker_doRefresh.RunWorkerAsync();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            this.bgworker_doRefresh.RunWorkerAsync();
        }

        private void bgworker_doRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            doRefresh();
        }

        /// <summary>
        /// Runs on the refresh worker. With no connection nothing happens; with an empty list a
        /// full update() reloads it; otherwise another random ad is taken from the cached list
        /// without downloading the XML again.
        /// </summary>
        private void doRefresh()
        {
            if (IsConnectedToInternet())
            {
                if (this.listOfKnowURL.Count == 0)
                    update();
                else
                {
                    doWhenURLlistOK();
                }
            }
        }

        /// <summary>
        /// Stopping first gives one retry per failure; if update fails again,
        /// doWhenNoInternetConnection starts the timer anew.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            timerOnNoConnction.Stop();

            update();
        }

        public void stopRefreshTime()
        {
            timerForRefresh.Stop();
        }

        public void startRefreshTime()
        {
            timerForRefresh.Start();
        }

        /// <summary>
        /// Public entry point; a call while an update is still running is ignored.
        /// </summary>
        public void update()
        {
            if (!this.bgworker_doUpdate.IsBusy)
                this.bgworker_doUpdate.RunWorkerAsync();
        }


        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            initAds();
        }

        private void bgworker_doUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is set only for an exception that escaped initAds; its message is shown in the
            // fallback before visibility is applied.
            if (e.Error != null) doWhenNoInternetConnection(e.Error.Message);
            if (isWebBrowser)
            {
                try
                {
                    picBox.Visible = false;
                    wb.Visible = true;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    picBox.Visible = true; wb.Visible = false;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Picks an index in 0..Count-1, e.g. 0 to 3 for four entries, downloads that page and
        /// fills its placeholders before showing it.
        /// </summary>
        private void doWhenURLlistOK()
        {
            if (listOfKnowURL.Count > 0)
            {
                Random random = new Random();
                int index = random.Next(listOfKnowURL.Count);
                string url = listOfKnowURL[index].Trim();
                string html = getDataFromURL(url);

                if (html != null)
                {
                    //Remov first chars for \
                    if (!html.StartsWith("<") && html.Length >= 3)
                    {
                        // Drops three leading characters from text that does not start with "<";
                        // text shorter than three characters is kept as it is.
                        html = html.Remove(0, 3);
                    }
                    //Replacements
                    html = html.Replace("_BGColer_", ColorTranslator.ToHtml(iBackColor));
                    html = html.Replace("_BorderColor_", ColorTranslator.ToHtml(iBorderColor));
                    if (!iScrollBarsEnabled)
                    {
                        html = html.Replace("_width_", "100%");
                        html = html.Replace("_height_", "100%");
                    }
                    else
                    {
                        // With scroll bars on, 15 pixels are left for them: a 233x86 control gives
                        // a width of 218 and a height of 71.
                        html = html.Replace("_width_", (this.Width - 15).ToString());
                        html = html.Replace("_height_", (this.Height - 15).ToString());
                    }
                    //Stats
                    if (!iEnableStats)
                    {
                        // Turns each "<iframe ... iframe>" into an HTML comment, so the frame is
                        // never loaded.
                        html = html.Replace("<iframe", "<!--iframe");
                        html = html.Replace("iframe>", "iframe-->");
                    }
                   
                    // This runs on a worker, so the browser is set on the thread that owns it.
                    Invoke((MethodInvoker)delegate { wb.Dock = DockStyle.Fill; wb.DocumentText = html; });
                    isWebBrowser = true;
                    isPicBox = false;
                    // Only started when a rate is set, so a rate of 0 shows a single ad.
                    if (iRefreshRate != 0)
                    {
                        timerForRefresh.Start();
                    }
                    
                }
                else
                {
                    // A null result means the download failed.
                    doWhenNoInternetConnection("Page Not Found");
                }
            }
        }
        
        /// <summary>
        /// Runs on the update worker; MainInitListOfURLs reports its own failures, so a false
        /// result needs no further handling here.
        /// </summary>
        private void initAds()
        {
            
           
            if (iDefaultURL.Trim() == String.Empty)
            {
                if (MainInitListOfURLs())
                {
                   doWhenURLlistOK();
                    
                   
                }
            }
            else
            {
                doDefaultURL();
            }
            
        }

        /// <summary>
        /// Only sets the flags; the picture box becomes visible at the next completion of an
        /// update.
        /// </summary>
        public void setImageAsDefault()
        {
            picBox.Dock = DockStyle.Fill;
            isWebBrowser = false;
            isPicBox = true;
        }

        private void doDefaultURL()
        {
            // WebBrowser must be used on the thread that created it, so worker calls are passed to
            // the UI thread.
            if (InvokeRequired) { Invoke(new MethodInvoker(doDefaultURL)); return; }
            try
            {
                // Navigate is asynchronous, so page-load failures do not reach the catch below; it
                // only sees exceptions thrown by the call itself.
                wb.Navigate(iDefaultURL);
                if (iRefreshRate != 0)
                {
                    timerForRefresh.Start();
                }
                wb.Dock = DockStyle.Fill;
                isWebBrowser = true;
                isPicBox = false;
                
            }
            catch
            {
                doWhenNoInternetConnection("Page Not Found");
            }
        }

        /// <summary>
        /// Returns true only when listOfKnowURL was filled; each failing step sends its own message
        /// to the fallback and returns false.
        /// </summary>
        private Boolean MainInitListOfURLs()
        {
            if (IsConnectedToInternet())
            {
                string XMLstr = getDataFromURL(urlOfAdsXML);
                
                    if (XMLstr != null)
                    {
                        //Remov first chars for \
                        if (!XMLstr.StartsWith("<") && XMLstr.Length >= 3)
                        {
                            XMLstr = XMLstr.Remove(0, 3);
                        }
                        XmlDocument xmlXD = getXMLforString(XMLstr);
                        if (xmlXD != null)
                        {
                            if (initListOfURLs(xmlXD))
                            {
                                return true;
                            }
                            else
                            {
                                doWhenNoInternetConnection("Fail Read XML");
                            }
                        }
                        else
                        {
                            doWhenNoInternetConnection("Fail XML");
                        }
                    }
                    else
                    {
                        doWhenNoInternetConnection("Fail getting data");
                    }

                
            }
            else
            {
                doWhenNoInternetConnection("No internet connection");
            }
            return false;
        }

        private String getDataFromFile(string fileName)
        {
            try
            {
                return System.IO.File.ReadAllText(fileName);
            }
            catch
            {
                // Any read error becomes null.
                return null;
            }
        }

        private XmlDocument getXMLforString(string xmlStr)
        {
            XmlDocument xmlDOC = new XmlDocument();
            // No resolver, so DTDs and external entities in the downloaded text are not fetched.
            xmlDOC.XmlResolver = null;
            try
            {
                xmlDOC.LoadXml(xmlStr);
                return xmlDOC;
            }
            catch
            {
                // Null on malformed XML, which MainInitListOfURLs reports as "Fail XML".
                return null;
            }
        }

        private Boolean initListOfURLs(XmlDocument xml)
        {
            // Clearing first leaves the list empty on any failure, which makes doRefresh do a full
            // update next time.
            listOfKnowURL.Clear();
            try
            {
                XmlNodeList xmlNodeList;
                XmlNodeList xmlChildList;
                // Expects ads_manager/ads_List/adList_Size nodes, each with a "size" attribute and
                // "ad" children whose text is a page address.
                xmlNodeList = xml.SelectNodes("ads_manager/ads_List/adList_Size");
                if (xmlNodeList.Count == 0)
                    return false;
                foreach (XmlNode sizeNode in xmlNodeList)
                {
                    try
                    {
                        // A size node without a "size" attribute throws here and the whole load
                        // returns false.
                        if (sizeNode.Attributes["size"].Value == iAdSize.ToString())
                        {
                            try
                            {
                                xmlChildList = sizeNode.SelectNodes("ad");
                                if (xmlNodeList.Count == 0)
                                    return false;
                                foreach (XmlNode adNode in xmlChildList)
                                {
                                    if (iTargetApp == targetApp.all)
                                        listOfKnowURL.Add(adNode.InnerText.Trim());
                                    else
                                    {
                                        try
                                        {
                                            // With iTargetApp melnevex,
                                            // target="melnevex,sendhttptool" is kept and
                                            // target="sendhttptool" is skipped.
                                            string tApp = adNode.Attributes["target"].Value.ToLower();
                                            if (tApp.Contains("all"))
                                                listOfKnowURL.Add(adNode.InnerText.Trim());
                                            else if (tApp.Contains(iTargetApp.ToString()))
                                                listOfKnowURL.Add(adNode.InnerText.Trim());
                                        }
                                        catch
                                        {
                                            // An ad without a "target" attribute is kept for every
                                            // application.
                                            listOfKnowURL.Add(adNode.InnerText.Trim());
                                        }
                                    }
                                }
                                if (listOfKnowURL.Count == 0)
                                    return false;
                            }
                            catch
                            {
                                return false;
                            }
                            // Only the first size node matching iAdSize is read.
                            break;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void doWhenNoInternetConnection(string why)
        {
            // Called from workers as well, so it moves itself to the UI thread before touching
            // controls.
            if (InvokeRequired) { Invoke(new Action<string>(doWhenNoInternetConnection), why); return; }
            // Fallback order: default HTML first, then the default image, then a page showing the
            // reason text.
            if (iDefaultHTML == String.Empty)
            {
                if (iDefaultImage == null)
                {
                  isWebBrowser = true;
                  isPicBox = false;
                  wb.Navigate("about: <html><body>" + why + "</body></html>");
                  wb.Dock = DockStyle.Fill;
                }
                else
                {
                    picBox.Dock = DockStyle.Fill;
                    isWebBrowser = false;
                    isPicBox = true;
                }
                
            }
            else
            {
                wb.Navigate("about:"+iDefaultHTML);
            }
            // Always started, so every failure leads to one retry through OnTimedEvent a minute
            // later.
            timerOnNoConnction.Start();

        }

        private string getDataFromURL(string url)
        {
            // Any download error returns null, which callers treat as failure; an empty page comes
            // back as an empty string.
            string strResponse = "";
            try
            {
                WebClient objwebclient = new WebClient();
                strResponse = objwebclient.DownloadString(url);
            }
            catch
            {
                return null;
            }
            return strResponse;
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            // Clicking does nothing when no link address is set.
            if (iBGimageURL.Trim() != String.Empty)
            {
                OpenURL.inDefaultBrowser(iBGimageURL);
            }
        }

         

    }
}
