/*
 * Shows a fixed dialog with a long-date picker and an up-down time picker, both starting at the
 * current local time. OK or Enter and Cancel or Escape set the dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    /// <summary>
    /// Asks for a date and a time of day, both starting at the current local time.
    /// </summary>
    public class FormDateTime : Form
    {
        private Label labelDate;
        private DateTimePicker dateTimePickerDate;
        private Label labelTime;
        private DateTimePicker dateTimePickerTime;
        private Button buttonOK;
        private Button buttonCancel;

        public FormDateTime()
        {
            InitializeComponent();
            // Each picker holds a full DateTime, so getDate also carries a time of day and getTime
            // carries a date; only the displayed format differs.
            DateTime now = DateTime.Now;
            dateTimePickerDate.Value = now;
            dateTimePickerTime.Value = now;
        }

        public DateTime getDate()
        {
            return dateTimePickerDate.Value;
        }

        public DateTime getTime()
        {
            return dateTimePickerTime.Value;
        }

        private void InitializeComponent()
        {
            this.labelDate = new Label();
            this.dateTimePickerDate = new DateTimePicker();
            this.labelTime = new Label();
            this.dateTimePickerTime = new DateTimePicker();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelDate.AutoSize = true;
            this.labelDate.Location = new Point(12, 16);
            this.labelDate.Text = "Date:";

            this.dateTimePickerDate.Location = new Point(60, 12);
            this.dateTimePickerDate.Size = new Size(200, 20);
            this.dateTimePickerDate.Format = DateTimePickerFormat.Long;
            this.dateTimePickerDate.TabIndex = 0;

            this.labelTime.AutoSize = true;
            this.labelTime.Location = new Point(12, 48);
            this.labelTime.Text = "Time:";

            this.dateTimePickerTime.Location = new Point(60, 44);
            this.dateTimePickerTime.Size = new Size(200, 20);
            this.dateTimePickerTime.Format = DateTimePickerFormat.Time;
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.TabIndex = 1;

            this.buttonOK.Location = new Point(104, 80);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;

            this.buttonCancel.Location = new Point(185, 80);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(272, 115);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.dateTimePickerTime);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InfoPro-MP-II";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
