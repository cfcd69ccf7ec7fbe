using System;
using System.Text;
using System.Net;
using System.IO;

namespace JALLAREN
{
    public class ProxyChecker
    {
        private static string checkNoProxyURL = "http://checkserver.example/PRX02113/stpsuipg.php";
        private static string checkToURLa = "http://checkserver.example/PRX02113/stpsCheckerfl/stpsrdet<x>.php";
        public proxyDetails proxyDetail;
        private string userLocalIPaddress = "";
        public int Timeout = 30;

        public ProxyChecker(string address, string port, int timeout, bool checkCounry, string userIPadders)
        {
            proxyDetail = new proxyDetails(int.Parse(port), address, checkCounry);
            userLocalIPaddress = userIPadders;
            Timeout = timeout;
        }

        public void checkProxy()
        {
            bool isOK = isPing(proxyDetail.ProxyAddress);
            if (isOK)
            {
                Random a = new Random(DateTime.Now.Millisecond);
                int b = a.Next(0, 100);
                string x1 = checkToURLa.Replace("<x>", b.ToString());
                sendHTTPRequest(x1, ref proxyDetail, Timeout, userLocalIPaddress);
            }
            else
            {
                proxyDetail.RESP_isProxySucceed = false;
                proxyDetail.RESP_statusMessage = "No connection to proxy server";
            }
        }

        private bool isPing(string address)
        {
            System.Net.NetworkInformation.Ping thePing = new System.Net.NetworkInformation.Ping();
            try
            {
                System.Net.NetworkInformation.PingReply replay = thePing.Send(address, 4000);
                if (replay.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    return true;
                }
                return false;
            }catch{
                return false;
            }
        }

        private void sendHTTPRequest(string checkToURL, ref proxyDetails proxyD, int timeoutSec, string userIPaddress)
        {
            HttpWebRequest theRequest;
            Uri theURI;
            try
            {
                theURI = new Uri(checkToURL);
            }
            catch
            {
                proxyD.RESP_isProxySucceed = false;
                proxyD.RESP_statusMessage = "URL to check is invalid! Go to settings!";
                return;
            }
            try {
                theRequest = (HttpWebRequest)HttpWebRequest.Create(theURI);
            }catch(WebException webe)
            {
                proxyD.RESP_isProxySucceed = false;
                proxyD.RESP_statusMessage = webe.Message;
                return;
            }
            theRequest.Timeout = timeoutSec * 1000;
            theRequest.MaximumAutomaticRedirections = 10;
            theRequest.ReadWriteTimeout = timeoutSec * 1000;
            theRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0b; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.40607; STPS 3.44)";
            theRequest.KeepAlive = false;

            WebProxy webProxy = new WebProxy();
            theRequest.Headers.Add("STPSBB2:" + userIPaddress);

            try
            {
                webProxy = new WebProxy(proxyD.ProxyAddress + ":" + proxyD.ProxyPort,true);
                theRequest.Proxy = webProxy;
            }
            catch (Exception e)
            {
                proxyD.RESP_isProxySucceed = false;
                proxyD.RESP_statusMessage = e.Message; 
                return;
            }
            HttpWebResponse WebResponse = null;

            DateTime Start = new DateTime();
            DateTime End = new DateTime();
            TimeSpan TimeTaken = new TimeSpan();
            try
            {
                Start = DateTime.Now;
                WebResponse = (HttpWebResponse)theRequest.GetResponse();
                End = DateTime.Now;;;
            }catch(WebException webex)
            {
                End = DateTime.Now;
                // An error status comes with a response of its own, which is closed below.
                WebResponse = (HttpWebResponse)webex.Response;
                try {
                    WebResponse.Close();
                }catch{}
                string x = errorEndler(webex);
                switch (x)
                {
                    case "FAIL1":
                        proxyD.RESP_isProxySucceed = false;
                        proxyD.RESP_statusMessage = webex.Message;
                        try {
                            WebResponse.Close();
                        }catch{}
                        return;
                    case "FAIL2":
                        proxyD.RESP_isProxySucceed = false;
                        proxyD.RESP_statusMessage = "Failed: " + webex.Message;
                        break;
                    default:
                        proxyD.RESP_isProxySucceed = false;
                        proxyD.RESP_statusMessage = "Failed with unknown reason";
                        break;
                }
                return;
            }
            try
            {
                TimeTaken = End - Start;
                proxyD.RESP_DelayTime = TimeTaken.TotalSeconds;
            }catch{
                proxyD.RESP_DelayTime = 0.00;
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[8192];
                System.IO.Stream resStream = WebResponse.GetResponseStream();
                string tempString = null;
                int count = 0;

                do
                {
                    count = resStream.Read(buf, 0, buf.Length);
                    if (count != 0)
                    {
                        tempString = ASCIIEncoding.ASCII.GetString(buf, 0, count);
                        sb.Append(tempString);
                    }
                }
                while (count > 0);
                proxyD.RESP_HtmlCode = sb.ToString();
                proxyD.RESP_AnonLevel = getAnonLevelFromEncSTR(sb.ToString());
            }catch{
                proxyD.RESP_isProxySucceed = false;
                proxyD.RESP_statusMessage = "Failed: Unable to read response";
                try
                {
                    WebResponse.Close();
                }
                catch { }
                return;
            }
            try
            {
                WebResponse.Close();
            }
            catch { }
            proxyD.RESP_statusMessage = "Alive";
            proxyD.RESP_isProxySucceed = true;           
        }


        private string getAnonLevelFromEncSTR(string encSTR)
        {
            try
            {
                string ret = CryptorEngine.phpDecrypt(encSTR);
                return ret.Replace("\0", "");
            }catch{
                return "";
            }
        }

        private string errorEndler(WebException we)
        {
            if (we.Message.ToString().Contains("The remote name could not be resolved")) return "FAIL1";
            if (we.Message.ToString().Contains("The underlying connection was closed")) return "FAIL1";
            if (we.Message.ToString().Contains("Unable to connect to the remote server")) return "FAIL1";
            if (we.Message.ToString().Contains("The operation has timed out")) return "FAIL1";
            if (we.Message.Contains("The proxy name could not be resolved:")) return "FAIL1";
            return "FAIL2";
        }

        public static string getUserIP()
        {
            string encSTR = sendHTTPRequestNoProxy(30);
            if (encSTR.ToLower().Contains("fail")) return encSTR;
            try
            {
                string ret = CryptorEngine.phpDecrypt(encSTR);
                string ret2 = ret.Replace("\0", "");
                return ret2;
            }catch{
                return "Error 3321: Failure reading HTML on servers check";
            }
        }


        public static string sendHTTPRequestNoProxy(int timeoutSec)
        {
            HttpWebRequest theRequest;
            Uri theURI;
            try
            {
                theURI = new Uri(checkNoProxyURL);
            }
            catch(Exception)
            {
                return "Error 2214: Fail to detect check URL!\nPlease Report this to us.";
                
            }
            try
            {
                theRequest = (HttpWebRequest)HttpWebRequest.Create(theURI);
            }
            catch (WebException)
            {
                return "Error 2215: Fail to create HTTP request!\nPlease Report this to us.";
            }
            theRequest.Timeout = timeoutSec * 1000;
            theRequest.MaximumAutomaticRedirections = 10;
            theRequest.ReadWriteTimeout = timeoutSec * 1000;
            theRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0b; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.40607; STPS 3.44)";
            theRequest.KeepAlive = false;
            HttpWebResponse WebResponse = null;
            try
            {
                WebResponse = (HttpWebResponse)theRequest.GetResponse();
            }
            catch (WebException webex)
            {
                WebResponse = (HttpWebResponse)webex.Response;
                try
                {
                    WebResponse.Close();
                }
                catch { }
                return "Error 2216: Fail to send request to server error message: " + webex.Message + "\nPlease Report this to us.";
            }
            string returnedOut = "";
            try{
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[8192];
                System.IO.Stream resStream = WebResponse.GetResponseStream();
                string tempString = null;
                int count = 0;

                do
                {
                    count = resStream.Read(buf, 0, buf.Length);
                    if (count != 0)
                    {
                        tempString = ASCIIEncoding.ASCII.GetString(buf, 0, count);
                        sb.Append(tempString);
                    }
                }
                while (count > 0);
                returnedOut = sb.ToString();
            }catch{
                try
                {
                    WebResponse.Close();
                }
                catch { }
                return "Error 2216: Fail to read response from server!\nPlease Report this to us.";
            }
            try
            {
                WebResponse.Close();
            }
            catch { }
            return returnedOut;           
        }



        public class proxyDetails
        {
            public string RESP_HtmlCode = "";
            public bool RESP_isProxySucceed;
            public string RESP_Country = "";
            public string RESP_statusMessage;
            public double RESP_DelayTime = 0.00;
            public string RESP_AnonLevel = "HTTP";

            public int ProxyPort = 0;
            public string ProxyAddress = "";
            public bool isCheckCountry = false;


            public proxyDetails(int _port, string _address, bool _isCheckCoutnry)
            {
                ProxyPort = _port;
                ProxyAddress = _address;
                isCheckCountry = _isCheckCoutnry;
            }
        }
}
}
