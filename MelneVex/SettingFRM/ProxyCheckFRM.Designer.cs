namespace MelneVex.SettingFRM
{
    partial class ProxyCheckFRM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.tbTimeout = new System.Windows.Forms.MaskedTextBox();
            this.trackBar3 = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.tbTimesToCheck = new System.Windows.Forms.NumericUpDown();
            this.lbHowMany = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.lbMaxTimeout = new System.Windows.Forms.Label();
            this.settingFRMheader1 = new settingFRMheader();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimesToCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 13);
            this.label7.TabIndex = 59;
            this.label7.Text = "10";
            // 
            // tbTimeout
            // 
            this.tbTimeout.Enabled = false;
            this.tbTimeout.Location = new System.Drawing.Point(143, 66);
            this.tbTimeout.Mask = "00";
            this.tbTimeout.Name = "tbTimeout";
            this.tbTimeout.Size = new System.Drawing.Size(22, 20);
            this.tbTimeout.TabIndex = 58;
            this.tbTimeout.Text = "30";
            // 
            // trackBar3
            // 
            this.trackBar3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar3.Location = new System.Drawing.Point(1, 91);
            this.trackBar3.Maximum = 60;
            this.trackBar3.Minimum = 10;
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new System.Drawing.Size(390, 45);
            this.trackBar3.TabIndex = 57;
            this.trackBar3.Value = 30;
            this.trackBar3.ValueChanged += new System.EventHandler(this.trackBar3_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(133, 13);
            this.label6.TabIndex = 56;
            this.label6.Text = "Check Timeout (Seconds):";
            // 
            // tbTimesToCheck
            // 
            this.tbTimesToCheck.Location = new System.Drawing.Point(216, 40);
            this.tbTimesToCheck.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.tbTimesToCheck.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbTimesToCheck.Name = "tbTimesToCheck";
            this.tbTimesToCheck.Size = new System.Drawing.Size(40, 20);
            this.tbTimesToCheck.TabIndex = 55;
            this.tbTimesToCheck.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbTimesToCheck.ValueChanged += new System.EventHandler(this.tbTimesToCheck_ValueChanged);
            // 
            // lbHowMany
            // 
            this.lbHowMany.AutoSize = true;
            this.lbHowMany.Location = new System.Drawing.Point(4, 42);
            this.lbHowMany.Name = "lbHowMany";
            this.lbHowMany.Size = new System.Drawing.Size(206, 13);
            this.lbHowMany.TabIndex = 54;
            this.lbHowMany.Text = "How many times to check proxy on failure:";
            // 
            // pictureBox13
            // 
            this.pictureBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox13.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox13.Location = new System.Drawing.Point(262, 49);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(128, 1);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox13.TabIndex = 53;
            this.pictureBox13.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackgroundImage = global::MelneVex.Properties.Resources.DOWNLOAD_48;
            this.pictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox11.Location = new System.Drawing.Point(7, 163);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(23, 23);
            this.pictureBox11.TabIndex = 52;
            this.pictureBox11.TabStop = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(36, 163);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 51;
            this.button2.Tag = "p";
            this.button2.Text = "Download";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Download updated regions list";
            // 
            // pictureBox12
            // 
            this.pictureBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox12.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox12.Location = new System.Drawing.Point(162, 151);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(227, 1);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox12.TabIndex = 49;
            this.pictureBox12.TabStop = false;
            // 
            // lbMaxTimeout
            // 
            this.lbMaxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMaxTimeout.AutoSize = true;
            this.lbMaxTimeout.Location = new System.Drawing.Point(370, 123);
            this.lbMaxTimeout.Name = "lbMaxTimeout";
            this.lbMaxTimeout.Size = new System.Drawing.Size(19, 13);
            this.lbMaxTimeout.TabIndex = 60;
            this.lbMaxTimeout.Text = "60";
            this.lbMaxTimeout.Click += new System.EventHandler(this.lbMaxTimeout_Click);
            // 
            // settingFRMheader1
            // 
            this.settingFRMheader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.settingFRMheader1.HeaderName = "Proxy Check";
            this.settingFRMheader1.Location = new System.Drawing.Point(0, 0);
            this.settingFRMheader1.Name = "settingFRMheader1";
            this.settingFRMheader1.Size = new System.Drawing.Size(392, 32);
            this.settingFRMheader1.TabIndex = 48;
            // 
            // ProxyCheckFRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 209);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbMaxTimeout);
            this.Controls.Add(this.tbTimeout);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbTimesToCheck);
            this.Controls.Add(this.lbHowMany);
            this.Controls.Add(this.pictureBox13);
            this.Controls.Add(this.pictureBox11);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox12);
            this.Controls.Add(this.settingFRMheader1);
            this.Controls.Add(this.trackBar3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProxyCheckFRM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ProxyCheckFRM";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimesToCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox tbTimeout;
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown tbTimesToCheck;
        private System.Windows.Forms.Label lbHowMany;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox12;
        private settingFRMheader settingFRMheader1;
        private System.Windows.Forms.Label lbMaxTimeout;
    }
}
