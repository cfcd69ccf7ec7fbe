namespace MelneVex
{
    partial class MainFRM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnNewFolder = new System.Windows.Forms.ToolStripButton();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnActivate = new System.Windows.Forms.ToolStripButton();
            this.btnDeactivate = new System.Windows.Forms.ToolStripButton();
            this.cbRecent = new System.Windows.Forms.ToolStripComboBox();
            this.sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMini = new System.Windows.Forms.ToolStripButton();
            this.btnRotation = new System.Windows.Forms.ToolStripButton();
            this.btnSettings = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnCheck = new System.Windows.Forms.ToolStripButton();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.dataTreeView1 = new MelneVex.DataTreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbstatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbstatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.dataTreeView1);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.tbPath);
            this.splitContainer1.Size = new System.Drawing.Size(854, 540);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.TabIndex = 0;
            // 
            // dataTreeView1
            // 
            this.dataTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTreeView1.HideSelection = false;
            this.dataTreeView1.Location = new System.Drawing.Point(0, 0);
            this.dataTreeView1.Name = "dataTreeView1";
            this.dataTreeView1.Size = new System.Drawing.Size(220, 540);
            this.dataTreeView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(30, 80);
            this.label1.Name = "label1";
            this.label1.Text = "This folder is empty.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(30, 104);
            this.label2.Name = "label2";
            this.label2.Text = "Add proxies to it, or open another folder in the tree.";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // tbPath
            // 
            this.tbPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPath.Name = "tbPath";
            this.tbPath.ReadOnly = true;
            this.tbPath.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnNewFolder,
            this.btnImport,
            this.btnCheck,
            this.sep1,
            this.btnActivate,
            this.btnDeactivate,
            this.cbRecent,
            this.sep2,
            this.btnMini,
            this.btnRotation,
            this.btnSettings,
            this.btnHelp});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 4;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnAdd.Image = global::MelneVex.Properties.Resources.addproxy;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTipText = "Add proxy";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnEdit.Image = global::MelneVex.Properties.Resources.EditBTN;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToolTipText = "Edit proxy";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnDelete.Image = global::MelneVex.Properties.Resources.removeico;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTipText = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnNewFolder.Image = global::MelneVex.Properties.Resources.Folder_32;
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Text = "New folder";
            this.btnNewFolder.ToolTipText = "New folder";
            this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnActivate.Image = global::MelneVex.Properties.Resources.Play;
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Text = "Activate";
            this.btnActivate.ToolTipText = "Activate proxy";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnDeactivate.Image = global::MelneVex.Properties.Resources.Stop32;
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.ToolTipText = "Deactivate proxy";
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // cbRecent
            // 
            this.cbRecent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecent.Name = "cbRecent";
            this.cbRecent.Size = new System.Drawing.Size(140, 25);
            this.cbRecent.ToolTipText = "Recently used proxies";
            this.cbRecent.SelectedIndexChanged += new System.EventHandler(this.cbRecent_SelectedIndexChanged);
            // 
            // btnMini
            // 
            this.btnMini.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnMini.Image = global::MelneVex.Properties.Resources.minWin;
            this.btnMini.Name = "btnMini";
            this.btnMini.Text = "Mini window";
            this.btnMini.ToolTipText = "Mini window";
            this.btnMini.Click += new System.EventHandler(this.btnMini_Click);
            // 
            // btnRotation
            // 
            this.btnRotation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnRotation.Image = global::MelneVex.Properties.Resources.AutoSwitch;
            this.btnRotation.Name = "btnRotation";
            this.btnRotation.Text = "Rotation";
            this.btnRotation.ToolTipText = "Proxy rotation";
            this.btnRotation.Click += new System.EventHandler(this.btnRotation_Click);
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnImport.Image = global::MelneVex.Properties.Resources.DOWNLOAD_48;
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "Import";
            this.btnImport.ToolTipText = "Import proxies from text";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnCheck.Image = global::MelneVex.Properties.Resources.PRXOKpng;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Text = "Check";
            this.btnCheck.ToolTipText = "Check the proxies of this folder";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnSettings.Image = global::MelneVex.Properties.Resources.STprx;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Text = "Settings";
            this.btnSettings.ToolTipText = "Settings";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnHelp.Image = global::MelneVex.Properties.Resources.Attention;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.ToolTipText = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbstatus,
            this.lbstatusText});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // lbstatus
            // 
            this.lbstatus.Image = global::MelneVex.Properties.Resources.CRIMSON;
            this.lbstatus.Name = "lbstatus";
            // 
            // lbstatusText
            // 
            this.lbstatusText.Name = "lbstatusText";
            this.lbstatusText.Text = "PROXY NOT SET";
            // 
            // MainFRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "MainFRM";
            this.Text = "Proxy Manager";
            this.Load += new System.EventHandler(this.MainFRM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFRM_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnNewFolder;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton btnActivate;
        private System.Windows.Forms.ToolStripButton btnDeactivate;
        private System.Windows.Forms.ToolStripComboBox cbRecent;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripButton btnMini;
        private System.Windows.Forms.ToolStripButton btnRotation;
        private System.Windows.Forms.ToolStripButton btnSettings;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripButton btnCheck;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private MelneVex.DataTreeView dataTreeView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbstatus;
        private System.Windows.Forms.ToolStripStatusLabel lbstatusText;
    }
}
