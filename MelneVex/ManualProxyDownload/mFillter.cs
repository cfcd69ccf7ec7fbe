using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using System.Data;
namespace MelneVex.ManualProxyDownload
{
    public class mFillter
    {
        /// <summary>
        /// Each octet allows 0 to 255. The \b boundaries stop it from matching inside longer digit
        /// runs.
        /// </summary>
        private string ipFilter = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
        /// <summary>
        /// Matches 0 to 65535 with no leading zeros. For example, "65536" does not match, and
        /// "8080" does.
        /// </summary>
        private string portFilter = @"\b(6553[0-5]|655[0-2]\d|65[0-4]\d\d|6[0-4]\d{3}|[1-5]\d{4}|[1-9]\d{0,3}|0)\b";
        public void test(string text, string seperator)
        {
            string regExp = ipFilter + Regex.Escape(seperator) + portFilter;
            Regex r = new Regex(regExp);
            MatchCollection ms = r.Matches(text);
            foreach (Match m in ms)
            {
                string[] seperatorArray = new string[] { seperator };
                string[] s = m.Value.Split(seperatorArray, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private void initTable(ref DataTable dt)
        {
            dt.Columns.Add("IP");
            dt.Columns.Add("Port");

        }
        /// <summary>
        /// پیدا کردن و فیلتر کردن نشانی های آی پی در یک متن
        /// </summary>
        /// <param name="text"></param>
        /// <param name="seperators"></param>
        /// <param name="getIPwithNoPort">
        /// اگر درست باشد آی پی های بدون پورت نیز با پورت خالی برگردانده خواهند شد
        /// </param>
        /// <returns></returns>
        public DataTable getFilteredIPs(string text, List<string> seperators,bool getIPwithNoPort)
        {
            DataTable dt = new DataTable();
            initTable(ref dt);


            //فیلتر کردن آی پی های بدون پورت
            Regex r = new Regex(ipFilter);
            MatchCollection ms = r.Matches(text);
            // جدول خروجی خالی می گردد در صورت عدم وجود نشانی آی پی
            if (ms.Count == 0)
                return dt;

            DataRow drow;
            foreach (Match m in ms)
            {
                drow = dt.NewRow();
                drow["IP"] = m.Value.Trim();
                // "-1" marks an address found without a port. Every address match gets such a row,
                // including addresses that are later also paired with a port.
                drow["Port"] = "-1";
                dt.Rows.Add(drow);

            }



            string regExp;
            foreach (string sep in seperators)
            {
                // Each separator is joined into the pattern as plain text, so characters such as
                // "." or "|" stand for themselves. The IP and the port are read from their groups.
                regExp = "(?<ip>" + ipFilter + ")" + Regex.Escape(sep) + "(?<port>" + portFilter + ")";

                r = new Regex(regExp);
                ms = r.Matches(text);
                if (ms.Count == 0)
                    continue;

                foreach (Match m in ms)
                {
                    string ip = m.Groups["ip"].Value.Trim();
                    string port = m.Groups["port"].Value.Trim();
                    // Single quotes are doubled so that each value stays a valid string literal
                    // inside the DataTable filter expression. A port that is already stored for
                    // this IP is not added again.
                    DataRow[] dr = dt.Select("IP='" + ip.Replace("'", "''") + "' and Port='" + port.Replace("'", "''") + "'");
                    if (dr.Length != 0)
                        continue;
                    else if (dr.Length == 0)
                    {
                        drow = dt.NewRow();
                        drow["IP"] = ip;
                        drow["Port"] = port;
                        dt.Rows.Add(drow);
                        continue;
                    }

                }


            }

            // ایجاد دو جدول برای دسته بندی رکوردهای دارای و غیر
            // دارای پورت در آی پی
            DataTable dtFilteredIpsWithPort = new DataTable();
            DataTable dtFilteredIpsWithNoPort = new DataTable();
            initTable(ref dtFilteredIpsWithPort);
            initTable(ref dtFilteredIpsWithNoPort);

            foreach (DataRow dr in dt.Rows)
            {
                // A row whose IP fails IPAddress.Parse is dropped silently by the empty catch.
                if (dr["Port"].ToString() != "-1")
                {
                    try
                    {
                        IPAddress ip = IPAddress.Parse(dr["IP"].ToString().Trim());
                        int port = int.Parse(dr["Port"].ToString().Trim());
                        if ((port < 0) || (port > 65535))
                            continue;
                        DataRow toInsert = dtFilteredIpsWithPort.NewRow();
                        toInsert["IP"] = ip.ToString();
                        toInsert["Port"] = port;
                        dtFilteredIpsWithPort.Rows.Add(toInsert);
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        IPAddress ip = IPAddress.Parse(dr["IP"].ToString().Trim());
                        DataRow toInsert = dtFilteredIpsWithNoPort.NewRow();
                        toInsert["IP"] = ip.ToString();
                        toInsert["Port"] = "";
                        dtFilteredIpsWithNoPort.Rows.Add(toInsert);
                    }
                    catch { }
                }
            }
            //وارد کردن نشانی های آی پی به جدول بدون پورت در صورت عدم وجود  با پورت

            if(getIPwithNoPort)        
            foreach (DataRow dr in dtFilteredIpsWithNoPort.Rows)
            {
                // An address without a port is returned with an empty Port only if no row with a
                // port exists for the same IP.
                DataRow[] dRows = dtFilteredIpsWithPort.Select("IP='" + dr["IP"].ToString().Replace("'", "''") + "'");
                if (dRows.Length == 0)
                {
                    DataRow toInsert = dtFilteredIpsWithPort.NewRow();
                    toInsert["IP"] = dr["IP"].ToString();
                    toInsert["Port"] = "";
                    dtFilteredIpsWithPort.Rows.Add(toInsert);
                }
            }

            return dtFilteredIpsWithPort;
            
        }

    }
}
