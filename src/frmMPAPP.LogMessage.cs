/*
 * Turns a raw message into one text line for the log. The header is decoded to read the message
 * type. Each known type has a case that decodes the whole buffer into its matching structure and
 * dumps every field with ObjectDumper. Any other type is written as hexadecimal bytes. Decoding
 * errors become the logged text instead of propagating, so readResponse, which calls this with the
 * "Rcvd: " prefix, is not interrupted by a logging failure.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// message is passed by ref only because RawDataToObject takes a ref array; its contents
        /// are not changed here. The prefix is put in front of whatever text results.
        /// </summary>
        public void LogMessage(string prefix, ref byte[] message)
        {
            string rtn = "";

            try
            {
                MsgHdr hdr;
                // The header is decoded before the length check below, and any exception from that
                // decode is caught and logged as text. When the buffer is shorter than MsgHdr, no
                // case runs and only the prefix is logged.
                hdr = (MsgHdr)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgHdr));
                if (message.Length >= Marshal.SizeOf(typeof(MsgHdr)))
                {
                    // Each case decodes the same buffer as the structure for its type. If the
                    // buffer is shorter than that structure, the decode's exception text is logged
                    // instead of a field dump.
                    switch (hdr.Type)
                    {
                        // An ACK dump includes its acknowledged sequence, which can be checked
                        // against the "Sent:" line that SendMsg logs.
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ACK:
                            {
                                MsgACK msg;
                                msg = (MsgACK)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgACK));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        // A NAK dump shows the error code, the same value readResponse checks to
                        // decide between a security error, a resend and a plain error.
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NAK:
                            {
                                MsgNAK msg;
                                msg = (MsgNAK)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgNAK));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SW_VER_RSP:
                            {
                                MsgRspSwVer msg;
                                msg = (MsgRspSwVer)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgRspSwVer));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SERIAL_NO_RSP:
                            {
                                MsgRspSerNum msg;
                                msg = (MsgRspSerNum)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgRspSerNum));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        // Both settings layouts have cases, so replies from firmware on either
                        // side of REL_3_VERSION are logged field by field.
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS1_RSP:
                            {
                                MsgSettings1 msg;
                                msg = (MsgSettings1)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgSettings1));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS2_RSP:
                            {
                                MsgSettings2 msg;
                                msg = (MsgSettings2)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgSettings2));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_HISTORY_RSP:
                            {
                                MsgRspTripHist msg;
                                msg = (MsgRspTripHist)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgRspTripHist));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_MEASUREMENTS_RSP:
                            {
                                MsgMeasurements msg;
                                msg = (MsgMeasurements)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgMeasurements));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        // Sample replies and the RMS sample replies below have separate cases
                        // because they use different structures.
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SAMPLES_RSP:
                            {
                                MsgRspSamples msg;
                                msg = (MsgRspSamples)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgRspSamples));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NETWORK_SETTINGS_RSP:
                            {
                                MsgNetworkSetup msg;
                                msg = (MsgNetworkSetup)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgNetworkSetup));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NETWORK_STATE_RSP:
                            {
                                MsgNetworkState msg;
                                msg = (MsgNetworkState)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgNetworkState));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ALARMS_RSP:
                            {
                                MsgAlarms msg;
                                msg = (MsgAlarms)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgAlarms));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_BRK_NAME_RSP:
                            {
                                MsgBrkName msg;
                                msg = (MsgBrkName)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgBrkName));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_DYNAMICS_RSP:
                            {
                                MsgRspDynamics msg;
                                msg = (MsgRspDynamics)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgRspDynamics));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        // The trip unit status type has no _RSP suffix, but it is the reply type
                        // that getStatus checks for.
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_UNIT_STATUS:
                            {
                                MsgStatusTU msg;
                                msg = (MsgStatusTU)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgStatusTU));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_BAUD_RATES_RSP:
                            {
                                MsgRspBaudRates msg;
                                msg = (MsgRspBaudRates)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgRspBaudRates));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_MODBUS_CONFIG_RSP:
                            {
                                MsgModbusConfig msg;
                                msg = (MsgModbusConfig)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgModbusConfig));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SAMPLES_RMS_RSP:
                            {
                                MsgSamplesRMS msg;
                                msg = (MsgSamplesRMS)AC_PRO.Support.RawDataToObject(ref message, typeof(MsgSamplesRMS));
                                rtn = ObjectDumper.Write(msg);
                                break;
                            }
                        // Unknown types are logged as two-digit uppercase hexadecimal with a
                        // trailing space. For example, bytes 0x01 0xAB give "01 AB ".
                        default:
                            {
                                foreach (byte b in message)
                                {
                                    rtn += b.ToString("X2") + " ";
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text replaces any partial output, so one line is still logged.
                rtn = e.Message;
            }

            _logWriter.log(prefix + rtn);
        }
    }
}
