/*
 * Keeps the program's settings as rows of a DataTable, each holding a section, a name, a type
 * name, a default value, a current value and an allowSave flag, all stored as text. The whole
 * table is saved as XML, passed through CryptorEngine, into Properties.bin in the start-up folder.
 * propMNG owns that table: appLoadSetup either builds the file from the built-in defaults or
 * merges new defaults into an existing file. getPropValue, setPropValue and reset each reload the
 * file first, act on the matching rows and, except for reads, write the whole table back. The
 * nested URL, SettingNoRestore, FromWeb and MAIN classes expose one static property per setting,
 * each using its own static propMNG, so these instances share state only through the file.
 */
using System;
using System.Xml;

using System.Data;
using JALLAREN;
using System.IO;
using System.Windows.Forms;

namespace MelneVex
{
    /// <summary>
    /// Groups the settings store and its typed wrappers; an instance is needed only to call
    /// appLoadSetup, while settings are read and written through the static nested classes.
    /// </summary>
    public class iProperties
    {
        /// <summary>
        /// Holds one copy of the settings table in tblofProp; since every public call reloads it
        /// from the file first, the file rather than this field carries values between calls and
        /// between instances.
        /// </summary>
        public class propMNG
        {
            /// <summary>
            /// Static, so every propMNG instance reads and writes the same file in the program's
            /// start-up folder.
            /// </summary>
            private static String fileName = Application.StartupPath + "\\" + "Properties.bin";
            /// <summary>
            /// Starts without columns until loadTableFromFile or initTblCols replaces it; a table
            /// with no columns is what lets the load fallback fill in the defaults.
            /// </summary>
            public DataTable tblofProp = new DataTable("Prop");

            /// <summary>
            /// Lists every known setting with its default. The type argument is the full type name
            /// as text, for example typeof(int).ToString() gives System.Int32, which is what
            /// getPropValue switches on; defaults go in as objects and addNewRowToTBL turns them
            /// into text, so 15 is stored as "15" and true as "True". The last argument decides
            /// whether a saved value survives a restart.
            /// </summary>
            private void initAllPropToTable(ref DataTable dt)
            {
                //add to section MAIN
                addNewRowToTBL(ref dt, "MAIN", "SetProxyOnStartUp", typeof(string).ToString(), "Do nothing", true);
                addNewRowToTBL(ref dt, "MAIN", "NotifyBeforeClose", typeof(bool).ToString(), true.ToString(), true);
                addNewRowToTBL(ref dt, "MAIN", "DisableProxyWhenClose", typeof(bool).ToString(), true.ToString(), true);
                addNewRowToTBL(ref dt, "MAIN", "CheckProxyTimeout", typeof(int).ToString(), 15, true);
                addNewRowToTBL(ref dt, "MAIN", "CheckProxy_TimesToCheck", typeof(int).ToString(), 1, true);
                addNewRowToTBL(ref dt, "MAIN", "StartFromTray", typeof(bool).ToString(), false.ToString(), true);
                addNewRowToTBL(ref dt, "MAIN", "runSTprxSwicherOnStartup", typeof(bool).ToString(), true.ToString(), true);
                addNewRowToTBL(ref dt, "MAIN", "ProxyRotationIsOnlineCheck", typeof(bool).ToString(), true.ToString(), true);
                addNewRowToTBL(ref dt, "MAIN", "ProxyRotationMinToSwitch", typeof(int).ToString(), 10, true);
                
                //add to section SettingNoRestore
                addNewRowToTBL(ref dt, "SettingNoRestore", "CurrentAddress", typeof(string).ToString(), "", true);
                addNewRowToTBL(ref dt, "SettingNoRestore", "LastActiveProxy", typeof(string).ToString(), "", true);
                addNewRowToTBL(ref dt, "SettingNoRestore", "Last20UsedPorxy", typeof(string).ToString(), "", true);
                addNewRowToTBL(ref dt, "SettingNoRestore", "WindowsState__", typeof(string).ToString(), "NORMAL", true);
                addNewRowToTBL(ref dt, "SettingNoRestore", "WindowsHigh", typeof(int).ToString(), 600, true);
                addNewRowToTBL(ref dt, "SettingNoRestore", "WindowsLenth", typeof(int).ToString(), 870, true);
                addNewRowToTBL(ref dt, "SettingNoRestore", "IsFirstTimeLoad", typeof(bool).ToString(), true.ToString(), true);
                
                //add to section URL
                addNewRowToTBL(ref dt, "URL", "Home", typeof(string).ToString(), "http://www.tool-site.example", true);
                addNewRowToTBL(ref dt, "URL", "Help", typeof(string).ToString(), "http://tool-site.example/help/", true);
                addNewRowToTBL(ref dt, "URL", "PropertiesFile", typeof(string).ToString(), "http://tool-site.example/ProxyList/STPSProperties.zip", true);
                addNewRowToTBL(ref dt, "URL", "ProxiesListPropFile", typeof(string).ToString(), "http://tool-site.example/ProxyList/STPSprxProperties.zip", true);
                addNewRowToTBL(ref dt, "URL", "STPSRegionsFile", typeof(string).ToString(), "http://tool-site.example/STPSUpdates/STPSRegions.zip", true);
                
                //add to section FromWeb
                addNewRowToTBL(ref dt, "FromWeb", "IsDownloadOK", typeof(bool).ToString(), false.ToString(), false);
                addNewRowToTBL(ref dt, "FromWeb", "socks5AmountOfPRX", typeof(int).ToString(), 0, false);
                addNewRowToTBL(ref dt, "FromWeb", "sock4AmountOfPRX", typeof(int).ToString(), 0, false);
                addNewRowToTBL(ref dt, "FromWeb", "httpHighAnonAmountOfPRX", typeof(int).ToString(), 0, false);
                addNewRowToTBL(ref dt, "FromWeb", "httpAnonAmountOfPRX", typeof(int).ToString(), 0, false);
                addNewRowToTBL(ref dt, "FromWeb", "httpAmountOfPRX", typeof(int).ToString(), 0, false);
                addNewRowToTBL(ref dt, "FromWeb", "STPSLastVersion", typeof(string).ToString(), "100", false);
                addNewRowToTBL(ref dt, "FromWeb", "PropDate", typeof(string).ToString(), "", false);
                addNewRowToTBL(ref dt, "FromWeb", "UpdaterURL", typeof(string).ToString(), "", true);
                addNewRowToTBL(ref dt, "FromWeb", "PrxFilesUdateTime", typeof(string).ToString(), "", false);
                addNewRowToTBL(ref dt, "FromWeb", "IsPRXproperFileDownloaded", typeof(bool).ToString(), false.ToString(), false);
                addNewRowToTBL(ref dt, "FromWeb", "enableAds", typeof(bool).ToString(), false.ToString(), false);
                // The type name here is System.Xml.XmlDocument, which has no case in getPropValue,
                // so its value is always handed back as a plain string.
                addNewRowToTBL(ref dt, "FromWeb", "propXMLdoc", typeof(XmlDocument).ToString(), "", false);
                
            }

            /// <summary>
            /// Run at start-up, before the wrappers are relied on: it either builds the file from
            /// defaults or brings an existing file up to date, and both paths end by writing the
            /// file.
            /// </summary>
            public void appLoadSetup()
            {
                if (File.Exists(fileName) == false)
                    whenPropFileNotExist();
                else
                    whenPropFileExist();
            }

            /// <summary>
            /// Merges the stored settings with the current default list, so a setting later added
            /// to initAllPropToTable appears in an older file with its default value, while rows
            /// already in the file keep their stored current values.
            /// </summary>
            private void whenPropFileExist()
            {
                loadTableFromFile(ref tblofProp);

                // A throwaway table filled with the full default list, used only to find which
                // settings the loaded table lacks.
                DataTable tmp = new DataTable("tmp");
                initTblCols(ref tmp);
                initAllPropToTable(ref tmp);

                foreach (DataRow r2 in tmp.Rows)
                {
                    DataRow[] foundRows;
                    // Looks up the pair with a filter expression built from the quoted section and
                    // name; no match means the setting is new, and it is appended with its default
                    // as both default and current value.
                    foundRows = tblofProp.Select("section='" + r2["section"] + "' and name='" + r2["name"] + "'");
                    if (foundRows.Length <= 0)
                        addNewRowToTBL(ref tblofProp, r2["section"].ToString(), r2["name"].ToString(), r2["type"].ToString(), r2["DefaultValue"].ToString(), Boolean.Parse(r2["allowSave"].ToString()));
                }

                // Rows flagged allowSave false go back to their defaults on every start; for
                // example, FromWeb.IsDownloadOK becomes "False" again whatever was stored.
                foreach (DataRow r2 in tblofProp.Rows)
                    if (Boolean.Parse(r2["allowSave"].ToString()) == false)
                        r2["CurrentValue"] = r2["DefaultValue"].ToString();

                // Writes the merged and reset table back, so later calls, which reload from the
                // file, see these changes.
                saveTblToFile(ref tblofProp);
            }

            /// <summary>
            /// Starts from nothing: the table gets its columns and the full default list, then the
            /// file is created.
            /// </summary>
            private void whenPropFileNotExist()
            {

                tblofProp.Clear();
                // Columns must exist before rows are added, since addNewRowToTBL sets each column
                // by name.
                initTblCols(ref tblofProp);
                initAllPropToTable(ref tblofProp);
                saveTblToFile(ref tblofProp);
            }

            /// <summary>
            /// Appends one setting row with every field as text, the current value starting equal
            /// to the default. No duplicate check is made here; whenPropFileExist tests with Select
            /// before calling it.
            /// </summary>
            private void addNewRowToTBL(ref DataTable dt, string section, string name, string type, object defVal, bool allowSave)
            {
                DataRow dr = dt.NewRow();
                dr["section"] = section;
                dr["name"] = name;
                dr["type"] = type;
                // ToString turns ints and bools into their text form, e.g. 600 becomes "600".
                dr["DefaultValue"] = defVal.ToString();
                dr["CurrentValue"] = defVal.ToString();
                // Stored as "True" or "False", which Boolean.Parse reads back in
                // whenPropFileExist.
                dr["allowSave"] = allowSave.ToString();

                dt.Rows.Add(dr);
            }

            /// <summary>
            /// Takes the table by ref because it assigns a brand-new DataTable named tbl to the
            /// caller's variable, dropping any columns or rows it had, and then adds the six
            /// columns with the default string type.
            /// </summary>
            private void initTblCols(ref DataTable dt)
            {
                dt = new DataTable("tbl");
                dt.Columns.Add("section");
                dt.Columns.Add("name");
                dt.Columns.Add("type");
                dt.Columns.Add("DefaultValue");
                dt.Columns.Add("CurrentValue");
                dt.Columns.Add("allowSave");
            }

            /// <summary>
            /// Replaces dt with the first table read from the file: the file text goes through
            /// CryptorEngine.Decrypt and the result is read as DataSet XML. Returns true on success
            /// and false when any step throws; in that case the table keeps its previous content,
            /// unless it had no columns, when it is rebuilt from the defaults.
            /// </summary>
            private Boolean loadTableFromFile(ref DataTable dt)
            {
                try
                {
                    String rowData = File.ReadAllText(fileName);
                    String decData = CryptorEngine.Decrypt(rowData,true);

                    StringReader xmlSR = new StringReader(decData);
                    DataSet dS = new DataSet();
                    dS.ReadXml(xmlSR);
                    // Assigning through ref swaps the caller's whole table, so DataRow objects
                    // obtained before the load belong to the old table.
                    dt = dS.Tables[0];
                }
                catch
                {
                    // A file that cannot be read, even for a moment, is not written over. The
                    // values read before stay, or the defaults when none were read yet.
                    if (dt.Columns.Count == 0) { initTblCols(ref dt); initAllPropToTable(ref dt); }
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Serializes the whole table as XML, passes the text through CryptorEngine.Encrypt and
            /// overwrites the settings file with the result; every change is saved as a full
            /// rewrite.
            /// </summary>
            private void saveTblToFile(ref DataTable dt)
            {
                String rowData;
                using (StringWriter writer = new StringWriter())
                {
                    dt.WriteXml(writer);
                    rowData = writer.ToString();
                }

                String encData = CryptorEngine.Encrypt(rowData,true);

                File.WriteAllText(fileName, encData);
            }

            /// <summary>
            /// Reloads, updates the current value of the first row matching section and name, then
            /// saves. When no row matches it returns before saving, so an unknown name is ignored
            /// and nothing is written.
            /// </summary>
            public void setPropValue(string section, string name, string aValue)
            {
                // Reloading first means a value written meanwhile through another propMNG instance
                // is not overwritten with this instance's older copy.
                loadTableFromFile(ref tblofProp);
                DataRow[] foundRows;
                foundRows = tblofProp.Select("section='" + section + "' and name='" + name + "'");
                if (foundRows.Length <= 0) return;
                // If the file holds duplicate rows, only the first match changes; getPropValue
                // reads that same first row.
                foundRows[0]["CurrentValue"] = aValue;
                saveTblToFile(ref tblofProp);
            }

            /// <summary>
            /// Reloads, finds the first row for section and name and converts its stored text by
            /// the row's type name: System.Int32 to int, System.Boolean to bool, and anything else
            /// stays a string. Returns null when no row matches; the typed wrappers cast the
            /// returned object straight to their property type.
            /// </summary>
            public Object getPropValue(string section, string name)
            {
                loadTableFromFile(ref tblofProp);

                DataRow[] foundRows;
                Object value;
                foundRows = tblofProp.Select("section='" + section + "' and name='" + name + "'");
                if (foundRows.Length <= 0) return null;
                switch (foundRows[0]["type"].ToString())
                {
                    case "System.Int32":
                        // Text that is not a valid integer, such as "abc", yields 0 rather than an
                        // exception.
                        try { value = int.Parse(foundRows[0]["CurrentValue"].ToString()); }
                        catch { value = 0; }
                        break;
                    case "System.String":
                        value = foundRows[0]["CurrentValue"].ToString();
                        break;
                    case "System.Boolean":
                        // Boolean.Parse ignores case, so "True" and "true" both work; any other
                        // text yields false.
                        try { value = Boolean.Parse(foundRows[0]["CurrentValue"].ToString()); }
                        catch { value = false; }
                        break;
                    // Types without a case, such as the XmlDocument type name used by propXMLdoc,
                    // come back as the raw string, which FromWeb.propXMLdoc parses itself.
                    default:
                        value = foundRows[0]["CurrentValue"].ToString();
                        break;
                }

                return value;
            }

            /// <summary>
            /// Sets every row of the section back to its default in one load and save, whatever its
            /// allowSave flag; an unknown section matches nothing, but the file is still rewritten.
            /// </summary>
            public void reset(String section)
            {
                loadTableFromFile(ref tblofProp);

                DataRow[] foundRows;
                // Matches on section alone, so every setting in it is affected.
                foundRows = tblofProp.Select("section='" + section + "'");


                foreach (DataRow row in foundRows)
                    row["CurrentValue"] = row["DefaultValue"];
                saveTblToFile(ref tblofProp);
            }

            /// <summary>
            /// Same as the section overload but limited to one name; unlike setPropValue it writes
            /// the file even when nothing matched, and it resets every matching row, not just the
            /// first.
            /// </summary>
            public void reset(String section, String name)
            {
                loadTableFromFile(ref tblofProp);

                DataRow[] foundRows;
                foundRows = tblofProp.Select("section='" + section + "' and name='" + name + "'");

                foreach (DataRow row in foundRows)
                    row["CurrentValue"] = row["DefaultValue"];
                saveTblToFile(ref tblofProp);
            }
        }

        /// <summary>
        /// Static string properties for the URL section; each get reads the settings file through
        /// this class's own propMNG, and each set also rewrites it.
        /// </summary>
        public class URL
        {

            private static String section = "URL";

            /// <summary>
            /// Created once per class; since propMNG reloads before each operation, changes made
            /// through another wrapper class are still seen here.
            /// </summary>
            private static propMNG propMng = new propMNG();

            public static String Home
            {
                get
                {
                    return (String)propMng.getPropValue(section, "Home");
                }
                set
                {
                    // The setters all call ToString so that ints and bools reach setPropValue as
                    // text; for a string it gives the same text.
                    propMng.setPropValue(section, "Home", value.ToString());
                }
            }

            public static String Help
            {
                get
                {
                    return (String)propMng.getPropValue(section, "Help");
                }
                set
                {
                    propMng.setPropValue(section, "Help", value.ToString());
                }
            }

            public static String PropertiesFile
            {
                get
                {
                    return (String)propMng.getPropValue(section, "PropertiesFile");
                }
                set
                {
                    propMng.setPropValue(section, "PropertiesFile", value.ToString());
                }
            }

            public static String ProxiesListPropFile
            {
                get
                {
                    return (String)propMng.getPropValue(section, "ProxiesListPropFile");
                }
                set
                {
                    propMng.setPropValue(section, "ProxiesListPropFile", value.ToString());
                }
            }

            public static String STPSRegionsFile
            {
                get
                {
                    return (String)propMng.getPropValue(section, "STPSRegionsFile");
                }
                set
                {
                    propMng.setPropValue(section, "STPSRegionsFile", value.ToString());
                }
            }
        }

        /// <summary>
        /// Properties for the SettingNoRestore section. All its rows have allowSave true, so values
        /// set here are kept across restarts.
        /// </summary>
        public class SettingNoRestore
        {

            private static String section = "SettingNoRestore";

            private static propMNG propMng = new propMNG();

            public static String CurrentAddress
            {
                get
                {
                    return (String)propMng.getPropValue(section, "CurrentAddress");
                }
                set
                {
                    propMng.setPropValue(section, "CurrentAddress", value.ToString());
                }
            }

            public static String LastActiveProxy
            {
                get
                {
                    return (String)propMng.getPropValue(section, "LastActiveProxy");
                }
                set
                {
                    propMng.setPropValue(section, "LastActiveProxy", value.ToString());
                }
            }

            public static String Last20UsedPorxy
            {
                get
                {
                    return (String)propMng.getPropValue(section, "Last20UsedPorxy");
                }
                set
                {
                    propMng.setPropValue(section, "Last20UsedPorxy", value.ToString());
                }
            }

            public static String WindowsState__
            {
                get
                {
                    return (String)propMng.getPropValue(section, "WindowsState__");
                }
                set
                {
                    propMng.setPropValue(section, "WindowsState__", value.ToString());
                }
            }

            public static int WindowsLenth
            {
                get
                {
                    // getPropValue returns a boxed int for System.Int32 rows, so the (int) cast
                    // unboxes it; a stored "870" comes back as 870.
                    return (int)propMng.getPropValue(section, "WindowsLenth");
                }
                set
                {
                    propMng.setPropValue(section, "WindowsLenth", value.ToString());
                }
            }

            public static int WindowsHigh
            {
                get
                {
                    return (int)propMng.getPropValue(section, "WindowsHigh");
                }
                set
                {
                    propMng.setPropValue(section, "WindowsHigh", value.ToString());
                }
            }

            public static bool IsFirstTimeLoad
            {
                get
                {
                    // A System.Boolean row comes back as a boxed bool, so "True" in the file reads
                    // as true here.
                    return (bool)propMng.getPropValue(section, "IsFirstTimeLoad");
                }
                set
                {
                    propMng.setPropValue(section, "IsFirstTimeLoad", value.ToString());
                }
            }
        }

        /// <summary>
        /// Properties for the FromWeb section. Every row here except UpdaterURL has allowSave
        /// false, so values set during a run are stored in the file but go back to their defaults
        /// the next time appLoadSetup runs.
        /// </summary>
        public class FromWeb
        {

            private static String section = "FromWeb";

            private static propMNG propMng = new propMNG();

            public static bool IsDownloadOK
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "IsDownloadOK");
                }
                set
                {
                    propMng.setPropValue(section, "IsDownloadOK", value.ToString());
                }
            }

            public static int socks5AmountOfPRX
            {
                get
                {
                    return (int)propMng.getPropValue(section, "socks5AmountOfPRX");
                }
                set
                {
                    propMng.setPropValue(section, "socks5AmountOfPRX", value.ToString());
                }
            }

            public static int sock4AmountOfPRX
            {
                get
                {
                    return (int)propMng.getPropValue(section, "sock4AmountOfPRX");
                }
                set
                {
                    propMng.setPropValue(section, "sock4AmountOfPRX", value.ToString());
                }
            }

            public static int httpHighAnonAmountOfPRX
            {
                get
                {
                    return (int)propMng.getPropValue(section, "httpHighAnonAmountOfPRX");
                }
                set
                {
                    propMng.setPropValue(section, "httpHighAnonAmountOfPRX", value.ToString());
                }
            }

            public static int httpAnonAmountOfPRX
            {
                get
                {
                    return (int)propMng.getPropValue(section, "httpAnonAmountOfPRX");
                }
                set
                {
                    propMng.setPropValue(section, "httpAnonAmountOfPRX", value.ToString());
                }
            }

            public static int httpAmountOfPRX
            {
                get
                {
                    return (int)propMng.getPropValue(section, "httpAmountOfPRX");
                }
                set
                {
                    propMng.setPropValue(section, "httpAmountOfPRX", value.ToString());
                }
            }

            public static String STPSLastVersion
            {
                get
                {
                    return (String)propMng.getPropValue(section, "STPSLastVersion");
                }
                set
                {
                    propMng.setPropValue(section, "STPSLastVersion", value.ToString());
                }
            }

            public static String PropDate
            {
                get
                {
                    return (String)propMng.getPropValue(section, "PropDate");
                }
                set
                {
                    propMng.setPropValue(section, "PropDate", value.ToString());
                }
            }

            public static String UpdaterURL
            {
                get
                {
                    return (String)propMng.getPropValue(section, "UpdaterURL");
                }
                set
                {
                    propMng.setPropValue(section, "UpdaterURL", value.ToString());
                }
            }

            public static String PrxFilesUdateTime
            {
                get
                {
                    return (String)propMng.getPropValue(section, "PrxFilesUdateTime");
                }
                set
                {
                    propMng.setPropValue(section, "PrxFilesUdateTime", value.ToString());
                }
            }

            public static bool IsPRXproperFileDownloaded
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "IsPRXproperFileDownloaded");
                }
                set
                {
                    propMng.setPropValue(section, "IsPRXproperFileDownloaded", value.ToString());
                }
            }

            public static bool enableAds
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "enableAds");
                }
                set
                {
                    propMng.setPropValue(section, "enableAds", value.ToString());
                }
            }

            /// <summary>
            /// Stores an XML document as its InnerXml text in the propXMLdoc row and builds a fresh
            /// XmlDocument on every read, so changes made to a returned document are not stored
            /// until it is assigned back.
            /// </summary>
            public static XmlDocument propXMLdoc
            {
                get
                {
                    String valOfprop;
                    XmlDocument valXML;
                    try
                    {
                        valOfprop = (String)propMng.getPropValue(section, "propXMLdoc");
                        valXML = new XmlDocument();
                        // Stored text that is not well-formed XML makes LoadXml throw, and the
                        // catch below then returns an empty document instead of failing.
                        valXML.LoadXml(valOfprop);
                        return valXML;
                    }
                    catch
                    {
                        valXML = new XmlDocument();
                        return valXML;
                    }
                }
                set
                {
                    // InnerXml is the text form that LoadXml in the getter parses back into a
                    // document.
                    String valOfprop = value.InnerXml;
                    propMng.setPropValue(section, "propXMLdoc", valOfprop);
                }
            }
        }

        /// <summary>
        /// Properties for the MAIN section, whose rows all have allowSave true, plus reset for
        /// restoring all of the section's defaults at once.
        /// </summary>
        public class MAIN
        {

            private static String section = "MAIN";

            private static propMNG propMng = new propMNG();

            public static String SetProxyOnStartUp
            {
                get
                {
                    return (String)propMng.getPropValue(section, "SetProxyOnStartUp");
                }
                set
                {
                    propMng.setPropValue(section, "SetProxyOnStartUp", value.ToString());
                }
            }

            public static bool NotifyBeforeClose
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "NotifyBeforeClose");
                }
                set
                {
                    propMng.setPropValue(section, "NotifyBeforeClose", value.ToString());
                }
            }

            public static bool DisableProxyWhenClose
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "DisableProxyWhenClose");
                }
                set
                {
                    propMng.setPropValue(section, "DisableProxyWhenClose", value.ToString());
                }
            }

            public static int CheckProxyTimeout
            {
                get
                {
                    // Defaults to 15 from initAllPropToTable; stored text that fails to parse
                    // reads back as 0 through getPropValue.
                    return (int)propMng.getPropValue(section, "CheckProxyTimeout");
                }
                set
                {
                    propMng.setPropValue(section, "CheckProxyTimeout", value.ToString());
                }
            }

            public static int CheckProxy_TimesToCheck
            {
                get
                {
                    return (int)propMng.getPropValue(section, "CheckProxy_TimesToCheck");
                }
                set
                {
                    propMng.setPropValue(section, "CheckProxy_TimesToCheck", value.ToString());
                }
            }

            public static bool StartFromTray
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "StartFromTray");
                }
                set
                {
                    propMng.setPropValue(section, "StartFromTray", value.ToString());
                }
            }

            public static bool runSTprxSwicherOnStartup
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "runSTprxSwicherOnStartup");
                }
                set
                {
                    propMng.setPropValue(section, "runSTprxSwicherOnStartup", value.ToString());
                }
            }

            public static bool ProxyRotationIsOnlineCheck
            {
                get
                {
                    return (bool)propMng.getPropValue(section, "ProxyRotationIsOnlineCheck");
                }
                set
                {
                    propMng.setPropValue(section, "ProxyRotationIsOnlineCheck", value.ToString());
                }
            }

            public static int ProxyRotationMinToSwitch
            {
                get
                {
                    return (int)propMng.getPropValue(section, "ProxyRotationMinToSwitch");
                }
                set
                {
                    propMng.setPropValue(section, "ProxyRotationMinToSwitch", value.ToString());
                }
            }
            /// <summary>
            /// Resets only the MAIN rows, through reset(section), which reloads, resets and saves
            /// in one step.
            /// </summary>
            public static void reset() { propMng.reset(section); }
        }

        /// <summary>
        /// Creates or updates the settings file through this instance's own propMNG; the static
        /// wrappers then see the result because they read from the same file.
        /// </summary>
        public void appLoadSetup(){ mng.appLoadSetup(); }
        private propMNG mng = new propMNG(); 
        public iProperties() { }
    }
}
