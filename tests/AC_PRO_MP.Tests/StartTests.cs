using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AC_PRO_MP.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabsAndMenusWithoutALink()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    frmMPAPP form = Kit.Open();

                    Assert.Equal(new[] { "Readings", "Waveforms", "Trip History", "Settings" },
                        Kit.Get<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(t => t.Text));
                    Assert.Equal(new[] { "File", "Device", "Network", "View", "Help" },
                        Kit.Get<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                    Assert.Equal("Not connected to Trip Unit", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConnected").Text);
                    Assert.Contains(dialogs.Messages, m => m.StartsWith("No Trip Unit detected"));
                    form.Close();
                }
            });
        }
    }
}
