/*
 * Opens the main window without starting a TripUnit, then checks that start-up reports no link
 * both on the status bar and in a "No Trip Unit detected" message box, which Dialogs answers.
 */
using System.Windows.Forms;
using Xunit;

namespace AC_PRO_MP.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithoutALink()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    frmMPAPP form = Kit.Open();

                    Assert.Equal("Not connected to Trip Unit", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConnected").Text);
                    Assert.Contains(dialogs.Messages, m => m.StartsWith("No Trip Unit detected"));
                    form.Close();
                }
            });
        }
    }
}
