namespace MelneVex.PRXRotation
{
    partial class PRXrotationFRM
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRXrotationFRM));
            this.btnStartProxyRotation = new System.Windows.Forms.Button();
            this.btnStopRot = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bgwProgbar = new System.ComponentModel.BackgroundWorker();
            this.bgwMain = new System.ComponentModel.BackgroundWorker();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbError = new System.Windows.Forms.Label();
            this.pbError = new System.Windows.Forms.PictureBox();
            this.lbErrorHere = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbTimeToSwitch = new System.Windows.Forms.Label();
            this.lbRotateBetween = new System.Windows.Forms.Label();
            this.lbStopCheckStartRot = new System.Windows.Forms.Label();
            this.lbSwitchNow = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.topbar1 = new MelneVex.Controls.Topbar();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStartProxyRotation
            // 
            this.btnStartProxyRotation.Location = new System.Drawing.Point(110, 6);
            this.btnStartProxyRotation.Name = "btnStartProxyRotation";
            this.btnStartProxyRotation.Size = new System.Drawing.Size(109, 23);
            this.btnStartProxyRotation.TabIndex = 1;
            this.btnStartProxyRotation.Text = "Start Proxy Rotation";
            this.btnStartProxyRotation.UseVisualStyleBackColor = true;
            this.btnStartProxyRotation.Click += new System.EventHandler(this.btnStartProxyRotation_Click);
            // 
            // btnStopRot
            // 
            this.btnStopRot.Enabled = false;
            this.btnStopRot.Location = new System.Drawing.Point(225, 7);
            this.btnStopRot.Name = "btnStopRot";
            this.btnStopRot.Size = new System.Drawing.Size(109, 23);
            this.btnStopRot.TabIndex = 2;
            this.btnStopRot.Text = "Stop Proxy Rotation";
            this.btnStopRot.UseVisualStyleBackColor = true;
            this.btnStopRot.Click += new System.EventHandler(this.btnStopRot_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(340, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(62, 123);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(304, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnStartProxyRotation);
            this.panel1.Controls.Add(this.btnStopRot);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 36);
            this.panel1.TabIndex = 6;
            // 
            // bgwProgbar
            // 
            this.bgwProgbar.WorkerReportsProgress = true;
            this.bgwProgbar.WorkerSupportsCancellation = true;
            this.bgwProgbar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProgbar_DoWork);
            this.bgwProgbar.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwProgbar_ProgressChanged);
            // 
            // bgwMain
            // 
            this.bgwMain.WorkerReportsProgress = true;
            this.bgwMain.WorkerSupportsCancellation = true;
            this.bgwMain.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMain_DoWork);
            this.bgwMain.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMain_RunWorkerCompleted);
            this.bgwMain.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwMain_ProgressChanged);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(65, 90);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(10, 13);
            this.lbStatus.TabIndex = 8;
            this.lbStatus.Text = "-";
            this.lbStatus.Visible = false;
            // 
            // lbError
            // 
            this.lbError.AutoSize = true;
            this.lbError.Location = new System.Drawing.Point(91, 72);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(208, 13);
            this.lbError.TabIndex = 9;
            this.lbError.Text = "Unable to start. See           for more details.";
            this.lbError.Visible = false;
            // 
            // pbError
            // 
            this.pbError.BackgroundImage = MelneVex.Properties.Resources.removeico;
            this.pbError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbError.Location = new System.Drawing.Point(68, 64);
            this.pbError.Name = "pbError";
            this.pbError.Size = new System.Drawing.Size(20, 20);
            this.pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbError.TabIndex = 10;
            this.pbError.TabStop = false;
            this.pbError.Visible = false;
            this.pbError.Click += new System.EventHandler(this.pbError_Click);
            // 
            // lbErrorHere
            // 
            this.lbErrorHere.AutoSize = true;
            this.lbErrorHere.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbErrorHere.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbErrorHere.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbErrorHere.Location = new System.Drawing.Point(189, 72);
            this.lbErrorHere.Name = "lbErrorHere";
            this.lbErrorHere.Size = new System.Drawing.Size(32, 13);
            this.lbErrorHere.TabIndex = 11;
            this.lbErrorHere.Text = "here";
            this.lbErrorHere.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lbTimeToSwitch
            // 
            this.lbTimeToSwitch.AutoSize = true;
            this.lbTimeToSwitch.Location = new System.Drawing.Point(65, 106);
            this.lbTimeToSwitch.Name = "lbTimeToSwitch";
            this.lbTimeToSwitch.Size = new System.Drawing.Size(10, 13);
            this.lbTimeToSwitch.TabIndex = 12;
            this.lbTimeToSwitch.Text = "-";
            this.lbTimeToSwitch.Visible = false;
            // 
            // lbRotateBetween
            // 
            this.lbRotateBetween.AutoSize = true;
            this.lbRotateBetween.Location = new System.Drawing.Point(65, 149);
            this.lbRotateBetween.Name = "lbRotateBetween";
            this.lbRotateBetween.Size = new System.Drawing.Size(10, 13);
            this.lbRotateBetween.TabIndex = 13;
            this.lbRotateBetween.Text = "-";
            this.lbRotateBetween.Visible = false;
            // 
            // lbStopCheckStartRot
            // 
            this.lbStopCheckStartRot.AutoSize = true;
            this.lbStopCheckStartRot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbStopCheckStartRot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStopCheckStartRot.ForeColor = System.Drawing.Color.Blue;
            this.lbStopCheckStartRot.Location = new System.Drawing.Point(234, 149);
            this.lbStopCheckStartRot.Name = "lbStopCheckStartRot";
            this.lbStopCheckStartRot.Size = new System.Drawing.Size(132, 13);
            this.lbStopCheckStartRot.TabIndex = 14;
            this.lbStopCheckStartRot.Text = "Stop Check && Start Rotate";
            this.lbStopCheckStartRot.Visible = false;
            this.lbStopCheckStartRot.Click += new System.EventHandler(this.lbStopCheckStartRot_Click);
            // 
            // lbSwitchNow
            // 
            this.lbSwitchNow.AutoSize = true;
            this.lbSwitchNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSwitchNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSwitchNow.ForeColor = System.Drawing.Color.Blue;
            this.lbSwitchNow.Location = new System.Drawing.Point(304, 106);
            this.lbSwitchNow.Name = "lbSwitchNow";
            this.lbSwitchNow.Size = new System.Drawing.Size(62, 13);
            this.lbSwitchNow.TabIndex = 15;
            this.lbSwitchNow.Text = "Switch now";
            this.lbSwitchNow.Visible = false;
            this.lbSwitchNow.Click += new System.EventHandler(this.lbSwitchNow_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = MelneVex.Properties.Resources.wait2;
            this.pictureBox1.Location = new System.Drawing.Point(39, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // topbar1
            // 
            this.topbar1.aDescription = "Start proxy rotation to switch between your alive proxies. It will change your proxy every few minuts. ";
            this.topbar1.aHeader = "Proxy Rotation ";
            this.topbar1.aImage = MelneVex.Properties.Resources.AutoSwitch;
            this.topbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(10)))));
            this.topbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topbar1.BackgroundImage")));
            this.topbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.topbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topbar1.Location = new System.Drawing.Point(0, 0);
            this.topbar1.Name = "topbar1";
            this.topbar1.Size = new System.Drawing.Size(418, 61);
            this.topbar1.TabIndex = 7;
            // 
            // PRXrotationFRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(418, 216);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbSwitchNow);
            this.Controls.Add(this.lbStopCheckStartRot);
            this.Controls.Add(this.lbRotateBetween);
            this.Controls.Add(this.lbErrorHere);
            this.Controls.Add(this.lbTimeToSwitch);
            this.Controls.Add(this.pbError);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.topbar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(424, 240);
            this.MinimumSize = new System.Drawing.Size(424, 240);
            this.Name = "PRXrotationFRM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ST Proxy Rotation";
            this.Load += new System.EventHandler(this.PRXrotationFRM_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PRXrotationFRM_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStartProxyRotation;
        private System.Windows.Forms.Button btnStopRot;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private MelneVex.Controls.Topbar topbar1;
        private System.ComponentModel.BackgroundWorker bgwProgbar;
        private System.ComponentModel.BackgroundWorker bgwMain;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Label lbError;
        private System.Windows.Forms.PictureBox pbError;
        private System.Windows.Forms.Label lbErrorHere;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbTimeToSwitch;
        private System.Windows.Forms.Label lbRotateBetween;
        private System.Windows.Forms.Label lbStopCheckStartRot;
        private System.Windows.Forms.Label lbSwitchNow;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
