using System;
using System.Windows.Forms;

namespace MelneVex
{
    /// <summary>
    /// The main window: the folder tree on the left, the shown folder's content on the right and
    /// the active proxy in the status strip.
    /// </summary>
    public partial class MainFRM : Form
    {
        private MyDataMNG tableOfProxy = new MyDataMNG();

        public MainFRM()
        {
            InitializeComponent();
            tableOfProxy.initDataMNG(ref dataGridView1, ref label1, ref label2, ref tbPath);
            dataTreeView1.FirstINIT(ref tableOfProxy);
            dataTreeView1.initTopology("0");
            changeActiveProxy();
        }

        private void MainFRM_Load(object sender, EventArgs e)
        {
            // Shown once the grid is bound to the window, or Mono brings the hidden columns back.
            tableOfProxy.dataGridDisplayData("0", dataTreeView1.SelectedNode.FullPath);
        }

        public void changeActiveProxy()
        {
            bool isSet = Proxies.GetProxyStatus() == 1;
            lbstatusText.Text = isSet ? Proxies.GetProxyName() : "PROXY NOT SET";
            lbstatus.Image = isSet ? Properties.Resources.GREEN : Properties.Resources.CRIMSON;
        }
    }
}
