/*
 * Event handlers for the main form of a trip-unit configuration tool. They keep the settings
 * controls consistent with one another, draw live and trip-history waveforms, and send single
 * commands to the connected unit. Most settings handlers rebuild dependent pick lists and enable
 * or clear linked controls, then call indicateSettingsChanged(true) so the edits are marked as
 * pending until applied. Command handlers usually confirm with the user, call SendMsg, then
 * CheckACK with _msgSeq minus one, so they expect the sequence counter to have moved on by one
 * after the send. Failures go to internalError for settings logic and to intfPortError for
 * communication.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using AC_PRO;
using AC_PRO_MP.Properties;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// Rebuilds the long-time pickup list after the rating plug changes and marks the settings
        /// as pending. It is a plain method rather than an event handler, so its caller decides
        /// when it runs.
        /// </summary>
        private void RatingPlugChanged()
        {
            try
            {
                populateLTpickup();
                //Want the Settings Changed dialog to display
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }
        /// <summary>
        /// A long-time pickup change rebuilds every list whose choices depend on it. The
        /// instantaneous list is rebuilt before the quick-trip instantaneous list, in the same
        /// order cBoxInstpickup_SelectedIndexChanged follows. Which extra lists are rebuilt depends
        /// on inSettings.STRType, so the system settings must be loaded before this runs.
        /// </summary>
        private void cBoxLTpickup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("LT Pickup Changed: {0}", cBoxLTpickup.SelectedItem));
                populateInstPickup();
                populateQTInstPickup();
                // STR3 and ST110 rebuild only the short-time list, while STR_MP_II_2014 and ATS14
                // also rebuild both IC pickup lists. Any other STRType value rebuilds none of
                // them, so those lists keep their old contents.
                switch (inSettings.STRType)
                {
                    case (byte)STR_TYPE.STR3:
                    case (byte)STR_TYPE.ST110:
                        populateSTpickup();
                        break;
                    case (byte)STR_TYPE.STR_MP_II_2014:
                    case (byte)STR_TYPE.ATS14:
                        populateSTpickup();
                        populateIC1pickup();
                        populateIC2pickup();
                        break;
                }
                // The N/P list is rebuilt for every trip-unit type, after the type-specific lists.
                populateNPpickup();
                //LT Pickup Changes - Update Displayed N/P Values
                showNPValues();
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }

        }
        /// <summary>
        /// Unlike the other pickup handlers, this one has no try/catch and writes no log entry. It
        /// only refreshes the N/P values and marks the settings as pending.
        /// </summary>
        private void cBoxSTpickup_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ST Pickup Changes - Update Displayed N/P Values
            showNPValues();
            indicateSettingsChanged(true);
        }
        /// <summary>
        /// Toggling short-time I2T rebuilds the short-time delay list, so the delay choices always
        /// match the current I2T state.
        /// </summary>
        private void ckBxSTI2T_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("STI2T Changed: {0}", ckBxSTI2T.Checked));
                populateSTdelay();
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }
        /// <summary>
        /// An instantaneous pickup change rebuilds only the quick-trip instantaneous list. This
        /// handler also runs when code sets cBoxInstpickup.SelectedIndex, as
        /// ckBxInst_CheckedChanged does.
        /// </summary>
        private void cBoxInstpickup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("Inst Pickup Changed: {0}", cBoxInstpickup.SelectedItem));
                populateQTInstPickup();
                //Instantaneous Pickup Changes - Update Displayed N/P Values
                showNPValues();
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }
        /// <summary>
        /// Turning instantaneous on or off drives the pickup list and its FVI box together. For
        /// example, unchecking Inst disables cBoxInstpickup and sets its index to -1, disables
        /// ckBxFVI, and forces ckBxFVI.Checked to false because it is ANDed with Enabled.
        /// </summary>
        private void ckBxInst_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("Inst Enabled Changed: {0}", ckBxInst.Checked));
                cBoxInstpickup.Enabled = ckBxInst.Checked;
                // On enable, the first entry is selected only if the list has items, otherwise the
                // index stays -1. A changed index raises cBoxInstpickup_SelectedIndexChanged,
                // which rebuilds the quick-trip instantaneous list.
                cBoxInstpickup.SelectedIndex = (cBoxInstpickup.Enabled && cBoxInstpickup.Items.Count > 0) ? 0 : -1;
                ckBxFVI.Enabled = ckBxInst.Checked;
                // Keeps the FVI box from staying checked while it is disabled. Re-enabling it does
                // not restore an earlier check.
                ckBxFVI.Checked = (ckBxFVI.Enabled && ckBxFVI.Checked);
                //Swith Between Inst & ST Pickup - Update Displayed N/P Values
                showNPValues();
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// IC1 pickup is usable only when its check box is both enabled and checked. A disabled but
        /// still checked box therefore leaves the list disabled with index -1.
        /// </summary>
        private void ckBxIC1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("IC1 Changed: {0}", ckBxIC1.Checked));
                cBoxIC1pickup.Enabled = (ckBxIC1.Enabled && ckBxIC1.Checked);
                // No item-count guard is used here, unlike the GF and Inst handlers, so the list
                // must already be populated whenever it becomes enabled.
                cBoxIC1pickup.SelectedIndex = (cBoxIC1pickup.Enabled) ? 0 : -1;
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }
        /// <summary>
        /// Same pattern as IC1: the pickup list follows the enabled and checked state of ckBxIC2.
        /// </summary>
        private void ckBxIC2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("IC2 Changed: {0}", ckBxIC2.Checked));
                cBoxIC2pickup.Enabled = (ckBxIC2.Enabled && ckBxIC2.Checked);
                cBoxIC2pickup.SelectedIndex = (cBoxIC2pickup.Enabled) ? 0 : -1;
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }
        /// <summary>
        /// The FVNOL box is usable when neutral overload is on or an N/P type beyond the first
        /// entry is chosen. This same rule is repeated in the N/P type and GF handlers.
        /// </summary>
        private void ckBxNeutralOL_CheckedChanged(object sender, EventArgs e)
        {
            ckBxFVNOL.Enabled = (ckBxNeutralOL.Checked || (cBoxNPType.SelectedIndex > 0));
            // Clears the FVNOL check whenever its box becomes disabled.
            ckBxFVNOL.Checked = (ckBxFVNOL.Enabled && ckBxFVNOL.Checked);
            indicateSettingsChanged(true);
        }
        private void cBoxNPType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 of the N/P type list turns the N/P value editor off, and index -1 does the
            // same. The GF handlers set index -1 when they disable this list, which raises this
            // handler again.
            numUpDownNPP.Enabled = (cBoxNPType.SelectedIndex > 0);
            // SetNumUpDown runs after the Enabled flag is updated, so it sees the new enabled
            // state.
            SetNumUpDown(numUpDownNPP);
            showNPValues();
            ckBxFVNOL.Enabled = (ckBxNeutralOL.Checked || (cBoxNPType.SelectedIndex > 0));
            ckBxFVNOL.Checked = (ckBxFVNOL.Enabled && ckBxFVNOL.Checked);
            indicateSettingsChanged(true);
        }

        /// <summary>
        /// This handler runs for every value step, so each change is logged and the displayed N/P
        /// values are refreshed right away.
        /// </summary>
        private void numUpDownNPP_ValueChanged(object sender, EventArgs e)
        {
            _logWriter.log(String.Format("NP Changed: {0}", numUpDownNPP.Value));
            //N/P Changes - Update Displayed N/P Values
            showNPValues();
            indicateSettingsChanged(true);
        }
        /// <summary>
        /// GF type index 0 disables ground fault: pickup, delay, I2T and FVGF are enabled only when
        /// the type list is itself enabled and a non-zero entry is chosen. The quick-trip GF
        /// controls are then rebuilt from scratch because their choices depend on GF. Last, the N/P
        /// type and neutral overload controls are locked out when either GF list selects index 2,
        /// the case the code names inverseGF.
        /// </summary>
        private void cBoxGFType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("GF Type Changed: {0}", cBoxGFType.SelectedItem));
                cBoxGFpickup.Enabled = (cBoxGFType.Enabled && cBoxGFType.SelectedIndex != 0);
                cBoxGFdelay.Enabled = (cBoxGFType.Enabled && cBoxGFType.SelectedIndex != 0);
                ckBxGFI2T.Enabled = (cBoxGFType.Enabled && cBoxGFType.SelectedIndex != 0);
                // Enabled lists snap back to their first entry, and disabled or empty lists go to
                // -1. Earlier GF pickup and delay choices are not kept across a type change.
                cBoxGFpickup.SelectedIndex = (cBoxGFpickup.Enabled && cBoxGFpickup.Items.Count > 0) ? 0 : -1;
                cBoxGFdelay.SelectedIndex = (cBoxGFdelay.Enabled && cBoxGFdelay.Items.Count > 0) ? 0 : -1;
                // I2T keeps its check only while enabled, otherwise it is cleared.
                ckBxGFI2T.Checked = (ckBxGFI2T.Enabled) ? ckBxGFI2T.Checked : false;
                ckBxFVGF.Enabled = (cBoxGFType.Enabled && cBoxGFType.SelectedIndex != 0);
                ckBxFVGF.Checked = (ckBxFVGF.Enabled && ckBxFVGF.Checked);

                //Reset QT GF to Match New Setting - QT GF Depends on GF
                populateQuickTripGroundFault();
                // Resetting the quick-trip GF type to its first entry raises
                // cBoxQTGFType_SelectedIndexChanged if the index actually changes. That handler
                // rebuilds the QT GF pickup list before the lines below run again.
                cBoxQTGFType.SelectedIndex = (cBoxQTGFType.Enabled && cBoxQTGFType.Items.Count > 0) ? 0 : -1;
                cBoxQTGFpickup.Enabled = (cBoxQTGFType.Enabled && cBoxQTGFType.SelectedIndex != 0);
                cBoxQTGFpickup.SelectedIndex = (cBoxQTGFpickup.Enabled && cBoxQTGFpickup.Items.Count > 0) ? 0 : -1;

                // Index 2 in either the GF type or the QT GF type list counts as inverse GF. For
                // example, GF index 2 with QT GF index 0 still sets inverseGF true.
                bool inverseGF = (cBoxGFType.SelectedIndex == 2 || cBoxQTGFType.SelectedIndex == 2);
                // N/P type stays available only if at least one of the LT, ST or Inst pickup lists
                // is enabled and inverse GF is not selected. When disabled, its index goes to -1,
                // which raises cBoxNPType_SelectedIndexChanged.
                cBoxNPType.Enabled = ((cBoxLTpickup.Enabled || cBoxSTpickup.Enabled || cBoxInstpickup.Enabled) && !(inverseGF));
                cBoxNPType.SelectedIndex = (cBoxNPType.Enabled) ? cBoxNPType.SelectedIndex : -1;
                // Neutral overload needs the LT pickup list enabled and inverse GF not selected.
                // Clearing its check raises ckBxNeutralOL_CheckedChanged, which also recomputes
                // FVNOL.
                ckBxNeutralOL.Enabled = (cBoxLTpickup.Enabled && !(inverseGF));
                ckBxNeutralOL.Checked = (ckBxNeutralOL.Enabled && ckBxNeutralOL.Checked);

                // FVNOL's enabled state is recomputed here from the updated neutral overload and
                // N/P type controls.
                ckBxFVNOL.Enabled = (ckBxNeutralOL.Checked || (cBoxNPType.SelectedIndex > 0));
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }
        /// <summary>
        /// A quick-trip GF type change rebuilds the QT GF pickup list and resets its selection. It
        /// then repeats the inverse-GF lockout from cBoxGFType_SelectedIndexChanged, because either
        /// list can select index 2.
        /// </summary>
        private void cBoxQTGFType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("QT GF Type Changed: {0}", cBoxQTGFType.SelectedItem));
                populateQTGFpickup();
                // Only QT GF type index 0 disables the QT pickup list. The Enabled state of the
                // type list itself is not checked here, unlike for ckBxFVQTGF below.
                cBoxQTGFpickup.Enabled = (cBoxQTGFType.SelectedIndex != 0);
                cBoxQTGFpickup.SelectedIndex = (cBoxQTGFpickup.Enabled && cBoxQTGFpickup.Items.Count > 0) ? 0 : -1;
                ckBxFVQTGF.Enabled = (cBoxQTGFType.Enabled && cBoxQTGFType.SelectedIndex != 0);
                ckBxFVQTGF.Checked = (ckBxFVQTGF.Enabled && ckBxFVQTGF.Checked);

                // Same index-2 test and lockout as the GF type handler, so both handlers leave the
                // N/P and neutral overload controls in the same state.
                bool inverseGF = (cBoxGFType.SelectedIndex == 2 || cBoxQTGFType.SelectedIndex == 2);
                cBoxNPType.Enabled = ((cBoxLTpickup.Enabled || cBoxSTpickup.Enabled || cBoxInstpickup.Enabled) && !(inverseGF));
                cBoxNPType.SelectedIndex = (cBoxNPType.Enabled) ? cBoxNPType.SelectedIndex : -1;
                ckBxNeutralOL.Enabled = (cBoxLTpickup.Enabled && !(inverseGF));
                ckBxNeutralOL.Checked = (ckBxNeutralOL.Enabled && ckBxNeutralOL.Checked);

                ckBxFVNOL.Enabled = (ckBxNeutralOL.Checked || (cBoxNPType.SelectedIndex > 0));
                indicateSettingsChanged(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Shared handler for settings controls that need no side effects beyond marking the
        /// settings as pending.
        /// </summary>
        private void controlValueChanged(object sender, EventArgs e)
        {
            indicateSettingsChanged(true);
        }

        /// <summary>
        /// Applying settings goes through several gates in turn: the PIN check, a Yes/No
        /// confirmation that defaults to No, collectSettings filling outSettings, and a frequency
        /// check. Only then does applySettings send the settings.
        /// </summary>
        private void btnSendSettings_Click(object sender, EventArgs e)
        {
            try
            {
                _logWriter.log(String.Format("Apply Settings: Version {0}", lblDFrmHrdRev.Text));
                if (checkPIN())
                {
                    //DISPLAY THE YES/NO DIALOG IN CASE USER CLICKED THE SEND BUTTON BY ACCIDENT
                    DialogResult dlgResult = MessageBox.Show(APPLY_QUESTION, "InfoPro-MP-II", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    _logWriter.log(String.Format("Apply Settings Answer: {0}", dlgResult.ToString()));
                    if (dlgResult == DialogResult.Yes)
                    {
                        // Repaints the form once the confirmation dialog has closed, before the
                        // longer collect and apply steps begin.
                        this.Refresh();
                        collectSettings();
                        // A serial number that begins with "6" marks a 60 Hz-only unit. Any other
                        // outSettings.Frequency aborts with a warning before anything is sent. An
                        // empty serial number skips this check.
                        if (_serialNumber.Length > 0 && _serialNumber.StartsWith("6") && outSettings.Frequency != 60)
                        {
                            MessageBox.Show("Trip unit is factory-configured for 60Hz only and cannot be set for 50Hz!", "InfoPro-MP-II", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        applySettings();
                    }
                }
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The spinner counts in the opposite direction to the trip buffer index. For example, with
        /// Maximum 8, a Value of 8 shows trip index 0 and a Value of 1 shows index 7.
        /// </summary>
        private void numericUpDownTripNumber_ValueChanged(object sender, EventArgs e)
        {
            displayTripData(Convert.ToInt32(numericUpDownTripNumber.Maximum - numericUpDownTripNumber.Value));
        }
        /// <summary>
        /// Keeps the View menu check marks matching the selected tab when the user clicks a tab
        /// directly.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkViewMenuItem(tabControl.SelectedIndex);
        }
        private void readingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectTab raises SelectedIndexChanged only when the tab actually changes. The
            // explicit checkViewMenuItem call updates the menu even when that tab is already
            // selected.
            tabControl.SelectTab(tabReadings);
            checkViewMenuItem(tabControl.SelectedIndex);
        }
        private void waveformsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl.SelectTab(tabWaveforms);
            checkViewMenuItem(tabControl.SelectedIndex);
        }
        private void tripHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl.SelectTab(tabTripHistory);
            checkViewMenuItem(tabControl.SelectedIndex);
        }
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl.SelectTab(tabSettings);
            checkViewMenuItem(tabControl.SelectedIndex);
        }
        /// <summary>
        /// Each color menu item passes its MergeIndex offset from the USA item, so the USA item
        /// always yields 0. The other items yield their distance from it.
        /// </summary>
        private void phaseColorsUSAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkColorsMenuItem(phaseColorsUSAToolStripMenuItem.MergeIndex - phaseColorsUSAToolStripMenuItem.MergeIndex,
                COLORS_US, COLOR_NAME_USA);
        }
        private void phaseColorsCanadaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkColorsMenuItem(phaseColorsCanadaToolStripMenuItem.MergeIndex - phaseColorsUSAToolStripMenuItem.MergeIndex,
                COLORS_CA, COLOR_NAME_CA);
        }
        private void phaseColorsEUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkColorsMenuItem(phaseColorsEUToolStripMenuItem.MergeIndex - phaseColorsUSAToolStripMenuItem.MergeIndex,
                COLORS_EU, COLOR_NAME_EU);
        }
        /// <summary>
        /// Live voltages are drawn only when the status has the voltage-measured bit set and the
        /// trip bit clear. Otherwise the panel is filled with the group box back color.
        /// </summary>
        private void pnlVoltages_Paint(object sender, PaintEventArgs e)
        {
            //ONLY GRAPH ENABLED VOLTAGES
            if(((_dynamics.StatTU.Status & (uint)StatConfig.voltageMeasured) != 0) && ((_dynamics.StatTU.Status & (uint)StatConfig.trip) == 0))
                drawWaveforms(0, 0, 3, ref pnlVoltages, ref e);
            else
            {   //VOLTAGES NOT ENABLED - CLEAR THE GRAPH TO GRAY
                showDisabledPanel(e.Graphics, new Rectangle(new Point(0, 0), pnlVoltages.Size), grpVoltages.BackColor);
            }
        }
        private void pnlCurrents_Paint(object sender, PaintEventArgs e)
        {
            //CURRENTS ARE ALWAYS ENABLED
            drawWaveforms(0, 3, 3, ref pnlPhaseCurrents, ref e);
        }
        private void pnlNeutralCurrent_Paint(object sender, PaintEventArgs e)
        {
            //NEUTRAL IS ALWAYS ENABLED
            drawWaveforms(0, 6, 1, ref pnlNeutralCurrent, ref e);
        }
        private void pnlTripVoltages_Paint(object sender, PaintEventArgs e)
        {
            // Live waveforms use buffer 0, so trip buffers are passed as index + 1. With Maximum 8
            // and Value 8, trip index 0 is drawn from buffer 1.
            int index = Convert.ToInt32(numericUpDownTripNumber.Maximum - numericUpDownTripNumber.Value);
            // Trip voltages need a loaded trip buffer with the voltages-enabled and trip-complete
            // bits set and the comm-failure bit clear. Any other combination grays the panel.
            if ((_tripHistory.Trips != null) &&
                ((_tripHistory.Trips.TripBuf[index].TripStatus & (byte)TripHistory.TripStatus.VOLTAGES_ENABLED) != 0) &&
                ((_tripHistory.Trips.TripBuf[index].TripStatus & (byte)TripHistory.TripStatus.TRIP_COMPLETE) != 0) &&
                ((_tripHistory.Trips.TripBuf[index].TripStatus & (byte)TripHistory.TripStatus.COMM_FAILURE) == 0))
                drawWaveforms(index + 1, 0, 3, ref pnlTripVoltages, ref e);
            else
            {   //TRIP VOLTAGES BUFFER NOT COMPLETE! CLEAR THE GRAPH TO GRAY
                showDisabledPanel(e.Graphics, new Rectangle(new Point(0, 0), pnlTripVoltages.Size), grpTripVoltages.BackColor);
            }
        }
        private void pnlTripCurrents_Paint(object sender, PaintEventArgs e)
        {
            // Trip currents are drawn without the status checks applied to trip voltages.
            int index = Convert.ToInt32(numericUpDownTripNumber.Maximum - numericUpDownTripNumber.Value) + 1;
            drawWaveforms(index, 3, 3, ref pnlTripCurrents, ref e);
        }
        private void pnlTripNeutral_Paint(object sender, PaintEventArgs e)
        {
            int index = Convert.ToInt32(numericUpDownTripNumber.Maximum - numericUpDownTripNumber.Value) + 1;
            // Channel 6 is drawn when the neutral radio button is checked, otherwise channel 7.
            drawWaveforms(index, (radBtnNeutral.Checked ? 6 : 7), 1, ref pnlTripNeutral, ref e);
        }
        /// <summary>
        /// Switching between neutral and the other channel recolors the graphs, updates the
        /// displayed values for the current trip, and invalidates only the neutral panel so it
        /// repaints with the new channel.
        /// </summary>
        private void radBtnNeutral_CheckedChanged(object sender, EventArgs e)
        {
            int index = Convert.ToInt32(numericUpDownTripNumber.Maximum - numericUpDownTripNumber.Value);
            setColors();
            displayNeutralOrGF(index);
            pnlTripNeutral.Invalidate();
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Fetches fresh samples and RMS values, then redraws the readings waveforms. CTRating
            // is divided by 10 before the cast, so a rating of 800 is passed as 80.
            getSamplesRms();
            displayReadingsWaveforms((ushort)(inSettings.CTRating / 10), 
                (_dynamics.StatTU.Status & (uint)StatConfig.voltageMeasured) != 0, (_dynamics.StatTU.Status & (uint)StatConfig.trip) == 0);
        }
        private void btnGetCurrentSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // getCurrentSettings(true) is called here, the same as after a firmware upgrade or
                // decommission.
                getCurrentSettings(true);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }
        /// <summary>
        /// A firmware upgrade is allowed over USB after a PIN check, or with no connection at all.
        /// Other connection types get no response from this menu item.
        /// </summary>
        private void upgradeFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _logWriter.log("Upgrade Firmware");
            //CAN ONLY DO A USB TYPE CONNECTION PIN CHECK - ALLOW IF NO CONNECTION
            if ((_connection == CONNECTION_TYPE.USB && checkPIN()) || (_connection == CONNECTION_TYPE.NONE))
            {
                using (frmFirmware firmware = new frmFirmware(this))
                {
                    //Disable Timer While Firmware Form is Open
                    bool timerState = timer2.Enabled;
                    timer2.Enabled = false;
                    this.showConnectionStatus();
                    DialogResult result = firmware.ShowDialog();
                    try
                    {
                        if (result == DialogResult.OK)
                        {
                            // After a successful upgrade, the interface is closed and a fresh USB
                            // connection is tried. Settings are reloaded only if it connects. The
                            // timer is not restored on this path.
                            _commIntf.close();
                            if (getConnected(CONNECTION_TYPE.USB)) getCurrentSettings(true);
                        }
                        //Restore the Timer if the Form Exited with Cancel/Close
                        else timer2.Enabled = timerState;

                        showConnectionStatus();
                    }
                    catch (Exception ex)
                    {
                        // Errors from the reconnect go to intfPortError. Errors thrown by the
                        // firmware dialog itself are outside this try block.
                        intfPortError(ex.Message);
                    }
                }
            }
        }
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.getConnected(CONNECTION_TYPE.USB);
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help file set as helpProvider1's HelpNamespace.
            Help.ShowHelp(this, helpProvider1.HelpNamespace);
        }
        private void openSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // settingsFile keeps the chosen name after this, so it stays the current file for
                // later Save actions.
                settingsFile = openFileDialog1.FileName;
                parseSettings();
            }
        }
        /// <summary>
        /// Saves without a dialog, using whatever settingsFile already holds.
        /// </summary>
        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Save the Current Settings
            saveSettings();
        }
        private void saveSettingsAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // saveFileDialog1 is shared with Save Trip History As, so the last folder and file
            // name carry over between the two.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //Save the Current Settings as new File
                settingsFile = saveFileDialog1.FileName;
                saveSettings();
            }
        }
        private void saveTripHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Save the Current Trip History
            saveTripHistory();
        }
        private void saveTripHistoryAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets tripHistFile before saving, so later plain saves of the trip history use this
            // name.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tripHistFile = saveFileDialog1.FileName;
                saveTripHistory();
            }
        }
        /// <summary>
        /// Date and time come from two separate pickers and are packed into a TimeDate with byte
        /// fields. The year is stored as an offset from 2000, so 2024 is sent as 24, and
        /// milliseconds are always 0.
        /// </summary>
        private void setDateAndTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormDateTime FormDate = new FormDateTime())
                {
                    if (FormDate.ShowDialog() == DialogResult.OK)
                    {
                        DateTime date = FormDate.getDate();
                        DateTime time = FormDate.getTime();
                        TimeDate timeDate = new TimeDate();
                        timeDate.Year = (byte)(date.Year - 2000);
                        timeDate.Month = (byte)(date.Month);
                        timeDate.Day = (byte)(date.Day);
                        timeDate.Hour = (byte)(time.Hour);
                        timeDate.Minute = (byte)(time.Minute);
                        timeDate.Second = (byte)(time.Second);
                        timeDate.MilliSec = 0;
                        MsgTimeDate setTimeDate = new MsgTimeDate(new MsgHdr((byte)MsgDescr.SET_TIMEDATE, 0), timeDate);
                        SendMsg(setTimeDate);
                        // A missing or wrong acknowledge is expected to surface as an exception
                        // from CheckACK, which the catch below reports through intfPortError.
                        CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.SET_TIMEDATE);
                    }
                }
            }
            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }
        }
        /// <summary>
        /// Decommissioning needs the PIN and a Yes answer that defaults to No. The unit is then
        /// sent DECOMMISSION, and the default settings are read back and shown.
        /// </summary>
        private void resetToFactoryDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormProgress FormProg = null;
            try
            {
                _logWriter.log("Decommission Trip Unit");
                if (checkPIN())
                {
                    //DISPLAY THE QUESTION DIALOG
                    DialogResult result = MessageBox.Show(FRAM_QUESTION, "InfoPro-MP-II", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    _logWriter.log(String.Format("Decommission Trip Unit Answer: {0}", result.ToString()));
                    if (result == DialogResult.Yes)
                    {
                        //SHOW THE STATUS OF THE SETTINGS RESET OPERATION
                        FormProg = new FormProgress("Decommissioning Trip Unit ...");
                        this.Refresh();
                        MsgHdr decommission = new MsgHdr((byte)MsgDescr.DECOMMISSION, 0);
                        SendMsg(decommission);
                        // Blocks the UI thread for 3 seconds between the send and reading the
                        // acknowledge.
                        System.Threading.Thread.Sleep(3000);
                        CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.DECOMMISSION);
                        //GET AND DISPLAY THE DEFAULT SETTINGS
                        getCurrentSettings(true);
                    }
                }
            }
            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }
            finally
            {
                // The progress form is closed in finally, so it is also closed when the send or
                // acknowledge fails. It stays null if the user answered No.
                if (FormProg != null) FormProg.Close();
            }
        }
        private void setBreakerNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens with the current name. After the acknowledge, the label is
                // reloaded from the unit through getBreakerName rather than from the typed text.
                using (FormTextBox FormTxtBx = new FormTextBox("Enter Breaker Name", lblDBrkrName.Text, false))
                {
                    if (FormTxtBx.ShowDialog() == DialogResult.OK)
                    {
                        MsgBrkName message = new MsgBrkName(new MsgHdr((byte)MsgDescr.BRKR_NAME, 0), FormTxtBx.getText());
                        SendMsg(message);
                        CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.BRKR_NAME);
                        lblDBrkrName.Text = this.getBreakerName();
                    }
                }
            }
            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }
        }
        /// <summary>
        /// Copies five fields of inSettings into a new SystemSettings to hand to the dialog. The
        /// dialog's second argument is the opposite of the 60 Hz-only serial test in
        /// btnSendSettings_Click, and its third argument tells it whether a connection exists.
        /// </summary>
        private void systemSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //CREATE A COPY OF THE CURRENT SYSTEM SETTINGS FOR COMPARISON
                SystemSettings currentSysSettings = new SystemSettings();
                currentSysSettings.STRType = inSettings.STRType;
                currentSysSettings.CTRating = inSettings.CTRating;
                currentSysSettings.BrkrType = inSettings.BrkrType;
                currentSysSettings.VirtPlug = inSettings.VirtPlug;
                currentSysSettings.Frequency = inSettings.Frequency;
                     
                using (FormSysSet FormSys = new FormSysSet(currentSysSettings, (_serialNumber.Length <= 0 || !_serialNumber.StartsWith("6")), _connection != CONNECTION_TYPE.NONE, _firmwareRevision))
                {
                    if (FormSys.ShowDialog() == DialogResult.OK)
                    {
                        //GET THE NEW SYSTEM SETTINGS FROM THE SYSTEM SETTINGS FORM
                        SystemSettings newSysSettings = FormSys.GetSysSettings();  
                        // A firmware revision typed in the dialog is taken only when offline.
                        // While connected, the revision already held is kept.
                        _firmwareRevision = (_connection == CONNECTION_TYPE.NONE) ? FormSys.FrmRev : _firmwareRevision;
                        // processSysSettings runs before the change test, so the new values are
                        // processed even when the test finds no change.
                        processSysSettings(newSysSettings);

                        //COMPARE THE RETURNED REFERENCE TO THE CURRENT SYSTEM SETTINGS REFERENCE - IF SIMILAR -> NO CHANGE
                        if (newSysSettings != currentSysSettings)
                        {
                            //SETTINGS CHANGED - INDICATE SETTINGS HAVE CHANGED AND UPDATE THE DISPLAY
                            displaySystemSettings();
                            indicateSettingsChanged(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }
        }
        /// <summary>
        /// There is no try/catch here, so a send or acknowledge failure propagates out of the click
        /// handler. After a successful clear, the history is fetched again and redisplayed so the
        /// screen shows the emptied log.
        /// </summary>
        private void btnClrTripHist_Click(object sender, EventArgs e)
        {
            //EXTRA CONFIRMATION IS REQUIRED BEFORE ERASING LOG - NOT ON MANUAL
            if (MessageBox.Show("Trip history will be completely erased!", "InfoPro-MP-II", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                MsgHdr clearTripHist = new MsgHdr((byte)MsgDescr.CLR_TRIP_HIST, 0);
                SendMsg(clearTripHist);
                CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.CLR_TRIP_HIST);
                getTripHistory();
                displayTripHistory();
            }
        }
        private void btnRstEnergy_Click(object sender, EventArgs e)
        {
            //EXTRA CONFIRMATION IS REQUIRED BEFORE REFRESHING READINGS - NOT ON MANUAL
            if (MessageBox.Show("Energy counters will be reset to 0s!", "InfoPro-MP-II", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                MsgHdr resetEnergy = new MsgHdr((byte)MsgDescr.EN_RESET, 0);
                SendMsg(resetEnergy);
                CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.EN_RESET);
                // The readings are fetched once and used for both the display and
                // _dynamics.Measures, so the labels and the waveform data agree after the reset.
                Measurements measurements = getReadings();
                displayReadings(measurements);
                //UPDATE THE MEASUREMENTS USED IN THE WAVEFORMS
                _dynamics.Measures = measurements;
            }
        }
        private void btnRstAlarms_Click(object sender, EventArgs e)
        {
            //EXTRA CONFIRMATION IS REQUIRED BEFORE CLEARING ALARMS - NOT ON MANUAL
            if (MessageBox.Show("Alarms will be cleared!", "InfoPro-MP-II", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                MsgHdr resetAlarms = new MsgHdr((byte)MsgDescr.FV_RESET, 0);
                SendMsg(resetAlarms);
                CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.FV_RESET);
                // As with the energy reset, one fetch of the alarms feeds both the display and
                // _dynamics.RelAlarms.
                FVAlarms fvAlarms = getAlarms();
                displayAlarms(fvAlarms);
                //UPDATE THE ALARMS USED IN THE WAVEFORMS
                _dynamics.RelAlarms = fvAlarms;
            }
        }
        private void modbusConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is seeded with the five current Modbus values. A new
                // ModbusConfiguration is built from its getters and replaces _modbusConfig only
                // when Equals reports a difference, so an OK with no edits does not mark the
                // settings as changed.
                using (FormRS485 modbusConfig = new FormRS485(_modbusConfig.Enabled, _modbusConfig.RS485Addr, _modbusConfig.RS485BaudRate, _modbusConfig.RS485Parity, _modbusConfig.ReplyDelay))
                {
                    if (modbusConfig.ShowDialog() == DialogResult.OK)
                    {
                        //SETTINGS ACCEPTED - GET NEW SETTINGS FROM FORM
                        ModbusConfiguration newModbusConfig = new ModbusConfiguration();
                        newModbusConfig.Enabled = modbusConfig.getEnabled();
                        newModbusConfig.RS485Addr = modbusConfig.getAddress();
                        newModbusConfig.RS485BaudRate = modbusConfig.getBaudRate();
                        newModbusConfig.RS485Parity = modbusConfig.getParity();
                        newModbusConfig.ReplyDelay = modbusConfig.getReplyDelay();
                        //COMPARE THE RETURNED REFERENCE TO THE CURRENT SYSTEM SETTINGS STRUCTURE - IF SIMILAR -> NO CHANGE
                        if (!newModbusConfig.Equals(_modbusConfig))
                        {
                            //SETTINGS CHANGED - INDICATE SETTINGS HAVE CHANGED
                            _modbusConfig = newModbusConfig;
                            indicateSettingsChanged(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }

        }
        private void networkConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current _server value. _server is updated before
            // IntfClose, so the close call receives the newly entered address. The 200 ms pause
            // comes before the WiFi connection attempt.
            using (FormTextBox ac_pro_ip = new FormTextBox("Enter AC-PRO IP Address", _server, false))
            {
                if (ac_pro_ip.ShowDialog() == DialogResult.OK)
                {
                    _logWriter.log(String.Format("AC-PRO IP {0}", ac_pro_ip.getText()));
                    _server = ac_pro_ip.getText();
                    _commIntf.IntfClose(_server);
                    System.Threading.Thread.Sleep(200);
                    getConnected(CONNECTION_TYPE.WIFI);
                }
            }
        }
        /// <summary>
        /// Asks the unit for its network setup and reads the reply into a buffer sized to
        /// MsgNetworkSetup. The setup is used only if the reply's header type is
        /// GET_NET_SETUP_RESPONSE. On a failed read or a wrong type, mySetup stays null and the
        /// dialog opens with only _server as a starting point.
        /// </summary>
        private void networkSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NetworkSetup mySetup = null;
                //REQUEST THE NETWORK SETUP
                MsgHdr setupQuery = new MsgHdr((byte)MsgDescr.GET_NET_SETUP, 0);
                SendMsg(setupQuery);
                byte[] netSetupRcvBuf = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MsgNetworkSetup))];
                //READ THE END OF MESSAGE RESPONSE
                if (readResponse(ref netSetupRcvBuf, false, 0))
                {
                    //CONVERT RECEIVE BUFFER TO COMMUNICATIONS STRUCT
                    MsgNetworkSetup myMessage = (MsgNetworkSetup)AC_PRO.Support.RawDataToObject(ref netSetupRcvBuf, typeof(MsgNetworkSetup));
                    if (myMessage.Hdr.Type == (byte)MsgDescr.GET_NET_SETUP_RESPONSE)
                    {
                        mySetup = myMessage.Setup;
                    }
                }
                //NETWORK SETUP RESULT IS NULL IF NETWORK ADAPTER WAS FACTORY RESET - ALLOW SETTINGS TO BE ENTERED!
                using (FormNetworkSetup FormNetSetup = (mySetup == null) ? new FormNetworkSetup(_server) :
                    new FormNetworkSetup(mySetup.DHCP, mySetup.IPAddress, mySetup.Mask, mySetup.Gateway, mySetup.DNS1, mySetup.DNS2, mySetup.SecurityType, mySetup.EncryptType, System.Text.Encoding.ASCII.GetString(mySetup.SSID).TrimEnd('\0'))) 
                {
                    if (FormNetSetup.ShowDialog() == DialogResult.OK)
                    {
                        NetworkSetup setup = new NetworkSetup();
                        //USER HAS MODIFIED THE NETWORK SETUP - GET THE NEW SETTINGS FROM FORM
                        setup.DHCP = FormNetSetup.getDHCP();
                        // Static address fields are copied only when DHCP is 0. With DHCP on, they
                        // keep the defaults of the new NetworkSetup.
                        if (setup.DHCP == 0)
                        {
                            setup.IPAddress = FormNetSetup.getIP();
                            setup.Mask = FormNetSetup.getMask();
                            setup.Gateway = FormNetSetup.getGateway();
                            setup.DNS1 = FormNetSetup.getDNS1();
                            setup.DNS2 = FormNetSetup.getDNS2();
                        }
                        setup.SSID = FormNetSetup.getNetworkName();
                        setup.SecurityType = FormNetSetup.getSecurityType();
                        setup.EncryptType = FormNetSetup.getEncryptionType();
                        setup.Password = FormNetSetup.getPassword();
                        setup.Save = FormNetSetup.getSaveSettings();
                        //SEND THE NEW NETWORK SETUP
                        MsgNetworkSetup message = new MsgNetworkSetup(new MsgHdr((byte)MsgDescr.SET_NET_SETUP, 0), setup);
                        SendMsg(message);
                        //READ THE ACKNOWLEDGE
                        Wait(6000, "Network Adapter Setup...");
                        CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.SET_NET_SETUP);
                    }
                }
            }
            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }
        }
        private void webSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // User name and password both start empty. This handler has no try/catch around the
            // send and acknowledge.
            using (FormTextBox2 user_pass = new FormTextBox2("Enter User Name", "Enter Password", "", "", false, true))
            {
                if (user_pass.ShowDialog() == DialogResult.OK)
                {
                    MsgNetWebSetup message = new MsgNetWebSetup(new MsgHdr((byte)MsgDescr.NET_WEB_USER_PW, 0), user_pass.getText1(), user_pass.getText2());
                    SendMsg(message);
                
                    CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.NET_WEB_USER_PW);
                }
            }
        }
        private void userPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the dialog with an empty starting text. Its third argument is true here, while
            // the breaker-name and IP dialogs pass false.
            using (FormTextBox user_pass = new FormTextBox("Enter User Password", "", true))
            {
                if (user_pass.ShowDialog() == DialogResult.OK)
                {
                    MsgTripUnitPwd message = new MsgTripUnitPwd(new MsgHdr((byte)MsgDescr.TRIP_UNIT_USER_PW, 0), user_pass.getText());
                    SendMsg(message);
                    CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.TRIP_UNIT_USER_PW);
                }
            }
        }
        /// <summary>
        /// The restart, connect, disconnect and factory-reset handlers send the same
        /// SET_NET_ADPTR_STATE message. Only the NET_ADPTR_CMD value in State differs.
        /// </summary>
        private void restartNetworkAdapterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The Network Adapter Will Restarted.\r\nNetwork Connection Will be Lost!", "InfoPro-MP-II", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                NetworkAdaperState state = new NetworkAdaperState();
                state.State = (byte)NET_ADPTR_CMD.NET_ADPTR_RESTART;
                MsgNetworkState message = new MsgNetworkState(new MsgHdr((byte)MsgDescr.SET_NET_ADPTR_STATE, 0), state);
                SendMsg(message);
                CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.SET_NET_ADPTR_STATE);
            }
        }
        /// <summary>
        /// Sends NET_ADPTR_CONNECT after an OK/Cancel confirmation, then checks the acknowledge.
        /// There is no try/catch, so a failure leaves this handler unhandled.
        /// </summary>
        private void connectNetworkAdapterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Connect the Network Adapter to the Wireless Network", "InfoPro-MP-II", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                NetworkAdaperState state = new NetworkAdaperState();
                state.State = (byte)NET_ADPTR_CMD.NET_ADPTR_CONNECT;
                MsgNetworkState message = new MsgNetworkState(new MsgHdr((byte)MsgDescr.SET_NET_ADPTR_STATE, 0), state);
                SendMsg(message);
                CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.SET_NET_ADPTR_STATE);
            }
        }
        /// <summary>
        /// Sends NET_ADPTR_DISCONNECT. The warning states the network connection will be lost, so
        /// the acknowledge read right after it depends on the reply arriving first.
        /// </summary>
        private void disconnectNetworkAdapterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Disconnect the Network Adapter from the Wireless Network.\r\nNetwork Connection Will be Lost!", "InfoPro-MP-II", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                NetworkAdaperState state = new NetworkAdaperState();
                state.State = (byte)NET_ADPTR_CMD.NET_ADPTR_DISCONNECT;
                MsgNetworkState message = new MsgNetworkState(new MsgHdr((byte)MsgDescr.SET_NET_ADPTR_STATE, 0), state);
                SendMsg(message);
                CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.SET_NET_ADPTR_STATE);
            }
        }
        /// <summary>
        /// Sends NET_ADPTR_FACTORY after an OK/Cancel confirmation. After a factory reset,
        /// networkSetupToolStripMenuItem_Click can receive a null setup and falls back to seeding
        /// its form with _server.
        /// </summary>
        private void resetNetworkAdapterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The Network Adapter Will be Reset to Factory Defaults.\r\nNetwork Connection Will be Lost!", "InfoPro-MP-II", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                NetworkAdaperState state = new NetworkAdaperState();
                state.State = (byte)NET_ADPTR_CMD.NET_ADPTR_FACTORY;
                MsgNetworkState message = new MsgNetworkState(new MsgHdr((byte)MsgDescr.SET_NET_ADPTR_STATE, 0), state);
                SendMsg(message);
                CheckACK((ushort)(_msgSeq - 1), (byte)MsgDescr.SET_NET_ADPTR_STATE);
            }
        }
    }
}
