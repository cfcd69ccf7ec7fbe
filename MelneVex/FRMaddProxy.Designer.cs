namespace MelneVex
{
    partial class FRMaddProxy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRMaddProxy));
            this.BTNok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TBNameProxy = new System.Windows.Forms.TextBox();
            this.TBmainPXadd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMainPort = new System.Windows.Forms.MaskedTextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbnotes = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnok2 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.TBhttpPort = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TBhttpadd = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TBFTPport = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TBFTPadd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TBSecurePort = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbSecureAdd = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TBSocksPort = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TBsocksAdd = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.CBisToFav = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.topbar1 = new MelneVex.Controls.Topbar();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // BTNok
            // 
            this.BTNok.Location = new System.Drawing.Point(236, 202);
            this.BTNok.Name = "BTNok";
            this.BTNok.Size = new System.Drawing.Size(80, 25);
            this.BTNok.TabIndex = 6;
            this.BTNok.Text = "OK";
            this.BTNok.UseVisualStyleBackColor = true;
            this.BTNok.Click += new System.EventHandler(this.BTNok_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name:";
            // 
            // TBNameProxy
            // 
            this.TBNameProxy.Location = new System.Drawing.Point(70, 82);
            this.TBNameProxy.MaxLength = 50;
            this.TBNameProxy.Name = "TBNameProxy";
            this.TBNameProxy.Size = new System.Drawing.Size(188, 21);
            this.TBNameProxy.TabIndex = 1;
            // 
            // TBmainPXadd
            // 
            this.TBmainPXadd.Location = new System.Drawing.Point(70, 144);
            this.TBmainPXadd.Name = "TBmainPXadd";
            this.TBmainPXadd.Size = new System.Drawing.Size(192, 21);
            this.TBmainPXadd.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Proxy:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(282, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Port:";
            // 
            // tbMainPort
            // 
            this.tbMainPort.HidePromptOnLeave = true;
            this.tbMainPort.Location = new System.Drawing.Point(320, 144);
            this.tbMainPort.Mask = "00000";
            this.tbMainPort.Name = "tbMainPort";
            this.tbMainPort.PromptChar = ' ';
            this.tbMainPort.Size = new System.Drawing.Size(82, 21);
            this.tbMainPort.TabIndex = 5;
            this.tbMainPort.Leave += new System.EventHandler(this.portBox_Leave);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tbnotes
            // 
            this.tbnotes.Location = new System.Drawing.Point(70, 107);
            this.tbnotes.MaxLength = 400;
            this.tbnotes.Name = "tbnotes";
            this.tbnotes.Size = new System.Drawing.Size(332, 21);
            this.tbnotes.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Notes:";
            // 
            // btnok2
            // 
            this.btnok2.Location = new System.Drawing.Point(236, 324);
            this.btnok2.Name = "btnok2";
            this.btnok2.Size = new System.Drawing.Size(80, 25);
            this.btnok2.TabIndex = 16;
            this.btnok2.Text = "OK";
            this.btnok2.UseVisualStyleBackColor = true;
            this.btnok2.Visible = false;
            this.btnok2.Click += new System.EventHandler(this.BTNok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(322, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // btnCancel2
            // 
            this.btnCancel2.Location = new System.Drawing.Point(322, 324);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(80, 25);
            this.btnCancel2.TabIndex = 17;
            this.btnCancel2.Text = "Cancel";
            this.btnCancel2.UseVisualStyleBackColor = true;
            this.btnCancel2.Visible = false;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // TBhttpPort
            // 
            this.TBhttpPort.Location = new System.Drawing.Point(320, 209);
            this.TBhttpPort.Mask = "00000";
            this.TBhttpPort.Name = "TBhttpPort";
            this.TBhttpPort.PromptChar = ' ';
            this.TBhttpPort.Size = new System.Drawing.Size(82, 21);
            this.TBhttpPort.TabIndex = 9;
            this.TBhttpPort.Visible = false;
            this.TBhttpPort.Leave += new System.EventHandler(this.portBox_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(282, 212);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "Port:";
            this.label5.Visible = false;
            // 
            // TBhttpadd
            // 
            this.TBhttpadd.Location = new System.Drawing.Point(70, 209);
            this.TBhttpadd.Name = "TBhttpadd";
            this.TBhttpadd.Size = new System.Drawing.Size(192, 21);
            this.TBhttpadd.TabIndex = 8;
            this.TBhttpadd.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 15);
            this.label6.TabIndex = 13;
            this.label6.Text = "HTTP:";
            this.label6.Visible = false;
            // 
            // TBFTPport
            // 
            this.TBFTPport.Location = new System.Drawing.Point(320, 266);
            this.TBFTPport.Mask = "00000";
            this.TBFTPport.Name = "TBFTPport";
            this.TBFTPport.PromptChar = ' ';
            this.TBFTPport.Size = new System.Drawing.Size(82, 21);
            this.TBFTPport.TabIndex = 13;
            this.TBFTPport.Visible = false;
            this.TBFTPport.Leave += new System.EventHandler(this.portBox_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(282, 269);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 15);
            this.label7.TabIndex = 19;
            this.label7.Text = "Port:";
            this.label7.Visible = false;
            // 
            // TBFTPadd
            // 
            this.TBFTPadd.Location = new System.Drawing.Point(70, 266);
            this.TBFTPadd.Name = "TBFTPadd";
            this.TBFTPadd.Size = new System.Drawing.Size(192, 21);
            this.TBFTPadd.TabIndex = 12;
            this.TBFTPadd.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 269);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 15);
            this.label8.TabIndex = 17;
            this.label8.Text = "FTP:";
            this.label8.Visible = false;
            // 
            // TBSecurePort
            // 
            this.TBSecurePort.Location = new System.Drawing.Point(320, 238);
            this.TBSecurePort.Mask = "00000";
            this.TBSecurePort.Name = "TBSecurePort";
            this.TBSecurePort.PromptChar = ' ';
            this.TBSecurePort.Size = new System.Drawing.Size(82, 21);
            this.TBSecurePort.TabIndex = 11;
            this.TBSecurePort.Visible = false;
            this.TBSecurePort.Leave += new System.EventHandler(this.portBox_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(282, 241);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 15);
            this.label9.TabIndex = 23;
            this.label9.Text = "Port:";
            this.label9.Visible = false;
            // 
            // tbSecureAdd
            // 
            this.tbSecureAdd.AcceptsReturn = true;
            this.tbSecureAdd.Location = new System.Drawing.Point(70, 238);
            this.tbSecureAdd.Name = "tbSecureAdd";
            this.tbSecureAdd.Size = new System.Drawing.Size(192, 21);
            this.tbSecureAdd.TabIndex = 10;
            this.tbSecureAdd.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 241);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 15);
            this.label10.TabIndex = 21;
            this.label10.Text = "Secure:";
            this.label10.Visible = false;
            // 
            // TBSocksPort
            // 
            this.TBSocksPort.Location = new System.Drawing.Point(320, 293);
            this.TBSocksPort.Mask = "00000";
            this.TBSocksPort.Name = "TBSocksPort";
            this.TBSocksPort.PromptChar = ' ';
            this.TBSocksPort.Size = new System.Drawing.Size(82, 21);
            this.TBSocksPort.TabIndex = 15;
            this.TBSocksPort.Visible = false;
            this.TBSocksPort.Leave += new System.EventHandler(this.portBox_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(282, 296);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 15);
            this.label11.TabIndex = 27;
            this.label11.Text = "Port:";
            this.label11.Visible = false;
            // 
            // TBsocksAdd
            // 
            this.TBsocksAdd.Location = new System.Drawing.Point(70, 293);
            this.TBsocksAdd.Name = "TBsocksAdd";
            this.TBsocksAdd.Size = new System.Drawing.Size(192, 21);
            this.TBsocksAdd.TabIndex = 14;
            this.TBsocksAdd.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 296);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 15);
            this.label12.TabIndex = 25;
            this.label12.Text = "Socks:";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(48, 182);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(215, 18);
            this.label13.TabIndex = 29;
            this.label13.Text = "Advance";
            this.label13.MouseLeave += new System.EventHandler(this.label13_MouseLeave);
            this.label13.Click += new System.EventHandler(this.pictureBox1_Click);
            this.label13.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // CBisToFav
            // 
            this.CBisToFav.AutoSize = true;
            this.CBisToFav.Location = new System.Drawing.Point(298, 84);
            this.CBisToFav.Name = "CBisToFav";
            this.CBisToFav.Size = new System.Drawing.Size(108, 19);
            this.CBisToFav.TabIndex = 2;
            this.CBisToFav.Text = "Add to favorites";
            this.CBisToFav.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = MelneVex.Properties.Resources.Down_symbol;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(22, 180);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.label13_MouseLeave);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // topbar1
            // 
            this.topbar1.aDescription = "Use this dialog to add new proxy details. Add the IP and port of the proxy.";
            this.topbar1.aHeader = "Add new proxy";
            this.topbar1.aImage = MelneVex.Properties.Resources.addproxy;
            this.topbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(210)))), ((int)(((byte)(10)))));
            this.topbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topbar1.BackgroundImage")));
            this.topbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.topbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topbar1.Location = new System.Drawing.Point(0, 0);
            this.topbar1.Name = "topbar1";
            this.topbar1.Size = new System.Drawing.Size(429, 64);
            this.topbar1.TabIndex = 34;
            // 
            // FRMaddProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(429, 363);
            this.Controls.Add(this.CBisToFav);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TBSocksPort);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TBsocksAdd);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.TBSecurePort);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbSecureAdd);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TBFTPport);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TBFTPadd);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TBhttpPort);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TBhttpadd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnCancel2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnok2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tbnotes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbMainPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TBmainPXadd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBNameProxy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTNok);
            this.Controls.Add(this.topbar1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRMaddProxy";
            this.ShowInTaskbar = false;
            this.Text = "Proxy Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRMaddProxy_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BTNok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnok2;
        private System.Windows.Forms.Button btnCancel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TBNameProxy;
        private System.Windows.Forms.TextBox TBmainPXadd;
        private System.Windows.Forms.MaskedTextBox tbMainPort;
        private System.Windows.Forms.TextBox tbnotes;
        private System.Windows.Forms.MaskedTextBox TBSocksPort;
        private System.Windows.Forms.TextBox TBsocksAdd;
        private System.Windows.Forms.MaskedTextBox TBSecurePort;
        private System.Windows.Forms.TextBox tbSecureAdd;
        private System.Windows.Forms.MaskedTextBox TBFTPport;
        private System.Windows.Forms.TextBox TBFTPadd;
        private System.Windows.Forms.MaskedTextBox TBhttpPort;
        private System.Windows.Forms.TextBox TBhttpadd;
        public System.Windows.Forms.CheckBox CBisToFav;
        private MelneVex.Controls.Topbar topbar1;
    }
}
