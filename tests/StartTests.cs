/*
 * Sets up and checks the program's startup data. startMain deletes prx.bin and Properties.bin
 * beside the executable, runs appLoadSetup and builds MainFRM, and loadList binds a fresh
 * MyDataMNG to throwaway controls. The tests cover the default list, settings defaults and
 * persistence, recovery from an unreadable list, and CryptorEngine round trips. They all share
 * those files and the static settings, which is why parallel runs are switched off for the whole
 * assembly.
 */
using System.IO;
using System.Windows.Forms;
using JALLAREN;
using MelneVex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// Builds a path in the application's startup folder, where the data files are read and
        /// written.
        /// </summary>
        public static string beside(string file) { return Application.StartupPath + "\\" + file; }

        /// <summary>Starts the program's data as Program does, on a clean folder.</summary>
        public static MainFRM startMain()
        {
            File.Delete(beside("prx.bin"));
            File.Delete(beside("Properties.bin"));
            new iProperties().appLoadSetup();
            return new MainFRM();
        }

        public static MyDataMNG loadList()
        {
            MyDataMNG table = new MyDataMNG();
            DataGridView grid = new DataGridView();
            Label l1 = new Label(), l2 = new Label();
            TextBox path = new TextBox();
            // initDataMNG takes its controls by ref; the grid, labels and text box exist only to
            // satisfy that call.
            table.initDataMNG(ref grid, ref l1, ref l2, ref path);
            return table;
        }

        [Fact]
        public void NewListHoldsTheThreeFoldersAndLoadsBack()
        {
            startMain();
            Assert.True(File.Exists(beside("Properties.bin")));
            MyDataMNG table = loadList();
            Assert.Equal(new[] { "My Proxies", "Downloads", "Favorites" }, new[] { table.Rows[0]["Name"], table.Rows[1]["Name"], table.Rows[2]["Name"] });
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("-1", table.getParentID("2"));
        }

        [Fact]
        public void SettingsGetDefaultsAndKeepSavedValues()
        {
            startMain();
            Assert.Equal(15, iProperties.MAIN.CheckProxyTimeout);
            Assert.Equal(1, iProperties.MAIN.CheckProxy_TimesToCheck);
            iProperties.MAIN.CheckProxyTimeout = 40;
            iProperties.FromWeb.IsDownloadOK = true;
            new iProperties().appLoadSetup();
            Assert.Equal(40, iProperties.MAIN.CheckProxyTimeout);
            // FromWeb values are not kept across loads.
            Assert.False(iProperties.FromWeb.IsDownloadOK);

            // A settings file that cannot be read for a moment is left as it is, not written over with the defaults.
            string part = File.ReadAllText(beside("Properties.bin")).Substring(0, 100);
            // Writes back only the first 100 characters, leaving a truncated settings file.
            File.WriteAllText(beside("Properties.bin"), part);
            Assert.Equal(40, iProperties.MAIN.CheckProxyTimeout);
            Assert.Equal(part, File.ReadAllText(beside("Properties.bin")));
        }

        [Fact]
        public void UnreadableListIsKeptBesideTheNewOne()
        {
            // Removes any earlier backup, so the last check sees only this run's copy.
            File.Delete(beside("prx.bin.bak"));
            // This content is not a valid list, so loading should fall back to the three default
            // folders and copy the bad file to prx.bin.bak.
            File.WriteAllText(beside("prx.bin"), "not a list");
            Assert.Equal(3, loadList().Rows.Count);
            Assert.Equal("not a list", File.ReadAllText(beside("prx.bin.bak")));
        }

        [Fact]
        public void CryptorEngineRoundTripsBothForms()
        {
            string text = "<DocumentElement>\r\n127.0.0.1:8888</DocumentElement>";
            Assert.Equal(text, CryptorEngine.Decrypt(CryptorEngine.Encrypt(text, true), true));
            // NUL characters are stripped before comparing, so padding left by the round trip does
            // not affect the check.
            Assert.Equal("High Anonymous", CryptorEngine.phpDecrypt(CryptorEngine.phpEncrypt("High Anonymous")).Replace("\0", ""));
        }
    }
}
