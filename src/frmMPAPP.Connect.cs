/*
 * Opens a session with the trip unit over USB serial or Wi-Fi, then reads its identity and status.
 * getConnected looks up the USB serial port by device description and passes it to connectToAcPro.
 * Whatever the outcome, it then refreshes the connect menu, the status bar and the release-3
 * options. connectToAcPro sends a connect request and accepts the session only when the reply is
 * an ACK. It then asks for firmware revision, serial number, breaker name and status through the
 * get* helpers. Each helper sends a header-only request with SendMsg, reads a fixed-size reply
 * with readResponse, and returns a default value when the reply type does not match.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Sockets;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// Returns true only when a port name was found and connectToAcPro succeeded. A null port
        /// name means the driver lookup failed; that case gets its own warning with a help link,
        /// followed by the generic no-trip-unit message.
        /// </summary>
        private bool getConnected(CONNECTION_TYPE type = CONNECTION_TYPE.USB)
        {
            bool rtn = false;

            AC_PRO.FormProgress frmProgress = new AC_PRO.FormProgress("Connecting to Trip Unit ...");
            string tripUnitPort = _commIntf.findFTDIPort("AC-PRO-MP-II");
            frmProgress.Close();
            _logWriter.log(string.Format("FTDI port - {0}", tripUnitPort));
            if (tripUnitPort == null)
            {
                _logWriter.log("Failed to load FTD2XX.DLL");
                MessageBox.Show(this, "The FTDI drivers are not installed!\r" +
                                      "Hit Help button for available steps.", "InfoPro-MP-II",
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0,
                                      helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex, "Drivers");
            }

            // The assignment to rtn is last in the || chain, so connectToAcPro runs only for a
            // non-null, non-empty port, and rtn stays false otherwise.
            if (tripUnitPort == null || tripUnitPort == string.Empty || !(rtn = connectToAcPro(type, tripUnitPort)))
            {
                MessageBox.Show("No Trip Unit detected.\rConnect your trip unit.", "InfoPro-MP-II",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // These refreshes run on success and failure alike, so the menus and status bar follow
            // the final _connection value.
            enableConnectMenu();
            showConnectionStatus();
            // Release-3 options are shown only when _firmwareRevision is at least REL_3_VERSION.
            // After a failed connect, _firmwareRevision keeps whatever value it held before.
            showNP(_firmwareRevision >= FormSysSet.REL_3_VERSION);
            _logWriter.log(String.Format("Connected - {0}", rtn));
            return rtn;
        }

        private bool connectToAcPro(CONNECTION_TYPE type, string port)
        {
            bool rtn = false;
            // _connection is set before any message goes out because SendMsg and readResponse
            // choose the transport from it. It is set back to NONE below if the handshake fails.
            _connection = type;
            AC_PRO.FormProgress frmProgress = new AC_PRO.FormProgress("Connecting to Trip Unit ...");

            try
            {
                if (type == CONNECTION_TYPE.USB)
                {
                    _logWriter.log(string.Format("Trying Port - {0}", port));
                    setTransferDataProgress(frmProgress);
                    try
                    {
                        _commIntf.init(port);
                        _commIntf.open(19200);
                        MsgHdr hdr;
                        hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_CONNECT, 0);
                        SendMsg(hdr);
                        Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgACK))];
                        // quiet is true here, so a reply of the wrong length on this first probe
                        // is not reported as an error.
                        if (readResponse(ref buffer, true, 0))
                        {
                            MsgACK ACK;
                            ACK = (MsgACK)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgACK));
                            if (ACK.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ACK)
                            {
                                rtn = true;
                            }
                        }
                        // A failed handshake closes the serial port again, so the port is not left
                        // open after a failed attempt.
                        if (!rtn)
                        {
                            _commIntf.close();
                        }
                    }
                    catch (Exception e)
                    {
                        // Port exceptions are only logged here, so execution falls through and
                        // _connection is set to NONE.
                        _logWriter.log(string.Format("Connection Port {0}: {1}", port, e.Message));
                    }
                    _connection = (rtn) ? CONNECTION_TYPE.USB : CONNECTION_TYPE.NONE;
                    _logWriter.log(string.Format("Connection - {0}", (rtn ? _commIntf.getName() : "No device detected")));
                }
                else if (type == CONNECTION_TYPE.WIFI)
                {
                    // The Wi-Fi link is opened to _server on port 57349.
                    if (_commIntf.IntfOpen(_server, 57349))
                    {
                        MsgHdr hdr;
                        hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_CONNECT, 0);
                        SendMsg(hdr);
                        Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgACK))];
                        // Because of the &&, the reply is decoded only after readResponse
                        // succeeds. Without quiet, a malformed reply is reported.
                        if (readResponse(ref buffer) && ((MsgACK)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgACK))).Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ACK)
                        {
                            rtn = true;
                        }
                        else
                        {
                            // A failed Wi-Fi handshake closes the link to _server.
                            _commIntf.IntfClose(_server);
                        }
                    }
                    else
                    {
                        _logWriter.log("No device detected");
                    }
                    _connection = (rtn) ? CONNECTION_TYPE.WIFI : CONNECTION_TYPE.NONE;
                }
                if (rtn)
                {
                    // The queries after the handshake run in this order. The firmware revision
                    // comes first because later code, such as the settings reply size, depends on
                    // it.
                    _firmwareRevision = getFirmwareRev();
                    lblDFrmHrdRev.Text = _firmwareRevision.ToString();
                    _serialNumber = getSerialNumber();
                    // If _connection has become NONE during the previous queries, the connect is
                    // reported as failed and the status query and timer are skipped.
                    if (_connection != CONNECTION_TYPE.NONE)
                    {
                        lblSerialNumberSet.Text = _serialNumber;
                        lblDBrkrName.Text = getBreakerName();
                        StatusTU status;
                        status = getStatus();
                        processStatus(status);
                        _dynamics.StatTU = status;
                        // timer2 starts with a 2000 ms interval only after a complete connect.
                        timer2.Interval = 2000;
                        timer2.Enabled = true;
                    }
                    else
                    {
                        rtn = false;
                    }
                }
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }

            frmProgress.Close();
            return rtn;
        }

        private SwVer getFirmwareRev()
        {
            // A default SwVer is returned when the request fails or the reply has another type.
            // Comparisons against REL_3_VERSION then act on that default.
            SwVer rtn = new SwVer();

            try
            {
                MsgHdr hdr;
                hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SW_VER, 0);
                SendMsg(hdr);
                Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgRspSwVer))];
                if (readResponse(ref buffer))
                {
                    MsgRspSwVer msg;
                    msg = (MsgRspSwVer)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgRspSwVer));
                    if (msg.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SW_VER_RSP)
                    {
                        rtn = msg.Version;
                    }
                }
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }

            return rtn;
        }

        private string getSerialNumber()
        {
            string rtn = "";

            try
            {
                MsgHdr hdr;
                hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SERIAL_NO, 0);
                SendMsg(hdr);
                Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgRspSerNum))];
                if (readResponse(ref buffer))
                {
                    MsgRspSerNum msg;
                    msg = (MsgRspSerNum)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgRspSerNum));
                    if (msg.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SERIAL_NO_RSP)
                    {
                        // The number is a fixed-width ASCII field, and trailing NUL padding is
                        // trimmed. For example, the bytes '1','2','3',0,0 give "123". An empty
                        // string is returned when no valid reply arrives.
                        rtn = System.Text.Encoding.ASCII.GetString(msg.Number).TrimEnd('\0');
                    }
                }
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }

            return rtn;
        }

        private string getBreakerName()
        {
            string rtn = "";

            try
            {
                MsgHdr hdr;
                hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_BRK_NAME, 0);
                SendMsg(hdr);
                Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgBrkName))];
                if (readResponse(ref buffer))
                {
                    MsgBrkName msg;
                    msg = (MsgBrkName)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgBrkName));
                    if (msg.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_BRK_NAME_RSP)
                    {
                        // The name uses the same fixed-width ASCII field handling as the serial
                        // number: NUL padding is trimmed, and "" is returned on failure.
                        rtn = System.Text.Encoding.ASCII.GetString(msg.Name).TrimEnd('\0');
                    }
                }
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }

            return rtn;
        }

        private StatusTU getStatus()
        {
            // A default StatusTU is returned when the reply is missing or has another type.
            // Callers such as processStatus then see zero status bits.
            StatusTU rtn = new StatusTU();

            try
            {
                MsgHdr hdr;
                hdr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_STATUS, 0);
                SendMsg(hdr);
                Byte[] buffer = new Byte[Marshal.SizeOf(typeof(MsgStatusTU))];
                if (readResponse(ref buffer))
                {
                    MsgStatusTU msg;
                    msg = (MsgStatusTU)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgStatusTU));
                    if (msg.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_UNIT_STATUS)
                    {
                        rtn = msg.StatTU;
                    }
                }
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }

            return rtn;
        }
    }
}
