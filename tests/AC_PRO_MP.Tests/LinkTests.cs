/*
 * Checks what the main window shows after connecting over USB at start-up, from the Connect menu
 * and over the network, and how it reacts when the unit goes away. Each test runs inside Kit.Sta
 * and keeps a Dialogs scope that collects the messages shown. Controls and private fields are read
 * by name. A TripUnit is started for each phase and disposed to stop it. timer2 is switched off
 * before a stop so that a timer tick cannot report the loss first.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AC_PRO_MP.Tests
{
    /// <summary>
    /// The USB and network links, against the stand-ins.
    /// </summary>
    public class LinkTests
    {
        [Fact]
        public void AtStartAndFromTheConnectMenuTheUsbLinkShowsTheUnit()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    // Declared outside the try so that the finally can close the form after a
                    // failed assertion; it stays null if Kit.Open threw.
                    frmMPAPP form = null;
                    try
                    {
                        using (TripUnit unit = new TripUnit())
                        {
                            form = Kit.Open();
                            // state.xml: status 0x000E2400, commissioned, breaker closed, quick-trip on,
                            // voltage measured; alarm flags 0x1, the LT trip.
                            AssertShows(form, "3.1.0.0", "1234567", "Main Feeder 1", "Unit commissioned", "Breaker Closed", "Quick-Trip On", "Voltage Measured", "LT Trip");
                            Assert.Empty(dialogs.Messages);
                            // Off, so that no reading of timer2 meets the stopped unit.
                            Kit.Get<System.Windows.Forms.Timer>(form, "timer2").Enabled = false;
                        }

                        // The root callback rewrites version, serial, name and status. This proves
                        // that the second connect reads fresh values rather than keeping the first
                        // ones.
                        using (TripUnit unit = new TripUnit(root =>
                        {
                            root.Element("FirmwareVersion").Value = "3.0.2.1";
                            root.Element("SerialNumber").Value = "7654321";
                            root.Element("BreakerName").Value = "Tie 2";
                            root.Element("Status").Value = "0x00000008";
                        }))
                        {
                            Kit.Call(form, "connectToolStripMenuItem_Click", null, EventArgs.Empty);
                            // No alarm names follow, so the alarm list must be empty for this
                            // status.
                            AssertShows(form, "3.0.2.1", "7654321", "Tie 2", "Unit un-commissioned", "Breaker Open", "Quick-Trip Off", "Voltage Not Measured");
                            Assert.Empty(dialogs.Messages);
                        }
                    }
                    finally
                    {
                        // The null check covers the case where opening failed before form was
                        // assigned.
                        form?.Close();
                    }
                }
            });
        }

        [Fact]
        public void TheNetworkLinkConnectsToTheAddressGivenAndReportsAWrongOneOrALostLink()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    // The prompt reads address when asked, so each connect attempt uses the value
                    // set just before it.
                    string address = null;
                    dialogs.Prompt(() => address);
                    frmMPAPP form = Kit.Open();
                    try
                    {
                        using (TripUnit unit = new TripUnit())
                        {
                            // Nothing listens on 127.0.0.3.
                            address = "127.0.0.3";
                            dialogs.Messages.Clear();
                            // Offset taken before the attempt, so Since reads only what this
                            // attempt appended to the log.
                            long logStart = LogFile.Length;
                            Kit.Call(form, "networkConnectToolStripMenuItem_Click", null, EventArgs.Empty);
                            Assert.Contains("No device detected", LogFile.Since(logStart));
                            Assert.StartsWith("No Trip Unit detected", Assert.Single(dialogs.Messages));
                            Assert.Equal("Not connected to Trip Unit", Kit.Text(form, "toolStripStatusLabelConnected"));

                            address = "127.0.0.1";
                            dialogs.Messages.Clear();
                            Kit.Call(form, "networkConnectToolStripMenuItem_Click", null, EventArgs.Empty);
                            // A successful network connect must switch _connection to WIFI.
                            Assert.Equal(CONNECTION_TYPE.WIFI, Kit.Get<CONNECTION_TYPE>(form, "_connection"));
                            AssertShows(form, "3.1.0.0", "1234567", "Main Feeder 1", "Unit commissioned", "Breaker Closed", "Quick-Trip On", "Voltage Measured");
                            Assert.Empty(dialogs.Messages);
                            // Off, so that no reading of timer2 reports the loss below instead.
                            Kit.Get<System.Windows.Forms.Timer>(form, "timer2").Enabled = false;
                        }

                        // The stand-in stopped: the receive thread reports the lost link.
                        for (int i = 0; i < 100 && dialogs.Messages.Count == 0; i++)
                        {
                            // Waits in 50 ms steps, up to 100 of them (about 5 seconds), until the
                            // lost link has been reported.
                            Kit.Pump(50);
                        }
                        // Exactly one message. The loss also resets _connection to NONE and the
                        // status label.
                        Assert.Single(dialogs.Messages);
                        Assert.Equal(CONNECTION_TYPE.NONE, Kit.Get<CONNECTION_TYPE>(form, "_connection"));
                        Assert.Equal("Not connected to Trip Unit", Kit.Text(form, "toolStripStatusLabelConnected"));
                    }
                    finally
                    {
                        form.Close();
                    }
                }
            });
        }

        [Fact]
        public void TheTimerShowsLiveReadingsAndEndsTheLinkWhenTheUnitStops()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    frmMPAPP form;
                    System.Windows.Forms.Timer timer2;
                    using (TripUnit unit = new TripUnit())
                    {
                        form = Kit.Open();
                        // The timer is stopped so that only the explicit timer2_Tick calls below
                        // talk to the unit.
                        timer2 = Kit.Get<System.Windows.Forms.Timer>(form, "timer2");
                        timer2.Enabled = false;
                        // A stored status word other than the unit's makes processStatus rebuild the list.
                        Dynamics stored = Kit.Get<Dynamics>(form, "_dynamics");
                        // XOR flips one bit, so the stored word differs from the unit's whatever
                        // value it holds; Kit.Set writes the changed copy back.
                        stored.StatTU.Status ^= 0x1000000;
                        Kit.Set(form, "_dynamics", stored);
                        // The sequence number before the tick identifies the dynamics request that
                        // the tick sends.
                        ushort seq = Kit.Get<ushort>(form, "_msgSeq");
                        Kit.Call(form, "timer2_Tick", null, EventArgs.Empty);

                        // The stand-in prints the readings it sent for this request.
                        Match line = null;
                        // Polls the output every 50 ms, up to 100 times, for the line with this
                        // sequence number, capturing Ia, Ib, Ic and Vab.
                        for (int i = 0; i < 100 && (line == null || !line.Success); i++)
                        {
                            Thread.Sleep(50);
                            line = Regex.Match(unit.Output, "MSG_TYPE_GET_DYNAMICS seq " + seq + @":.* Ia (\d+) Ib (\d+) Ic (\d+) .* Vab (\d+) ");
                        }
                        Assert.True(line.Success, unit.Output);
                        // Each segment display must show the value sent, and Vab carries a V
                        // suffix.
                        Assert.Equal(new[] { line.Groups[1].Value, line.Groups[2].Value, line.Groups[3].Value, line.Groups[4].Value + "V" },
                            new[] { "segIa", "segIb", "segIc", "segVab" }.Select(f => Kit.Text(form, f)));
                        Assert.Equal("LT Trip", Kit.Get<ListView>(form, "lstViewAlarms").Items.Cast<ListViewItem>().Last().Text);
                        // A successful tick leaves the timer running.
                        Assert.True(timer2.Enabled);
                    }

                    dialogs.Messages.Clear();
                    // With the unit gone the tick fails: it must show one message, set the status
                    // to not connected and turn the timer off.
                    Kit.Call(form, "timer2_Tick", null, EventArgs.Empty);
                    Assert.Single(dialogs.Messages);
                    Assert.Equal("Not connected to Trip Unit", Kit.Text(form, "toolStripStatusLabelConnected"));
                    Assert.False(timer2.Enabled);
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Compares the connected label and four unit fields as one array so that a mismatch shows
        /// them all, then the alarm texts in list order; an empty alarms argument demands an empty
        /// list.
        /// </summary>
        private static void AssertShows(frmMPAPP form, string revision, string serial, string name, string commissioned, params string[] alarms)
        {
            Assert.Equal(new[] { "Connected to Trip Unit", revision, serial, name, commissioned },
                new[] { "toolStripStatusLabelConnected", "lblDFrmHrdRev", "lblSerialNumberSet", "lblDBrkrName", "toolStripStatusLabelCommissioned" }.Select(f => Kit.Text(form, f)));
            Assert.Equal(alarms, Kit.Get<ListView>(form, "lstViewAlarms").Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
