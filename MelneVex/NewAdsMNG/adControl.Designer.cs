namespace MelneVex.NewAdsMNG
{
    partial class adControl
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
            this.bgworker_doUpdate = new System.ComponentModel.BackgroundWorker();
            this.bgworker_doRefresh = new System.ComponentModel.BackgroundWorker();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.wb = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bgworker_doUpdate
            // 
            this.bgworker_doUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_DoWork);
            this.bgworker_doUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_doUpdate_RunWorkerCompleted);
            // 
            // bgworker_doRefresh
            // 
            this.bgworker_doRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_doRefresh_DoWork);
            // 
            // picBox
            // 
            this.picBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.picBox.Location = new System.Drawing.Point(133, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(100, 86);
            this.picBox.TabIndex = 1;
            this.picBox.TabStop = false;
            this.picBox.Visible = false;
            this.picBox.Click += new System.EventHandler(this.picBox_Click);
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(133, 86);
            this.wb.TabIndex = 2;
            // 
            // adControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wb);
            this.Controls.Add(this.picBox);
            this.Name = "adControl";
            this.Size = new System.Drawing.Size(233, 86);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.BackgroundWorker bgworker_doUpdate;
        private System.ComponentModel.BackgroundWorker bgworker_doRefresh;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.WebBrowser wb;
    }
}
