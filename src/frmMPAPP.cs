/*
 * Error reporting and UI-state helpers used by the communication code. The three error helpers log
 * and show a message tagged with the calling method's source line. communicationError also stops
 * timer1 and resets _autoEvent. enableConnectMenu, showConnectionStatus and ShowMessageBox use
 * BeginInvoke to move to the UI thread when called from another thread. dataReceived is the Wi-Fi
 * receive entry that hands bytes to readResponse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Diagnostics;
using System.Drawing.Imaging;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        private void communicationError(ushort seq, MSG_NAK_TYPE error, string msg)
        {
            timer1.Enabled = false;

            try
            {
                // Resetting the event discards a reply that arrived after the error, so the next
                // readResponse waits for a new one.
                _autoEvent.Reset();
            }
            catch (Exception e)
            {
                _logWriter.log(String.Format("communicationError - {0}", e.Message));
            }

            // Frame 1 is the method that reported the error. GetFileLineNumber gives 0 when no
            // debug symbols are available.
            StackFrame StkFrame = new StackFrame(1, true);
            _logWriter.log(string.Format("Communication Error ({0}): {1}", StkFrame.GetFileLineNumber(), msg));
            ShowMessageBox(string.Format("Communication Error ({0}): {1}", StkFrame.GetFileLineNumber(), msg), "InfoPro-MP-II");
        }

        private void internalError(string msg)
        {
            StackFrame StkFrame = new StackFrame(1, true);
            _logWriter.log(String.Format("Internal Error ({0}): {1}", StkFrame.GetFileLineNumber(), msg));

            ShowMessageBox(string.Format("Internal Error. Contact Northwind Controls technical support.\r\n({0}): {1}",
                StkFrame.GetFileLineNumber(), msg), "InfoPro-MP-II");
        }

        private void showError(string msg)
        {
            StackFrame StkFrame = new StackFrame(1, true);
            _logWriter.log(String.Format("Error ({0}): {1}", StkFrame.GetFileLineNumber(), msg));
            ShowMessageBox(string.Format("Error ({0}): {1}", StkFrame.GetFileLineNumber(), msg), "InfoPro-MP-II");
        }

        private void enableConnectMenu()
        {
            if (this.menuStrip1.InvokeRequired)
            {
                SetVoidCallback d = new SetVoidCallback(enableConnectMenu);
                // BeginInvoke returns at once, so the menu update happens later on the UI thread.
                this.BeginInvoke(d, new object[] { });
            }
            else
            {
                // The network connect item is disabled only while a USB connection is active.
                bool enabled = _connection != CONNECTION_TYPE.USB;
                networkConnectToolStripMenuItem.Enabled = enabled;
            }
        }

        private void showConnectionStatus()
        {
            if (this.statusStrip1.InvokeRequired)
            {
                SetVoidCallback d = new SetVoidCallback(showConnectionStatus);
                this.BeginInvoke(d, new object[] { });
            }
            else
            {
                // Either an open USB port or a connected network link counts as connected.
                bool isConnected = (_commIntf.isOpen() || _commIntf.IsConnected());
                toolStripStatusLabelConnected.Text = (isConnected ? "Connected to " : "Not connected to ") + "Trip Unit";
                getSettingsToolStripMenuItem.Enabled = isConnected;
                getSettingsToolStripButton.Enabled = isConnected;
                applySettingsToolStripMenuItem.Enabled = isConnected;
                applySettingsToolStripButton.Enabled = applySettingsToolStripMenuItem.Enabled;
                // The save items depend only on a file name being set, not on the connection.
                saveSettingsToolStripMenuItem.Enabled = settingsFile != null && settingsFile.Length > 0;
                saveTripHistoryToolStripMenuItem.Enabled = tripHistFile != null && tripHistFile.Length > 0;
                toolStripButtonSave.Enabled = saveSettingsToolStripMenuItem.Enabled;
                setDateAndTimeToolStripMenuItem.Enabled = isConnected;
                setBreakerNameToolStripMenuItem.Enabled = isConnected;
                btnRefresh.Enabled = isConnected;
                btnClrTripHist.Enabled = isConnected;
                btnRstEnergy.Enabled = isConnected;
                btnRstAlarms.Enabled = isConnected;
                resetToFactoryDefaultsToolStripMenuItem.Enabled = isConnected;
                if (isConnected)
                {
                    // The commissioning text and colour come from the last status stored in
                    // _dynamics, so they lag any change the unit has not yet reported.
                    toolStripStatusLabelCommissioned.Text = (_dynamics.StatTU.Status & (uint)GLOBALS.TU_STAT.TU_STAT_COM_MSK) == 0 ?
                        "Unit un-commissioned" : "Unit commissioned";
                    toolStripStatusLabelCommissioned.ForeColor = (_dynamics.StatTU.Status & (uint)GLOBALS.TU_STAT.TU_STAT_COM_MSK) == 0 ?
                        Color.Red : Color.Black;
                }
                else
                {
                    toolStripStatusLabelCommissioned.Text = "";
                }
                toolStripStatusLabelFile.Text = settingsFile == null ? "" : settingsFile;
            }
        }

        private void indicateSettingsChanged(bool changed)
        {
            // Apply is enabled only while connected and with pending changes.
            applySettingsToolStripMenuItem.Enabled = (_commIntf.isOpen() || _commIntf.IsConnected()) && changed;
            applySettingsToolStripButton.Enabled = applySettingsToolStripMenuItem.Enabled;
            toolStripStatusLabelSettingsChanged.Text = (changed) ? "Settings Changed" : "Settings Not Changed";
        }

        private void setTransferDataProgress(AC_PRO.FormProgress frmProgress)
        {
            frmProgress.SetProgress();
        }

        public void ShowMessageBox(string message, string caption)
        {
            if (this.InvokeRequired)
            {
                SetText2Deleg d = new SetText2Deleg(ShowMessageBox);
                this.BeginInvoke(d, new object[] { message, caption });
            }
            else
            {
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The bytes are copied into _networkBuffer before _autoEvent is set, so readResponse sees
        /// the whole packet when it wakes. A packet that arrives before the previous one is read
        /// overwrites it.
        /// </summary>
        private void dataReceived(ref byte[] data)
        {
            Array.Resize<byte>(ref _networkBuffer, data.Length);
            Array.Copy(data, _networkBuffer, _networkBuffer.Length);
            _autoEvent.Set();
        }
    }
}
