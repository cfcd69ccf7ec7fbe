/*
 * Keeps a proxy list as one flat DataTable in which folders and proxies are rows, linked into a
 * tree by ID and ParentFolderID, and shows one folder's children in a DataGridView. initDataMNG
 * loads the table from prx.bin beside the executable: the file text goes through
 * CryptorEngine.Decrypt and is then read as XML. saveTBLToFile writes the whole table back the
 * same way. Most edit methods save at once, but addNewRow, copyRowAndChildren and
 * deleteRowAndChildren leave saving to the caller. The display methods copy the chosen folder's
 * children into a separate table whose first column is an icon taken from ImagesLista by
 * ImageNumber.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using JALLAREN;
using System.Xml;
using MelneVex.Properties;
namespace MelneVex
{
    /// <summary>
    /// The table itself holds the data. Every column except Response Time is text, so flags such as
    /// IsFolder and IsAdvance are stored as the strings "true" or "false", and filters compare them
    /// as text.
    /// </summary>
    public class MyDataMNG:DataTable
    {
        /// <summary>
        /// These controls are placeholders until initDataMNG replaces them with the form's own
        /// controls.
        /// </summary>
        DataGridView dataGridView1 = new DataGridView();
        Label label1 = new Label();
        Label label2 = new Label();
        TextBox textBox = new TextBox();
        /// <summary>
        /// Icon list indexed by the ImageNumber column. copyTableToDisplay parses that column and
        /// uses it as an index, so stored values must stay within the eight images added in
        /// initImageList.
        /// </summary>
        public ImageList ImagesLista = new ImageList();
        PIDmng pidMng = new PIDmng();
        /// <summary>
        /// Seed for the new IDs made in copyRowAndChildren. It starts at 50 and only grows for the
        /// life of this object.
        /// </summary>
        int copyCounter = 50;
        /// <summary>
        /// ID of the folder whose children the grid shows. "-1" means the root level, because root
        /// folders have ParentFolderID "-1" and no row has that ID.
        /// </summary>
        public String displayNodeIDinGrid = "-1";
        public MyDataMNG()
        {
            // WriteXml needs a table name, and the name also becomes the XML element name for each
            // row. SetXMLtoTable relies on that name in its path "DocumentElement/Proxies".
            this.TableName = "Proxies";
            this.Columns.Add("Name");
            this.Columns.Add("Address");
            this.Columns.Add("Status");
            // Response Time is the only typed column. Its double type is why addNewRow and
            // changeTestProxyDetails parse and round the text, and why an empty value in a stored
            // file makes ReadXml fail.
            this.Columns.Add("Response Time", typeof(double));
            this.Columns.Add("Region");
            this.Columns.Add("Proxy Type");
            this.Columns.Add("Notes");
            this.Columns.Add("ParentFolderID");
            this.Columns.Add("ID");
            this.Columns.Add("ImageNumber");
            this.Columns.Add("IsAdvance");
            this.Columns.Add("SplitedAddress");
            this.Columns.Add("IsFolder");
        }
        /// <summary>
        /// The order matters: controls are stored first, then the table is loaded, which may show a
        /// message box and save the file. The icons are built last and must exist before any grid
        /// display, since copyTableToDisplay indexes ImagesLista.
        /// </summary>
        public void initDataMNG(ref DataGridView _grid, ref Label _lable1, ref Label _lable2, ref TextBox _textBoxOFpath)
        {
            this.dataGridView1 = _grid;
            this.label1 = _lable1;
            this.label2 = _lable2;
            this.textBox = _textBoxOFpath;
            this.initTable();
            this.initImageList();
        }
        private void initImageList()
        {
            MyImageChnages mic = new MyImageChnages();
            // Every image is shown at 20 by 20 pixels, whatever its source size.
            ImagesLista.ImageSize = new System.Drawing.Size(new System.Drawing.Point(20, 20));
            ImagesLista.Images.Add(MelneVex.Properties.Resources.webFolder); // 0 web folder
            ImagesLista.Images.Add(MelneVex.Properties.Resources.downFolder); // 1 Downloads folder
            ImagesLista.Images.Add(MelneVex.Properties.Resources.FavFolder);// 2 Favorites folder
            ImagesLista.Images.Add(MelneVex.Properties.Resources.Folder_32);// 3 Sub folder
            // Index 4 is the sub folder icon made half transparent by
            // MyImageChnages.SetImgOpacity.
            ImagesLista.Images.Add(mic.SetImgOpacity(MelneVex.Properties.Resources.Folder_32,.5f,false));// 4 delete Sub folder
            ImagesLista.Images.Add(MelneVex.Properties.Resources.Web_32);// 5 Simple Proxy
            ImagesLista.Images.Add(MelneVex.Properties.Resources.PRXdead);// 6 Invalid Proxy
            ImagesLista.Images.Add(MelneVex.Properties.Resources.PRXOKpng);// 7 Valid Proxy
        }

        /// <summary>
        /// Loading has two stages that fail in different ways. If the file can't be read or
        /// decrypted, as on a first run with no prx.bin, the default folders are created without a
        /// message. If the decrypted text won't parse, a warning is shown, any rows loaded so far
        /// are cleared and the defaults are rebuilt.
        /// </summary>
        private void initTable()
        {
            StreamReader r;
            String tableString;
            try
            {
                String path = Application.StartupPath + @"\prx.bin";
                r = File.OpenText(path);

                String resultText = r.ReadToEnd();
                r.Close();
                tableString = CryptorEngine.Decrypt(resultText, true);
            }
            catch
            {
                doFirstTimeData();
                return;
            }
            try
            {
                SetXMLtoTable(tableString);
            }
            catch
            {
                MessageBox.Show("Error 858: Fail to load list of proxy!!!\nApplication will create new list!", "Fail load file", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Clearing first keeps rows from a partial ReadXml from mixing with the three
                // default folders.
                this.Rows.Clear();
                doFirstTimeData();
            }
        }

        private void doFirstTimeData()
        {
            // Root folders have ParentFolderID "-1". Their ID and ImageNumber are both 0, 1 and 2,
            // so each gets its special folder icon. copyAndReturnRow relies on these image numbers
            // to tell a root folder from a sub folder. A list file that could not be loaded is
            // kept as prx.bin.bak before the new list is saved over it.
            String path = Application.StartupPath + @"\prx.bin";
            if (File.Exists(path)) File.Copy(path, path + ".bak", true);
            this.addNewRow("My Proxies", "", "", "", "", "", "", "-1", "0", "0", "", "","true");
            this.addNewRow("Downloads", "", "",  "", "", "", "", "-1", "1", "1", "", "", "true");
            this.addNewRow("Favorites", "", "", "", "", "", "", "-1", "2", "2", "", "", "true");
            this.saveTBLToFile();
        }

        /// <summary>
        /// The text is first read straight into the table. If that throws, the text is parsed as an
        /// XmlDocument, and every Response_x0020_Time element with empty text is removed, so the
        /// double column gets null instead of failing to parse "". The repaired XML is then read,
        /// and the file is saved so the next load doesn't need the repair. _x0020_ is how XML
        /// writes the space in the column name "Response Time".
        /// </summary>
        private void SetXMLtoTable(String xml)
        {
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(xml);
            MemoryStream xmlStream = new MemoryStream(buffer);
            try
            {
                this.ReadXml(xmlStream);
            }
            catch
            {
                XmlDocument myDoc = new XmlDocument();
                myDoc.LoadXml(xml);
                // "DocumentElement" is the root name DataTable.WriteXml uses when no DataSet is
                // involved, and "Proxies" is the TableName, so this path matches each saved row.
                XmlNodeList list = myDoc.SelectNodes("DocumentElement/Proxies");
                foreach (XmlNode node in list)
                {
                    if (node.SelectSingleNode("Response_x0020_Time").InnerText == String.Empty)
                    {
                        node.RemoveChild(node.SelectSingleNode("Response_x0020_Time"));
                    }
                }
                StringWriter sw = new StringWriter();
                XmlTextWriter xw = new XmlTextWriter(sw);
                myDoc.WriteTo(xw);
                String repairedXml = sw.ToString();
                byte[] repairedBuffer = System.Text.Encoding.ASCII.GetBytes(repairedXml);
                MemoryStream repairedStream = new MemoryStream(repairedBuffer);
                this.ReadXml(repairedStream);
                this.saveTBLToFile();
            }
        }

        /// <summary>
        /// Writes the rows only, with no schema. Loading therefore depends on the constructor
        /// having already defined the columns and their types.
        /// </summary>
        private String getXMLofTable()
        {
            StringWriter sw = new StringWriter();
            this.WriteXml(sw);
            return sw.ToString();
        }

        /// <summary>
        /// Each call rewrites the whole file, and File.CreateText replaces any earlier content. An
        /// error is reported in a message box and not rethrown, so callers carry on with the table
        /// in memory.
        /// </summary>
        public void saveTBLToFile()
        {
            try
            {
                String xmlstring = getXMLofTable();
                String encText = CryptorEngine.Encrypt(xmlstring, true);
                StreamWriter w;
                String path = Application.StartupPath + @"\prx.bin";
                w = File.CreateText(path);
                w.Write(encText);
                w.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error 958: Fail to write proxy to file!!\n" + exp.Message);
            }
        }

        

        /// <summary>
        /// Returns false for a missing or duplicate ID. For a single match, the stored IsAdvance
        /// text must parse as a Boolean, or Boolean.Parse throws. The default folders store "" in
        /// that column.
        /// </summary>
        public Boolean isAdvancedProxy(String id)
        {
            DataRow[] drs = this.Select("ID='" + id + "'");
            if (drs.Length==0)
                return false;
            else if (drs.Length>1)
                return false;
            else
                return Boolean.Parse(drs[0]["IsAdvance"].ToString());
        }

        /// <summary>
        /// A missing or duplicate ID counts as a folder. A single match must hold "true" or
        /// "false", or Boolean.Parse throws.
        /// </summary>
        public Boolean isFolder(String id)
        {
            DataRow[] drs = this.Select("ID='" + id + "'");
            if (drs.Length == 0)
                return true;
            else if (drs.Length > 1)
                return true;
            else
                return Boolean.Parse(drs[0]["IsFolder"].ToString());
            
        }

        /// <summary>
        /// The new name is worked out before ParentFolderID changes, so that suggestNodeName
        /// compares it against the target folder's children. Example: moving a proxy named "A" into
        /// a folder that already holds a proxy "A" stores it as "A_1".
        /// </summary>
        public void changeParentID(String changeRowID, String newParent)
        {
            DataRow[] drs = this.Select("ID='" + changeRowID + "'");
            if (drs.Length==0)
                throw new Exception("Error 556: Node Id To Edit Not Found!!!\n");
            if (drs.Length > 1)
                throw new Exception("Error 557: Same Node Id found for different nodes!!!\n");
            String newName = this.suggestNodeName(drs[0]["Name"].ToString(), newParent, Boolean.Parse(drs[0]["IsFolder"].ToString()),changeRowID);
            drs[0]["ParentFolderID"] = newParent;
            drs[0]["Name"] = newName;
            this.saveTBLToFile();
        }

        /// <summary>
        /// Copies the row with ID copyFromID under copyToID with the ID newID, then copies each of
        /// its children under the new row in the same way, down the whole subtree. Nothing happens
        /// unless exactly one row has copyFromID. Nothing is saved here. Example: with copyCounter
        /// at 50, the first child copied gets pidMng.getNEWpid(51) as its ID.
        /// </summary>
        public void copyRowAndChildren(String copyFromID, String copyToID, String newID)
        {
            pidMng = new PIDmng();
            DataRow[] drs = this.Select("ID='" + copyFromID + "'");
            DataRow newrow = this.NewRow();
            if (drs.Length==1)
            {
                newrow=copyAndReturnRow(drs[0], copyToID, newID);
                this.Rows.Add(newrow);
            }
            else
                return;
            // Children are found by the source ID, and the new row's ID becomes their parent. Each
            // recursive call then finds that child's own children.
            DataRow[] children = this.Select("ParentFolderID='" + copyFromID + "'");
            if (children.Length==0)
                return;
            else
            {
                for (int x = 0; x < children.Length; x++)
                {
                    // copyCounter keeps growing across calls and is passed to getNEWpid to obtain
                    // each child's new ID. The field pidMng is recreated at the
                    // start of every recursive call.
                    copyCounter++;
                    this.copyRowAndChildren(children[x]["ID"].ToString(), newrow["ID"].ToString(), pidMng.getNEWpid(copyCounter));
                }
            }
        }

        /// <summary>
        /// Removes every row with this ID, then recurses into each row whose parent is that ID, so
        /// the whole subtree goes. An ID with no row stops at once, without looking for children.
        /// The file is not saved here.
        /// </summary>
        public void deleteRowAndChildren(String idToDelete)
        {
            DataRow[] drs = this.Select("ID='" + idToDelete + "'");
            if (drs.Length>=1)
            {
                for (int x = 0; x < drs.Length; x++)
                {
                    this.Rows.Remove(drs[x]);
                }
            }
            else
                return;
            // Child rows are not removed with their parent, so they can still be found here by
            // ParentFolderID.
            DataRow[] children = this.Select("ParentFolderID='" + idToDelete + "'");
            if (children.Length == 0)
                return;
            else
            {
                for (int x = 0; x < children.Length; x++)
                {
                    this.deleteRowAndChildren(children[x]["ID"].ToString());
                }
            }            
        }

        /// <summary>
        /// Builds a detached copy of dr with a new parent and ID. The caller must add the row to
        /// Rows itself.
        /// </summary>
        public DataRow copyAndReturnRow(DataRow dr, String parentID, String id)
        {
            DataRow newRow = this.NewRow();
            newRow["Name"] = dr["Name"];
            newRow["Address"] = dr["Address"];
            newRow["Status"] = dr["Status"];
            // Any failure while copying Response Time is ignored, and the new row keeps a null
            // value there.
            try
            {
                newRow["Response Time"] = dr["Response Time"];
            }
            catch
            {
            }
            newRow["Region"] = dr["Region"];
            newRow["Proxy Type"] = dr["Proxy Type"];
            newRow["Notes"] = dr["Notes"];
            newRow["ParentFolderID"] = parentID;
            newRow["ID"] = id;
            // Image numbers 0, 1 and 2 mark the three root folders. A copy of one is never a root,
            // so it gets the sub folder icon 3. Example: copying "Downloads" (1) gives a folder
            // with image 3, while a proxy with image 7 keeps 7.
            if (dr["ImageNumber"].ToString() == "0" || dr["ImageNumber"].ToString() == "2" || dr["ImageNumber"].ToString() == "1")
            {
                newRow["ImageNumber"] = "3";
            }
            else
            {
                newRow["ImageNumber"] = dr["ImageNumber"];
            }
            newRow["IsAdvance"] = dr["IsAdvance"];
            newRow["SplitedAddress"] = dr["SplitedAddress"];
            newRow["IsFolder"] = dr["IsFolder"];
            return newRow;
        }

        /// <summary>
        /// A missing or duplicate ID also returns "-1", the same value a root folder's parent has,
        /// so the two cases can't be told apart from the result.
        /// </summary>
        public String getParentID(String chID)
        {
            DataRow[] drs = this.Select("ID='" + chID + "'");
            if (drs.Length != 1)
                return "-1";
            else
                return drs[0]["ParentFolderID"].ToString();
        }


        /// <summary>
        /// Adds the row only in memory. Callers must call saveTBLToFile to persist it, as
        /// doFirstTimeData does.
        /// </summary>
        public void addNewRow(String Name, String address, String status, String delayTime, String Region, String Type, String Notes, String ParentFolderID, String ID, String ImageNumber, String IsAdvance, String SplitedAddress, String IsFolder)
        {
            DataRow dr = this.NewRow();
            dr["Name"] = Name;
            dr["Address"] = address;
            dr["Status"] = status;
            // Response Time is parsed with the current culture and rounded to two places, so
            // "0.4567" is stored as 0.46. Empty or non-numeric text is stored as null.
            if (delayTime != String.Empty)
            {
                try
                {
                    dr["Response Time"] = Math.Round(Double.Parse(delayTime), 2);
                }
                catch
                {
                    dr["Response Time"] = DBNull.Value;
                }
            }
            else
            {
                dr["Response Time"] = DBNull.Value;
            }
            dr["Region"] = Region;
            dr["Proxy Type"] = Type;
            dr["Notes"] = Notes;
            dr["ParentFolderID"] = ParentFolderID;
            dr["ID"] = ID;
            dr["ImageNumber"] = ImageNumber;
            dr["IsAdvance"] = IsAdvance;
            dr["SplitedAddress"] = SplitedAddress;
            dr["IsFolder"] = IsFolder;
            this.Rows.Add(dr);
        }

        /// <summary>
        /// If no row has RowID, or columnName isn't a column, the exception is ignored and the
        /// table is unchanged, but the file is still rewritten.
        /// </summary>
        public void ChangeRowColumn(String RowID, String columnName, String newText)
        {
            DataRow[] drs = this.Select("ID='" + RowID + "'");
            try
            {
                drs[0][columnName] = newText;
            }
            catch
            {
            }
            this.saveTBLToFile();
        }

        /// <summary>
        /// Each argument equal to "No Change" leaves its column as it is. Any other value replaces
        /// it, and Response Time follows the same parse, round and null rules as addNewRow. If the
        /// ID isn't found, drs[0] throws, the exception is ignored and no column changes. An
        /// exception after some columns were set keeps those changes.
        /// </summary>
        public void changeTestProxyDetails(String idToChange, String Region, String Response_Time, String Status,String ImageNumber, String ProxyType,String SplitedAddress,String address)
        {
            DataRow[] drs = this.Select("ID='" + idToChange + "'");
            try
            {
                if (Region != "No Change")
                {
                    drs[0]["Region"] = Region;
                }
                if (Response_Time != "No Change")
                {
                    if (Response_Time != String.Empty)
                    {
                        try
                        {
                            drs[0]["Response Time"] = Math.Round(Double.Parse(Response_Time), 2);
                        }
                        catch
                        {
                            drs[0]["Response Time"] = DBNull.Value;
                        }
                    }
                    else
                    {
                        drs[0]["Response Time"] = DBNull.Value;
                    }
                }
                if (ImageNumber != "No Change")
                {
                    drs[0]["ImageNumber"] = ImageNumber;
                }
                if (Status != "No Change")
                {
                    drs[0]["Status"] = Status;
                }
                if (ProxyType != "No Change")
                {
                    drs[0]["Proxy Type"] = ProxyType;
                }
                if (SplitedAddress != "No Change")
                {
                    drs[0]["SplitedAddress"] = SplitedAddress;
                }
                if (address != "No Change")
                {
                    drs[0]["Address"] = address;
                }
            }
            catch
            {
            }
            this.saveTBLToFile();
        }

        /// <summary>
        /// Same update rules as the overload above. isSaveToFile false lets a caller update many
        /// rows and write the file once at the end.
        /// </summary>
        public void changeTestProxyDetails(String idToChange, String Region, String Response_Time, String Status, String ImageNumber, String ProxyType, String SplitedAddress, String address,bool isSaveToFile)
        {
            DataRow[] drs = this.Select("ID='" + idToChange + "'");
            try
            {
                if (Region != "No Change")
                {
                    drs[0]["Region"] = Region;
                }
                if (Response_Time != "No Change")
                {
                    if (Response_Time != String.Empty)
                    {
                        try
                        {
                            drs[0]["Response Time"] = Math.Round(Double.Parse(Response_Time), 2);
                        }
                        catch
                        {
                            drs[0]["Response Time"] = DBNull.Value;
                        }
                    }
                    else
                    {
                        drs[0]["Response Time"] = DBNull.Value;
                    }
                }
                if (ImageNumber != "No Change")
                {
                    drs[0]["ImageNumber"] = ImageNumber;
                }
                if (Status != "No Change")
                {
                    drs[0]["Status"] = Status;
                }
                if (ProxyType != "No Change")
                {
                    drs[0]["Proxy Type"] = ProxyType;
                }
                if (SplitedAddress != "No Change")
                {
                    drs[0]["SplitedAddress"] = SplitedAddress;
                }
                if (address != "No Change")
                {
                    drs[0]["Address"] = address;
                }
            }
            catch
            {
            }
            if (isSaveToFile)
                this.saveTBLToFile();
        }

        /// <summary>
        /// Unlike changeParentID, this sets the name as given, without checking it against the
        /// sibling names.
        /// </summary>
        public void changeRowName(String RowID, String newName)
        {
            DataRow[] drs = this.Select("ID='" + RowID + "'");
            if (drs.Length==0)
                throw new Exception("Error 556: Node Id To Edit Not Found!!!\n");
            if (drs.Length > 1)
                throw new Exception("Error 557: Same Node Id found for different nodes!!!\n");
            drs[0]["Name"] = newName;
            this.saveTBLToFile();
        }

        /// <summary>
        /// True only for exactly one match, so a duplicated ID counts as not existing.
        /// </summary>
        private Boolean isRowExist(String rowID)
        {
            DataRow[] drs = this.Select("ID='" + rowID + "'");
            if (drs.Length == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks only the direct children of parentID, not those in sub folders. The status must
        /// be exactly "DEAD", and IsFolder must be the text "false".
        /// </summary>
        public Boolean isDeadProxyExistInParent(String parentID)
        {
            String filter = "ParentFolderID='" + parentID + "' and IsFolder='false' and Status='DEAD'";
            DataRow[] drs = this.Select(filter);
            if (drs.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Uses the same filter as isDeadProxyExistInParent, so it removes exactly the rows that
        /// method would find, then saves.
        /// </summary>
        public void removeDeadProxyFromParent(String parentID)
        {
            String filter = "ParentFolderID='" + parentID + "' and IsFolder='false' and Status='DEAD'";
            DataRow[] drs = this.Select(filter);
            for (int i = 0; i < drs.Length; i++)
            {
                this.Rows.Remove(drs[i]);                
            }
            this.saveTBLToFile();
        }

        /// <summary>
        /// Returns a name that differs from the names of the other nodes of the same kind (folder
        /// or proxy) in ParentID. The node itself is left out through nodeIDofChange, so it never
        /// clashes with its own name. A folder and a proxy may still share a name.
        /// </summary>
        public String suggestNodeName(String name, String ParentID, Boolean isFolder,String nodeIDofChange)
        {
            // Boolean.ToString gives "True" or "False", so it is lowered to match the stored
            // "true" or "false".
            String filter = "ParentFolderID='" + ParentID + "' and IsFolder='" + isFolder.ToString().ToLower() + "' and ID<>'" + nodeIDofChange + "'";
            String nameToReturn = name;
            DataRow[] drs = this.Select(filter); // load the row that has fold as parent ID
            List<String> valCompare = new List<String>();
            if (drs.Length == 0)
                return nameToReturn;
            else
            {
                foreach (DataRow dr in drs) // add all row name in list to compare names
                {
                    valCompare.Add(dr["Name"].ToString());
                }
                int gen = 1;// loop that check all modify name after name change but dublicated
                // Each pass tries one candidate: name, then name_1, name_2, and so on. A clash
                // moves to the next suffix. The number of passes is capped at the sibling count.
                // If every pass clashes, all the siblings are used up by the tried names, so the
                // last candidate is free. Example: siblings "A" and "A_1" give "A_2".
                for (int i = 0; i < valCompare.Count; i++)
                {
                    Boolean isGood = true;
                    foreach (String sibling in valCompare)
                    {                        
                        if (sibling == nameToReturn)
                        {
                            nameToReturn = name + "_" + gen.ToString();
                            gen++;
                            isGood = false;
                            break;
                        }
                    }
                    if (isGood)
                    {
                        break;
                    }
                }
                return nameToReturn;
            }
        }
        
        /// <summary>
        /// Refreshes the grid for the folder shown last. If that ID no longer matches exactly one
        /// row, as after its folder was deleted, or while it is still "-1", the grid falls back to
        /// the root level with an empty path.
        /// </summary>
        public void updateDataGrid(DataTreeView tree)
        {
            if (isRowExist(this.displayNodeIDinGrid))
            {
                DataTable tableToDisplay;

                tableToDisplay = this.getTableToDisplay(this.displayNodeIDinGrid);
                dataGridView1.DataSource = tableToDisplay.DefaultView;
                // Sorted by ImageNumber ascending, as dataGridDisplayData does. The column is text,
                // so the order is by string.
                dataGridView1.Sort(dataGridView1.Columns["ImageNumber"],System.ComponentModel.ListSortDirection.Ascending);
                dataGridView1.EnableHeadersVisualStyles = false;
                // "  " is the unnamed image column that getTableToDisplay adds first.
                dataGridView1.Columns["  "].FillWeight = 50;
                dataGridView1.Columns["  "].MinimumWidth = 40;
                dataGridView1.Columns["ParentFolderID"].Visible = false;
                dataGridView1.Columns["ID"].Visible = false;
                dataGridView1.Columns["ImageNumber"].Visible = false;
                dataGridView1.Columns["IsAdvance"].Visible = false;
                dataGridView1.Columns["SplitedAddress"].Visible = false;
                dataGridView1.Columns["IsFolder"].Visible = false;
                // The path text comes from the tree node with the same ID. That node must exist
                // there, or shownNode is null.
                DataTreeNode shownNode = tree.getNodeByNodeID(this.displayNodeIDinGrid);
                textBox.Text = shownNode.FullPath;
            }
            else
            {                
                dataGridDisplayData("-1",String.Empty);                
            }
        }

        /// <summary>
        /// Records the folder so that a later updateDataGrid redraws the same one. Column lookups
        /// by name depend on getTableToDisplay always building the full column set, even for an
        /// empty folder.
        /// </summary>
        public void dataGridDisplayData(String folderIdToDisplay,String _path)
        {
            this.displayNodeIDinGrid = folderIdToDisplay;
            DataTable tableToDisplay = this.getTableToDisplay(folderIdToDisplay);
            dataGridView1.DataSource = tableToDisplay.DefaultView;
            dataGridView1.Sort(dataGridView1.Columns["ImageNumber"], System.ComponentModel.ListSortDirection.Ascending);
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Columns["  "].FillWeight = 30;
            dataGridView1.Columns["  "].Resizable = DataGridViewTriState.False;
            dataGridView1.Columns["ParentFolderID"].Visible = false;
            dataGridView1.Columns["ID"].Visible = false;
            dataGridView1.Columns["ImageNumber"].Visible = false;
            dataGridView1.Columns["IsAdvance"].Visible = false;
            dataGridView1.Columns["SplitedAddress"].Visible = false;
            dataGridView1.Columns["IsFolder"].Visible = false;
            this.textBox.Text = _path;
        }

        /// <summary>
        /// Only the direct children of IDToDisplay are shown. When there are none, a table with the
        /// same columns and no rows is returned and both labels are shown. Otherwise the labels are
        /// hidden.
        /// </summary>
        private DataTable getTableToDisplay(String IDToDisplay)
        {
            DataTable dtDis = new DataTable("ToDis");
            DataTable tmp = new DataTable("tmp");
            DataRow[] drs = this.Select("ParentFolderID = '" + IDToDisplay + "'"); // copy the filtered rows to a new DataTable from the DataGrig Data table
            if (drs.Length > 0)
            {
                // copyTableToDisplay replaces dtDis with its own new table, which is why it is
                // passed by ref.
                copyTableToDisplay(ref dtDis, drs);
                this.dataGridLabelVisible(false);
            }
            else
            {
                dtDis.Columns.Add("  ", typeof(System.Drawing.Image));
                foreach (DataColumn d in this.Columns)
                {
                    DataColumn dc = new DataColumn(d.ColumnName);
                    dtDis.Columns.Add(dc);
                }
                
                this.dataGridLabelVisible(true);
            }
            return dtDis;
        }

        private void dataGridLabelVisible(Boolean visible)
        {
            label1.Visible = visible;
            label2.Visible = visible;
        }

        /// <summary>
        /// Every value is copied as text, so Response Time is text in the display table. The values
        /// passed to Rows.Add must follow the column order built above: the icon first, then the 13
        /// columns in the order the constructor added them.
        /// </summary>
        private void copyTableToDisplay(ref DataTable copyTo, DataRow[] drs)
        {
            copyTo = new DataTable();
            copyTo.Columns.Add("  ", typeof(System.Drawing.Image));
            foreach (DataColumn d in drs[0].Table.Columns)
            {
                DataColumn dc = new DataColumn(d.ColumnName);
                copyTo.Columns.Add(dc);
            }
            int imageNumber;
            foreach (DataRow d in drs)
            {
                // ImageNumber must hold a whole number within ImagesLista, or Int32.Parse or the
                // image index throws.
                imageNumber = Int32.Parse(d["ImageNumber"].ToString());
                copyTo.Rows.Add(ImagesLista.Images[imageNumber], d["Name"].ToString(),
                    d["Address"].ToString(), d["Status"].ToString(), d["Response Time"].ToString(), d["Region"].ToString(), d["Proxy Type"].ToString(),
                                d["Notes"].ToString(), d["ParentFolderID"].ToString(), d["ID"].ToString(), d["ImageNumber"].ToString(), d["IsAdvance"].ToString(), d["SplitedAddress"].ToString(), d["IsFolder"].ToString());
            }
        }

        /// <summary>
        /// Same copy as the overload above, but it takes every row of copyFrom instead of a
        /// selected array.
        /// </summary>
        private void copyTableToDisplay(ref DataTable copyTo, DataTable copyFrom)
        {
            copyTo = new DataTable();
            copyTo.Columns.Add("  ", typeof(System.Drawing.Image));
            foreach (DataColumn d in copyFrom.Columns)
            {
                DataColumn dc = new DataColumn(d.ColumnName);
                copyTo.Columns.Add(dc);
            }
            int imageNumber;
            foreach (DataRow d in copyFrom.Rows)
            {
                imageNumber = Int32.Parse(d["ImageNumber"].ToString());
                copyTo.Rows.Add(ImagesLista.Images[imageNumber], d["Name"].ToString(),
                    d["Address"].ToString(), d["Status"].ToString(), d["Response Time"].ToString(), d["Region"].ToString(), d["Proxy Type"].ToString(),
                                d["Notes"].ToString(), d["ParentFolderID"].ToString(), d["ID"].ToString(), d["ImageNumber"].ToString(), d["IsAdvance"].ToString(), d["SplitedAddress"].ToString(), d["IsFolder"].ToString());
            }
        }
    }
}
