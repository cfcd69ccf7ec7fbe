/*
 * Checks that ImportFRM puts the addresses found in pasted text into Downloads together with their
 * split form, both with and without bare addresses. It also checks that mFillter matches
 * separators literally.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelneVex;
using MelneVex.ManualProxyDownload;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Runs one import on the main form's table and returns the saved Downloads rows as
        /// "Address|SplitedAddress", sorted so the assertions do not depend on row order.
        /// </summary>
        static string[] importInto(MainFRM main, string text, bool withNoPort)
        {
            ImportFRM import = new ImportFRM(main.tableOfProxy);
            type(import, "tbText", text);
            get<CheckBox>(import, "cbNoPort").Checked = withNoPort;
            onDialog("MessageBoxForm", f => f.DialogResult = DialogResult.OK);
            click(import, "btnImport_Click");
            return StartTests.loadList().Select("ParentFolderID='1'").Select(r => (string)r["Address"] + "|" + r["SplitedAddress"]).OrderBy(a => a).ToArray();
        }

        [Fact]
        public void ImportPutsFoundAddressesIntoDownloads()
        {
            string text = "List: 127.0.0.5:8080 and 127.0.0.6 3128\nalso 127.0.0.7 here\tand 127.0.0.8\t70";
            MainFRM main = StartTests.startMain();
            Assert.Equal(new[] { "127.0.0.5:8080|127.0.0.5\t8080\t\t\t\t\t\t\t\t\t", "127.0.0.6:3128|127.0.0.6\t3128\t\t\t\t\t\t\t\t\t", "127.0.0.8:70|127.0.0.8\t70\t\t\t\t\t\t\t\t\t" }, importInto(main, text, false));

            // A new main form: the count of 4 below shows that this second import starts without
            // the first import's rows.
            main = StartTests.startMain();
            Assert.Contains("127.0.0.7:80|127.0.0.7\t80\t\t\t\t\t\t\t\t\t", importInto(main, text, true));
            Assert.Equal(4, main.tableOfProxy.Select("ParentFolderID='1' and IsFolder='false' and ImageNumber='5'").Length);

            // A separator is found as it is written, even one that means something in a pattern.
            DataTable found = new mFillter().getFilteredIPs("127.0.0.5|8080 and 127.0.0.6.3128", new List<string> { "|", "." }, false);
            Assert.Equal(new[] { "127.0.0.5:8080", "127.0.0.6:3128" }, found.Rows.Cast<DataRow>().Select(r => r["IP"] + ":" + r["Port"]).OrderBy(a => a));
        }
    }
}
