/*
 * Fetches waveform samples and measurements from the trip unit into the form's _samples table.
 * getSamples walks sets 1 to num, each in four sequence groups, and stops at the first failed
 * group. getSamplesRms fills row 0 from four replies that carry samples and keeps the RMS values
 * from group 0. getReadings requests the current measurements. Each request goes out through
 * SendMsg, and each reply is checked by type before its data is stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// num comes from getCurrentSettings, capped at 8. If num is 0 or less, no requests are
        /// sent. For num 2, the requests are (1,0) to (1,3) and then (2,0) to (2,3), eight in all.
        /// </summary>
        private void getSamples(int num)
        {
            AC_PRO.FormProgress frmProgress = new AC_PRO.FormProgress("Getting Samples from Trip Unit ...");

            _logWriter.log("Getting Samples");

            try
            {
                bool rspOk = true;
                timer1.Interval = 30000;
                timer1.Enabled = true;
                setTransferDataProgress(frmProgress);
                for (int set = 1; set <= num; set++)
                {
                    for (int seq = 0; seq < 4; seq++)
                    {
                        rspOk = this.getSampleGroup(set, seq);
                        if (!rspOk)
                        {
                            // Stopping at the first failure avoids further requests after an error
                            // that readResponse or getSampleGroup has already reported.
                            break;
                        }
                        setTransferDataProgress(frmProgress);
                    }
                    if (!rspOk)
                    {
                        // This also leaves the outer loop, so sets after the failing one are not
                        // requested. Groups already received stay in _samples.
                        break;
                    }
                }
                frmProgress.Close();
                timer1.Enabled = false;
            }
            catch (Exception e)
            {
                frmProgress.Close();
                intfPortError(e.Message);
            }
        }

        private void getSamplesRms()
        {
            AC_PRO.FormProgress frmProgress = new AC_PRO.FormProgress("Getting Samples & RMS from Trip Unit ...");

            _logWriter.log("Getting Samples & RMS");

            try
            {
                timer1.Interval = 30000;
                timer1.Enabled = true;
                setTransferDataProgress(frmProgress);
                for (int group = 0; group < 4; group++)
                {
                    // A failed group stops the remaining groups, and earlier groups stay stored in
                    // row 0.
                    if (!getSampleRmsGroup(group))
                    {
                        break;
                    }
                    setTransferDataProgress(frmProgress);
                }
                frmProgress.Close();
                timer1.Enabled = false;
            }
            catch (Exception e)
            {
                frmProgress.Close();
                intfPortError(e.Message);
            }
        }

        /// <summary>
        /// Writes _samples[set, seq], so _samples needs at least set+1 rows and 4 columns. set and
        /// seq are narrowed to byte for the request.
        /// </summary>
        private bool getSampleGroup(int set, int seq)
        {
            MsgRspSamples rsp;
            Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgRspSamples))];
            // Request next set of samples
            MsgGetSamples msg = new MsgGetSamples(new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SAMPLES, 0), (byte)set, (byte)seq);
            SendMsg(msg);
            if (readResponse(ref buffer))
            {
                rsp = (MsgRspSamples)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgRspSamples));
                if (rsp.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SAMPLES_RSP)
                {
                    _samples[set, seq] = rsp.Samples;
                    return true;
                }
                else
                {
                    // A reply of the wrong type is reported with its own sequence number and both
                    // type codes, and nothing is stored.
                    communicationError(rsp.Hdr.Seq, MSG_NAK_TYPE.NAK_INV_RSP, String.Format("Invalid Response: {0} To: {1}", rsp.Hdr.Type, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SAMPLES));
                    return false;
                }
            }
            // A false result from readResponse has already been reported there, so nothing more is
            // reported here.
            return false;
        }

        private bool getSampleRmsGroup(int group)
        {
            MsgSamplesRMS rsp;
            Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgSamplesRMS))];
            // Request next set of samples
            MsgGetSamplesRMS msg = new MsgGetSamplesRMS(new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SAMPLES_RMS, 0), (byte)group);
            SendMsg(msg);
            if (readResponse(ref buffer))
            {
                rsp = (MsgSamplesRMS)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgSamplesRMS));
                if (rsp.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SAMPLES_RMS_RSP)
                {
                    // Only group 0 supplies the RMS values kept in _waveform_rms. Each group's
                    // samples go into row 0, column group.
                    if (group == 0)
                    {
                        _waveform_rms = rsp.RMS;
                    }
                    // The bound keeps the column inside the four columns of _samples.
                    if (group < 4)
                    {
                        _samples[0, group] = rsp.Samples;
                    }
                    return true;
                }
                else
                {
                    communicationError(rsp.Hdr.Seq, MSG_NAK_TYPE.NAK_INV_RSP, String.Format("Invalid Response: {0} To: {1}", rsp.Hdr.Type, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SAMPLES_RMS));
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the Readings of a default MsgMeasurements when the read fails. When the reply
        /// has the wrong type, the error is reported and the Readings decoded from that reply are
        /// still returned.
        /// </summary>
        private Measurements getReadings()
        {
            MsgMeasurements rsp = new MsgMeasurements();
            Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgMeasurements))];
            MsgHdr hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_MEASUREMENTS, 0);
            SendMsg(hdr);
            if (readResponse(ref buffer))
            {
                rsp = (MsgMeasurements)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgMeasurements));
                if (rsp.Hdr.Type != (byte)GLOBALS.MSG_TYPE.MSG_TYPE_MEASUREMENTS_RSP)
                {
                    communicationError(rsp.Hdr.Seq, MSG_NAK_TYPE.NAK_INV_RSP, String.Format("Invalid Response: {0} To: {1}", rsp.Hdr.Type, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_MEASUREMENTS));
                }
            }
            return rsp.Readings;
        }
    }
}
