/*
 * A borderless settings page for proxy checking. The constructor loads the retry count and timeout
 * from iProperties.MAIN into the controls, and any change enables the apply button passed in by
 * the caller. saveSetting writes both values back. The Download button fetches the regions list
 * through CountryChecker.
 */
using System;
using System.Windows.Forms;
using JALLAREN;

namespace MelneVex.SettingFRM
{
    public partial class ProxyCheckFRM : Form
    {
        Button applyBTN;
        public ProxyCheckFRM(ref Button _applyBTN)
        {
            InitializeComponent();
            
            applyBTN = _applyBTN;
            setSettingToUI();
        }

        /// <summary>
        /// Any exception while storing is swallowed, so a failed save leaves the stored values
        /// unchanged without notice.
        /// </summary>
        public void saveSetting()
        {
            try
            {
                iProperties.MAIN.CheckProxy_TimesToCheck = (int)tbTimesToCheck.Value;
                iProperties.MAIN.CheckProxyTimeout = trackBar3.Value;
            }
            catch
            {
            }
        }

        public void setSettingToUI()
        {
            // The spinner accepts 1 to 5 and the track bar 10 to 60 seconds; a stored value
            // outside these ranges throws ArgumentOutOfRangeException here.
            tbTimesToCheck.Value = iProperties.MAIN.CheckProxy_TimesToCheck;
            
            trackBar3.Value = iProperties.MAIN.CheckProxyTimeout;
        }

        private void trackBar3_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the slider into the disabled text box, which only displays the value.
            tbTimeout.Text = trackBar3.Value.ToString();
            applyBTN.Enabled = true;
        }

        private void tbTimesToCheck_ValueChanged(object sender, EventArgs e)
        {
            applyBTN.Enabled = true;
        } 

        private void button2_Click(object sender, EventArgs e)
        {
          CountryChecker countryChecker = new CountryChecker(iProperties.URL.STPSRegionsFile);
            countryChecker.showDownloadCountryDialog();

        }

        private void lbMaxTimeout_Click(object sender, EventArgs e)
        {

        }

    }
}
