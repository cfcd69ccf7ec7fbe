/*
 * A TreeNode that carries the IDs of one table row (its own, its parent's and a type ID) and keeps
 * the bare label apart from the shown Text, so that the Text can carry a count suffix. The
 * constructor sets Name to the node ID so that key-based Find calls can locate the node, and it
 * uses the type ID as the image index.
 */
using System.Windows.Forms;

namespace MelneVex
{
    public class DataTreeNode : TreeNode
    {
        private string MtextNoChange;
        private string MnodeID;
        private string MtypeID;
        private string MparentID;
        private string MamountOfProxy;
        public string nodeID
        {
            get { return MnodeID; }
            set { MnodeID = value; }
        }
        public string parentID
        {
            get { return MparentID; }
            set { MparentID = value; }
        }
        public string TextLable
        {
            get { return MtextNoChange; }
            set { MtextNoChange = value; }
        }
        public string NodeTypeID
        {
            get { return MtypeID; }
            set { MtypeID = value; }
        }
        public string amountOfProxy
        {
            get { return MamountOfProxy; }
            // Rebuilds Text from TextLable, so assigning the current value again refreshes the
            // display after a label change. For example, label "Work" with amount "5" shows "Work
            // (5)", and an empty amount shows "Work ()".
            set { MamountOfProxy = value; this.Text = TextLable + " (" + amountOfProxy + ")"; }
        }
        public DataTreeNode() 
        {
        }
        public DataTreeNode(string _Lable, string _nodeId, string _parentID, string _nodeType, string _amountOfPRX)
        {
            
            this.nodeID = _nodeId;
            this.parentID = _parentID;
            // TextLable must be set before amountOfProxy below, because that setter reads it to
            // build Text.
            this.TextLable = _Lable;
            this.Text = _Lable;
            this.NodeTypeID = _nodeType;
            this.Name = _nodeId;
            // int.Parse throws FormatException when the type ID is not numeric.
            this.ImageIndex = int.Parse(_nodeType);
            this.SelectedImageIndex = int.Parse(_nodeType);
            this.amountOfProxy = _amountOfPRX;
            
        }

        public bool isFolder()
        {
            // Type IDs "0" through "4" count as folders; every other value, null included, does
            // not.
            if (NodeTypeID == "0" || NodeTypeID == "1" || NodeTypeID == "2" || NodeTypeID == "3" || NodeTypeID == "4" ) return true;
            else return false;
        }



    }
}
