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
        /// <summary>
        /// The proxy the tests expect to answer; ports 1 and 2 on the same host are used as proxies
        /// that do not.
        /// </summary>
        const string live = "127.0.0.1:8888";

        [Fact]
        public void CheckMarksLiveAndDeadAndOffersToRemoveTheDead()
        {
            MainFRM main = StartTests.startMain();
            // The check starts with no regions file beside the program, and the Region asserted
            // below must still come out as "US".
            File.Delete(StartTests.beside("country.bin"));
            iProperties.MAIN.CheckProxy_TimesToCheck = 2;
            main.tableOfProxy.addNewRow("live", live, "", "", "", "", "", "0", "800", "5", "false", "", "false");
            main.tableOfProxy.addNewRow("dead", "127.0.0.1:1", "", "", "", "", "", "0", "801", "5", "false", "", "false");
            main.tableOfProxy.addNewRow("bad port", "127.0.0.1:abc", "", "", "", "", "", "0", "802", "5", "false", "", "false");
            main.Show();
            string deadStatus = null;
            // Yes to the closing question removes the dead rows. Their statuses are therefore read
            // inside the handler, before that removal.
            onDialog("MessageBoxForm", f => { deadStatus = main.tableOfProxy.Select("ID='801'")[0]["Status"] + "" + main.tableOfProxy.Select("ID='802'")[0]["Status"]; f.DialogResult = DialogResult.Yes; });
            click(main, "btnCheck_Click");
            main.Close();

            Assert.Equal("DEADDEAD", deadStatus); // a port that is no number is not checked, and the check ends
            DataRow checkedRow = StartTests.loadList().Select("ID='800'").Single();
            // The live row is saved with status, image number, type and region all filled in by
            // the check.
            Assert.Equal(new object[] { "ALIVE", "7", "Anonymous", "US" }, new[] { checkedRow["Status"], checkedRow["ImageNumber"], checkedRow["Proxy Type"], checkedRow["Region"] });
            Assert.IsType<double>(checkedRow["Response Time"]);
            // Answering Yes left neither dead row in the saved list.
            Assert.Empty(StartTests.loadList().Select("ID='801' or ID='802'"));
        }

        [Fact]
        public void BadRegionsFileIsDownloadedAgainAndLooksUp()
        {
            StartTests.startMain();
            // A regions file that is not valid makes checkCountryList fetch it again and still
            // report success, and lookups then work.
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
            // setOnlineProxyToCheck is private, so it is called by reflection with a three-row
            // batch and the user's IP. Only the middle row, port 8888, answers, and it sits
            // between two rows that do not.
            typeof(PRXrotationFRM).GetMethod("setOnlineProxyToCheck", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(rotation, new object[] { toCheck, ProxyChecker.getUserIP() });
            // Single() fails if the last row was skipped or a dead row got in, so exactly the
            // answering proxy must be in tblOfOkToRotate.
            DataRow found = get<DataTable>(rotation, "tblOfOkToRotate").Rows.Cast<DataRow>().Single();
            Assert.Equal("8888", found["Port"]);
            rotation.Dispose();
        }

        static void pumpUntil(Func<bool> done)
        {
            // Pumps the message loop every 50 ms until done holds, and gives up after 400 rounds
            // (about 20 seconds), so a stuck run fails the assert that follows instead of hanging.
            for (int i = 0; i < 400 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        [Fact]
        public void RotationStartsAgainAfterCancelOrStopCheck()
        {
            MainFRM main = StartTests.startMain();
            main.tableOfProxy.addNewRow("live", live, "", "", "", "", "", "0", "800", "5", "false", "", "false");
            main.tableOfProxy.saveTBLToFile();
            PRXrotationFRM rotation = new PRXrotationFRM();
            rotation.Show();
            // Both workers are read from private fields so that the test can wait until each has
            // stopped.
            System.ComponentModel.BackgroundWorker work = get<System.ComponentModel.BackgroundWorker>(rotation, "bgwMain"), bar = get<System.ComponentModel.BackgroundWorker>(rotation, "bgwProgbar");
            Label between = get<Label>(rotation, "lbRotateBetween");
            try
            {
                // Cancel in the question about the active proxy stops the run, progress bar included.
                Proxies.SetProxy(live);
                onDialog("FRMProxyActivationStatus", f => f.DialogResult = DialogResult.Cancel);
                click(rotation, "btnStartProxyRotation_Click");
                pumpUntil(() => !work.IsBusy && !bar.IsBusy);
                Assert.False(bar.IsBusy);

                // "Stop Check & Start Rotate" in one run, which then has nothing to rotate, keeps
                // neither the progress bar going nor the next run from checking.
                click(rotation, "btnStartProxyRotation_Click");
                click(rotation, "lbStopCheckStartRot_Click");
                // The run either ends by itself or reaches rotation with its one proxy; in that
                // second case it is stopped by hand below.
                pumpUntil(() => !work.IsBusy || between.Text.EndsWith("1 proxies."));
                if (work.IsBusy) click(rotation, "btnStopRot_Click");
                pumpUntil(() => !work.IsBusy && !bar.IsBusy);
                Assert.False(bar.IsBusy);
                // A third start must run the check again and find the one live proxy.
                click(rotation, "btnStartProxyRotation_Click");
                pumpUntil(() => between.Visible && between.Text.EndsWith("1 proxies."));
                Assert.Equal("Rotate between 1 proxies.", between.Text);
            }
            finally
            {
                // However the steps above ended, the run is stopped and both workers are waited
                // for before the form closes.
                if (work.IsBusy) click(rotation, "btnStopRot_Click");
                pumpUntil(() => !work.IsBusy && !bar.IsBusy);
                rotation.Close();
            }
        }

        [Fact]
        public void ConnectivityCheckIsOkWithTheServerUp()
        {
            // Repeated checks each get an answer: none keeps a connection to the server.
            for (int i = 0; i < 3; i++)
                Assert.Equal("OK", new generalChecker().checkInternetConnectionToServers());
        }

        [Fact]
        public void DownloadsAndDecryptsAnXmlFile()
        {
            string xml = "<list><proxy>127.0.0.1:8888</proxy></list>";
            HttpListener listener = new HttpListener();
            // A random port in 18000–18999 lowers the chance of clashing with another listener.
            int port = 18000 + new Random().Next(1000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Serves exactly one request: the XML is encrypted with CryptorEngine.Encrypt and then
            // gzip-compressed into the response, which downNdecryptFile has to undo.
            new Thread(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                // Disposing the GZipStream before the response closes writes out its final
                // compressed block.
                using (GZipStream gzip = new GZipStream(ctx.Response.OutputStream, CompressionMode.Compress))
                {
                    byte[] body = Encoding.UTF8.GetBytes(CryptorEngine.Encrypt(xml, true));
                    gzip.Write(body, 0, body.Length);
                }
                ctx.Response.Close();
            }).Start();
            // The round trip must give back exactly the same XML text.
            Assert.Equal(xml, fileDownloader.downNdecryptFile("http://127.0.0.1:" + port + "/list.zip", 1).OuterXml);
            listener.Stop();
        }
    }
}
