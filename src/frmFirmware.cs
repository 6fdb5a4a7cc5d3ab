using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AC_PRO;

namespace AC_PRO_MP
{
    /// <summary>
    /// Uploads a firmware image to the trip unit over its own USB link: FW_START with the image
    /// length and checksum, the image in FW_BLOCK messages, then FW_END, each acknowledged. OK
    /// means the unit accepted the image; on any failure the dialog stays open.
    /// </summary>
    public class frmFirmware : Form
    {
        // The start may wait for the unit to prepare its flash and the end for it to check the
        // image; a block is acknowledged at once.
        private const int BLOCK_TIMEOUT = 2000;
        private const int START_END_TIMEOUT = 10000;

        private frmMPAPP _main;
        private ushort _msgSeq = 0;

        private Label labelFile;
        private TextBox textBoxFile;
        private Button buttonBrowse;
        private ProgressBar progressBar;
        private Button buttonUpgrade;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog;

        public frmFirmware(frmMPAPP main)
        {
            _main = main;
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = openFileDialog.FileName;
            }
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            if (textBoxFile.Text.Length == 0)
            {
                _main.ShowMessageBox("No firmware file selected.", "InfoPro-MP-II");
                return;
            }

            CommIntf link = null;
            try
            {
                byte[] image = File.ReadAllBytes(textBoxFile.Text);
                if (image.Length == 0)
                {
                    _main.ShowMessageBox(string.Format("The firmware file \"{0}\" is empty.", textBoxFile.Text), "InfoPro-MP-II");
                    return;
                }

                buttonUpgrade.Enabled = false;
                buttonBrowse.Enabled = false;
                int blocks = (image.Length + MsgFwBlock.DATA_SIZE - 1) / MsgFwBlock.DATA_SIZE;
                progressBar.Maximum = blocks + 2;
                showProgress(0);

                link = new CommIntf(dataReceived, portError);
                string port = link.findFTDIPort("AC-PRO-MP-II");
                if (port == null)
                {
                    throw new Exception("The FTDI drivers are not installed!");
                }
                if (port == string.Empty)
                {
                    throw new Exception("No Trip Unit detected.\rConnect your trip unit.");
                }
                link.init(port);
                link.open(19200);

                ushort imageChecksum = Support.getChecksum(ref image, 0, image.Length);
                sendMsg(link, new MsgFwStart(new MsgHdr((byte)MsgDescr.FW_START, 0), (uint)image.Length, imageChecksum));
                checkACK(link, (ushort)(_msgSeq - 1), START_END_TIMEOUT);
                showProgress(1);

                for (int block = 0; block < blocks; block++)
                {
                    int offset = block * MsgFwBlock.DATA_SIZE;
                    int size = Math.Min(MsgFwBlock.DATA_SIZE, image.Length - offset);
                    sendMsg(link, new MsgFwBlock(new MsgHdr((byte)MsgDescr.FW_BLOCK, 0), (ushort)block, image, offset, size));
                    checkACK(link, (ushort)(_msgSeq - 1), BLOCK_TIMEOUT);
                    showProgress(block + 2);
                }

                sendMsg(link, new MsgHdr((byte)MsgDescr.FW_END, 0));
                checkACK(link, (ushort)(_msgSeq - 1), START_END_TIMEOUT);
                showProgress(blocks + 2);

                link.close();
                link = null;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                _main.ShowMessageBox(string.Format("Firmware Upgrade Failed: {0}", ex.Message), "InfoPro-MP-II");
                showProgress(0);
            }
            finally
            {
                if (link != null)
                {
                    link.close();
                }
                buttonUpgrade.Enabled = true;
                buttonBrowse.Enabled = true;
            }
        }

        private void showProgress(int value)
        {
            progressBar.Value = value;
            progressBar.Refresh();
        }

        /// <summary>
        /// Frames the message as frmMPAPP.SendMsg does: the next sequence number, and the checksum
        /// taken over the message with its ChkSum field at zero.
        /// </summary>
        private void sendMsg(CommIntf link, object msg)
        {
            byte[] data = Support.StructureToByteArray(msg);
            int seqOffset = (int)Marshal.OffsetOf(typeof(MsgHdr), "Seq");
            int chkOffset = (int)Marshal.OffsetOf(typeof(MsgHdr), "ChkSum");
            Array.Copy(BitConverter.GetBytes(_msgSeq++), 0, data, seqOffset, 2);
            data[chkOffset] = 0;
            data[chkOffset + 1] = 0;
            ushort chkSum = Support.getChecksum(ref data, 0, data.Length);
            Array.Copy(BitConverter.GetBytes(chkSum), 0, data, chkOffset, 2);
            link.writeBytes(ref data);
        }

        /// <summary>
        /// Reads the reply as frmMPAPP.readResponse does, header first and then the body its
        /// Length gives, and throws unless it is the ACK of seq.
        /// </summary>
        private void checkACK(CommIntf link, ushort seq, int timeout)
        {
            int hdrSize = Marshal.SizeOf(typeof(MsgHdr));
            // An ACK and a NAK are the same size.
            byte[] rawMessage = new byte[Marshal.SizeOf(typeof(MsgACK))];
            if (link.getInputBytes(ref rawMessage, 0, hdrSize, timeout) != hdrSize)
            {
                throw new Exception("Response Timeout Error");
            }
            MsgHdr msgHdr = (MsgHdr)Support.RawDataToObject(ref rawMessage, typeof(MsgHdr));
            if (msgHdr.Length != rawMessage.Length - hdrSize)
            {
                throw new Exception(string.Format("Invalid Message Length - {0} / {1}", msgHdr.Length, rawMessage.Length));
            }
            if (msgHdr.Version != (byte)GLOBALS.MSG_VERSION.MSG_VERSION_NUM)
            {
                throw new Exception(string.Format("Not Supported Protocol Version: {0}", msgHdr.Version));
            }
            if (msgHdr.Dst != (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_PC || msgHdr.Src != (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_TRIP)
            {
                throw new Exception(string.Format("Invalid Address: Dst = {0}, Src = {1}", msgHdr.Dst, msgHdr.Src));
            }
            int numBytes = link.getInputBytes(ref rawMessage, hdrSize, msgHdr.Length, timeout);
            if (numBytes != msgHdr.Length)
            {
                throw new Exception(string.Format("Invalid Read Length - {0} / {1}", numBytes, rawMessage.Length));
            }
            int offset = (int)Marshal.OffsetOf(typeof(MsgHdr), "ChkSum");
            rawMessage[offset] = 0;
            rawMessage[offset + 1] = 0;
            if (msgHdr.ChkSum != Support.getChecksum(ref rawMessage, 0, rawMessage.Length))
            {
                throw new Exception("Checksum Error!");
            }
            if (msgHdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NAK)
            {
                MsgNAK nak = (MsgNAK)Support.RawDataToObject(ref rawMessage, typeof(MsgNAK));
                throw new Exception(string.Format("Response Error: {0}", nak.Error));
            }
            MsgACK ack = (MsgACK)Support.RawDataToObject(ref rawMessage, typeof(MsgACK));
            if (ack.Hdr.Type != (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ACK)
            {
                throw new Exception(string.Format("Invalid Response: {0}", ack.Hdr.Type));
            }
            if (ack.ACKSeq != seq)
            {
                throw new Exception(string.Format("Invalid Sequence: {0} To: {1}", ack.ACKSeq, seq));
            }
        }

        // The USB link hands nothing to these: they serve only the network side of CommIntf.
        private void dataReceived(ref byte[] data)
        {
        }

        private void portError(string text)
        {
        }

        private void InitializeComponent()
        {
            this.labelFile = new Label();
            this.textBoxFile = new TextBox();
            this.buttonBrowse = new Button();
            this.progressBar = new ProgressBar();
            this.buttonUpgrade = new Button();
            this.buttonCancel = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.SuspendLayout();

            this.labelFile.AutoSize = true;
            this.labelFile.Location = new Point(12, 12);
            this.labelFile.Text = "Firmware file:";

            this.textBoxFile.Location = new Point(12, 30);
            this.textBoxFile.Size = new Size(300, 20);
            this.textBoxFile.TabIndex = 0;

            this.buttonBrowse.Location = new Point(318, 28);
            this.buttonBrowse.Size = new Size(75, 23);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);

            this.progressBar.Location = new Point(12, 62);
            this.progressBar.Size = new Size(381, 23);
            this.progressBar.Minimum = 0;
            this.progressBar.Style = ProgressBarStyle.Continuous;

            this.buttonUpgrade.Location = new Point(237, 97);
            this.buttonUpgrade.Size = new Size(75, 23);
            this.buttonUpgrade.TabIndex = 2;
            this.buttonUpgrade.Text = "Upgrade";
            this.buttonUpgrade.Click += new EventHandler(this.buttonUpgrade_Click);

            this.buttonCancel.Location = new Point(318, 97);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.openFileDialog.Title = "Firmware File";
            this.openFileDialog.Filter = "All files (*.*)|*.*";

            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(405, 132);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonUpgrade);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Upgrade Firmware";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
