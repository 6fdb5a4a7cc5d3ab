/*
 * Drives the main window's menu and button handlers against a running TripUnit and checks what the
 * window then shows and what the unit logged. Each test opens the window with Kit.Open inside
 * Kit.Sta, calls private handlers by name with Kit.Call and reads controls with Kit.Get. Dialogs
 * is created before the unit and the window, and it answers whatever the handlers show: On runs a
 * callback for a form type, Prompt supplies typed text, and Answer maps a message's text to its
 * DialogResult. unit.Lines gives the unit's log lines for a command, so Assert.Single shows that
 * the command was sent once.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AC_PRO_MP.Tests
{
    public class CommandTests
    {
        [Fact]
        public void SetDateAndTimeSetsTheUnitClockThatItsNextSamplesCarry()
        {
            DateTime set = new DateTime(2031, 5, 17, 13, 45, 10);
            Kit.Sta(() =>
            {
                // When the date-and-time dialog shows, this callback fills both pickers and
                // presses OK, so the menu click sends that value.
                using (new Dialogs().On<FormDateTime>(f =>
                {
                    Kit.Get<DateTimePicker>(f, "dateTimePickerDate").Value = set.Date;
                    // This picker carries another date, so a matching date label can only come
                    // from the date picker, and only this picker's time of day counts.
                    Kit.Get<DateTimePicker>(f, "dateTimePickerTime").Value = new DateTime(2000, 1, 1, 13, 45, 10);
                    Dialogs.Press(f, "buttonOK");
                }))
                using (new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    Kit.Call(form, "setDateAndTimeToolStripMenuItem_Click", null, EventArgs.Empty);
                    Kit.Call(form, "btnRefresh_Click", null, EventArgs.Empty);
                    Assert.Equal(set.ToString("MMM dd, yyyy"), Kit.Get<Label>(form, "lblDWaveDate").Text);
                    // late is how far the sampled time runs past the set one: a label of 13:45:12
                    // gives 2 s and passes the range below, while 13:45:09 gives -1 s and fails.
                    TimeSpan late = DateTime.ParseExact(Kit.Get<Label>(form, "lblDWaveTime").Text, "HH:mm:ss", CultureInfo.InvariantCulture).TimeOfDay - set.TimeOfDay;
                    Assert.InRange(late.TotalSeconds, 0, 5);
                    form.Close();
                }
            });
        }

        [Fact]
        public void SetBreakerNameShowsTheNameTheUnitReportsBack()
        {
            // Longer than the unit's 32-character name field, so the unit keeps only its start.
            string typed = "Incoming Main Breaker North Switchgear 1";
            Kit.Sta(() =>
            {
                using (new Dialogs().Prompt(() => typed))
                using (new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    Kit.Call(form, "setBreakerNameToolStripMenuItem_Click", null, EventArgs.Empty);
                    // The label shows the name as the unit reports it back, which is the first 32
                    // characters, ending in "North Swit".
                    Assert.Equal(typed.Substring(0, 32), Kit.Get<Label>(form, "lblDBrkrName").Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void DecommissionAfterPasswordAndYesShowsTheFactorySettingsUncommissionedAndNoSendsNothing()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs().Prompt(() => "1234"))
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // Only the confirmation starting this way is answered No, and all other
                    // messages get None. So the password is accepted once, yet no DECOMMISSION is
                    // sent and the status still says commissioned.
                    dialogs.Answer = text => text.StartsWith("The Trip Unit will be decommissioned") ? DialogResult.No : DialogResult.None;
                    Kit.Call(form, "resetToFactoryDefaultsToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("password accepted"));
                    Assert.Equal("Unit commissioned", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelCommissioned").Text);

                    // Answering None everywhere lets the same click go through: one DECOMMISSION
                    // is logged, the status changes, and the Settings tab shows the factory values
                    // checked below.
                    dialogs.Answer = text => DialogResult.None;
                    Kit.Call(form, "resetToFactoryDefaultsToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("DECOMMISSION"));
                    Assert.Equal("Unit un-commissioned", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelCommissioned").Text);
                    // state.xml's factory settings: LT pickup 800, delay 20, no ground fault, no instantaneous.
                    Assert.Equal(new[] { "800", "20", "Disabled", "False" }, new[] { Kit.Get<ComboBox>(form, "cBoxLTpickup").Text,
                        Kit.Get<ComboBox>(form, "cBoxLTdelay").Text, Kit.Get<ComboBox>(form, "cBoxGFType").Text, Kit.Get<CheckBox>(form, "ckBxInst").Checked.ToString() });
                    form.Close();
                }
            });
        }

        [Fact]
        public void ClearTripHistoryAfterOkEmptiesTheUnitAndTheTabAndCancelSendsNothing()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // Cancel at the confirmation leaves the history as it was, so the total stays
                    // at the unit's two trips.
                    dialogs.Answer = text => DialogResult.Cancel;
                    Kit.Call(form, "btnClrTripHist_Click", null, EventArgs.Empty);
                    Assert.Equal("2", Kit.Get<Label>(form, "lblDTotalTripCount").Text);

                    dialogs.Answer = text => DialogResult.None;
                    // With None the clear goes ahead: CLR_TRIP_HIST is sent once, and the total,
                    // the trip list and the trip type label are emptied.
                    Kit.Call(form, "btnClrTripHist_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("CLR_TRIP_HIST"));
                    Assert.Equal("0", Kit.Get<Label>(form, "lblDTotalTripCount").Text);
                    Assert.Empty(Kit.Get<ListView>(form, "lstViewTrips").Items);
                    Assert.Equal("", Kit.Get<Label>(form, "lblDTripType").Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void EnergyResetReadsZeroAndAlarmsResetClearsTheAlarmRowsAndKeepsTheStatusRows()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit(root => root.Element("Alarms").Value = "0x00000102"))
                {
                    frmMPAPP form = Kit.Open();
                    Assert.Equal("12345", Kit.Get<TextBox>(form, "segEnergyReal").Text);
                    Kit.Call(form, "btnRstEnergy_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "0", "0" }, new[] { Kit.Get<TextBox>(form, "segEnergyReal").Text, Kit.Get<TextBox>(form, "segEnergyAppar").Text });

                    string[] status = { "Breaker Closed", "Quick-Trip On", "Voltage Measured" };
                    string[] alarms = status.Concat(new[] { "ST Trip", "Neutral Trip" }).ToArray();
                    Kit.Call(form, "btnGetCurrentSettings_Click", null, EventArgs.Empty);
                    Assert.Equal(alarms, Rows(form));
                    // Cancel at the confirmation sends nothing and leaves every row in place.
                    dialogs.Answer = text => DialogResult.Cancel;
                    Kit.Call(form, "btnRstAlarms_Click", null, EventArgs.Empty);
                    Assert.Equal(alarms, Rows(form));

                    dialogs.Answer = text => DialogResult.None;
                    // Going ahead logs the flags changing from the value set above to 0. The
                    // status rows remain in their order, and only the two alarm rows are gone.
                    Kit.Call(form, "btnRstAlarms_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("alarm flags 0x00000102 -> 0"));
                    Assert.Equal(status, Rows(form));
                    form.Close();
                }
            });
        }

        private static string[] Rows(frmMPAPP form)
        {
            // Text of each alarm row in list order, so the array comparisons also check that the
            // status rows come before the alarm rows.
            return Kit.Get<ListView>(form, "lstViewAlarms").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void AdapterSetupShowsTheUnitsSetupWritesTheNewOneAndStartsFromTheConnectAddressWhenTheUnitHasNone()
        {
            // shown and change live outside the Kit.Sta body, so the dialog callback, registered
            // before the window opens, runs whatever step change holds at that moment and hands
            // back what the dialog showed.
            string shown = null;
            Action<Form> change = null;
            Kit.Sta(() =>
            {
                using (new Dialogs().On<FormNetworkSetup>(f =>
                {
                    // Each TextBox's text is joined by spaces, followed by the DHCP state, so an
                    // empty box adds an extra space, as before DHCP below.
                    shown = string.Join(" ", Dialogs.All<TextBox>(f).Select(t => t.Text)) + " DHCP " + Kit.Get<CheckBox>(f, "checkBoxDHCP").Checked;
                    change(f);
                }))
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    change = f =>
                    {
                        // Seven values fill the seven text boxes in order, and the blank fifth box
                        // reaches the unit as zeros after the slash in the logged DNS field.
                        Dialogs.Type(f, "127.0.0.1", "255.0.0.0", "127.0.0.1", "127.0.0.1", "", "Substation", "sub-pass");
                        Dialogs.Press(f, "buttonOK");
                    };
                    Kit.Call(form, "networkSetupToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal("192.168.1.50 255.255.255.0 192.168.1.1 192.168.1.1 0.0.0.0 PlantFloor  DHCP False", shown);
                    Assert.Single(unit.Lines("stored DHCP 0 IP 127.0.0.1 Mask 255.0.0.0 Gateway 127.0.0.1 DNS 127.0.0.1/0.0.0.0 SSID 'Substation' Security 3 Encrypt 1"));

                    // The second showing starts from what the first one stored. With DHCP on, the
                    // stored addresses are all zeros while SSID, security and encryption are kept,
                    // and the Save box adds Save 1.
                    change = f =>
                    {
                        Kit.Get<CheckBox>(f, "checkBoxDHCP").Checked = true;
                        Kit.Get<CheckBox>(f, "checkBoxSave").Checked = true;
                        Dialogs.Press(f, "buttonOK");
                    };
                    Kit.Call(form, "networkSetupToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.StartsWith("127.0.0.1 255.0.0.0 127.0.0.1 127.0.0.1 0.0.0.0 Substation", shown);
                    Assert.Single(unit.Lines("stored DHCP 1 IP 0.0.0.0 Mask 0.0.0.0 Gateway 0.0.0.0 DNS 0.0.0.0/0.0.0.0 SSID 'Substation' Security 3 Encrypt 1 Save 1"));

                    // Reset Adapter drops the unit's setup; the dialog then starts from the address the
                    // program connects to (none over USB), and Cancel sends nothing.
                    Kit.Call(form, "resetNetworkAdapterToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("State 2 -> 4; network setup dropped"));
                    change = f => Dialogs.Press(f, "buttonCancel");
                    Kit.Call(form, "networkSetupToolStripMenuItem_Click", null, EventArgs.Empty);
                    // _server fills the first box and the six empty ones give seven spaces before
                    // DHCP: six come from the join and one from the suffix.
                    Assert.Equal(Kit.Get<string>(form, "_server") + "       DHCP False", shown);
                    // Still only two setups have been written, so Cancel sent none, and the
                    // adapter reset left the link connected.
                    Assert.Equal(2, unit.Lines("SET_NET_SETUP").Length);
                    Assert.Equal("Connected to Trip Unit", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConnected").Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void WebSetupTripUnitPasswordAndAdapterStatesSendWhatIsGiven()
        {
            Kit.Sta(() =>
            {
                string password = "1234";
                // The two-box dialog gets a user name and a password typed and is closed with OK,
                // so the unit logs the change of web user.
                using (Dialogs dialogs = new Dialogs()
                    .On<FormTextBox2>(f => { Dialogs.Type(f, "admin", "s3cret"); f.DialogResult = DialogResult.OK; })
                    .Prompt(() => password))
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    Kit.Call(form, "webSetupToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("WebUser 'operator' -> 'admin', web password stored"));

                    // The first restart is cancelled and changes no state, so the three changes
                    // checked below come from the second restart, the disconnect and the connect,
                    // in that order.
                    dialogs.Answer = text => DialogResult.Cancel;
                    Kit.Call(form, "restartNetworkAdapterToolStripMenuItem_Click", null, EventArgs.Empty);
                    dialogs.Answer = text => DialogResult.None;
                    Kit.Call(form, "restartNetworkAdapterToolStripMenuItem_Click", null, EventArgs.Empty);
                    Kit.Call(form, "disconnectNetworkAdapterToolStripMenuItem_Click", null, EventArgs.Empty);
                    Kit.Call(form, "connectNetworkAdapterToolStripMenuItem_Click", null, EventArgs.Empty);
                    // Each line is cut after its first ": " so that only the state change is
                    // compared.
                    Assert.Equal(new[] { "State 2 -> 1", "State 1 -> 3", "State 3 -> 2" },
                        unit.Lines("SET_NET_ADPTR_STATE", 3).Select(l => l.Substring(l.IndexOf(": ") + 2)));

                    Kit.Call(form, "userPasswordToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("password accepted"));
                    // The changed password is rejected, and the window then reports that it is not
                    // connected.
                    password = "4321";
                    Kit.Call(form, "userPasswordToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Single(unit.Lines("wrong password"));
                    Assert.Equal("Not connected to Trip Unit", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConnected").Text);
                    form.Close();
                }
            });
        }
    }
}
