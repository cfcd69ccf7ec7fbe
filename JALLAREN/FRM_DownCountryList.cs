/*
 * Downloads a zipped list from a URL into a temporary file, unzips it into the given path and
 * closes the form with a result. The constructor builds the controls and wires the worker's two
 * events, and the Shown handler starts the worker. DoWork runs off the UI thread, and anything it
 * throws reaches RunWorkerCompleted as e.Error. RunWorkerCompleted runs on the UI thread, so it
 * can update the label and show the message box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace JALLAREN
{
    /// <summary>
    /// Downloads the zipped regions file when shown, unzips it into the table file and closes:
    /// DialogResult.OK on success, Abort after showing the error.
    /// </summary>
    public class FRM_DownCountryList : Form
    {
        private string urlOfList;
        private string listFilePath;
        private Label lbStatus = new Label();
        private PictureBox pictureBox1 = new PictureBox();
        private BackgroundWorker bgwDownload = new BackgroundWorker();

        // The flag is kept for the callers' signature; the only caller passes false.
        public FRM_DownCountryList(bool reserved, string url, string filePath)
        {
            urlOfList = url;
            listFilePath = filePath;

            this.pictureBox1.BackgroundImage = JALLAREN.Properties.Resources.DOWNLOAD_48;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.lbStatus.Location = new System.Drawing.Point(70, 28);
            this.lbStatus.Size = new System.Drawing.Size(300, 20);
            this.lbStatus.Text = "Downloading regions list...";
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbStatus);
            this.ClientSize = new System.Drawing.Size(380, 72);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Regions list";
            this.bgwDownload.DoWork += new DoWorkEventHandler(bgwDownload_DoWork);
            this.bgwDownload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDownload_RunWorkerCompleted);
            // The worker starts only once the form is visible, so the status label is on screen
            // while the download runs and Close in the completion handler applies to a shown
            // dialog.
            this.Shown += delegate { bgwDownload.RunWorkerAsync(); };
        }

        private void bgwDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            // GetTempFileName creates an empty file with a unique name, and the download writes
            // the zipped list into it.
            string zipped = Path.GetTempFileName();
            fileDownloader.downloadFile(urlOfList, zipped, 2);
            // unzipFile reports failure by returning false, and the throw turns that into e.Error
            // so both failure kinds end in the same Abort path.
            if (!fileZipper.unzipFile(zipped, listFilePath))
                throw new Exception("The downloaded regions list could not be unzipped.");
            // This runs only after the download and the unzip have both succeeded.
            File.Delete(zipped);
        }

        private void bgwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                lbStatus.Text = "Download failed.";
                MessageBox.Show(this, "Fail to download regions list: " + e.Error.Message, "Regions list", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The caller of ShowDialog gets Abort here and OK in the success branch, and that
                // result is the only outcome the form returns.
                this.DialogResult = DialogResult.Abort;
            }
            else
            {
                lbStatus.Text = "Regions list updated.";
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }
    }
}
