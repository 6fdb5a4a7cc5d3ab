/*
 * Exercises the Settings tab of the main window through its private controls and handlers. Each
 * test runs inside Kit.Sta with a TripUnit process to talk to and a Dialogs instance that answers
 * its modal boxes. A test opens the form with Kit.Open, then either changes controls directly or
 * calls menu and button handlers by name through Kit.Call. Dialog answers are registered before
 * the handler that opens the dialog is called, because a modal dialog keeps that call from
 * returning until it closes. Edit checks the status label after each change, and the apply tests
 * check what the unit printed in TripUnit.Output.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AC_PRO_MP.Tests
{
    /// <summary>
    /// The Settings tab: editing, System Settings..., Modbus Config... and Apply Settings.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Reads the status-bar label that the tab sets to "Settings Changed" or "Settings Not
        /// Changed".
        /// </summary>
        private static string Status(frmMPAPP form)
        {
            return Kit.Text(form, "toolStripStatusLabelSettingsChanged");
        }

        /// <summary>
        /// Combo items may be numbers rather than strings, so Convert.ToString turns each one into
        /// text that can be compared with the expected string arrays.
        /// </summary>
        private static string[] Items(frmMPAPP form, string comboBox)
        {
            return Kit.Get<ComboBox>(form, comboBox).Items.Cast<object>().Select(i => Convert.ToString(i)).ToArray();
        }

        /// <summary>
        /// Makes one change on the tab; the status bar must then say the settings changed.
        /// </summary>
        private static void Edit(frmMPAPP form, Action change)
        {
            // Clearing the label first makes the assert prove that this change set it; a label
            // left at "Settings Changed" by an earlier edit would otherwise pass.
            Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelSettingsChanged").Text = "";
            change();
            Assert.Equal("Settings Changed", Status(form));
        }

        /// <summary>
        /// Answers the password prompt with pin (read when the prompt opens) and the apply
        /// question with apply.
        /// </summary>
        private static void AnswerApply(Dialogs dialogs, frmMPAPP form, Func<string> pin, DialogResult apply)
        {
            // The question is read from the form's own field, so the answer matches the exact text
            // the form shows.
            string question = Kit.Get<string>(form, "APPLY_QUESTION");
            // pin is read each time the prompt opens, so a test can change the password between
            // presses, as the refused-password test does.
            dialogs.Prompt(pin);
            // Any other message gets None, which Tick turns into the box's default answer of Yes
            // or OK.
            dialogs.Answer = text => text == question ? apply : DialogResult.None;
        }

        [Fact]
        public void EditingPickupsRebuildsTheListsThatDependOnThem()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    ComboBox lt = Kit.Get<ComboBox>(form, "cBoxLTpickup");
                    // For an LT pickup of 640, the ST pickup list runs from 1.5 to 10 times 640
                    // (960 to 6400), and IC1 runs from 0.5 to 1 times 640 (320 to 640).
                    Edit(form, () => lt.SelectedIndex = lt.FindStringExact("640"));
                    Assert.Equal(new[] { "960", "1280", "1600", "1920", "2560", "3200", "3840", "4480", "5120", "5760", "6400" }, Items(form, "cBoxSTpickup"));
                    Assert.Equal(new[] { "320", "384", "448", "512", "576", "640" }, Items(form, "cBoxIC1pickup"));
                    Assert.Equal(Items(form, "cBoxIC1pickup"), Items(form, "cBoxIC2pickup"));
                    // After the rebuild, ST falls to its first entry 960 and IC1 to 320, while IC2
                    // stays blank. The neutral LT and ST texts copy the new pickups, 640 and 960.
                    Assert.Equal(new[] { "960", "320", "", "640", "960" }, Kit.Texts(form, "cBoxSTpickup", "cBoxIC1pickup", "cBoxIC2pickup", "txtNPLT", "txtNPST"));
                    Assert.Equal(50, Kit.Get<NumericUpDown>(form, "numUpDownNPP").Minimum);

                    // Turning on ST I2T narrows the delay list to three values and selects the
                    // first of them.
                    Edit(form, () => Kit.Get<CheckBox>(form, "ckBxSTI2T").Checked = true);
                    Assert.Equal(new[] { "0.2", "0.3", "0.4" }, Items(form, "cBoxSTdelay"));
                    Assert.Equal("0.2", Kit.Text(form, "cBoxSTdelay"));

                    // The QT instantaneous pickup is set to 2000 without Edit, so that the next
                    // step can show it being lowered.
                    ComboBox qtInst = Kit.Get<ComboBox>(form, "cBoxQTinstpickup");
                    qtInst.SelectedIndex = qtInst.FindStringExact("2000");
                    Edit(form, () => Kit.Get<ComboBox>(form, "cBoxInstpickup").SelectedIndex = 1);
                    // Choosing instantaneous index 1 (2400) drops QT inst from 2000 to 1600 and
                    // copies 2400 into the neutral inst text.
                    Assert.Equal(new[] { "2400", "1600", "2400" }, Kit.Texts(form, "cBoxInstpickup", "cBoxQTinstpickup", "txtNPInst"));
                    // Unchecking Inst disables its pickup and the FVI box, and blanks both the
                    // pickup and the neutral inst text.
                    Edit(form, () => Kit.Get<CheckBox>(form, "ckBxInst").Checked = false);
                    Assert.False(Kit.Get<ComboBox>(form, "cBoxInstpickup").Enabled);
                    Assert.False(Kit.Get<CheckBox>(form, "ckBxFVI").Enabled);
                    Assert.Equal(new[] { "", "" }, Kit.Texts(form, "cBoxInstpickup", "txtNPInst"));

                    // IC2 is turned on before IC1 is turned off. Afterwards only IC2 is enabled,
                    // set to its first entry 320, and IC1 is blank.
                    Edit(form, () => Kit.Get<CheckBox>(form, "ckBxIC2").Checked = true);
                    Edit(form, () => Kit.Get<CheckBox>(form, "ckBxIC1").Checked = false);
                    Assert.Equal(new[] { false, true }, new[] { "cBoxIC1pickup", "cBoxIC2pickup" }.Select(c => Kit.Get<ComboBox>(form, c).Enabled));
                    Assert.Equal(new[] { "", "320" }, Kit.Texts(form, "cBoxIC1pickup", "cBoxIC2pickup"));
                    form.Close();
                }
            });
        }

        [Fact]
        public void EditingGroundFaultAndNeutralTypesEnablesWhatTheyAllow()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    ComboBox gf = Kit.Get<ComboBox>(form, "cBoxGFType");
                    ComboBox qtGF = Kit.Get<ComboBox>(form, "cBoxQTGFType");
                    ComboBox np = Kit.Get<ComboBox>(form, "cBoxNPType");

                    // NP type index 0 turns neutral protection off, which disables its percentage
                    // control and blanks the three neutral texts.
                    Edit(form, () => np.SelectedIndex = 0);
                    Assert.False(Kit.Get<NumericUpDown>(form, "numUpDownNPP").Enabled);
                    Assert.Equal(new[] { "", "", "" }, Kit.Texts(form, "txtNPLT", "txtNPST", "txtNPInst"));

                    // Inverse GF: QT GF offers only the inverse type, and neutral protection is off.
                    Edit(form, () => gf.SelectedIndex = 2);
                    // The GF pickup and delay take 160 and 0.2, and QT GF resets to Disabled with
                    // an empty pickup.
                    Assert.Equal(new[] { "160", "0.2", "Disabled", "" }, Kit.Texts(form, "cBoxGFpickup", "cBoxGFdelay", "cBoxQTGFType", "cBoxQTGFpickup"));
                    Assert.Equal(new[] { "Disabled", "Inverse" }, Items(form, "cBoxQTGFType"));
                    Assert.False(np.Enabled);

                    // GF index 0 disables the GF pickup, delay and FVGF box, brings back the
                    // neutral type, and offers all three QT GF types again.
                    Edit(form, () => gf.SelectedIndex = 0);
                    Assert.Equal(new[] { false, false, false, true }, new Control[] { Kit.Get<ComboBox>(form, "cBoxGFpickup"),
                        Kit.Get<ComboBox>(form, "cBoxGFdelay"), Kit.Get<CheckBox>(form, "ckBxFVGF"), np }.Select(c => c.Enabled));
                    Assert.Equal(new[] { "Disabled", "Residual", "Inverse" }, Items(form, "cBoxQTGFType"));

                    // QT GF index 2 is Inverse: it fills its pickup with 80, enables FVQTGF and
                    // turns neutral type off again.
                    Edit(form, () => qtGF.SelectedIndex = 2);
                    Assert.Equal("80", Kit.Text(form, "cBoxQTGFpickup"));
                    Assert.True(Kit.Get<CheckBox>(form, "ckBxFVQTGF").Enabled);
                    Assert.False(np.Enabled);
                    form.Close();
                }
            });
        }

        [Fact]
        public void SystemSettingsChangesOnlyWhenAcceptedWithAChange()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // The handler registered once calls whatever answer holds when the dialog
                    // opens, so each step can swap the dialog's behaviour before reopening it.
                    Action<FormSysSet> answer = null;
                    dialogs.On<FormSysSet>(f => answer(f));

                    // The first pass cancels after a change and the second presses OK with no
                    // change; the asserts below show that neither pass touched the form.
                    answer = f => { Kit.Get<ComboBox>(f, "cBoxCTRating").SelectedItem = (ushort)1000; Dialogs.Press(f, "buttonCancel"); };
                    Kit.Call(form, "systemSettingsToolStripMenuItem_Click", null, EventArgs.Empty);
                    answer = f => Dialogs.Press(f, "buttonOK");
                    Kit.Call(form, "systemSettingsToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "800", "60" }, Kit.Texts(form, "txtCT", "txtFreq"));
                    Assert.Equal("Settings Not Changed", Status(form));

                    answer = f =>
                    {
                        // The casts matter because SelectedItem finds the item by Equals, and a
                        // boxed int 1000 is never equal to a boxed ushort 1000.
                        Kit.Get<ComboBox>(f, "cBoxCTRating").SelectedItem = (ushort)1000;
                        Kit.Get<ComboBox>(f, "cBoxFrequency").SelectedItem = (byte)50;
                        Dialogs.Press(f, "buttonOK");
                    };
                    Kit.Call(form, "systemSettingsToolStripMenuItem_Click", null, EventArgs.Empty);
                    // The LT pickup list is rebuilt for the 1000 rating as 400 to 1000 in steps of
                    // 100.
                    Assert.Equal(new[] { "1000", "50" }, Kit.Texts(form, "txtCT", "txtFreq"));
                    Assert.Equal(new[] { "400", "500", "600", "700", "800", "900", "1000" }, Items(form, "cBoxLTpickup"));
                    Assert.Equal("Settings Changed", Status(form));
                    // None of the three passes opened a message box.
                    Assert.Empty(dialogs.Messages);
                    form.Close();
                }
            });
        }

        [Fact]
        public void ModbusConfigChangeIsMarkedAndApplied()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // button is read inside the handler each time the dialog opens, so reassigning
                    // it switches the next pass from Cancel to OK.
                    string button = "buttonCancel";
                    dialogs.On<FormRS485>(f => { Kit.Get<NumericUpDown>(f, "numUpDownAddress").Value = 9; Dialogs.Press(f, button); });
                    AnswerApply(dialogs, form, () => "1234", DialogResult.Yes);

                    Kit.Call(form, "modbusConfigToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal("Settings Not Changed", Status(form));
                    button = "buttonOK";
                    Kit.Call(form, "modbusConfigToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal("Settings Changed", Status(form));

                    // Apply sends the Modbus config, the unit prints the address moving from its
                    // stored 5 to 9, and the status goes back to not changed.
                    Kit.Call(form, "btnSendSettings_Click", null, EventArgs.Empty);
                    Assert.Contains("MSG_TYPE_SET_MODBUS_CONFIG seq", unit.Output);
                    Assert.Contains("RS485Addr 5->9", unit.Output);
                    Assert.Equal("Settings Not Changed", Status(form));
                    form.Close();
                }
            });
        }

        [Theory]
        [InlineData("3.1.0.0", "MSG_TYPE_SETTINGS2_RSP")]
        [InlineData("2.5.0.0", "MSG_TYPE_SETTINGS1_RSP")]
        public void ApplySettingsWritesTheTabAndReadsItBack(string firmware, string write)
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit(state => state.Element("FirmwareVersion").Value = firmware))
                {
                    frmMPAPP form = Kit.Open();
                    AnswerApply(dialogs, form, () => "1234", DialogResult.Yes);
                    ComboBox lt = Kit.Get<ComboBox>(form, "cBoxLTpickup");
                    // 560 is the LT pickup loaded from the unit at start-up. Choosing 640 pulls ST
                    // from 1400 to 960, which the unit's printed diff confirms.
                    Assert.Equal("560", lt.Text);
                    lt.SelectedIndex = lt.FindStringExact("640");

                    Kit.Call(form, "btnSendSettings_Click", null, EventArgs.Empty);
                    Assert.Contains(write + " seq", unit.Output);
                    Assert.Contains("LTPickup 560->640, STPickup 1400->960", unit.Output);
                    Assert.Contains("MSG_TYPE_SET_MODBUS_CONFIG seq", unit.Output);
                    Assert.Equal("Settings Not Changed", Status(form));

                    // LT is moved away before reading back, so matching 640 and 960 proves the
                    // read overwrote the tab with what had been written.
                    lt.SelectedIndex = 0;
                    Kit.Call(form, "btnGetCurrentSettings_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "640", "960" }, Kit.Texts(form, "cBoxLTpickup", "cBoxSTpickup"));
                    // Every message box seen, if any, was the apply question.
                    Assert.All(dialogs.Messages, m => Assert.Equal(Kit.Get<string>(form, "APPLY_QUESTION"), m));
                    form.Close();
                }
            });
        }

        [Fact]
        public void ApplySettingsSendsNothingWhenNotConfirmedOrTheUnitRefusesThePassword()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    string pin = "1234";
                    // Apply is answered No, so the password goes to the unit and is accepted, but
                    // nothing is written.
                    AnswerApply(dialogs, form, () => pin, DialogResult.No);
                    Kit.Get<ComboBox>(form, "cBoxLTpickup").SelectedIndex = 0;

                    Kit.Call(form, "btnSendSettings_Click", null, EventArgs.Empty);
                    Assert.Contains("password accepted", unit.Output);
                    Assert.Contains(Kit.Get<string>(form, "APPLY_QUESTION"), dialogs.Messages);

                    // With 4321 the unit refuses, the form shows "Response Error: 100", and the
                    // apply question never appears.
                    pin = "4321";
                    dialogs.Messages.Clear();
                    Kit.Call(form, "btnSendSettings_Click", null, EventArgs.Empty);
                    Assert.Contains("wrong password", unit.Output);
                    Assert.Contains("Response Error: 100", dialogs.Messages);
                    Assert.DoesNotContain(Kit.Get<string>(form, "APPLY_QUESTION"), dialogs.Messages);

                    // Neither pass wrote the settings or the Modbus config.
                    Assert.DoesNotContain("MSG_TYPE_SETTINGS2_RSP seq", unit.Output);
                    Assert.DoesNotContain("MSG_TYPE_SET_MODBUS_CONFIG seq", unit.Output);
                    form.Close();
                }
            });
        }

        [Fact]
        public void ApplySettingsKeepsA60HzOnlyUnitFromBeingSetTo50Hz()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit(state =>
                {
                    // The serial number and a stored 50 Hz frequency are edited into the unit's
                    // state, so the form shows 50 after start-up.
                    state.Element("SerialNumber").Value = "6234567";
                    state.Element("Settings").Element("Frequency").Value = "50";
                }))
                {
                    frmMPAPP form = Kit.Open();
                    AnswerApply(dialogs, form, () => "1234", DialogResult.Yes);
                    Assert.Equal("50", Kit.Text(form, "txtFreq"));

                    // Apply stops at the 60 Hz-only message and writes neither the settings nor
                    // the Modbus config.
                    Kit.Call(form, "btnSendSettings_Click", null, EventArgs.Empty);
                    Assert.Contains(dialogs.Messages, m => m.StartsWith("Trip unit is factory-configured for 60Hz only"));
                    Assert.DoesNotContain("MSG_TYPE_SETTINGS2_RSP seq", unit.Output);
                    Assert.DoesNotContain("MSG_TYPE_SET_MODBUS_CONFIG seq", unit.Output);
                    form.Close();
                }
            });
        }
    }
}
