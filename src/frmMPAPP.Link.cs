using System;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// The failure path of every exchange and of the network receive thread: stops both
        /// timers, closes the link, sets _connection to NONE and reports the message. It may run
        /// on the receive thread, so the timers are stopped on the UI thread.
        /// </summary>
        private void intfPortError(string msg)
        {
            _logWriter.log(string.Format("Interface Error: {0}", msg));

            MethodInvoker stopTimers = delegate
            {
                timer1.Enabled = false;
                timer2.Enabled = false;
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(stopTimers);
            }
            else
            {
                stopTimers();
            }

            if (_connection == CONNECTION_TYPE.USB)
            {
                _commIntf.close();
            }
            else if (_connection == CONNECTION_TYPE.WIFI)
            {
                _commIntf.IntfClose(_server);
            }
            _connection = CONNECTION_TYPE.NONE;

            enableConnectMenu();
            showConnectionStatus();
            ShowMessageBox(msg, "InfoPro-MP-II");
        }

        /// <summary>
        /// The 30 s transfer watchdog ran out before the transfer turned it off.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            communicationError((ushort)(_msgSeq - 1), MSG_NAK_TYPE.NAK_INV_RSP, "Transfer Timeout");
        }

        /// <summary>
        /// Every 2 s while connected: reads and shows the readings, alarms and status. The timer
        /// is off during the exchange, so an error box shown from it cannot let further ticks
        /// start nested exchanges; it runs again only while the link is still up.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            try
            {
                if (_connection != CONNECTION_TYPE.NONE)
                {
                    Dynamics d = getDynamics();
                    if (_connection != CONNECTION_TYPE.NONE)
                    {
                        displayReadings(d.Measures);
                        // processStatus may rebuild the list, so the alarm rows are added after it.
                        processStatus(d.StatTU);
                        displayAlarms(d.RelAlarms);
                        _dynamics = d;
                        timer2.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }
        }

        /// <summary>
        /// frmFirmware's way to the unit: sends msg over this window's link as SendMsg frames it,
        /// and returns whether the unit acknowledged it. With no link, as the Upgrade Firmware menu
        /// allows, it first opens the USB port that getConnected would find. The link stays open:
        /// after an upgrade the menu's handler closes it and reconnects.
        /// </summary>
        internal bool SendFirmwareMsg(object msg, byte type)
        {
            if (_connection == CONNECTION_TYPE.NONE)
            {
                string port = _commIntf.findFTDIPort("AC-PRO-MP-II");
                if (port == null)
                {
                    throw new Exception("The FTDI drivers are not installed!");
                }
                if (port == string.Empty)
                {
                    throw new Exception("No Trip Unit detected.\rConnect your trip unit.");
                }
                _commIntf.init(port);
                _commIntf.open(19200);
                _connection = CONNECTION_TYPE.USB;
            }
            SendMsg(msg);
            return CheckACK2((ushort)(_msgSeq - 1), type);
        }
    }
}
