/*
 * Turns device data into what the main form shows: live measurements, the status word, trip-relay
 * alarm flags, system settings, the trip history and waveform samples each become label text, list
 * rows or enabled and visible states. Several members share form state: processStatus stores the
 * last status in _dynamics.StatTU, which displayReadings reads for its voltage flags, and
 * processSysSettings keeps inSettings, whose CTRating sets the display limits here and in
 * showNPValues. The trip methods read _tripHistory.Trips, and the waveform methods read the
 * _samples grid, which initSamplesStorage must fill before any of them run. The static text
 * helpers share one convention: "LOW" below a limit, "n/a" when voltage is measured but not valid,
 * and an empty string when it is not measured.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the live metering controls from one Measurements sample, using the last status
        /// stored by processStatus rather than anything in the sample itself to decide whether
        /// voltage-based values are shown.
        /// </summary>
        private void displayReadings(Measurements readings)
        {
            // Currents below a tenth of the CT rating are not shown as numbers: a CTRating of 800
            // gives a limit of 80, and integer division truncates, so 805 also gives 80.
            ushort iDisplayLimit = (ushort)(inSettings.CTRating / 10);

            // vdm says voltages are measured at all, and vdmOK says the trip bit is clear; the
            // helpers show "n/a" when the first holds but not the second.
            bool vdm = (_dynamics.StatTU.Status & (uint)StatConfig.voltageMeasured) != 0;
            bool vdmOK = (_dynamics.StatTU.Status & (uint)StatConfig.trip) == 0;

            // Frequency arrives in hundredths of a hertz, so 6000 displays as "60" and 5995 as
            // "59.95".
            lblDFrequency.Text = (Convert.ToSingle(readings.Freq) / 100).ToString();

            segVab.Text = getPhaseVoltageText(readings.Vab, vdm, vdmOK);
            segVbc.Text = getPhaseVoltageText(readings.Vbc, vdm, vdmOK);
            segVca.Text = getPhaseVoltageText(readings.Vca, vdm, vdmOK);

            // A phase current exactly at the limit is still shown (>=), whereas the trip-history
            // current text needs it to be strictly above the limit.
            segIa.Text = (readings.Ia >= iDisplayLimit) ? readings.Ia.ToString("D") : "LOW";
            segIb.Text = (readings.Ib >= iDisplayLimit) ? readings.Ib.ToString("D") : "LOW";
            segIc.Text = (readings.Ic >= iDisplayLimit) ? readings.Ic.ToString("D") : "LOW";
            // Neutral and ground-fault currents below the limit go blank instead of showing "LOW".
            segIn.Text = (readings.In >= iDisplayLimit) ? readings.In.ToString("D") : "";

            segIgf.Text = (readings.Igf >= iDisplayLimit) ? readings.Igf.ToString("D") : "";

            // Real and apparent power pass through the same LOW/n/a rules, and the power factor is
            // derived from both of those results, not from the factor value alone.
            segPwrReal.Text = getPowerText(readings, readings.KWtotal, vdm, vdmOK, iDisplayLimit);
            segPwrAppar.Text = getPowerText(readings, readings.KVAtotal, vdm, vdmOK, iDisplayLimit);
            segPwrFactor.Text = getPowerFactorText(readings, readings.PFtotal, vdm, vdmOK, iDisplayLimit);

            // Energy totals need only the voltage-measured bit; unlike power they still show when
            // the trip bit is set.
            segEnergyReal.Text = vdm ? readings.KWHr.ToString("D") : "";
            segEnergyAppar.Text = vdm ? readings.KVAHr.ToString("D") : "";
        }

        /// <summary>
        /// Rebuilds the trip-relay alarm rows in the shared alarm list without touching the status
        /// rows that processStatus writes there.
        /// </summary>
        private void displayAlarms(FVAlarms alarms)
        {
            // The rows added last time carry the alarms as their Tag; the status rows of
            // processStatus carry none and stay.
            for (int i = lstViewAlarms.Items.Count - 1; i >= 0; i--)
            {
                // Walking from the last index down keeps RemoveAt from shifting rows that have not
                // been visited yet.
                if (lstViewAlarms.Items[i].Tag != null)
                {
                    lstViewAlarms.Items.RemoveAt(i);
                }
            }

            // One red row for each set trip relay bit, named as its check box on the Settings
            // tab: LT 1, ST 2, I 4, GF 8, QTI 16, QT GF 32, OT 64, SB 128, NOL 256.
            CheckBox[] relays = { ckBxFVLT, ckBxFVST, ckBxFVI, ckBxFVGF, ckBxQTI, ckBxFVQTGF, ckbxFVOT, ckbxFVSB, ckBxFVNOL };
            for (int i = 0; i < relays.Length; i++)
            {
                if ((alarms.Flags & (0x01 << i)) != 0)
                {
                    // Setting Tag to the alarms object is what lets the removal loop above tell
                    // these rows apart on the next call.
                    lstViewAlarms.Items.Add(new ListViewItem(relays[i].Text) { ForeColor = Color.Red, Tag = alarms });
                }
            }
        }

        /// <summary>
        /// Applies a status word to the form: group and menu enabling is refreshed on every call,
        /// but the alarm list is rebuilt and the status stored only when the word differs from the
        /// one stored last time.
        /// </summary>
        private void processStatus(StatusTU status)
        {
            // Voltage, power and energy groups depend on the same voltageMeasured bit that
            // displayReadings treats as voltage data being present.
            grpVoltages.Enabled = grpPower.Enabled = grpEnergy.Enabled = (status.Status & (uint)StatConfig.voltageMeasured) > 0;
            // The ZSI group, the Modbus configuration menu and the network menu each follow one
            // status bit (0x100000, 0x40000 and 0x80000 in that order).
            grpZSI.Enabled = (status.Status & 0x100000) > 0;
            modbusConfigToolStripMenuItem.Enabled = (status.Status & 0x40000) > 0;
            networkToolStripMenuItem.Enabled = (status.Status & 0x80000) > 0;
            // Comparing with _dynamics.StatTU before it is overwritten below is what limits the
            // list rebuild to actual changes.
            if (status.Status != _dynamics.StatTU.Status)
            {
                // Clear also drops the tagged relay rows from displayAlarms, so those stay gone
                // until displayAlarms runs again.
                lstViewAlarms.Items.Clear();
                // Sizes the single column to the list's width minus 4 so the row text takes the
                // full width.
                lstViewAlarms.Columns[0].Width = lstViewAlarms.Width - 4;

                // Only bits in this mask are listed. The fixed part 0x20039 covers bits 0, 3, 4, 5
                // and 17; one more bit is added: 0x200000 when that bit is set and 0x2000 is
                // clear, otherwise 0x2000. For example, a status of 0x200000 gives 0x220039, and
                // 0x202000 gives 0x22039.
                uint iStatusSetMask = (uint)(0x20039 |
                                        (((status.Status & 0x200000) > 0 && (status.Status & 0x2000) == 0) ?
                                        0x200000 : 0x2000));

                // Entry i of AlarmConditions.Status describes bit i, with Item1 as the set text,
                // Item2 as the clear text and Item3 choosing when a row appears.
                for (int i = 0; i < AlarmConditions.Status.Length; i++)
                {
                    uint iAlarmMask = (uint)(0x01 << i);

                    if ((iStatusSetMask & iAlarmMask) > 0)
                    {
                        // SET_DISPLAY entries add a red row only while their bit is set,
                        // CLR_DISPLAY entries only while it is clear, and BOTH_DISPLAY entries
                        // always add a black row with whichever text matches the bit.
                        if ((status.Status & iAlarmMask) > 0 && AlarmConditions.Status[i].Item3 == AlarmConditions.DISPLAY_TYPE.SET_DISPLAY)
                        {
                            lstViewAlarms.Items.Add(new ListViewItem(AlarmConditions.Status[i].Item1));
                            lstViewAlarms.Items[lstViewAlarms.Items.Count - 1].ForeColor = Color.Red;
                        }
                        if ((status.Status & iAlarmMask) == 0 && AlarmConditions.Status[i].Item3 == AlarmConditions.DISPLAY_TYPE.CLR_DISPLAY)
                        {
                            lstViewAlarms.Items.Add(new ListViewItem(AlarmConditions.Status[i].Item2));
                            lstViewAlarms.Items[lstViewAlarms.Items.Count - 1].ForeColor = Color.Red;
                        }
                        if (AlarmConditions.Status[i].Item3 == AlarmConditions.DISPLAY_TYPE.BOTH_DISPLAY)
                        {
                            lstViewAlarms.Items.Add(new ListViewItem(((status.Status & iAlarmMask) > 0) ? AlarmConditions.Status[i].Item1 : AlarmConditions.Status[i].Item2));
                            lstViewAlarms.Items[lstViewAlarms.Items.Count - 1].ForeColor = Color.Black;
                        }
                    }
                }

                // Storing the word here is what displayReadings and the next call's comparison
                // read.
                _dynamics.StatTU = status;

                showConnectionStatus();
            }
        }

        /// <summary>
        /// Copies incoming system settings into inSettings and runs each change handler only after
        /// its field has been updated, so the handlers read the new value.
        /// </summary>
        private void processSysSettings(SystemSettings settings)
        {
            inSettings.Frequency = settings.Frequency;

            // The neutral protection controls appear only for firmware at or above
            // FormSysSet.REL_3_VERSION; this is rechecked on every call.
            showNP(_firmwareRevision >= FormSysSet.REL_3_VERSION);

            // A stored STRType of 0 counts as not yet applied, so STRTypeChanged runs on the first
            // settings even when the incoming type matches; the other fields react only to a real
            // difference.
            if (inSettings.STRType == 0 || (inSettings.STRType != settings.STRType))
            {
                inSettings.STRType = settings.STRType;
                STRTypeChanged();
            }

            if (inSettings.BrkrType != settings.BrkrType)
            {
                inSettings.BrkrType = settings.BrkrType;
                BrkrTypeChanged();
            }

            // A new CTRating also moves the current display limit used by displayReadings and the
            // floor and caps in showNPValues.
            if (inSettings.CTRating != settings.CTRating)
            {
                inSettings.CTRating = settings.CTRating;
                CTratingChanged();
            }

            if (inSettings.VirtPlug != settings.VirtPlug)
            {
                inSettings.VirtPlug = settings.VirtPlug;
                RatingPlugChanged();
            }
        }

        /// <summary>
        /// Shows either the neutral protection trip group with its caption and child controls, or
        /// the neutral overload check box in its place, never both.
        /// </summary>
        private void showNP(Boolean show)
        {
            grpNP.Text = show ? "Neutral Protection Trip" : "";
            foreach (Control ctrl in grpNP.Controls)
                ctrl.Visible = show;
            ckBxNeutralOL.Visible = !show;
        }

        /// <summary>
        /// Each neutral protection pickup is the neutral percentage times the matching phase pickup
        /// over 100, truncated, shown only when both controls are enabled (the product of the two
        /// 0/1 conversions is positive only then).
        /// </summary>
        private void showNPValues()
        {
            // Long time has a floor of 40% of CTRating: NPP 60 with an LT pickup of 800 gives 480,
            // and against a CTRating of 800 the floor of 320 leaves 480.
            txtNPLT.Text = (Convert.ToUInt16(numUpDownNPP.Enabled) *
                Convert.ToUInt16(cBoxLTpickup.Enabled) > 0) ?
               Math.Max((int)numUpDownNPP.Value * Convert.ToInt32(cBoxLTpickup.SelectedItem) / 100,
               40 * inSettings.CTRating / 100).ToString() : "";

            // Short time is capped at ten times CTRating: NPP 100, an ST pickup of 10000 and a
            // CTRating of 800 give min(10000, 8000) = 8000.
            txtNPST.Text = (Convert.ToUInt16(numUpDownNPP.Enabled) *
             Convert.ToUInt16(cBoxSTpickup.Enabled) > 0) ?
             Math.Min((int)numUpDownNPP.Value * Convert.ToInt32(cBoxSTpickup.SelectedItem) / 100,
             10 * inSettings.CTRating).ToString() : "";

            // Instantaneous uses the same cap of ten times CTRating as short time, with the
            // instantaneous pickup as its base.
            txtNPInst.Text = (Convert.ToUInt16(numUpDownNPP.Enabled) *
             Convert.ToUInt16(cBoxInstpickup.Enabled) > 0) ?
               Math.Min((int)numUpDownNPP.Value * Convert.ToInt32(cBoxInstpickup.SelectedItem) / 100,
               10 * inSettings.CTRating).ToString() : "";
        }

        /// <summary>
        /// Rebuilds the trip counter list and total from the stored history and then shows the
        /// details of buffer 0; with no history loaded it changes nothing, and any exception is
        /// passed to internalError.
        /// </summary>
        private void displayTripHistory()
        {
            try
            {
                TripHist trips = _tripHistory.Trips;
                if (trips != null)
                {
                    uint totalTrips = 0;
                    TripDescriptor[] tdarray = getTripDescriptors(trips);
                    lstViewTrips.Items.Clear();
                    foreach (TripDescriptor td in tdarray)
                    {
                        // Trip types with a zero counter get no row, so the list holds only types
                        // that have tripped.
                        if (td.Counter > 0)
                        {
                            totalTrips += td.Counter;
                            lstViewTrips.Items.Add(new ListViewItem(new string[] { td.Name, td.Counter.ToString() }));
                        }
                    }
                    lblDTotalTripCount.Text = totalTrips.ToString();
                    // The selectable trip number is capped by the total count, the buffer count
                    // and 8: 12 trips with 10 buffers allow 1 to 8, and 3 trips allow 1 to 3.
                    numericUpDownTripNumber.Maximum = Math.Min(totalTrips, Math.Min(8, trips.NumBuffers));
                    // With no trips both bounds are 0, and the zero total then sends
                    // displayTripData into its clearing branch.
                    numericUpDownTripNumber.Minimum = (totalTrips > 0) ? 1 : 0;
                    numericUpDownTripNumber.Value = numericUpDownTripNumber.Maximum;

                    // The buffer index is Maximum minus Value, so with Value just set to Maximum
                    // this call always shows index 0.
                    displayTripData(Convert.ToInt32(numericUpDownTripNumber.Maximum - numericUpDownTripNumber.Value));
                }
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Shows one stored trip record: its type name, voltages, currents, neutral or ground-fault
        /// current, time stamp, breaker clearing time and waveforms. It clears all of these when
        /// there are no trips or the index is out of range.
        /// </summary>
        private void displayTripData(Int32 tripIndex)
        {
            try
            {
                TripHist trips = _tripHistory.Trips;
                uint totalTrips = getTotalTripsNum(trips);
                // Trip voltages are only shown as valid when voltages were enabled, the trip
                // completed and no communication failure was recorded.
                bool vdm = (trips.TripBuf[tripIndex].TripStatus & (byte)TripHistory.TripStatus.VOLTAGES_ENABLED) > 0;
                bool vok = ((trips.TripBuf[tripIndex].TripStatus & (byte)TripHistory.TripStatus.TRIP_COMPLETE) > 0) &&
                    ((trips.TripBuf[tripIndex].TripStatus & (byte)TripHistory.TripStatus.COMM_FAILURE) == 0);
                grpTripVoltages.Enabled = vdm && vok;

                // The index must fall inside both the buffer count reported by the device and the
                // eight slots the form uses.
                if (totalTrips > 0 && (tripIndex < trips.NumBuffers) && tripIndex < 8)
                {
                    // The limit uses the CT rating saved with the trip, not the current setting:
                    // 800 gives 80, and Convert.ToUInt32 rounds the product to the nearest whole
                    // number instead of truncating it.
                    uint tripDisplayLimit = Convert.ToUInt32(trips.TripBuf[tripIndex].CTRating * .1);
                    byte tripNum = trips.TripBuf[tripIndex].TripType;
                    string tripName = "";

                    foreach (TripDescriptor td in getTripDescriptors(trips))
                    {
                        totalTrips += td.Counter;

                        // Analog and digital instantaneous trips share a name, so either type code
                        // shows "Instantaneous"; an unknown code leaves the type label empty.
                        if ((byte)td.TripType == tripNum)
                            tripName = td.Name;
                    }
                    lblDTripType.Text = tripName;

                    lblDPhaseVab.Text = getPhaseVoltageText(trips.TripBuf[tripIndex].Vab, vdm, vok);
                    lblDPhaseVbc.Text = getPhaseVoltageText(trips.TripBuf[tripIndex].Vbc, vdm, vok);
                    lblDPhaseVca.Text = getPhaseVoltageText(trips.TripBuf[tripIndex].Vca, vdm, vok);

                    lblDPhaseA.Text = getPhaseCurrentText(tripNum, trips.TripBuf[tripIndex].Ia, tripDisplayLimit);
                    lblDPhaseB.Text = getPhaseCurrentText(tripNum, trips.TripBuf[tripIndex].Ib, tripDisplayLimit);
                    lblDPhaseC.Text = getPhaseCurrentText(tripNum, trips.TripBuf[tripIndex].Ic, tripDisplayLimit);

                    displayNeutralOrGF(tripIndex);

                    // The record stores the year as an offset from 2000, so a stored 24 becomes
                    // 2024.
                    DateTime tripTime = new DateTime(2000 + trips.TripBuf[tripIndex].Time.Year,
                         trips.TripBuf[tripIndex].Time.Month, trips.TripBuf[tripIndex].Time.Day,
                         trips.TripBuf[tripIndex].Time.Hour, trips.TripBuf[tripIndex].Time.Minute, trips.TripBuf[tripIndex].Time.Second);
                    lblDTripDate.Text = tripTime.ToString("MMM dd, yyyy");
                    lblDTripTime.Text = tripTime.ToString("T");
                    // BCT is in tenths of a millisecond: 0 shows "n/a", 125 shows "12.5 ms", and
                    // values from 0x270F (9999) upward show "STUCK".
                    lblDPhaseABrkrClrTime.Text = (trips.TripBuf[tripIndex].BCT != 0) ?
                        ((trips.TripBuf[tripIndex].BCT < 0x270F) ? (Convert.ToSingle(trips.TripBuf[tripIndex].BCT) / 10f).ToString() + " ms" :
                        "STUCK") : "n/a";

                    // Clearing times from 333 (33.3 ms) upward are drawn in red; 0 and other
                    // shorter times stay black.
                    lblDPhaseABrkrClrTime.ForeColor = (trips.TripBuf[tripIndex].BCT < 333) ?
                        Color.Black : Color.Red;

                    displayTripWaveforms(tripIndex);
                }
                else
                {
                    lblDTripType.Text = "";
                    lblDPhaseVab.Text = "";
                    lblDPhaseVbc.Text = "";
                    lblDPhaseVca.Text = "";

                    lblDPhaseA.Text = "";
                    lblDPhaseB.Text = "";
                    lblDPhaseC.Text = "";
                    lblDNeutral.Text = "";

                    lblDTripDate.Text = "";
                    lblDTripTime.Text = "";

                    lblDPhaseABrkrClrTime.Text = "";

                    // Clearing also zeroes the stored trip waveforms, so the trip panels redraw
                    // empty.
                    clearTripWaveforms();
                }
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Builds one descriptor per trip type, in the order the trip list shows them; the order
        /// only affects display.
        /// </summary>
        public TripDescriptor[] getTripDescriptors(TripHist tripHist)
        {
            return new TripDescriptor[] {
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_LT, "Long Time", "LT", tripHist.LT),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_ST, "Short Time", "ST", tripHist.ST),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_GF, "Ground Fault", "GF", tripHist.GF),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_GF_QT, "QT Ground Fault", "QT-GF", tripHist.QTGF),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_INST_ANALOG, "Instantaneous", "I", (ushort)(tripHist.InstAT + tripHist.InstDT)),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_INST_DIGITAL, "Instantaneous", "I", 0),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_INST_QT_ANALOG, "QT Instantaneous", "QT-I", (ushort)(tripHist.InstQTAT + tripHist.InstQTDT)),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_INST_QT_DIGITAL, "QT Instantaneous", "QT-I", 0),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_ZSI_ST, "ZSI-ST", "ZSI-ST", tripHist.ZSIST),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_ZSI_GF, "ZSI-GF", "ZSI-GF", tripHist.ZSIGF),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_NOL, "Neutral Overload", "NOL", tripHist.NOL),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_CT_TEMPERATURE, "Over Temp", "OT", tripHist.Temperature),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_UV, "Under Voltage", "UV", tripHist.UV),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_OV, "Over Voltage", "OV", tripHist.OV),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_FORCED, "MODBUS Forced", "Forced", tripHist.Modbus),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_SAFETY, "Safe-T-Trip", "SAFE-T", tripHist.STT),
        new TripDescriptor(TRIP_TYPE.TRIP_TYPE_SLUGGISH_BRK, "Sluggish Breaker", "SB", tripHist.SBEvt)
            };
        }

        /// <summary>
        /// Sums every descriptor counter; displayTripData uses this total to decide whether there
        /// is anything to show.
        /// </summary>
        public uint getTotalTripsNum(TripHist tripHist)
        {
            uint totalTrips = 0;
            foreach (TripDescriptor td in getTripDescriptors(tripHist))
                totalTrips += td.Counter;
            return totalTrips;
        }

        private string getPhaseCurrentText(byte tripType, ushort current, uint tripDisplayLimit)
        {
            // 0xFFFF marks a current beyond the measurable range. The instantaneous trip types show
            // "> Pick-up" instead of a value.
            if (current != 0xFFFF)
            {
                if (tripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_ANALOG || tripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_DIGITAL ||
                    tripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_QT_ANALOG || tripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_QT_DIGITAL)
                    return "> Pick-up";
                else
                    return (current > tripDisplayLimit) ? current.ToString() + "A" : "LOW";
            }
            else
                return "> 12xCT";
        }

        /// <summary>
        /// Shared by the live, trip and waveform displays: a valid reading of 50 V or more shows
        /// as, for example, "480V", below 50 shows "LOW", voltage that is measured but not valid
        /// shows "n/a", and with no voltage measured the result is empty.
        /// </summary>
        public static string getPhaseVoltageText(ushort voltage, bool vdm, bool vdmOK)
        {
            string voltageText = "";
            if (vdm && vdmOK)
                voltageText = (voltage >= 50) ? voltage.ToString("D") + "V" : "LOW";
            else if (vdm && !vdmOK)
                voltageText = "n/a";

            return voltageText;
        }

        public static string getPowerText(Measurements measures, int power, bool vdm, bool vdmOK, uint displayLimit)
        {
            string powerText = "";
            if (vdm && vdmOK)
            {
                // Power is "LOW" only when every phase is unusable, meaning its current is under
                // the limit or its paired line voltage (Ia with Vab, Ib with Vbc, Ic with Vca) is
                // under 50. One good phase is enough to show the number.
                if ((measures.Ia < displayLimit || measures.Vab < 50) &&
                    (measures.Ib < displayLimit || measures.Vbc < 50) &&
                    (measures.Ic < displayLimit || measures.Vca < 50))
                    powerText = "LOW";
                else
                    powerText = (Math.Abs(power) <= 9999) ? power.ToString("D") : "----";
            }
            else if (vdm && !vdmOK)
                powerText = "n/a";

            return powerText;
        }

        /// <summary>
        /// Power factor reuses getPowerText for both real and apparent power and shows "n/a" if
        /// either one is "LOW" or "n/a". A "----" power still lets the factor through, and with no
        /// voltage measured the result is empty.
        /// </summary>
        public static string getPowerFactorText(Measurements measures, int factor, bool vdm, bool vdmOK, uint displayLimit)
        {
            string factorText = "";
            string activePowerText = getPowerText(measures, measures.KWtotal, vdm, vdmOK, displayLimit);
            string apparentPowerText = getPowerText(measures, measures.KVAtotal, vdm, vdmOK, displayLimit);

            if (vdm)
                factorText = (activePowerText == "LOW" || activePowerText == "n/a" || apparentPowerText == "LOW" || apparentPowerText == "n/a") ? "n/a" : factor.ToString("D");

            return factorText;
        }

        /// <summary>
        /// Fills the single neutral/ground-fault label for one trip, chosen by the radio buttons.
        /// It does nothing if no history is loaded, in which case the label keeps its old text.
        /// </summary>
        private void displayNeutralOrGF(Int32 tripIndex)
        {
            if (_tripHistory.Trips != null)
            {
                TripData tData = _tripHistory.Trips.TripBuf[tripIndex];

                // Same tenth-of-CT-rating limit as displayTripData, but rounded through UInt16.
                uint tripDisplayLimit = Convert.ToUInt16(tData.CTRating * 0.1);

                if (radBtnNeutral.Checked)
                {
                    // A neutral current must be strictly above the limit and otherwise shows
                    // "LOW", while a low ground-fault current below goes blank.
                    lblDNeutral.Text = (tData.In > tripDisplayLimit) ? tData.In.ToString() + "A" : "LOW";
                }
                else
                {
                    // 0xFFFF ground-fault current shows "> 2xCT". The instantaneous trip types leave
                    // the field blank.
                    if (tData.Igf != 0xFFFF)
                    {
                        if (tData.TripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_ANALOG || tData.TripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_DIGITAL ||
                            tData.TripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_QT_ANALOG || tData.TripType == (byte)TRIP_TYPE.TRIP_TYPE_INST_QT_DIGITAL)
                            lblDNeutral.Text = "";
                        else
                            lblDNeutral.Text = (tData.Igf > tripDisplayLimit) ? tData.Igf.ToString() + "A" : "";
                    }
                    else
                        lblDNeutral.Text = "> 2xCT";
                }
            }
        }

        /// <summary>
        /// Refreshes the live waveform values and invalidates the three live panels so WinForms
        /// repaints them on its next paint pass.
        /// </summary>
        private void displayReadingsWaveforms(ushort displayLimit, bool vdm, bool vOK)
        {
            displayReadingsWaveformsValues(displayLimit, vdm, vOK);

            pnlVoltages.Invalidate();
            pnlPhaseCurrents.Invalidate();
            pnlNeutralCurrent.Invalidate();
        }

        /// <summary>
        /// Uses the RMS values in _waveform_rms with the same rules as the live readings: currents
        /// at or above the limit are shown, low phases read "LOW" and a low neutral goes blank.
        /// </summary>
        private void displayReadingsWaveformsValues(ushort displayLimit, bool vdm, bool vOK)
        {
            lblDWaveVab.Text = getPhaseVoltageText(_waveform_rms.Vab, vdm, vOK);
            lblDWaveVbc.Text = getPhaseVoltageText(_waveform_rms.Vbc, vdm, vOK);
            lblDWaveVca.Text = getPhaseVoltageText(_waveform_rms.Vca, vdm, vOK);

            lblDWaveIa.Text = (_waveform_rms.Ia >= displayLimit) ? _waveform_rms.Ia.ToString() + "A" : "LOW";
            lblDWaveIb.Text = (_waveform_rms.Ib >= displayLimit) ? _waveform_rms.Ib.ToString() + "A" : "LOW";
            lblDWaveIc.Text = (_waveform_rms.Ic >= displayLimit) ? _waveform_rms.Ic.ToString() + "A" : "LOW";
            lblDWaveIn.Text = (_waveform_rms.In >= displayLimit) ? _waveform_rms.In.ToString() + "A" : "";

            // The live capture's time stamp sits in row 0 of _samples, which clearTripWaveforms
            // does not touch.
            TimeDate timeStamp = _samples[0, 0].Time;
            // A zeroed TimeDate, as set by initSamplesStorage, fails this check and leaves the
            // date labels unchanged; this also keeps the DateTime constructor away from a zero
            // month or day, which it rejects.
            if ((timeStamp.Year > 0) && (timeStamp.Month > 0) && (timeStamp.Day > 0))
            {
                DateTime dt = new DateTime(2000 + timeStamp.Year, timeStamp.Month, timeStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                lblDWaveDate.Text = dt.ToString("MMM dd, yyyy");
                lblDWaveTime.Text = dt.ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// Resets the eight trip rows of _samples (1 to 8, four groups each) and redraws the trip
        /// panels. The arrays are zeroed in place, so every other reference to the same array also
        /// reads zeros, including the shared arrays set by initTestWaveforms.
        /// </summary>
        private void clearTripWaveforms()
        {
            for (int i = 1; i <= 8; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    _samples[i, j].Time = new TimeDate();

                    Array.Clear(_samples[i, j].Va, 0, _samples[i, j].Va.Length);
                    Array.Clear(_samples[i, j].Vb, 0, _samples[i, j].Vb.Length);
                    Array.Clear(_samples[i, j].Vc, 0, _samples[i, j].Vc.Length);
                    Array.Clear(_samples[i, j].Ia, 0, _samples[i, j].Ia.Length);
                    Array.Clear(_samples[i, j].Ib, 0, _samples[i, j].Ib.Length);
                    Array.Clear(_samples[i, j].Ic, 0, _samples[i, j].Ic.Length);
                    Array.Clear(_samples[i, j].In, 0, _samples[i, j].In.Length);
                    Array.Clear(_samples[i, j].Ig, 0, _samples[i, j].Ig.Length);
                }
            }
            // displayTripWaveforms(0) reads TripStatus from buffer 0 of the loaded history to set
            // the neutral radio button.
            displayTripWaveforms(0);
        }

        /// <summary>
        /// When bit 0x08 of the trip's status is set, the neutral view is disabled and the
        /// ground-fault view is forced. Then the three trip panels are invalidated for repainting.
        /// </summary>
        private void displayTripWaveforms(Int32 tripIndex)
        {
            radBtnNeutral.Enabled = (_tripHistory.Trips.TripBuf[tripIndex].TripStatus & 8) == 0;
            if (!radBtnNeutral.Enabled)
                radBtnGF.Checked = true;

            pnlTripVoltages.Invalidate();
            pnlTripCurrents.Invalidate();
            pnlTripNeutral.Invalidate();
        }

        /// <summary>
        /// Fills every sample group with fixed sample tables. The same eight array instances are
        /// assigned to all 9 by 4 cells, replacing the arrays from initSamplesStorage, so a write
        /// through any one cell is seen by all of them.
        /// </summary>
        private void initTestWaveforms()
        {
            short[] Va = new Int16[] { 0,183,365,543,715,881,1038,1184,1319,1441,1548,1640,1715,1774,1815,1837,1842,1828,1796,1747,1680,1596,1496,1381,1253,
                                        1112,961,799,630,454,274,91,-91,-274,-454,-630,-799,-961,-1112,-1253,-1381,-1496,-1596,-1680,-1747,-1796,-1828,
                                        -1842,-1837,-1815,-1774,-1715,-1640,-1548,-1441,-1319,-1184,-1038,-881,-715,-543,-365,-183};
            short[] Vb = new Int16[] {1684,1579,1458,1323,1174,1014,844,665,480,289,96,-96,-289,-480,-665,-844,-1014,-1174,-1323,-1458,-1579,-1684,-1773,
                                        -1844,-1896,-1930,-1944,-1940,-1915,-1872,-1811,-1731,-1634,-1521,-1392,-1250,-1095,-930,-755,-573,-385,-193,
                                        0,193,385,573,755,930,1095,1250,1392,1521,1634,1731,1811,1872,1915,1940,1944,1930,1896,1844,1773};
            short[] Vc = new Int16[] { -1507, -1586,-1650,-1697,-1727,-1740,-1735,-1714,-1675,-1620,-1549,-1462,-1360,-1246,-1118,-980,-832,-676,-513,
                                        -344,-173,0,173,344,513,676,832,980,1118,1246,1360,1462,1549,1620,1675,1714,1735,1740,1727,1697,1650,1586,1507,
                                        1413,1305,1184,1051,907,755,595,429,259,86,-86,-259,-429,-595,-755,-907,-1051,-1184,-1305,-1413};
            short[] Ia = new Int16[] {  633,987,1331,1663,1977,2272,2545,2792,3011,3201,3359,3483,3573,3627,3645,3627,3573,3483,3359,3201,3011,2792,2545,
                                        2272,1977,1663,1331,987,633,272,-90,-453,-811,-1160,-1499,-1822,-2127,-2412,-2672,-2905,-3110,-3284,-3425,-3532,-3604,
                                        -3640,-3640,-3604,-3532,-3425,-3284,-3110,-2905,-2672,-2412,-2127,-1822,-1499,-1160,-811,-453,-90,272};
            short[] Ib = new Int16[] { 2855, 2602, 18591,16177,13603,10893,8075,647,278,-92,-463,-829,-1187,-1532,-1863,-2175,-2466,-2732,-2971,-3180,-3358,-3502,
                                        -3611,-3685,-3722,-3722,-3685,-3611,-3502,-3358,-3180,-2971,-2732,-2466,-2175,-1863,-1532,-1187,-829,-463,-92,278,647,
                                        1009,1361,1700,2022,2323,2602,2855,3079,3273,3434,3561,3653,3708,3727,3708,3653,3561,3434,3273,3079};
            short[] Ic = new Int16[] {-3540,-3651,-3726,-3763,-3763,-3726,-3651,-3540,-3395,-3215,-3003,-2762,-2493,-2199,-1884,-1549,-1200,-838,-468,-93,281,
                                        654,1020,1376,1719,2044,2349,2631,2886,3113,3309,3472,3600,3693,3749,3768,3749,3693,3600,3472,3309,3113,2886,2631,
                                        2349,2044,1719,1376,1020,654,281,-93,-468,-838,-1200,-1549,-1884,-2199,-2493,-2762,-3003,-3215,-3395};
            short[] In = new Int16[] {2532,3949,5327,6652,7911,9091,10181,11169,12047,12805,13436,13933,14292,14508,14581,14508,14292,13933,13436,12805,12047,
                                        11169,10181,9091,7911,6652,5327,3949,2532,1089,-363,-1813,-3244,-4643,-5997,-7290,-8511,-9648,-10688,-11623,-12442,-13137,
                                        -13701,-14130,-14418,-14563,-14563,-14418,-14130,-13701,-13137,-12442,-11623,-10688,-9648,-8511,-7290,-5997,-4643,-3244,-1813,-363,1089  };
            short[] Ig = new Int16[] {0,195,389,579,763,940,1107,1263,1407,1537,1651,1749,1830,1892,1936,1960,1965,1950,1916,1863,1792,1702,1596,1474,1337,1187,1025,853,672,485,
                                       293,97,-97,-293,-485,-672,-853,-1025,-1187,-1337,-1474,-1596,-1702,-1792,-1863,-1916,-1950,-1965,-1960,-1936,-1892,-1830,-1749,-1651,-1537,-1407,-1263,-1107,-940,-763,-579,-389,-195};
          
            for (int i = 0; i < 9; i++) 
            {
                for (int j = 0; j < 4; j++)
                {
                     _samples[i, j].Va = Va;
                     _samples[i, j].Vb = Vb;
                     _samples[i, j].Vc = Vc;
                     _samples[i, j].Ia = Ia;
                     _samples[i, j].Ib = Ib;
                     _samples[i, j].Ic = Ic;
                     _samples[i, j].In = In;
                     _samples[i, j].Ig = Ig;
                }
            }
       }

        /// <summary>
        /// Allocates all 9 by 4 sample groups with a zeroed time stamp and 63-sample arrays for
        /// each voltage and current channel. It must run before any waveform method indexes
        /// _samples or reads its arrays.
        /// </summary>
        private void initSamplesStorage()
        {
            for (int i = 0; i < 9; i++)
                for (int j = 0; j < 4; j++)
                {
                    _samples[i, j] = new SampleGroup();

                    _samples[i, j].Time = new TimeDate();

                    _samples[i, j].Va = new short[63];
                    _samples[i, j].Vb = new short[63];
                    _samples[i, j].Vc = new short[63];

                    _samples[i, j].Ia = new short[63];
                    _samples[i, j].Ib = new short[63];
                    _samples[i, j].Ic = new short[63];
                    _samples[i, j].In = new short[63];
                    _samples[i, j].Ig = new short[63];
                }
        }

        /// <summary>
        /// Fills the given rectangle with the given color and disposes the brush right away. A
        /// color with alpha below 255 tints what is already drawn instead of covering it.
        /// </summary>
        public static void showDisabledPanel(Graphics gr, Rectangle rct, Color color)
        {
            SolidBrush semiDarkBrush = new SolidBrush(color);
            gr.FillRectangle(semiDarkBrush, rct);
            semiDarkBrush.Dispose();
        }
    }
}
