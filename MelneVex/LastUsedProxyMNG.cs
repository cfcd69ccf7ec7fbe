using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelneVex
{
    class LastUsedProxyMNG
    {
        /// <summary>
        /// The combo box shown to the user. The constructor replaces this initial instance with the
        /// caller's box, and updateListInComboBox refills it from the setting.
        /// </summary>
        ToolStripComboBox comboBox = new ToolStripComboBox();
        /// <summary>
        /// Fills the box before setting its text, so the placeholder becomes the visible value once
        /// the items are loaded.
        /// </summary>
        public LastUsedProxyMNG(ref ToolStripComboBox _comboBox)
        {
            comboBox = _comboBox;
            updateListInComboBox();
            comboBox.Text = "< Recently Used >";
        }
        
        public void addProxyToList(string Name,string Address)
        {
            // The setting holds one entry per line, with the name and address separated by a tab.
            // Every line, the last included, ends in '\n', so splitting leaves a trailing empty
            // element.
            string list = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] lines = list.Split('\n' );
            
            bool existed = false;
            foreach (string line in lines)
            {
                string[] fields = line.Split('\t');
                if (fields[0] == Name)
                {
                    existed = true;
                    break;
                }
            }
            if (existed == false)
            {
                // Because of that trailing element, 20 stored entries split into 21 lines. Only
                // then is the new entry put first, followed by the first 19 old lines, so the 20th
                // (oldest) entry is dropped and 20 remain.
                if (lines.Length > 20)
                {
                    iProperties.SettingNoRestore.Last20UsedPorxy = Name + "\t" + Address + "\n";
                    for (int i = 0; i < 19; i++)
                    {
                        iProperties.SettingNoRestore.Last20UsedPorxy += lines[i] + "\n";
                    }
                }
                else
                {
                    // With fewer than 20 entries, the new one is simply prepended, so the list
                    // runs from newest to oldest.
                    iProperties.SettingNoRestore.Last20UsedPorxy = Name + "\t" + Address + "\n" + iProperties.SettingNoRestore.Last20UsedPorxy;
                }
            }
            else
            {
                int i = 0;
                
                // Rebuilt from the split copy in lines. A known name keeps its place in the list and
                // only its address changes.
                iProperties.SettingNoRestore.Last20UsedPorxy = "";

                foreach (string line in lines)
                {
                    if (line != "")
                    {
                        // Caps the rebuilt list at 20 non-empty entries and skips blank lines.
                        if (i > 19)
                        {
                            break;
                        }
                        string[] fields = line.Split('\t');
                        if (fields[0] == Name)
                        {
                            fields[1] = Address;
                        }
                        i += 1;
                        iProperties.SettingNoRestore.Last20UsedPorxy += fields[0] + "\t" + fields[1] + "\n";
                    }
                }
            }


            // Refreshes the box so it matches the setting just written.
            updateListInComboBox();
        }

        public string getAddressOfSelectedProxy(string name)
        {
            string list = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] lines = list.Split('\n');

            foreach (string line in lines)
            {
                string[] fields = line.Split('\t');
                // Returns the address of the first line whose name matches, or null when no line
                // matches.
                if (fields[0] == name)
                {
                    return fields[1];
                }
            }
            return null;
        }

        public void updateListInComboBox()
        {
            string list = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] lines = list.Split('\n');
            comboBox.Items.Clear();
            // The placeholder is always item 0, so the stored names start at index 1, in the same
            // order as the setting.
            comboBox.Items.Add("< Recently Used >");
            
            foreach (string line in lines)
            {
                if (line != "")
                {
                    string[] fields = line.Split('\t');
                    comboBox.Items.Add(fields[0]);
                }
            }
            
        }


        /// <summary>
        /// Returns the same names the box shows, in the same order, but without the placeholder.
        /// </summary>
        public List<string> getListOfAddressNames()
        {
            string list = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] lines = list.Split('\n');
            List<string> names = new List<string>();
            
            foreach (string line in lines)
            {
                if (line != "")
                {
                    string[] fields = line.Split('\t');
                    names.Add(fields[0]);
                }
            }

            return names;
        }

    }
}
