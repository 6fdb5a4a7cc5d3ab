/*
 * Dialog that shows five Modbus configuration bytes and hands them back as bytes. The constructor
 * loads each control and pulls values the controls cannot hold back into range. The get methods
 * read the controls out again. OK and Cancel only set DialogResult, so the caller decides whether
 * to use the returned values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    /// <summary>
    /// Edits the RS-485 (Modbus) configuration. Baud rate and parity are the selected list
    /// indexes, as the trip unit stores them.
    /// </summary>
    public class FormRS485 : Form
    {
        private CheckBox checkBoxEnabled;
        private Label labelAddress;
        private NumericUpDown numUpDownAddress;
        private Label labelBaudRate;
        private ComboBox cBoxBaudRate;
        private Label labelParity;
        private ComboBox cBoxParity;
        private Label labelReplyDelay;
        private NumericUpDown numUpDownReplyDelay;
        private Button buttonOK;
        private Button buttonCancel;

        public FormRS485(byte enabled, byte address, byte baudRate, byte parity, byte replyDelay)
        {
            InitializeComponent();
            checkBoxEnabled.Checked = (enabled != 0);
            // An address outside 1..247 (e.g. 0 from an unconfigured unit) is shown at the
            // nearest limit, since NumericUpDown rejects values outside its range.
            numUpDownAddress.Value = Math.Max(numUpDownAddress.Minimum, Math.Min(numUpDownAddress.Maximum, address));
            // An index past the list falls back to index 0: with five rates, 7 gives 9600. Parity
            // works the same with its three entries.
            cBoxBaudRate.SelectedIndex = (baudRate < cBoxBaudRate.Items.Count) ? baudRate : 0;
            cBoxParity.SelectedIndex = (parity < cBoxParity.Items.Count) ? parity : 0;
            // No clamp is needed here, because the control's range 0..255 covers every byte value.
            numUpDownReplyDelay.Value = replyDelay;
        }

        public byte getEnabled()
        {
            return (byte)(checkBoxEnabled.Checked ? 1 : 0);
        }

        public byte getAddress()
        {
            return (byte)numUpDownAddress.Value;
        }

        public byte getBaudRate()
        {
            // Returns the list position, not the rate: 19200 gives 1.
            return (byte)cBoxBaudRate.SelectedIndex;
        }

        public byte getParity()
        {
            return (byte)cBoxParity.SelectedIndex;
        }

        public byte getReplyDelay()
        {
            return (byte)numUpDownReplyDelay.Value;
        }

        private void InitializeComponent()
        {
            this.checkBoxEnabled = new CheckBox();
            this.labelAddress = new Label();
            this.numUpDownAddress = new NumericUpDown();
            this.labelBaudRate = new Label();
            this.cBoxBaudRate = new ComboBox();
            this.labelParity = new Label();
            this.cBoxParity = new ComboBox();
            this.labelReplyDelay = new Label();
            this.numUpDownReplyDelay = new NumericUpDown();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownReplyDelay)).BeginInit();
            this.SuspendLayout();

            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new Point(12, 12);
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.TabIndex = 0;

            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new Point(12, 46);
            this.labelAddress.Text = "Address:";

            this.numUpDownAddress.Location = new Point(120, 42);
            this.numUpDownAddress.Size = new Size(120, 20);
            this.numUpDownAddress.Minimum = 1;
            this.numUpDownAddress.Maximum = 247;
            this.numUpDownAddress.Value = 1;
            this.numUpDownAddress.TabIndex = 1;

            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Location = new Point(12, 76);
            this.labelBaudRate.Text = "Baud Rate:";

            this.cBoxBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.cBoxBaudRate.Location = new Point(120, 72);
            this.cBoxBaudRate.Size = new Size(120, 21);
            this.cBoxBaudRate.TabIndex = 2;

            this.labelParity.AutoSize = true;
            this.labelParity.Location = new Point(12, 106);
            this.labelParity.Text = "Parity:";

            this.cBoxParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cBoxParity.Location = new Point(120, 102);
            this.cBoxParity.Size = new Size(120, 21);
            this.cBoxParity.TabIndex = 3;

            this.labelReplyDelay.AutoSize = true;
            this.labelReplyDelay.Location = new Point(12, 136);
            this.labelReplyDelay.Text = "Reply Delay (ms):";

            this.numUpDownReplyDelay.Location = new Point(120, 132);
            this.numUpDownReplyDelay.Size = new Size(120, 20);
            this.numUpDownReplyDelay.Minimum = 0;
            this.numUpDownReplyDelay.Maximum = 255;
            this.numUpDownReplyDelay.TabIndex = 4;

            this.buttonOK.Location = new Point(84, 170);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;

            this.buttonCancel.Location = new Point(165, 170);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(252, 205);
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.numUpDownAddress);
            this.Controls.Add(this.labelBaudRate);
            this.Controls.Add(this.cBoxBaudRate);
            this.Controls.Add(this.labelParity);
            this.Controls.Add(this.cBoxParity);
            this.Controls.Add(this.labelReplyDelay);
            this.Controls.Add(this.numUpDownReplyDelay);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InfoPro-MP-II";
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownReplyDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
