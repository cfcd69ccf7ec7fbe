/*
 * Tests whether a fixed server address can be reached over HTTP within ten seconds. It returns
 * "OK" for status 200, the status name for any other status that arrives as a response, and the
 * exception message when the request fails.
 */
using System.Net;

namespace JALLAREN
{
    public class generalChecker
    {
        public string checkInternetConnectionToServers()
        {
            string address = "http://connectivity.example/documents/ok.html";
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(address);
                // Timeout is in milliseconds.
                request.Timeout = 10 * 1000;
                request.Credentials = CredentialCache.DefaultNetworkCredentials;

                try
                {
                    // Closed on return, so repeated checks do not use up the connections to the server.
                    using (HttpWebResponse result = (HttpWebResponse)request.GetResponse())
                    {
                        if (result.StatusCode == HttpStatusCode.OK)
                        {
                            return "OK";
                        }
                        return result.StatusCode.ToString();
                    }
                }
                catch (WebException webex)
                {
                    // GetResponse throws WebException for error statuses and timeouts, so those
                    // are reported as messages, not status names.
                    return webex.Message;
                   
                }
            }
            catch (WebException webex)
            {
                return webex.Message;
              
            }
           
           

        }
         
        
    }
}
