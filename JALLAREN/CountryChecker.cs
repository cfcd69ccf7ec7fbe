/*
 * Maps IPv4 addresses to country names using a range table loaded from an encrypted list file in
 * the application's startup folder. checkCountryList must run first: it loads the file into
 * tableOfCountry, shows a download dialog when the file is missing or fails to load, and then
 * tries loading again. ipToCountry then reads the shared table, turning the address into a number
 * with IPtoBin and searching for the row whose Down..Up range contains it. isOkToCheck records
 * whether the last load succeeded.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace JALLAREN
{
    public class CountryChecker
    {
        private string urlOfCountryList = "http://updates.example/Updates/Regions.zip";
        private string countryListFilePath;
        public bool isOkToCheck = false;
        public DataTable tableOfCountry = new DataTable();
        public CountryChecker(string countryListURL)
        {
            countryListFilePath = Application.StartupPath + "\\country.bin";
            // The constructor argument replaces the URL given in the field initializer.
            urlOfCountryList = countryListURL;
        }
        private bool initTableOfCountry(string listPath)
        {
            // Rows are cleared before any check, so a failed load leaves the table empty rather
            // than holding the previous list.
            tableOfCountry.Rows.Clear();
            // On a second load the columns already exist, so Columns.Add throws a duplicate-name
            // exception; the empty catch lets reloads reuse the existing columns.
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

            // A decrypted list with fewer than 50000 lines is rejected as unusable.
            if (lines.Length < 50000)
            {
                return false;
            }

            string[] fields;
            for (int i = 0; i < lines.Length; i++)
            {
                // Each line should be "down<TAB>up<TAB>country"; a line with missing fields or
                // non-numeric bounds, such as a trailing empty line, throws and is skipped.
                fields = lines[i].Split(new char[] { '\t' });
                try
                {
                    DataRow countryRow = tableOfCountry.NewRow();
                    countryRow["Down"] = long.Parse(fields[0]);
                    countryRow["Up"] = long.Parse(fields[1]);
                    countryRow["Country"] = fields[2];
                    tableOfCountry.Rows.Add(countryRow);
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
                string customFilter = "Down<=" + ipInLongFormat.ToString() + " and Up>=" + ipInLongFormat.ToString();
                DataRow[] foundRows = tableOfCountry.Select(customFilter);
                // Zero matches, or more than one from overlapping ranges, both give an empty
                // string.
                if (foundRows.Length == 1)
                {
                    return foundRows[0][2].ToString();

                }
                return "";
            }
            catch
            {
                // Malformed addresses end up here, because IPtoBin throws on bad input.
                return "";
            }
        }
        private long IPtoBin(string ip)
        {
            string[] octets = ip.Split(new char[] { '.' });
            long a = long.Parse(octets[0]);
            long b = long.Parse(octets[1]);
            long c = long.Parse(octets[2]);
            long d = long.Parse(octets[3]);
            long ipNumber = a * 16777216 + b * 65536 + c * 256 + d;
            return ipNumber;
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
                    //Get country list....
                    showDownloadCountryDialog();
                    // The dialog's result is ignored; success depends only on whether the file now
                    // loads.
                    isOkToCheck = initTableOfCountry(countryListFilePath);
                    return isOkToCheck;
                }
            }
            else
            {
                //Get country list....
                showDownloadCountryDialog();
                isOkToCheck = initTableOfCountry(countryListFilePath);
                return isOkToCheck;
            }
        }
        public bool showDownloadCountryDialog()
        {
            FRM_DownCountryList downloadForm = new FRM_DownCountryList(false, urlOfCountryList, countryListFilePath);
            downloadForm.ShowDialog();
            // Only an OK close counts as a successful download.
            if (downloadForm.DialogResult != DialogResult.OK)
            {
                return false;
            }
            return true;
        }
    }
}
