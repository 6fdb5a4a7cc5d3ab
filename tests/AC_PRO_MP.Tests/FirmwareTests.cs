/*
 * Drives firmware upgrades through the main window's menu handler and checks them against the
 * lines the TripUnit object prints. A Dialogs scope answers the password prompt with "1234". When
 * frmFirmware opens, it fills in the file and clicks Upgrade through BeginInvoke, so the click
 * runs once the dialog is showing and can end it. One test uploads a generated image twice, first
 * with no link and then over USB. The other enters no file and then an empty one, and checks that
 * nothing reaches the unit.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AC_PRO_MP.Tests
{
    public class FirmwareTests
    {
        [Fact]
        public void UpgradeWithNoLinkThenOverTheUsbLinkSendsTheChosenFileClosesAndTheWindowReconnectsAndReadsTheSettings()
        {
            // Three and a half blocks of the upload.
            byte[] image = Enumerable.Range(0, 448).Select(i => (byte)(i * 7 + 3)).ToArray();
            // A temporary file holds the image, and its path is typed into the dialog's file box.
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            // The expected checksum is the byte sum truncated to 16 bits, printed as four hex
            // digits for both the computed and the announced value.
            ushort checksum = (ushort)image.Sum(b => b);
            Kit.Sta(() =>
            {
                using (new Dialogs()
                    .Prompt(() => "1234")
                    .On<frmFirmware>(f =>
                    {
                        Kit.Get<TextBox>(f, "textBoxFile").Text = file;
                        // BeginInvoke queues the click until the dialog's modal loop runs. Setting
                        // DialogResult then ends that loop, which the check for no open
                        // frmFirmware depends on.
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            Kit.Get<Button>(f, "buttonUpgrade").PerformClick();
                            // A failed upgrade leaves the dialog open: closing it fails the test instead of waiting.
                            if (f.DialogResult != DialogResult.OK)
                            {
                                f.DialogResult = DialogResult.Cancel;
                            }
                        });
                    }))
                {
                    // Opened before the unit runs, so the first upgrade starts with no link.
                    frmMPAPP form = Kit.Open();
                    using (TripUnit unit = new TripUnit())
                    {
                        // Both passes must end with the form connected, so the second upgrade
                        // starts from the link the first one restored.
                        for (int upgrade = 1; upgrade <= 2; upgrade++)
                        {
                            Kit.Call(form, "upgradeFirmwareToolStripMenuItem_Click", null, EventArgs.Empty);
                            // The upgrade-th FW_END line must report 448 bytes in 4 blocks (3.5
                            // blocks rounded up) and an ACK.
                            Assert.EndsWith(string.Format(": firmware image 448 bytes in 4 blocks, checksum 0x{0:X4} (announced 448 bytes, 0x{0:X4}) -> ACK", checksum),
                                unit.Lines("FW_END", upgrade).ElementAtOrDefault(upgrade - 1));
                            Assert.Empty(Application.OpenForms.OfType<frmFirmware>());
                            Assert.Equal("Connected to Trip Unit", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConnected").Text);
                            // Each upgrade adds one settings read, so after pass n the unit has
                            // logged n of them.
                            Assert.Equal(upgrade, unit.Lines("MSG_TYPE_GET_SETTINGS", upgrade).Length);
                        }
                        // Only one password exchange is logged across both upgrades.
                        Assert.Single(unit.Lines("password accepted"));
                        form.Close();
                    }
                }
            });
        }

        [Fact]
        public void UpgradeWithNoFileOrAnEmptyFileSaysSoAndSendsNothing()
        {
            // GetTempFileName creates a zero-byte file, which is the empty-file case.
            string empty = Path.GetTempFileName();
            // Set inside the dialog callback and checked after the menu handler returns.
            bool stayedOpen = false;
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs()
                    .Prompt(() => "1234")
                    .On<frmFirmware>(f => f.BeginInvoke((MethodInvoker)delegate
                    {
                        Button upgrade = Kit.Get<Button>(f, "buttonUpgrade");
                        // The first click runs before any file is entered.
                        upgrade.PerformClick();
                        Kit.Get<TextBox>(f, "textBoxFile").Text = empty;
                        upgrade.PerformClick();
                        // Visible still being true after both clicks shows that neither refusal
                        // closed the dialog; Cancel then ends it.
                        stayedOpen = f.Visible;
                        f.DialogResult = DialogResult.Cancel;
                    })))
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    Kit.Call(form, "upgradeFirmwareToolStripMenuItem_Click", null, EventArgs.Empty);
                    // Only the last two messages shown are compared: the two refusals, in order.
                    Assert.Equal(new[] { "No firmware file selected.", string.Format("The firmware file \"{0}\" is empty.", empty) },
                        dialogs.Messages.Skip(dialogs.Messages.Count - 2));
                    Assert.True(stayedOpen);
                    // Anything sent would be printed before the answers to a later refresh.
                    Kit.Call(form, "btnRefresh_Click", null, EventArgs.Empty);
                    // The refresh asks for eight RMS sample sets, and once all are logged any FW_
                    // output would already be in Output.
                    Assert.Equal(8, unit.Lines("MSG_TYPE_GET_SAMPLES_RMS", 8).Length);
                    Assert.DoesNotContain("FW_", unit.Output);
                    form.Close();
                }
            });
        }
    }
}
