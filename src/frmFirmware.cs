/*
 * Runs a firmware upload dialog. The user picks a file, and the Upgrade click reads it, sends it
 * through _main.SendFirmwareMsg one message at a time, and advances the progress bar after each
 * acknowledgment. The first message that is not acknowledged throws, which skips all later
 * messages and reaches the catch that reports the failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AC_PRO;

namespace AC_PRO_MP
{
    /// <summary>
    /// Uploads a firmware image to the trip unit over the main window's link: FW_START with the
    /// image length and checksum, the image in FW_BLOCK messages, then FW_END, each acknowledged.
    /// OK means the unit accepted the image; on any failure the dialog stays open.
    /// </summary>
    public class frmFirmware : Form
    {
        /// <summary>
        /// The main window, which owns the link and shows message boxes.
        /// </summary>
        private frmMPAPP _main;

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

            try
            {
                byte[] image = File.ReadAllBytes(textBoxFile.Text);
                if (image.Length == 0)
                {
                    _main.ShowMessageBox(string.Format("The firmware file \"{0}\" is empty.", textBoxFile.Text), "InfoPro-MP-II");
                    return;
                }

                // Both buttons are disabled so the upload cannot be restarted midway. The finally
                // block re-enables them on every path.
                buttonUpgrade.Enabled = false;
                buttonBrowse.Enabled = false;
                // This rounds up. A 300-byte image gives (300 + 127) / 128 = 3 blocks of 128, 128
                // and 44 bytes.
                int blocks = (image.Length + MsgFwBlock.DATA_SIZE - 1) / MsgFwBlock.DATA_SIZE;
                // One step for FW_START, one per block and one for FW_END. With 3 blocks, FW_START
                // sets 1, the blocks set 2 to 4, and FW_END sets 5, the maximum.
                progressBar.Maximum = blocks + 2;
                showProgress(0);

                ushort imageChecksum = Support.getChecksum(ref image, 0, image.Length);
                send(new MsgFwStart(new MsgHdr((byte)MsgDescr.FW_START, 0), (uint)image.Length, imageChecksum), MsgDescr.FW_START, 1);

                for (int block = 0; block < blocks; block++)
                {
                    int offset = block * MsgFwBlock.DATA_SIZE;
                    int size = Math.Min(MsgFwBlock.DATA_SIZE, image.Length - offset);
                    // The progress value block + 2 follows FW_START's 1, so block 0 sets 2.
                    send(new MsgFwBlock(new MsgHdr((byte)MsgDescr.FW_BLOCK, 0), (ushort)block, image, offset, size), MsgDescr.FW_BLOCK, block + 2);
                }

                send(new MsgHdr((byte)MsgDescr.FW_END, 0), MsgDescr.FW_END, blocks + 2);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // This catches file read errors as well as a not-acknowledged step, then resets
                // the bar so a retry starts from empty.
                _main.ShowMessageBox(string.Format("Firmware Upgrade Failed: {0}", ex.Message), "InfoPro-MP-II");
                showProgress(0);
            }
            finally
            {
                buttonUpgrade.Enabled = true;
                buttonBrowse.Enabled = true;
            }
        }

        /// <summary>
        /// Sends the message over the main window's link and moves the bar on once the unit has
        /// acknowledged it.
        /// </summary>
        private void send(object msg, MsgDescr type, int progress)
        {
            if (!_main.SendFirmwareMsg(msg, (byte)type))
            {
                // The message names the step, e.g. "FW_BLOCK not acknowledged".
                throw new Exception(string.Format("{0} not acknowledged", type));
            }
            showProgress(progress);
        }

        private void showProgress(int value)
        {
            progressBar.Value = value;
            // Refresh repaints at once, since the whole upload runs inside the click handler.
            progressBar.Refresh();
        }

        /// <summary>
        /// buttonCancel's DialogResult and CancelButton let both the button and Esc close the
        /// dialog with Cancel. The bar's Maximum is set per upload.
        /// </summary>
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
