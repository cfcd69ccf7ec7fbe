using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace JALLAREN
{
    public class CountryChecker
    {
        private string urlOfProxyList2 = "http://updates.example/Updates/Regions.zip";
        private string countryListFilePath;
        public bool isOkToCheck = false;
        public DataTable tableOfCountry = new DataTable();
        public CountryChecker(string countyFIle)
        {
            // The table file always sits beside the executable; the constructor argument only sets
            // the download address passed to the dialog.
            countryListFilePath = Application.StartupPath + "\\country.bin";
            urlOfProxyList2 = countyFIle;
        }
        private bool initTableOfCountry(string listPath)
        {
            tableOfCountry.Rows.Clear();
            // On a reload the columns already exist and Add throws, so the catch lets later calls
            // reuse the existing schema.
            try
            {

                //add columns header...    
                tableOfCountry.Columns.Add("Down", typeof(long));
                tableOfCountry.Columns.Add("Up", typeof(long));
                tableOfCountry.Columns.Add("Country");
            }
            catch
            {

            }
            StreamReader SR = null;
            try
            {
                SR = new StreamReader(listPath);
            }
            catch
            {
                return false;
            }
            string tempstr = "";
            try
            {
                tempstr = CryptorEngine.Decrypt(SR.ReadToEnd(), true);

            }
            catch
            {
                return false;
            }
            finally
            {
                SR.Close();
            }
            string[] lines;
            lines = tempstr.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            // Fewer than 50000 lines counts as incomplete, so the caller treats the file as bad
            // and offers a download.
            if (lines.Length < 50000)
            {
                return false;
            }

            string[] coll;
            for (int i = 0; i < lines.Length; i++)
            {
                coll = lines[i].Split(new char[] { '\t' });
                // Lines without three tab-separated fields or with non-numeric bounds are skipped,
                // so a trailing empty line does not fail the load.
                try
                {
                    DataRow emailRows = tableOfCountry.NewRow();
                    emailRows["Down"] = long.Parse(coll[0]);
                    emailRows["Up"] = long.Parse(coll[1]);
                    emailRows["Country"] = coll[2];
                    tableOfCountry.Rows.Add(emailRows);
                }
                catch
                {

                }
            }
            return true;
        }
        public string ipToCountry(string ipToTest)
        {
            try
            {
                long ipInLongFormat = IPtoBin(ipToTest);
                // Both bounds are inclusive, so an address equal to Down or Up matches its range.
                string customFilter = "Down<=" + ipInLongFormat.ToString() + " and Up>=" + ipInLongFormat.ToString();
                DataRow[] foundRows = tableOfCountry.Select(customFilter);
                // Only an exact single match gives a country; no match, overlapping ranges or an
                // unparsable address all return "".
                if (foundRows.Length == 1)
                {
                    return foundRows[0][2].ToString();

                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        private long IPtoBin(string ip)
        {
            string[] cole = ip.Split(new char[] { '.' });
            long a = long.Parse(cole[0]);
            long b = long.Parse(cole[1]);
            long c = long.Parse(cole[2]);
            long d = long.Parse(cole[3]);
            long vysl = a * 16777216 + b * 65536 + c * 256 + d;
            return vysl;
        }
        public bool checkCountryList()
        {

            if (File.Exists(countryListFilePath))
            {
                bool isOk = initTableOfCountry(countryListFilePath);
                if (isOk)
                {
                    isOkToCheck = true;
                    return true;
                }
                else
                {
                    //Get countru list....
                    showDownloadCounryDialog();
                    // The file is reloaded whatever the dialog result, so success depends only on
                    // what is on disk afterwards.
                    isOkToCheck = initTableOfCountry(countryListFilePath);
                    return isOkToCheck;
                }
            }
            else
            {
                //Get countru list....
                showDownloadCounryDialog();
                isOkToCheck = initTableOfCountry(countryListFilePath);
                return isOkToCheck;
            }
        }
        public bool showDownloadCounryDialog()
        {
            FRM_DownCountryList FRM_DownCountryList = new FRM_DownCountryList(false, urlOfProxyList2, countryListFilePath);
            FRM_DownCountryList.ShowDialog();
            if (FRM_DownCountryList.DialogResult != DialogResult.OK)
            {
                return false;
            }
            return true;
        }
    }
}
