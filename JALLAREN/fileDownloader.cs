using System;
using System.Net;
using System.Xml;

namespace JALLAREN
{
    public class fileDownloader
    {
        public static void downloadFile(string url, string downloadToFile, int numberOfTry)
        {
            WebClient soapClient = new WebClient();
            bool succeed = false;
            string errorDesc = "";
            for (int i = 0; i < numberOfTry; i++)
			{
			    try
                {
                    soapClient.DownloadFile(url, downloadToFile);
                    succeed = true;
                    break;
                }catch(Exception e)
                {
                    errorDesc = e.Message;
                 }
			}
            if (!succeed) throw new Exception(errorDesc);
        }

        public static XmlDocument downNdecryptFile(string url,int numOfTry)
        {
            string x1 = System.IO.Path.GetTempFileName();
            string x2 = System.IO.Path.GetTempFileName();
            try
            {
                downloadFile(url, x1, numOfTry);
                if (!fileZipper.unzipFile(x1, x2)) throw new Exception("Fail to unzip " + url);
                string x3 = CryptorEngine.decryptFile(x2);
                XmlDocument returnX = new XmlDocument();
                returnX.LoadXml(x3);
                return returnX;
            }catch(Exception e)
            {
                throw e;
            }
            finally
            {
                System.IO.File.Delete(x1);
                System.IO.File.Delete(x2);
            }
        }
    }
}
