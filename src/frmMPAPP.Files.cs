using System;
using System.Linq;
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
                    // The trip relay bits as parseSettings reads them back; the ZSI elements share
                    // the ST and GF bits.
                    new XElement("FVLongTime", (outSettings.FVTripRelay & 0x0001) == 0 ? 0 : 1),
                    new XElement("FVShortTime", (outSettings.FVTripRelay & 0x0002) == 0 ? 0 : 1),
                    new XElement("FVInstant", (outSettings.FVTripRelay & 0x0004) == 0 ? 0 : 1),
                    new XElement("FVGroundFault", (outSettings.FVTripRelay & 0x0008) == 0 ? 0 : 1),
                    new XElement("FVQTInstant", (outSettings.FVTripRelay & 0x0010) == 0 ? 0 : 1),
                    new XElement("FVQTGroundFault", (outSettings.FVTripRelay & 0x0020) == 0 ? 0 : 1),
                    new XElement("FVCTTemperature", (outSettings.FVTripRelay & 0x0040) == 0 ? 0 : 1),
                    new XElement("FVSluggishBreaker", (outSettings.FVTripRelay & 0x0080) == 0 ? 0 : 1),
                    new XElement("FVZSIShortTime", (outSettings.FVTripRelay & 0x0002) == 0 ? 0 : 1),
                    new XElement("FVZSIGroundFault", (outSettings.FVTripRelay & 0x0008) == 0 ? 0 : 1),
                    new XElement("FVNOLEnabled", (outSettings.FVTripRelay & 0x0100) == 0 ? 0 : 1),
                    new XElement("FVOverVoltage", (outSettings.FVTripRelay & 0x0200) == 0 ? 0 : 1),
                    new XElement("FVUnderVoltage", (outSettings.FVTripRelay & 0x0400) == 0 ? 0 : 1));

                XElement modbusSettings = new XElement("ModbusSettings",
                    new XElement("ModbusEnabled", _modbusConfig.Enabled),
                    new XElement("RS485Addr", _modbusConfig.RS485Addr),
                    new XElement("RS485BaudRate", _modbusConfig.RS485BaudRate),
                    new XElement("RS485Parity", _modbusConfig.RS485Parity),
                    new XElement("ModbusReplyDelay", _modbusConfig.ReplyDelay));

                XElement hash64 = new XElement("Hash", "");

                XDocument wholeFile = new XDocument(
                    new XElement("AC-PRO-MP-II",
                        settings,
                        new XElement("FirmwareRevision", _firmwareRevision.ToString()),
                        new XElement("SerialNumber", _serialNumber),
                        modbusSettings,
                        hash64));

                var encoder = new UTF8Encoding();
                var message = encoder.GetBytes(wholeFile.ToString());
                var sha1 = new SHA1CryptoServiceProvider();
                byte[] hash = sha1.ComputeHash(message);
                hash64.Value = System.Convert.ToBase64String(hash);

                wholeFile.Save(settingsFile);
                _logWriter.log(wholeFile.ToString().Replace("\r\n", string.Empty).Replace(" ", string.Empty));

                showConnectionStatus();
                indicateSettingsChanged(false);

                _logWriter.log("Save Settings End");
            }
            catch (Exception ex)
            {
                this.showError(ex.Message);
            }
        }

        /// <summary>
        /// Writes the trip history to tripHistFile: the counter of every trip kind with their
        /// total, and the recorded trips (newest first, numbered as on the Trip History tab) with
        /// the texts the tab shows. With no history read, the counters are all zero.
        /// </summary>
        private void saveTripHistory()
        {
            try
            {
                _logWriter.log(String.Format("Save Trip History To File \"{0}\"", tripHistFile));

                TripHist trips = _tripHistory.Trips ?? new TripHist();
                TripDescriptor[] tdarray = getTripDescriptors(trips);
                uint totalTrips = getTotalTripsNum(trips);

                XElement counters = new XElement("Counters");
                foreach (TripDescriptor td in tdarray)
                {
                    // The digital instantaneous entries repeat the analog names with a counter of
                    // 0 (their trips are counted in the analog entry), so each name is written once.
                    if (counters.Elements("Counter").Any(c => (string)c.Attribute("Name") == td.Name))
                    {
                        continue;
                    }
                    counters.Add(new XElement("Counter",
                        new XAttribute("Name", td.Name),
                        new XAttribute("ShortName", td.ShortName),
                        td.Counter));
                }
                counters.Add(new XElement("Total", totalTrips));

                XElement recorded = new XElement("Trips");
                // As on the Trip History tab: trip number n is buffer index count - n, so buffer 0
                // (the newest trip) has the highest number.
                int count = (int)Math.Min(totalTrips, Math.Min(8, trips.NumBuffers));
                for (int tripIndex = 0; tripIndex < count; tripIndex++)
                {
                    TripData tData = trips.TripBuf[tripIndex];
                    bool vdm = (tData.TripStatus & 32) > 0;
                    bool vok = ((tData.TripStatus & 16) > 0) && ((tData.TripStatus & 64) == 0);
                    uint tripDisplayLimit = Convert.ToUInt32(tData.CTRating * .1);

                    string tripName = "";
                    foreach (TripDescriptor td in tdarray)
                    {
                        if ((byte)td.TripType == tData.TripType)
                            tripName = td.Name;
                    }

                    DateTime tripTime = new DateTime(2000 + tData.Time.Year, tData.Time.Month, tData.Time.Day,
                        tData.Time.Hour, tData.Time.Minute, tData.Time.Second);

                    // Neutral and ground fault as displayNeutralOrGF shows them with each choice
                    // of the Neutral / GF buttons.
                    string neutral = (tData.In > tripDisplayLimit) ? tData.In.ToString() + "A" : "LOW";
                    string groundFault = (tData.Igf != 0xFFFF) ?
                        ((tData.TripType == 1 || tData.TripType == 2 || tData.TripType == 3 || tData.TripType == 4) ? "" :
                        ((tData.Igf > tripDisplayLimit) ? tData.Igf.ToString() + "A" : "")) : "> 2xCT";

                    // Breaker clearing time in tenths of a millisecond, as displayTripData shows it.
                    string clearingTime = (tData.BCT != 0) ?
                        ((tData.BCT < 0x270F) ? (Convert.ToSingle(tData.BCT) / 10f).ToString() + " ms" : "STUCK") : "n/a";

                    recorded.Add(new XElement("Trip",
                        new XAttribute("Number", count - tripIndex),
                        new XElement("Type", tripName),
                        new XElement("Date", tripTime.ToString("MMM dd, yyyy")),
                        new XElement("Time", tripTime.ToString("T")),
                        new XElement("Ia", getPhaseCurrentText(tData.TripType, tData.Ia, tripDisplayLimit)),
                        new XElement("Ib", getPhaseCurrentText(tData.TripType, tData.Ib, tripDisplayLimit)),
                        new XElement("Ic", getPhaseCurrentText(tData.TripType, tData.Ic, tripDisplayLimit)),
                        new XElement("In", neutral),
                        new XElement("Igf", groundFault),
                        new XElement("Vab", getPhaseVoltageText(tData.Vab, vdm, vok)),
                        new XElement("Vbc", getPhaseVoltageText(tData.Vbc, vdm, vok)),
                        new XElement("Vca", getPhaseVoltageText(tData.Vca, vdm, vok)),
                        new XElement("ClearingTime", clearingTime)));
                }

                XDocument wholeFile = new XDocument(
                    new XElement("TripHistory",
                        counters,
                        recorded));
                wholeFile.Save(tripHistFile);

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
            ToolStripMenuItem[] viewMenuItems = { readingsToolStripMenuItem, waveformsToolStripMenuItem, tripHistoryToolStripMenuItem, settingsToolStripMenuItem };
            for (int i = 0; i < viewMenuItems.Length; i++)
            {
                viewMenuItems[i].Checked = i == index;
            }
        }
    }
}
