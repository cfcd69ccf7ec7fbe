using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JALLAREN;
using MelneVex;
using MelneVex.PRXRotation;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>Needs the check server stand-in and tinyproxy that stubs/start.sh starts.</summary>
    public class CheckTests
    {
        const string live = "127.0.0.1:8888";

        [Fact]
        public void CheckMarksLiveAndDeadAndOffersToRemoveTheDead()
        {
            MainFRM main = StartTests.startMain();
            File.Delete(StartTests.beside("country.bin"));
            iProperties.MAIN.CheckProxy_TimesToCheck = 2;
            main.tableOfProxy.addNewRow("live", live, "", "", "", "", "", "0", "800", "5", "false", "", "false");
            main.tableOfProxy.addNewRow("dead", "127.0.0.1:1", "", "", "", "", "", "0", "801", "5", "false", "", "false");
            main.Show();
            string deadStatus = null;
            onDialog("MessageBoxForm", f => { deadStatus = main.tableOfProxy.Select("ID='801'")[0]["Status"] + ""; f.DialogResult = DialogResult.Yes; });
            click(main, "btnCheck_Click");
            main.Close();

            Assert.Equal("DEAD", deadStatus);
            DataRow checkedRow = StartTests.loadList().Select("ID='800'").Single();
            Assert.Equal(new object[] { "ALIVE", "7", "Anonymous", "US" }, new[] { checkedRow["Status"], checkedRow["ImageNumber"], checkedRow["Proxy Type"], checkedRow["Region"] });
            Assert.IsType<double>(checkedRow["Response Time"]);
            Assert.Empty(StartTests.loadList().Select("ID='801'"));
        }

        [Fact]
        public void BadRegionsFileIsDownloadedAgainAndLooksUp()
        {
            StartTests.startMain();
            File.WriteAllText(StartTests.beside("country.bin"), "not a regions file");
            CountryChecker countries = new CountryChecker(iProperties.URL.STPSRegionsFile);
            Assert.True(countries.checkCountryList());
            Assert.Equal("US", countries.ipToCountry("127.0.0.1"));
            Assert.Equal("DE", countries.ipToCountry("0.1.0.0"));
            Assert.Equal("US", countries.ipToCountry("0.0.255.255"));
        }

        [Fact]
        public void RotationChecksEveryProxyOfTheLastBatch()
        {
            StartTests.startMain();
            DataTable toCheck = new DataTable();
            toCheck.Columns.Add("IP");
            toCheck.Columns.Add("Port");
            toCheck.Rows.Add("127.0.0.1", "1");
            toCheck.Rows.Add("127.0.0.1", "8888");
            toCheck.Rows.Add("127.0.0.1", "2");
            PRXrotationFRM rotation = new PRXrotationFRM();
            typeof(PRXrotationFRM).GetMethod("setOnlineProxyToCheck", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(rotation, new object[] { toCheck, ProxyChecker.getUserIP() });
            DataRow found = get<DataTable>(rotation, "tblOfOkToRotate").Rows.Cast<DataRow>().Single();
            Assert.Equal("8888", found["Port"]);
            rotation.Dispose();
        }

        [Fact]
        public void ConnectivityCheckIsOkWithTheServerUp()
        {
            Assert.Equal("OK", new generalChecker().checkInternetConnectionToServers());
        }

        [Fact]
        public void DownloadsAndDecryptsAnXmlFile()
        {
            string xml = "<list><proxy>127.0.0.1:8888</proxy></list>";
            HttpListener listener = new HttpListener();
            int port = 18000 + new Random().Next(1000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                using (GZipStream gzip = new GZipStream(ctx.Response.OutputStream, CompressionMode.Compress))
                {
                    byte[] body = Encoding.UTF8.GetBytes(CryptorEngine.Encrypt(xml, true));
                    gzip.Write(body, 0, body.Length);
                }
                ctx.Response.Close();
            }).Start();
            Assert.Equal(xml, fileDownloader.downNdecryptFile("http://127.0.0.1:" + port + "/list.zip", 1).OuterXml);
            listener.Stop();
        }
    }
}
