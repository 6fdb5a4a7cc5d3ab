/*
 * Reads the trip unit's settings and related data, then redraws the form. getCurrentSettings
 * requests the settings and sizes the reply buffer from the firmware revision. It decodes
 * whichever layout arrives and copies it into both a fresh SystemSettings and inSettings. It then
 * fetches the RS-485 address, trip history, waveform samples, dynamics and RMS samples before
 * updating every panel. getTripHistory reports whether the history differs from the stored one, so
 * waveform samples are fetched only when needed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        private void getCurrentSettings(bool displayData)
        {
            AC_PRO.FormProgress frmProgress = new AC_PRO.FormProgress("Getting data from Trip Unit ...");

            _logWriter.log("Getting Settings");

            try
            {
                // timer1 runs with a 30000 ms interval for the whole transfer and is disabled
                // after the displays are updated.
                timer1.Interval = 30000;
                timer1.Enabled = true;

                setTransferDataProgress(frmProgress);
                MsgHdr hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SETTINGS, 0);
                SendMsg(hdr);
                // Firmware at or above REL_3_VERSION answers with the larger MsgSettings2 layout;
                // older firmware answers with MsgSettings1.
                byte[] buffer = new byte[(_firmwareRevision >= FormSysSet.REL_3_VERSION) ?
                    Marshal.SizeOf(typeof(MsgSettings2)) : Marshal.SizeOf(typeof(MsgSettings1))];
                if (readResponse(ref buffer, false, 0))
                {
                    MsgHdr mhdr;
                    // Only the header is decoded first, to learn which layout actually arrived. If
                    // neither settings type matches, inSettings is left unchanged.
                    mhdr = (MsgHdr)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgHdr));
                    SystemSettings sysSettings = new SystemSettings();
                    if (mhdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS2_RSP)
                    {
                        MsgSettings2 rsp;
                        rsp = (MsgSettings2)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgSettings2));
                        // processSysSettings works on its own copy, and inSettings receives a
                        // second copy from the same reply.
                        AC_PRO.Support.CopyObjects(rsp.Settings, sysSettings);
                        processSysSettings(sysSettings);
                        AC_PRO.Support.CopyObjects(rsp.Settings, inSettings);
                    }
                    if (mhdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS1_RSP)
                    {
                        MsgSettings1 rsp;
                        rsp = (MsgSettings1)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgSettings1));
                        AC_PRO.Support.CopyObjects(rsp.Settings, sysSettings);
                        processSysSettings(sysSettings);
                        AC_PRO.Support.CopyObjects(rsp.Settings, inSettings);
                    }
                }
                getRS485Addr();
                // The progress form is closed before the trip history step, which opens its own
                // progress form. getSamples also opens its own.
                frmProgress.Close();
                if (getTripHistory())
                {
                    // At most 8 sample buffers are fetched: NumBuffers 12 gives 8 and NumBuffers 3
                    // gives 3. A null Trips gives 0, so no samples are requested.
                    getSamples(Math.Min(8, (_tripHistory.Trips == null) ? 0 : _tripHistory.Trips.NumBuffers));
                }
                Dynamics dynamics = getDynamics();
                getSamplesRms();
                displaySettings();
                displayReadings(dynamics.Measures);
                displayTripHistory();
                displayAlarms(dynamics.RelAlarms);
                // CTRating / 10 uses integer division, so 800 gives 80. The status bits come from
                // the dynamics just read.
                displayReadingsWaveforms((ushort)(inSettings.CTRating / 10),
                    (dynamics.StatTU.Status & (uint)StatConfig.voltageMeasured) != 0, (dynamics.StatTU.Status & (uint)StatConfig.trip) == 0);
                processStatus(dynamics.StatTU);
                // _dynamics is replaced only after every display call has used the freshly read
                // values.
                _dynamics = dynamics;

                timer1.Enabled = false;
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }
            finally
            {
                frmProgress.Close();
            }
        }

        private bool getTripHistory()
        {
            // rtn starts true, so the first read (no stored Trips) and a failed read both report a
            // change.
            bool rtn = true;

            AC_PRO.FormProgress frmProgress = new AC_PRO.FormProgress("Getting Trip History from Trip Unit ...");
            try
            {
                _logWriter.log("Getting Trip History");
                MsgHdr hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_HISTORY, 0);
                SendMsg(hdr);
                Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgRspTripHist))];
                if (readResponse(ref buffer, false, 0))
                {
                    MsgRspTripHist msg;
                    msg = (MsgRspTripHist)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgRspTripHist));
                    if (msg.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_HISTORY_RSP)
                    {
                        if (_tripHistory.Trips != null)
                        {
                            Byte[] b1 = AC_PRO.Support.StructureToByteArray(_tripHistory.Trips);
                            Byte[] b2 = AC_PRO.Support.StructureToByteArray(msg.Trips);
                            // A change means the total trip count differs or the checksum over the
                            // raw structure bytes differs. Equal counts with different contents
                            // are caught by the checksum.
                            rtn = (getTotalTripsNum(msg.Trips) != getTotalTripsNum(_tripHistory.Trips)) ||
                                (AC_PRO.Support.getChecksum(ref b1, 0, b1.Length) != AC_PRO.Support.getChecksum(ref b2, 0, b2.Length));
                        }
                        // When the reply type matches, the new history always replaces the stored
                        // one, even if nothing changed.
                        _tripHistory.Trips = msg.Trips;
                    }
                }
                frmProgress.Close();
            }
            catch (Exception e)
            {
                frmProgress.Close();
                intfPortError(e.Message);
            }
            return rtn;
        }
    }
}
