/*
 * Keeps a list of proxy entries, runs a check on each one in parallel on the thread pool, and
 * collects the results with an optional country lookup. Entries are added with addPRXtolist, which
 * checks the port and address first. performProxyChecking then copies them into a static shared
 * list, queues one DoWork per index and waits on one event per entry. The static DoWork writes its
 * results back into the shared entry. The country table must be set through setTBLofCountry before
 * checking if a region is wanted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using JALLAREN;
using System.Net;
using System.Threading;

namespace MelneVex.NewProxyChecker
{
    class ProxyContainer:WebProxy
    {
        /// <summary>
        /// One event per queued entry, at the same index as listOfProxiesTMP. DoWork sets it when
        /// that entry is done.
        /// </summary>
        private static ManualResetEvent[] resetEvents;
        /// <summary>
        /// Static so the static DoWork can reach the entries by index. It is cleared and refilled
        /// on each performProxyChecking call.
        /// </summary>
        private static List<ProxyContainer> listOfProxiesTMP = new List<ProxyContainer>();

        //------public member of item------
        private bool isToCheck = false;
        public string HOST="";
        public string port = "";
        public string Pid="";
        public bool isSucceed=false;
        
        /// <summary>
        /// Entries added through addPRXtolist, including ones that failed validation and will not
        /// be checked.
        /// </summary>
        public List<ProxyContainer> listOfProxies = new List<ProxyContainer>();
        /// <summary>
        /// Filled by performProxyChecking with every entry, checked or not, in input order.
        /// </summary>
        public List<ProxyContainer> listOfProxiesResult=new List<ProxyContainer>();

        //---------------item result-----------of each proxy
        public bool isCheckRegion = false;
        public string userIP = "";
        public string REScheckResultMSG = "";
        public string RESDelayTime = "";
        public string RESregion = "";
        public string RESanonLevel = "HTTP";
        //--------------table shared context for getting region stuff
        private DataTable tableOfCountry = new DataTable();        
        
        public ProxyContainer()
        {}
        ~ProxyContainer()
        {}
        /// <summary>
        /// isSucceed starts equal to isToCheck, so an entry that failed validation is already
        /// marked as failed. A valid entry counts as succeeded until DoWork overwrites it.
        /// </summary>
        private ProxyContainer(string _HOST, string _Port, string _Pid, bool _isToCheck, string _checkRes, string _userIP)
        {
            this.HOST = _HOST;
            this.port = _Port;
            this.Pid = _Pid;
            this.isToCheck = _isToCheck;
            this.isSucceed = _isToCheck;
            this.REScheckResultMSG = _checkRes;
            this.userIP = _userIP;
        }

        //--------------check proxy address in syntax
        private bool isAddressSyntaxOK(string _host, string _port)
        {
            try
            {
                // Only whether the constructor throws matters here; the instance is thrown away.
                new WebProxy(_host,int.Parse(_port));
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--------------check if port is valid-----------
        private bool checkPort(string port)
        {
            int value=0;
            try
            {
                value = int.Parse(port);
            }
            catch
            {                
                return false;
            }
            // Accepts 1 to 65535. Text that does not parse, such as "abc" or "", was already
            // rejected above.
            if (value <= 65535 && value > 0)
            { return true; }
            else
            { return false; }
            
        }

        /// <summary>
        /// The port is checked first, so a bad port gets the port message even if the address is
        /// also bad. Either failure still adds the entry, with its reason.
        /// </summary>
        public void addPRXtolist(string _HOST, string _Port, string _Pid, string _userIP)
        {
            if (!checkPort(_Port))
            {
                addItToList(_HOST, _Port, _Pid, false, "Cannot initialize port: " + _Port, _userIP);
                return;
            }
            if (!isAddressSyntaxOK(_HOST, _Port))
            {
                addItToList(_HOST, _Port, _Pid, false, "Cannot initialize proxy address", _userIP);
                return;
            }

            addItToList(_HOST, _Port, _Pid, true, "", _userIP);
        }
        private void addItToList(string _HOST, string _Port, string _Pid, bool _isToCheck, string _checkResult, string _userIP)
        {
            this.listOfProxies.Add(new ProxyContainer(_HOST, _Port, _Pid, _isToCheck, _checkResult,_userIP));
        }

        public void performProxyChecking()
        {
            listOfProxiesTMP.Clear();
            foreach (ProxyContainer item in listOfProxies)
            { listOfProxiesTMP.Add(item); }
            // Sized after the copy, so each index i matches resetEvents[i].
            resetEvents = new ManualResetEvent[listOfProxiesTMP.Count];


            for (int i = 0; i < listOfProxiesTMP.Count; i++)
            {
                // DoWork is static and reads the flag from the entry, so it is copied onto each
                // entry before queueing.
                listOfProxiesTMP[i].isCheckRegion = isCheckRegion;
                resetEvents[i] = new ManualResetEvent(false);
                // The index is passed as the state object. DoWork casts it back to int.
                ThreadPool.QueueUserWorkItem(new WaitCallback(DoWork), i);
            }
            // Waits for all entries before anything is read back. Each event is closed after its
            // wait returns.
            foreach (ManualResetEvent resetEvent in resetEvents)
            { resetEvent.WaitOne(); resetEvent.Close(); }
            //write back to final list the succeed result - with country code
            foreach (ProxyContainer item in listOfProxiesTMP)
            {
                // The lookup runs here on the calling thread, only for entries that passed.
                if (item.isSucceed && isCheckRegion)
                {
                    item.RESregion = getCountry(item.HOST);
                }
                listOfProxiesResult.Add(item);
            }       
        }

        /// <summary>
        /// An entry that failed the port or address check keeps its reason and is not checked. The
        /// event is set whatever happens, so performProxyChecking never waits for ever.
        /// </summary>
        private static void DoWork(object o)
        {
            int i = (int)o;
            try
            {
                if (!listOfProxiesTMP[i].isToCheck) return;
                // The timeout comes from iProperties.MAIN.CheckProxyTimeout.
                ProxyChecker checkingProxy = new ProxyChecker(listOfProxiesTMP[i].HOST, listOfProxiesTMP[i].port, iProperties.MAIN.CheckProxyTimeout, listOfProxiesTMP[i].isCheckRegion, listOfProxiesTMP[i].userIP);
                checkingProxy.checkProxy();
                //--------------write back to list temp
                listOfProxiesTMP[i].isSucceed = checkingProxy.proxyDetail.RESP_isProxySucceed;
                listOfProxiesTMP[i].REScheckResultMSG = checkingProxy.proxyDetail.RESP_statusMessage;
                listOfProxiesTMP[i].RESDelayTime = checkingProxy.proxyDetail.RESP_DelayTime.ToString();
                listOfProxiesTMP[i].RESanonLevel = checkingProxy.proxyDetail.RESP_AnonLevel;
            }
            catch
            { listOfProxiesTMP[i].isSucceed = false; }
            finally
            { resetEvents[i].Set(); }
        }
        //------------------get country of proxy func------------
        public void setTBLofCountry(ref DataTable tbl)
        {
            this.tableOfCountry = tbl;
        }
        private string getCountry(string ipToTest)
        {
            try
            {
                long binValueOfThisIP = IPtoBin(ipToTest);
                // Finds the row whose Down..Up range holds the numeric address.
                string cond = "Down<=" + binValueOfThisIP.ToString() + " and Up>=" + binValueOfThisIP.ToString();
                DataRow[] rowFound = this.tableOfCountry.Select(cond);
                if (rowFound.Length == 1)
                {
                    // Only an exact single match returns the third column. No match or more than
                    // one match gives "".
                    return rowFound[0][2].ToString();
                }
                else
                { return ""; }
            }
            catch
            {
                // A host that is not a dotted four-part number makes IPtoBin throw, and ends here
                // with "".
                return "";
            }            
        }
        private long IPtoBin(string ip)
        {
            string[] octets = ip.Split('.');

            long octet1 = long.Parse(octets[0]);
            long octet2 = long.Parse(octets[1]);
            long octet3 = long.Parse(octets[2]);
            long octet4 = long.Parse(octets[3]);

            long completedIPvalue = octet1 * 16777216 + octet2 * 65536 + octet3 * 256 + octet4;

            return completedIPvalue;
        }
    }
}
