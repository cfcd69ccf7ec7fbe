/*
 * Mirrors the folder hierarchy held in the MyDataMNG table (rows with ID, ParentFolderID,
 * IsFolder, Name and ImageNumber) as a tree, and turns label edits, drags, deletions and new
 * folders into calls on that table. FirstINIT must run first, because every handler uses
 * tableOfProxy. After most structural changes the whole tree is rebuilt through initTopology and
 * the grid is refreshed through updateDataGrid. Label edits go through a short timer, so that the
 * editor opens on the bare label rather than on the "label (count)" Text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace MelneVex
{
    public class DataTreeView : TreeView
    {
        /// <summary>
        /// Assigned only in FirstINIT and null until then.
        /// </summary>
        private MyDataMNG tableOfProxy = null;

        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        
        /// <summary>
        /// Set by the timer tick so that the next BeforeLabelEdit lets the edit through;
        /// BeforeLabelEdit clears it again.
        /// </summary>
        private bool _TimerEdit = false;

        #region initialization
        public void FirstINIT(ref MyDataMNG tblOfPRX)
        {
            // The images come from the table, and nodes index them by their type ID.
            this.ImageList = tblOfPRX.ImagesLista;
            tableOfProxy = tblOfPRX;
            initProperties();
            initEvents();
        }
        private void initEvents()
        {
            this.BeforeLabelEdit += new NodeLabelEditEventHandler(dataTreeView1_BeforeLabelEdit);
            this.AfterLabelEdit += new NodeLabelEditEventHandler(dataTreeView1_AfterLabelEdit);
            this.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(dataTreeView1_NodeMouseDoubleClick_1);
            this.KeyDown += new KeyEventHandler(dataTreeView1_KeyDown);
            this.ItemDrag += new ItemDragEventHandler(dataTreeView1_ItemDrag);
            this.DragOver += new DragEventHandler(dataTreeView1_DragOver);
            this.DragDrop += new DragEventHandler(dataTreeView1_DragDrop);
            timer1.Tick += new EventHandler(timer1_Tick);
        }
        private void initProperties()
        {
            this.LabelEdit = true;
            this.AllowDrop = true;
            // The interval is 5 ms, so the deferred edit starts almost at once.
            timer1.Interval = 5;
        }
        
        private void dataTreeView1_MouseDown(object sender, MouseEventArgs e)
        {
        
        }
        
        private void dataTreeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            MessageBox.Show("aaaa");
        
        }
        
        /// <summary>
        /// Nodes with IDs "0", "1" and "2" are never editable. For any other node except TopNode,
        /// the first attempt is cancelled and the timer is started. The tick swaps Text for the
        /// bare label and calls BeginEdit again, and that second pass finds _TimerEdit true and
        /// lets the edit proceed.
        /// </summary>
        private void dataTreeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            DataTreeNode tempNode = (DataTreeNode)e.Node;

            if (tempNode.nodeID == "0" ||tempNode.nodeID == "1" || tempNode.nodeID == "2")
            {
                e.CancelEdit = true;
            }
            else
            {
                if (e.Node != this.TopNode)
                {
                    if (!_TimerEdit)
                    {
                        e.CancelEdit = true;
                        timer1.Start();
                    }
                    else
                    {
                        _TimerEdit = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// BeginEdit here raises BeforeLabelEdit, which still cancels and defers to the timer,
        /// because _TimerEdit is false at this point.
        /// </summary>
        private void dataTreeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.SelectedNode != null)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        if (this.SelectedNode != this.TopNode)
                        {
                            this.SelectedNode.Text = ((DataTreeNode)this.SelectedNode).TextLable;
                            this.SelectedNode.BeginEdit();
                        }
                        break;
                    case Keys.F2:
                        if (this.SelectedNode != this.TopNode)
                        {
                            this.SelectedNode.Text = ((DataTreeNode)this.SelectedNode).TextLable;
                            this.SelectedNode.BeginEdit();
                        }
                        break;
                }
            }
        }

        private void dataTreeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // DragDrop reads the item back by the DataTreeNode type.
            DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Copy);
        }

        /// <summary>
        /// Ctrl copies, otherwise the folder is moved.
        /// </summary>
        private void dataTreeView1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = (ModifierKeys & Keys.Control) == Keys.Control ? DragDropEffects.Copy : DragDropEffects.Move;
        }

        /// <summary>
        /// Drops a folder onto the folder under the mouse. The fixed folders may be copied but
        /// not moved; the targets that copyFromTo and copyAndDeleteNode refuse stay refused.
        /// </summary>
        private void dataTreeView1_DragDrop(object sender, DragEventArgs e)
        {
            DataTreeNode dragged = (DataTreeNode)e.Data.GetData(typeof(DataTreeNode));
            DataTreeNode target = (DataTreeNode)GetNodeAt(PointToClient(new System.Drawing.Point(e.X, e.Y)));
            // GetNodeAt returns null when the drop lands on empty space, so such drops do nothing.
            if (dragged == null || target == null) return;
            if (e.Effect == DragDropEffects.Copy)
                copyFromTo(dragged.nodeID, target.nodeID);
            else if (dragged.parentID != "-1")
                copyAndDeleteNode(dragged.nodeID, target.nodeID);
        }

        /// <summary>
        /// Stopping the timer first makes it fire only once per cancelled edit. The tick acts on
        /// SelectedNode, not on the node whose edit was cancelled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            _TimerEdit = true;
            SelectedNode.Text = ((DataTreeNode)SelectedNode).TextLable;
            SelectedNode.BeginEdit();
        }


        private void dataTreeView1_NodeMouseDoubleClick_1(object sender, TreeNodeMouseClickEventArgs e)
        {

            DataTreeNode tempNode = (DataTreeNode)this.SelectedNode;
            if (tempNode != null)
            {
                // FullPath joins each node's Text, so the path includes the count suffixes, e.g.
                // "Root (3)\Work (2)".
                tableOfProxy.dataGridDisplayData(tempNode.nodeID, tempNode.FullPath);
            }
        }

        /// <summary>
        /// e.Label is null when the user leaves the text unchanged. Blank or whitespace-only labels
        /// fall to the else branch.
        /// </summary>
        private void dataTreeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            DataTreeNode editedNode;
                if (e.Label != null && e.Label.Trim().Length > 0)
                {
                    editedNode = (DataTreeNode)e.Node;
                    // The typed name goes through suggestNodeName with the parent and the node's
                    // own ID, and the result is stored in both the node and the row.
                    string newName = tableOfProxy.suggestNodeName(e.Label, editedNode.parentID, true, editedNode.nodeID);

                    changeNodeLabel(editedNode.nodeID, newName);
                    tableOfProxy.changeRowName(editedNode.nodeID, newName);
                    // The edit is cancelled in both branches so that the control does not write
                    // the raw label into Text; the "label (count)" form is restored instead.
                    e.CancelEdit = true;
                }
                else
                {

                    editedNode = (DataTreeNode)e.Node;
                    // Assigning the same value again restores the count suffix that was stripped
                    // before editing.
                    editedNode.amountOfProxy = editedNode.amountOfProxy;
                    e.CancelEdit = true;
                }
            tableOfProxy.updateDataGrid(this);
        }
        #endregion initialization

        #region basic functions


        #region building of the topology view
        /// <summary>
        /// Rebuilding discards expansion state, so callers expand the selected node again
        /// afterwards.
        /// </summary>
        public void initTopology(string nodeIDtoSelect)
        {
            Nodes.Clear();
            createView(nodeIDtoSelect);
        }
        private void createView(string nodeIDtoSelect)
        {
            // Top-level rows are those whose ParentFolderID is "-1".
            DataRow[] currFolderRows = tableOfProxy.Select("ParentFolderID='-1'");

            for (int i = 0; i < currFolderRows.Length; i++)
            {
                DataTreeNode dtn = new DataTreeNode(currFolderRows[i]["Name"].ToString(), currFolderRows[i]["ID"].ToString(), currFolderRows[i]["ParentFolderID"].ToString(), currFolderRows[i]["ImageNumber"].ToString(), "");
                // The subtree is filled in, and the counts set, before the root node joins the
                // tree.
                addChildFolders(dtn);
                Nodes.Add(dtn);

            }
            // SelectedNode becomes null when the ID is not in the tree.
            SelectedNode = getNodeByNodeID(nodeIDtoSelect);
            Focus();
        }

        /// <summary>
        /// Returns the number of non-folder rows directly under parent plus those under every
        /// descendant folder, and shows that total on each folder. For example, if folder A holds 2
        /// items and a subfolder B holding 3, then B shows "(3)" and A shows "(5)".
        /// </summary>
        public int addChildFolders(DataTreeNode parent)
        {
            DataRow[] proxyRows = tableOfProxy.Select("ParentFolderID='" + parent.nodeID + "' and IsFolder='false'");
            DataRow[] currFolderRows = tableOfProxy.Select("ParentFolderID='" + parent.nodeID + "' and IsFolder='true'");

            int proxyCount = proxyRows.Length;

            if (currFolderRows.Length == 0)
            {
                parent.amountOfProxy = proxyCount.ToString();
                return proxyCount;
            }

            for (int i = 0; i < currFolderRows.Length; i++)
            {
                DataTreeNode childNode = new DataTreeNode(currFolderRows[i]["Name"].ToString(), currFolderRows[i]["ID"].ToString(), currFolderRows[i]["ParentFolderID"].ToString(), currFolderRows[i]["ImageNumber"].ToString(), "");
                parent.Nodes.Add(childNode);
                proxyCount += addChildFolders(childNode);
                // This runs on each pass, so after the last child the label holds the full total.
                parent.amountOfProxy = proxyCount.ToString();
            }
                return proxyCount;
        }

        /// <summary>
        /// Returns true when idToCheck is parentNode itself or lies anywhere beneath it. The move
        /// and copy methods use it to refuse dropping a folder into its own subtree.
        /// </summary>
        public bool isIDinParentNodes(string parentNode, string idToCheck)
        {
            if(parentNode == idToCheck) return true;
            else
            {
                DataTreeNode tn  =  getNodeByNodeID(parentNode);
                TreeNode[] found = tn.Nodes.Find(idToCheck, true);
                if (found.Length > 0)
                {
                    return true; 
                }
                else return false;
            }
            
        }
        #endregion building of the topology view



        public DataTreeNode getNodeByNodeID(string nodeID)
        {
            // Matches Name, which the DataTreeNode constructor sets to the node ID, and searches
            // all levels.
            TreeNode[] nodeArr = Nodes.Find(nodeID, true);
            if (nodeArr.Length > 0)
            {
                return (DataTreeNode)nodeArr[0];
            }
            else  return null;
        }

        #region handling nodes functions
        private void changeNodeLabel(string nodeID, string newName)
        {
            DataTreeNode node = getNodeByNodeID(nodeID);
            node.TextLable = newName;
            // Assigning the same value again rebuilds Text from the new label.
            node.amountOfProxy = node.amountOfProxy;
        }
        public void deleteNodeOnUserAsk(string nodeIDtoDelete)
        {
            // The IDs "-1", "0", "1" and "2" are never deleted.
            if (nodeIDtoDelete == "-1" || nodeIDtoDelete == "0" || nodeIDtoDelete == "2" || nodeIDtoDelete == "1")
            {
                return;
            }
            DataRow[] CurrRow = tableOfProxy.Select("ID='" + nodeIDtoDelete + "'");
            // Nothing happens unless exactly one row matches.
            if (CurrRow.Length == 1)
            {
                if (bool.Parse(CurrRow[0]["IsFolder"].ToString()))//if folder
                {
                    DataTreeNode nodeToDelete = getNodeByNodeID(nodeIDtoDelete);
                    // The parent is resolved before the rows are deleted, so that it can be
                    // selected again after the rebuild.
                    DataTreeNode nodeToShowAfter = getNodeByNodeID(nodeToDelete.parentID);

                    DataRow[] children = tableOfProxy.Select("ParentFolderID='" + nodeIDtoDelete + "'");
                    DialogResult dr = DialogResult.Ignore;
                    // Confirmation is asked only when the folder has children; an empty folder is
                    // deleted without asking.
                    if (children.Length > 0)
                    {
                        dr = MessageBox.Show("Are you sure you want to delete this folder and all its content?", "Delete Folder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        dr = DialogResult.Yes;
                    }
                    if (dr == DialogResult.Yes)
                    {
                        tableOfProxy.deleteRowAndChildren(nodeIDtoDelete);
                        initTopology(nodeToShowAfter.nodeID);
                        SelectedNode.Expand();
                        tableOfProxy.saveTBLToFile();
                        tableOfProxy.updateDataGrid(this);
                    }

                }
                else   //not a folder
                {
                    // Non-folder rows have no tree node, so the row is removed from the table
                    // directly and the tree is rebuilt with its parent folder selected.
                    string parentFolderID = CurrRow[0]["ParentFolderID"].ToString();
                    tableOfProxy.Rows.Remove(CurrRow[0]);
                    initTopology(parentFolderID);

                    tableOfProxy.saveTBLToFile();
                    tableOfProxy.updateDataGrid(this);
                    SelectedNode.Expand();

                }
            }
            

        }
        /// <summary>
        /// Moves a folder by changing its parent ID. Targets "2" and "-1", and targets inside the
        /// moved folder's own subtree, are refused. After the rebuild, the moved folder is
        /// selected.
        /// </summary>
        public void copyAndDeleteNode(string copyFromID, string copyToID)
        {
            if (copyToID == "2" || copyToID == "-1")
            {
                return;
            }
            if (isIDinParentNodes(copyFromID, copyToID))
            {
                return;
            }
            tableOfProxy.changeParentID(copyFromID, copyToID);
            initTopology(copyFromID);
            tableOfProxy.updateDataGrid(this);
        }
        /// <summary>
        /// Returns false for the same targets that the move refuses and true after a copy. The
        /// copied subtree is rooted at a new ID from PIDmng and is renamed through suggestNodeName
        /// under the target; the tree is then rebuilt and the copy selected and expanded.
        /// </summary>
        public bool copyFromTo(string copyFromID, string copyToID)
        {
            if (copyToID == "2" || copyToID == "-1")
            {
                return false;
            }
            if (isIDinParentNodes(copyFromID,copyToID))
            {
                return false;
            }
            PIDmng pidMng = new PIDmng();
            string newId = pidMng.getNEWpid();
            tableOfProxy.copyRowAndChildren(copyFromID, copyToID, newId);
            tableOfProxy.saveTBLToFile();
            // The source node is read from the tree before initTopology replaces every node.
            DataTreeNode sourceNode = getNodeByNodeID(copyFromID);
            string newName = tableOfProxy.suggestNodeName(sourceNode.TextLable, copyToID, true, newId);
            tableOfProxy.changeRowName(newId, newName);
            initTopology(copyToID);
            SelectedNode = getNodeByNodeID(newId);
            SelectedNode.Expand();
            tableOfProxy.updateDataGrid(this);
            return true;
        }

        /// <summary>
        /// Under folder "2" nothing is added. Otherwise a type "3" folder with count "0" is
        /// appended to the existing tree without a rebuild, saved as a new row and then opened for
        /// renaming. The rename passes through the timer path in BeforeLabelEdit.
        /// </summary>
        public void addNewFolder(string addToID)
        {
            DataTreeNode parentNode = getNodeByNodeID(addToID);
            if (parentNode.nodeID != "2")
            {
                PIDmng pidMng = new PIDmng();
                // The name suggestion receives "-10" as the node's own ID, because the new ID is
                // not generated until later in this call.
                DataTreeNode dtn = new DataTreeNode(tableOfProxy.suggestNodeName("New Folder", addToID, true, "-10"), pidMng.getNEWpid(), addToID, "3", "0");
                parentNode.Nodes.Add(dtn);
                parentNode.Expand();
                tableOfProxy.addNewRow(dtn.TextLable, "", "", "", "", "", "", addToID, dtn.nodeID, "3", "", "", "true");//add image number which is the folder
                tableOfProxy.saveTBLToFile();
                SelectedNode = dtn;
                tableOfProxy.updateDataGrid(this);
                dtn.BeginEdit();
            }
        }

        public void getNodeOfSelectedRowInGrid(string idToShow)
        {

            DataTreeNode dtn = getNodeByNodeID(idToShow);
            // Selects the node for the ID chosen in the grid, expands it, and Select gives the
            // tree the input focus.
            SelectedNode = dtn;
            SelectedNode.Expand();
            Select();
        }

        #endregion handling nodes functions


        #endregion basic functions
    }
}
