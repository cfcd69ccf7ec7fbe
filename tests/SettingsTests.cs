/*
 * Checks the settings form against iProperties.MAIN: after a clean start, edits on the proxy-check
 * page enable Apply, Apply copies them into MAIN, and Restore puts back the defaults both in MAIN
 * and on the page.
 */
using System.Windows.Forms;
using MelneVex;
using MelneVex.SettingFRM;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void PageSavesOnApplyAndRestoresDefaults()
        {
            // Deletes the data files first, so the form opens on default values.
            StartTests.startMain();
            SettingsFRM settings = new SettingsFRM();
            ProxyCheckFRM page = get<ProxyCheckFRM>(settings, "page");
            Button apply = get<Button>(settings, "btnApply");
            Assert.False(apply.Enabled);
            get<NumericUpDown>(page, "tbTimesToCheck").Value = 3;
            get<TrackBar>(page, "trackBar3").Value = 40;
            Assert.True(apply.Enabled);
            click(settings, "btnApply_Click");
            Assert.Equal(3, iProperties.MAIN.CheckProxy_TimesToCheck);
            Assert.Equal(40, iProperties.MAIN.CheckProxyTimeout);

            click(settings, "btnRestore_Click");
            Assert.Equal(15, iProperties.MAIN.CheckProxyTimeout);
            Assert.Equal(1, iProperties.MAIN.CheckProxy_TimesToCheck);
            Assert.Equal(15, get<TrackBar>(page, "trackBar3").Value);
            settings.Dispose();
        }
    }
}
