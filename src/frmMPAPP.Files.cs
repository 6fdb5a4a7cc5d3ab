/*
 * Saves the main window's data to files and keeps the View menu in step with the tabs.
 * saveSettings reads outSettings, _modbusConfig, the firmware revision and serial number into one
 * XML document, signs it with a Base64 SHA-1 hash, and saves it. saveTripHistory rebuilds each
 * trip's text by stepping numericUpDownTripNumber through the recorded trips, reading the labels
 * its change handler fills, and then restoring the trip the user was viewing. Both methods log
 * their start and end, report any exception through showError, and refresh the connection status
 * after saving.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// Writes the settings shown on the Settings tab to settingsFile in the form parseSettings
        /// reads. The hash is taken over the document with an empty Hash element, which is what
        /// parseSettings recomputes after loading the file without whitespace.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                _logWriter.log(String.Format("Save Settings To File \"{0}\"", settingsFile));

                // outSettings is read only after this call, so every element below takes its value
                // from what collectSettings left there.
                collectSettings();

                XElement settings = new XElement("Settings",
                    new XElement("STRType", outSettings.STRType),
                    new XElement("CTRating", outSettings.CTRating),
                    new XElement("BreakerType", outSettings.BrkrType),
                    new XElement("VirtualPlug", outSettings.VirtPlug),
                    new XElement("Frequency", outSettings.Frequency),
                    new XElement("LTPickup", outSettings.LTPickup),
                    new XElement("LTDelay", outSettings.LTDelay),
                    new XElement("STPickup", outSettings.STPickup),
                    new XElement("STDelay", outSettings.STDelay),
                    new XElement("STI2T", outSettings.STI2T),
                    new XElement("GFType", outSettings.GFType),
                    new XElement("GFPickup", outSettings.GFPickup),
                    new XElement("GFDelay", outSettings.GFDelay),
                    new XElement("GFI2T", outSettings.GFI2T),
                    new XElement("GFQTType", outSettings.GFQTType),
                    new XElement("GFQTPickup", outSettings.GFQTPickup),
                    new XElement("QTInstPickup", outSettings.QTInstPickup),
                    new XElement("InstantPickup", outSettings.InstantPickup),
                    new XElement("InstantEnabled", outSettings.InstantEnabled),
                    new XElement("NeutralProtection", outSettings.NeutralProtection),
                    new XElement("NPPickup", outSettings.NPPickup),
                    new XElement("IC1Pickup", outSettings.IC1Pickup),
                    new XElement("IC1Enabled", outSettings.IC1Enabled),
                    new XElement("IC2Pickup", outSettings.IC2Pickup),
                    new XElement("IC2Enabled", outSettings.IC2Enabled),
                    // The trip relay bits as parseSettings reads them back.
                    new XElement("FVLongTime", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.LT) == 0 ? 0 : 1),
                    new XElement("FVShortTime", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.ST) == 0 ? 0 : 1),
                    new XElement("FVInstant", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.I) == 0 ? 0 : 1),
                    new XElement("FVGroundFault", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.GF) == 0 ? 0 : 1),
                    new XElement("FVQTInstant", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.QTI) == 0 ? 0 : 1),
                    new XElement("FVQTGroundFault", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.QTGF) == 0 ? 0 : 1),
                    new XElement("FVCTTemperature", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.OT) == 0 ? 0 : 1),
                    new XElement("FVSluggishBreaker", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.SB) == 0 ? 0 : 1),
                    new XElement("FVZSIShortTime", (outSettings.FVTripRelay & 0x0800) == 0 ? 0 : 1),
                    new XElement("FVZSIGroundFault", (outSettings.FVTripRelay & 0x1000) == 0 ? 0 : 1),
                    new XElement("FVNOLEnabled", (outSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.NOL) == 0 ? 0 : 1),
                    new XElement("FVOverVoltage", (outSettings.FVTripRelay & 0x0200) == 0 ? 0 : 1),
                    new XElement("FVUnderVoltage", (outSettings.FVTripRelay & 0x0400) == 0 ? 0 : 1));

                // These values are written from _modbusConfig as it is held, with no check here.
                XElement modbusSettings = new XElement("ModbusSettings",
                    new XElement("ModbusEnabled", _modbusConfig.Enabled),
                    new XElement("RS485Addr", _modbusConfig.RS485Addr),
                    new XElement("RS485BaudRate", _modbusConfig.RS485BaudRate),
                    new XElement("RS485Parity", _modbusConfig.RS485Parity),
                    new XElement("ModbusReplyDelay", _modbusConfig.ReplyDelay));

                // The Hash element must be in the document, and empty, while the hash is computed.
                // Filling it before hashing would include the hash in its own input.
                XElement hash64 = new XElement("Hash", "");

                XDocument wholeFile = new XDocument(
                    new XElement("AC-PRO-MP-II",
                        settings,
                        new XElement("FirmwareRevision", _firmwareRevision.ToString()),
                        new XElement("SerialNumber", _serialNumber),
                        modbusSettings,
                        hash64));

                var encoder = new UTF8Encoding();
                // The hash covers the indented text from ToString. Adding, renaming or reordering
                // any element above, or changing how the document is formatted, gives a different
                // hash.
                var message = encoder.GetBytes(wholeFile.ToString());
                var sha1 = new SHA1CryptoServiceProvider();
                byte[] hash = sha1.ComputeHash(message);
                // Setting Value updates the same element already placed in wholeFile, so the saved
                // file carries the hash without rebuilding the document.
                hash64.Value = System.Convert.ToBase64String(hash);

                wholeFile.Save(settingsFile);
                // Removing line breaks and spaces keeps the log to one line, but it also removes
                // spaces inside element values.
                _logWriter.log(wholeFile.ToString().Replace("\r\n", string.Empty).Replace(" ", string.Empty));

                showConnectionStatus();

                _logWriter.log("Save Settings End");
            }
            catch (Exception ex)
            {
                // If anything above throws, the error is shown and the file may not have been
                // written.
                this.showError(ex.Message);
            }
        }

        /// <summary>
        /// Writes the trip history to tripHistFile as the Trip History tab shows it: the counters
        /// list with the total, and each recorded trip, shown in turn through the trip number.
        /// </summary>
        private void saveTripHistory()
        {
            try
            {
                _logWriter.log(String.Format("Save Trip History To File \"{0}\"", tripHistFile));

                XElement counters = new XElement("Counters");
                foreach (ListViewItem item in lstViewTrips.Items)
                {
                    // Each list item must have at least a second column, since SubItems[1] holds
                    // the count written as the element's value.
                    counters.Add(new XElement("Counter", new XAttribute("Name", item.Text), item.SubItems[1].Text));
                }
                counters.Add(new XElement("Total", lblDTotalTripCount.Text));

                XElement recorded = new XElement("Trips");
                // The trip being viewed is kept so the loop, which changes the selection, can
                // restore it afterwards.
                decimal shown = numericUpDownTripNumber.Value;
                // The loop runs from newest number down and stops at 1 even if Minimum is 0. With
                // Maximum 3 and Minimum 0, trips 3, 2 and 1 are written. With Maximum 0, none are.
                // Each value stays within Minimum and Maximum, so setting it never throws.
                for (decimal number = numericUpDownTripNumber.Maximum; number >= Math.Max(1, numericUpDownTripNumber.Minimum); number--)
                {
                    // numericUpDownTripNumber_ValueChanged shows the trip in the labels.
                    numericUpDownTripNumber.Value = number;
                    recorded.Add(new XElement("Trip",
                        new XAttribute("Number", number),
                        new XElement("Type", lblDTripType.Text),
                        new XElement("Date", lblDTripDate.Text),
                        new XElement("Time", lblDTripTime.Text),
                        new XElement("Ia", lblDPhaseA.Text),
                        new XElement("Ib", lblDPhaseB.Text),
                        new XElement("Ic", lblDPhaseC.Text),
                        new XElement(radBtnNeutral.Checked ? "In" : "Igf", lblDNeutral.Text),
                        new XElement("Vab", lblDPhaseVab.Text),
                        new XElement("Vbc", lblDPhaseVbc.Text),
                        new XElement("Vca", lblDPhaseVca.Text),
                        new XElement("ClearingTime", lblDPhaseABrkrClrTime.Text)));
                }
                // Restoring the value makes the labels show the trip the user was viewing before
                // the save.
                numericUpDownTripNumber.Value = shown;

                new XDocument(new XElement("TripHistory", counters, recorded)).Save(tripHistFile);

                showConnectionStatus();

                _logWriter.log("Save Trip History End");
            }
            catch (Exception ex)
            {
                this.showError(ex.Message);
            }
        }

        /// <summary>
        /// Checks the View menu item of the tab at index (tab order) and unchecks the others.
        /// </summary>
        private void checkViewMenuItem(int index)
        {
            // The array order must match the tab order for index to pick the right item. Index 2
            // checks Trip History, and an index outside 0 to 3 unchecks all four.
            ToolStripMenuItem[] viewMenuItems = { readingsToolStripMenuItem, waveformsToolStripMenuItem, tripHistoryToolStripMenuItem, settingsToolStripMenuItem };
            for (int i = 0; i < viewMenuItems.Length; i++)
            {
                viewMenuItems[i].Checked = i == index;
            }
        }
    }
}
