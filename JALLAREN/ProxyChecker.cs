/*
 * Tests one HTTP proxy and records the outcome on a proxyDetails object. checkProxy first pings
 * the proxy host, then sends one request through it to a randomly numbered check page;
 * sendHTTPRequest writes status, delay, body and a decrypted anonymity level into proxyDetail, so
 * callers read those fields after checkProxy returns. The static getUserIP queries a check page
 * without setting a proxy and decrypts the reply with CryptorEngine.phpDecrypt. Failures become
 * message strings rather than exceptions.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace JALLAREN
{
    public class ProxyChecker
    {
        private static string checkNoProxyURL = "http://checkserver.example/PRX02113/stpsuipg.php";
        private static string checkViaProxyURL = "http://checkserver.example/PRX02113/stpsCheckerfl/stpsrdet<x>.php";
        /// <summary>
        /// Holds both the inputs (address, port) and every RESP_ result; checkProxy overwrites the
        /// results in place.
        /// </summary>
        public proxyDetails proxyDetail;
        private string userLocalIPaddress = "";
        /// <summary>
        /// In seconds; sendHTTPRequest multiplies it by 1000, so 30 becomes a 30000 ms limit for
        /// both the request and reading.
        /// </summary>
        public int Timeout = 30;

        public ProxyChecker(string address, string port, int timeout, bool checkCountry, string userIPaddress)
        {
            // int.Parse throws FormatException on a non-numeric port, so a bad port fails
            // construction rather than the check.
            proxyDetail = new proxyDetails(int.Parse(port), address, checkCountry);
            userLocalIPaddress = userIPaddress;
            Timeout = timeout;
        }

        public void checkProxy()
        {
            // A host that doesn't answer ping within 4 seconds, including one that blocks ICMP, is
            // reported as unreachable with no HTTP attempt.
            bool isOK = isPing(proxyDetail.ProxyAddress);
            if (isOK)
            {
                Random random = new Random(DateTime.Now.Millisecond);
                // Next(0, 100) gives 0 to 99, which replaces the <x> marker to pick one of the
                // check pages.
                int pageNumber = random.Next(0, 100);
                string checkURL = checkViaProxyURL.Replace("<x>", pageNumber.ToString());
                sendHTTPRequest(checkURL, ref proxyDetail, Timeout, userLocalIPaddress);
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
            // Any exception, such as an unresolvable host, counts the same as a failed reply.
            try
            {
                System.Net.NetworkInformation.PingReply reply = thePing.Send(address, 4000);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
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
            // Headers.Add with one string splits at the first colon, sending a header named
            // STPSBB2 whose value is userIPaddress.
            theRequest.Headers.Add("STPSBB2:" + userIPaddress);

            try
            {
                // The second argument makes requests to local addresses bypass the proxy. An
                // address and port that form no valid URI throw here and are recorded as the
                // failure.
                webProxy = new WebProxy(proxyD.ProxyAddress + ":" + proxyD.ProxyPort,true);
                theRequest.Proxy = webProxy;
            }
            catch (Exception e)
            {
                proxyD.RESP_isProxySucceed = false;
                proxyD.RESP_statusMessage = e.Message; 
                return;
            }
            HttpWebResponse response = null;

            DateTime Start = new DateTime();
            DateTime End = new DateTime();
            TimeSpan TimeTaken = new TimeSpan();
            try
            {
                // Only GetResponse is timed, up to the response headers; the body read below is
                // not, so 1.25 seconds of waiting stores RESP_DelayTime 1.25.
                Start = DateTime.Now;
                response = (HttpWebResponse)theRequest.GetResponse();
                End = DateTime.Now;
            }catch(WebException webex)
            {
                End = DateTime.Now;
                // An error status comes with a response of its own, which is closed below.
                response = (HttpWebResponse)webex.Response;
                try {
                    // Timeouts and name-resolution failures carry no response, so Close throws on
                    // null and the empty catch absorbs it.
                    response.Close();
                }catch{}
                // errorHandler returns FAIL1 for connection-level failures, stored as the raw
                // message, or FAIL2 for the rest, such as an HTTP 404 status, stored with a
                // "Failed: " prefix.
                string errorKind = errorHandler(webex);
                switch (errorKind)
                {
                    case "FAIL1":
                        proxyD.RESP_isProxySucceed = false;
                        proxyD.RESP_statusMessage = webex.Message;
                        try {
                            response.Close();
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
                System.IO.Stream resStream = response.GetResponseStream();
                int count = 0;

                do
                {
                    // Reads 8 KB chunks until Read returns 0 at the end of the stream; each chunk
                    // is decoded as ASCII, so non-ASCII bytes appear as '?'.
                    count = resStream.Read(buf, 0, buf.Length);
                    if (count != 0)
                    {
                        sb.Append(ASCIIEncoding.ASCII.GetString(buf, 0, count));
                    }
                }
                while (count > 0);
                proxyD.RESP_HtmlCode = sb.ToString();
                // The body is decrypted as phpEncrypt-style hex; if that fails, the level becomes
                // an empty string instead of keeping its default.
                proxyD.RESP_AnonLevel = getAnonLevelFromEncSTR(sb.ToString());
            }catch{
                proxyD.RESP_isProxySucceed = false;
                proxyD.RESP_statusMessage = "Failed: Unable to read response";
                try
                {
                    response.Close();
                }
                catch { }
                return;
            }
            try
            {
                response.Close();
            }
            catch { }
            // Success is set only after the whole body was read, so a proxy that answers but
            // breaks off the body is reported as failed.
            proxyD.RESP_statusMessage = "Alive";
            proxyD.RESP_isProxySucceed = true;           
        }


        private string getAnonLevelFromEncSTR(string encSTR)
        {
            try
            {
                // Replace strips the NULs that zero padding leaves; bad hex or a wrong block count
                // lands in the catch.
                return CryptorEngine.phpDecrypt(encSTR).Replace("\0", "");
            }catch{
                return "";
            }
        }

        private string errorHandler(WebException we)
        {
            // Matching is on English exception text, so a message in other wording or another
            // language is classed FAIL2.
            if (we.Message.Contains("The remote name could not be resolved")) return "FAIL1";
            if (we.Message.Contains("The underlying connection was closed")) return "FAIL1";
            if (we.Message.Contains("Unable to connect to the remote server")) return "FAIL1";
            if (we.Message.Contains("The operation has timed out")) return "FAIL1";
            if (we.Message.Contains("The proxy name could not be resolved:")) return "FAIL1";
            return "FAIL2";
        }

        /// <summary>
        /// Returns the decrypted reply or an error string. Every error from sendHTTPRequestNoProxy
        /// contains "Fail", which the case-insensitive check passes through unchanged; a reply
        /// containing "fail" in any case is also returned undecrypted.
        /// </summary>
        public static string getUserIP()
        {
            string encSTR = sendHTTPRequestNoProxy(30);
            if (encSTR.ToLower().Contains("fail")) return encSTR;
            try
            {
                return CryptorEngine.phpDecrypt(encSTR).Replace("\0", "");
            }catch{
                return "Error 3321: Failure reading HTML on servers check";
            }
        }


        /// <summary>
        /// Same request settings as sendHTTPRequest but with no Proxy set and no STPSBB2 header, so
        /// the default proxy setting of the request applies. Errors come back as numbered text
        /// messages.
        /// </summary>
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
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)theRequest.GetResponse();
            }
            catch (WebException webex)
            {
                // response is null when no HTTP reply arrived; the exception from Close is then
                // swallowed.
                response = (HttpWebResponse)webex.Response;
                try
                {
                    response.Close();
                }
                catch { }
                return "Error 2216: Fail to send request to server error message: " + webex.Message + "\nPlease Report this to us.";
            }
            string returnedOut = "";
            try{
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[8192];
                System.IO.Stream resStream = response.GetResponseStream();
                int count = 0;

                do
                {
                    count = resStream.Read(buf, 0, buf.Length);
                    if (count != 0)
                    {
                        sb.Append(ASCIIEncoding.ASCII.GetString(buf, 0, count));
                    }
                }
                while (count > 0);
                returnedOut = sb.ToString();
            }catch{
                try
                {
                    response.Close();
                }
                catch { }
                return "Error 2216: Fail to read response from server!\nPlease Report this to us.";
            }
            try
            {
                response.Close();
            }
            catch { }
            return returnedOut;           
        }



        /// <summary>
        /// Only the three constructor fields are inputs; the RESP_ fields are filled by checkProxy
        /// and sendHTTPRequest.
        /// </summary>
        public class proxyDetails
        {
            public string RESP_HtmlCode = "";
            public bool RESP_isProxySucceed;
            public string RESP_Country = "";
            public string RESP_statusMessage;
            public double RESP_DelayTime = 0.00;
            /// <summary>
            /// Stays "HTTP" when no body is read, and becomes the decrypted reply or an empty
            /// string after one is.
            /// </summary>
            public string RESP_AnonLevel = "HTTP";

            public int ProxyPort = 0;
            public string ProxyAddress = "";
            public bool isCheckCountry = false;


            public proxyDetails(int _port, string _address, bool _isCheckCountry)
            {
                ProxyPort = _port;
                ProxyAddress = _address;
                isCheckCountry = _isCheckCountry;
            }
        }
}
}
