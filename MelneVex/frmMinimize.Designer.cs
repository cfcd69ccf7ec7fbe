namespace MelneVex
{
    partial class frmMinimize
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMinimize));
            this.panel1 = new System.Windows.Forms.Panel();
            this.adControl1 = new MelneVex.NewAdsMNG.adControl();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnGoBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnActivateProxy = new System.Windows.Forms.ToolStripButton();
            this.btnStopProxy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbstatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbstatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Controls.Add(this.adControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 70);
            this.panel1.TabIndex = 0;
            // 
            // adControl1
            // 
            this.adControl1.BackColor = System.Drawing.Color.White;
            this.adControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adControl1.iAdSize = MelneVex.NewAdsMNG.adControl.adSize.a234x60;
            this.adControl1.iBackColor = System.Drawing.Color.White;
            this.adControl1.iBGImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adControl1.iBGimageURL = "";
            this.adControl1.iBorderColor = System.Drawing.Color.White;
            this.adControl1.iDefaultHTML = "";
            this.adControl1.iDefaultImage = global::MelneVex.Properties.Resources.STprx;
            this.adControl1.iDefaultURL = "";
            this.adControl1.iEnableStats = true;
            this.adControl1.iRefreshRate = 120;
            this.adControl1.iScrollBarsEnabled = false;
            this.adControl1.iTargetApp = MelneVex.NewAdsMNG.adControl.targetApp.melnevex;
            this.adControl1.iViewType = MelneVex.NewAdsMNG.adControl.viewOption.aPictureBox;
            this.adControl1.Location = new System.Drawing.Point(0, 0);
            this.adControl1.Name = "adControl1";
            this.adControl1.Size = new System.Drawing.Size(234, 70);
            this.adControl1.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnGoBack,
            this.toolStripSeparator1,
            this.btnActivateProxy,
            this.btnStopProxy,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(234, 29);
            this.toolStrip2.Stretch = true;
            this.toolStrip2.TabIndex = 7;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnGoBack
            // 
            this.btnGoBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGoBack.Image = global::MelneVex.Properties.Resources.GoBack;
            this.btnGoBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(26, 26);
            this.btnGoBack.Text = "toolStripButton1";
            this.btnGoBack.ToolTipText = "Go back ";
            this.btnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // btnActivateProxy
            // 
            this.btnActivateProxy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnActivateProxy.Image = global::MelneVex.Properties.Resources.Play;
            this.btnActivateProxy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnActivateProxy.Name = "btnActivateProxy";
            this.btnActivateProxy.Size = new System.Drawing.Size(26, 26);
            this.btnActivateProxy.Text = "toolStripButton1";
            this.btnActivateProxy.ToolTipText = "Activate proxy";
            this.btnActivateProxy.Click += new System.EventHandler(this.btnActivateProxy_Click);
            // 
            // btnStopProxy
            // 
            this.btnStopProxy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStopProxy.Image = global::MelneVex.Properties.Resources.Stop32;
            this.btnStopProxy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStopProxy.Name = "btnStopProxy";
            this.btnStopProxy.Size = new System.Drawing.Size(26, 26);
            this.btnStopProxy.Text = "toolStripButton1";
            this.btnStopProxy.ToolTipText = "Deactivate proxy";
            this.btnStopProxy.Click += new System.EventHandler(this.btnStopProxy_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::MelneVex.Properties.Resources.minWin;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(26, 26);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Full control window";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::MelneVex.Properties.Resources.tack;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(26, 26);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbstatus,
            this.lbstatusText});
            this.statusStrip1.Location = new System.Drawing.Point(0, 263);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(234, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            // 
            // lbstatus
            // 
            this.lbstatus.Image = global::MelneVex.Properties.Resources.CRIMSON;
            this.lbstatus.Name = "lbstatus";
            this.lbstatus.Size = new System.Drawing.Size(26, 17);
            this.lbstatus.Text = " ";
            this.lbstatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbstatusText
            // 
            this.lbstatusText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lbstatusText.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.lbstatusText.Name = "lbstatusText";
            this.lbstatusText.Size = new System.Drawing.Size(109, 17);
            this.lbstatusText.Text = "toolStripStatusLabel1";
            this.lbstatusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.ColumnHeadersVisible = false;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new System.Drawing.Point(0, 29);
            this.dgv.MultiSelect = false;
            this.dgv.ReadOnly = true;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(234, 234);
            this.dgv.TabIndex = 10;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            // 
            // frmMinimize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 355);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMinimize";
            this.Text = "ST Proxy Switcher";
            this.Shown += new System.EventHandler(this.frmMinimize_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMinimize_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmMinimize_HelpRequested);
            this.panel1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private vtExtender _vtExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnGoBack;
        private System.Windows.Forms.ToolStripButton btnStopProxy;
        private System.Windows.Forms.ToolStripButton btnActivateProxy;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbstatus;
        private System.Windows.Forms.ToolStripStatusLabel lbstatusText;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private MelneVex.NewAdsMNG.adControl adControl1;
    }
}
