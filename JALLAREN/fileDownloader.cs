/*
 * Downloads files with retries and turns a gzip-compressed, encrypted download into an XmlDocument
 * by chaining fileZipper.unzipFile and CryptorEngine.decryptFile.
 */
using System;
using System.Net;
using System.Xml;

namespace JALLAREN
{
    public class fileDownloader
    {
        public static void downloadFile(string url, string downloadToFile, int numberOfTry)
        {
            WebClient webClient = new WebClient();
            bool succeed = false;
            string errorDesc = "";
            // Stops at the first success; after numberOfTry failures, or with numberOfTry 0, it
            // throws with the last error message, which is empty in the 0 case.
            for (int i = 0; i < numberOfTry; i++)
			{
			    try
                {
                    webClient.DownloadFile(url, downloadToFile);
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
            string zippedFile = System.IO.Path.GetTempFileName();
            string unzippedFile = System.IO.Path.GetTempFileName();
            try
            {
                downloadFile(url, zippedFile, numOfTry);
                if (!fileZipper.unzipFile(zippedFile, unzippedFile)) throw new Exception("Fail to unzip " + url);
                string xmlText = CryptorEngine.decryptFile(unzippedFile);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlText);
                return xmlDoc;
            }
            finally
            {
                // Both temp files are deleted whether every step succeeded or one threw.
                System.IO.File.Delete(zippedFile);
                System.IO.File.Delete(unzippedFile);
            }
        }
    }
}
