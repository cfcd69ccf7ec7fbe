using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelneVex
{
    /// <summary>
    /// Stores the list as one setting string, one "Name&lt;TAB&gt;Address" line per proxy, each
    /// ending in a newline, newest first.
    /// </summary>
    class LastUsedProxyMNG
    {
        ToolStripComboBox comp = new ToolStripComboBox();
        public LastUsedProxyMNG(ref ToolStripComboBox _comp)
        {
            comp = _comp;
            updateListINCombox();
            // Set after the items are filled, so the box shows the placeholder until a proxy is
            // picked.
            comp.Text = "< Recently Used >";
        }
        
        public void addProxyToList(string Name,string Address)
        {
            string s = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] s1 = s.Split('\n' );
            
            bool existed = false;
            foreach (string s2 in s1)
            {
                string[] s3 = s2.Split('\t');
                if (s3[0] == Name)
                {
                    existed = true;
                    break;
                }
            }
            if (existed == false)
            {
                // Split leaves an empty piece after the final newline, so a length above 20 means
                // the list already holds 20 entries. Keeping the first 19 plus the new one caps it
                // at 20, with the newest at the front.
                if (s1.Length > 20)
                {
                    iProperties.SettingNoRestore.Last20UsedPorxy = Name + "\t" + Address + "\n";
                    for (int i = 0; i < 19; i++)
                    {
                        iProperties.SettingNoRestore.Last20UsedPorxy += s1[i] + "\n";
                    }
                }
                else
                {
                    // Placing the new line before the old text keeps newest-first order.
                    iProperties.SettingNoRestore.Last20UsedPorxy = Name + "\t" + Address + "\n" + iProperties.SettingNoRestore.Last20UsedPorxy;
                }
            }
            else
            {
                int i = 0;
                
                // Rebuilt from the split copy in s1. A known name keeps its place in the list and
                // only its address changes.
                iProperties.SettingNoRestore.Last20UsedPorxy = "";

                foreach (string s2 in s1)
                {
                    if (s2 != "")
                    {
                        // Stops after 20 non-empty lines, so the saved list never grows past 20.
                        if (i > 19)
                        {
                            break;
                        }
                        string[] s3 = s2.Split('\t');
                        if (s3[0] == Name)
                        {
                            s3[1] = Address;
                        }
                        i += 1;
                        iProperties.SettingNoRestore.Last20UsedPorxy += s3[0] + "\t" + s3[1] + "\n";
                    }
                }
            }


            updateListINCombox();
        }

        public string getAddressOfSelectedProxy(string name)
        {
            string s = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] s1 = s.Split('\n');

            foreach (string s2 in s1)
            {
                string[] s3 = s2.Split('\t');
                if (s3[0] == name)
                {
                    return s3[1];
                }
            }
            // Null means no stored entry has this name.
            return null;
        }

        public void updateListINCombox()
        {
            string s = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] s1 = s.Split('\n');
            comp.Items.Clear();
            // The placeholder is always item 0, so the proxy names start at index 1.
            comp.Items.Add("< Recently Used >");
            
            foreach (string s2 in s1)
            {
                if (s2 != "")
                {
                    string[] s3 = s2.Split('\t');
                    comp.Items.Add(s3[0]);
                }
            }
            
        }


        public List<string> getListOfAddressNames()
        {
            string s = iProperties.SettingNoRestore.Last20UsedPorxy;
            string[] s1 = s.Split('\n');
            List<string> names = new List<string>();
            
            foreach (string s2 in s1)
            {
                if (s2 != "")
                {
                    string[] s3 = s2.Split('\t');
                    names.Add(s3[0]);
                }
            }

            return names;
        }

    }
}
