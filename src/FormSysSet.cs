/*
 * Dialog for the five system settings plus a firmware revision. The constructor fills the lists
 * and selects entries from the given settings, falling back to the first entry. It limits the
 * virtual plug to the chosen CT rating. Only then does it hook the STR type and CT rating lists to
 * showVirtPlug, so later changes keep the plug's range and availability current. After the dialog
 * closes, GetSysSettings and FrmRev read the choices, and both fall back to the values given to
 * the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    /// <summary>
    /// Edits the system settings (STR type, CT rating, breaker type, virtual plug, frequency)
    /// and, while no trip unit is connected, the firmware revision the settings are for.
    /// </summary>
    public class FormSysSet : Form
    {
        // From this firmware on the settings are DeviceSettings2 (NP type and pickup).
        public static readonly SwVer REL_3_VERSION = new SwVer(3, 0, 0, 0);

        /// <summary>
        /// The CT list shows these ratings in this order, so a selected index picks a rating here
        /// directly. The chosen rating is also the virtual plug's upper limit.
        /// </summary>
        public static readonly ushort[] ctRating = { 100, 150, 200, 250, 400, 600, 800, 1000, 1200, 1600, 2000, 2500, 3000, 3200, 4000 };

        // Index = STRType. Types 2, 4 and 6 scale the LT pickups by the virtual plug.
        public static readonly string[] strType = { "B", "LS", "LSI", "E", "E (plug)", "M", "M (plug)" };

        // Index = BrkrType.
        public static readonly string[] brkrType = { "Air", "Magnetic" };

        private SystemSettings _settings;
        /// <summary>
        /// Returned by FrmRev when the box text does not parse.
        /// </summary>
        private SwVer _firmwareRevision;

        private Label labelSTRType;
        private ComboBox cBoxSTRType;
        private Label labelCTRating;
        private ComboBox cBoxCTRating;
        private Label labelBrkrType;
        private ComboBox cBoxBrkrType;
        private Label labelVirtPlug;
        private NumericUpDown numUpDownVirtPlug;
        private Label labelFrequency;
        private ComboBox cBoxFrequency;
        private Label labelFrmRev;
        private TextBox txtFrmRev;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// The index of rating in ctRating; a rating not in the list gives 0.
        /// </summary>
        public static UInt16 GetCTIndex(ushort rating)
        {
            // For example, 1600 gives 9. 300 is not listed and gives 0, so the dialog shows 100 A.
            int index = Array.IndexOf(ctRating, rating);
            return (UInt16)(index >= 0 ? index : 0);
        }

        public FormSysSet(SystemSettings settings, bool allow50Hz, bool connected, SwVer firmwareRevision)
        {
            InitializeComponent();
            _settings = settings;
            _firmwareRevision = firmwareRevision;

            cBoxSTRType.Items.AddRange(strType);
            cBoxSTRType.SelectedIndex = (settings.STRType < strType.Length) ? settings.STRType : 0;

            foreach (ushort rating in ctRating)
                cBoxCTRating.Items.Add(rating);
            cBoxCTRating.SelectedIndex = GetCTIndex(settings.CTRating);

            cBoxBrkrType.Items.AddRange(brkrType);
            cBoxBrkrType.SelectedIndex = (settings.BrkrType < brkrType.Length) ? settings.BrkrType : 0;

            // 50 Hz is offered only to units that are not factory-configured for 60 Hz only.
            cBoxFrequency.Items.Add((byte)60);
            if (allow50Hz)
                cBoxFrequency.Items.Add((byte)50);
            // The items are boxed bytes, so settings.Frequency matches an item by value. A
            // frequency of 50 with allow50Hz false is not found (-1) and falls back to 60.
            cBoxFrequency.SelectedIndex = Math.Max(0, cBoxFrequency.Items.IndexOf(settings.Frequency));

            // A plug of 0 (a type without plug) starts at the CT rating.
            showVirtPlug();
            // showVirtPlug has just set Maximum to the CT rating, so this check uses that limit.
            // With CT 800, a plug of 0 or 1200 shows 800 and a plug of 600 shows 600.
            numUpDownVirtPlug.Value = (settings.VirtPlug > 0 && settings.VirtPlug <= numUpDownVirtPlug.Maximum) ?
                settings.VirtPlug : numUpDownVirtPlug.Maximum;

            // A connected unit keeps the revision it reported.
            txtFrmRev.Text = firmwareRevision.ToString();
            txtFrmRev.ReadOnly = connected;

            // Subscribed after the initial selections so those assignments do not run the handler;
            // showVirtPlug was called explicitly instead.
            cBoxSTRType.SelectedIndexChanged += new EventHandler(this.sysSettingChanged);
            cBoxCTRating.SelectedIndexChanged += new EventHandler(this.sysSettingChanged);
        }

        /// <summary>
        /// The settings given to the form when nothing was changed, otherwise new settings.
        /// </summary>
        public SystemSettings GetSysSettings()
        {
            SystemSettings chosen = new SystemSettings();
            chosen.STRType = (byte)cBoxSTRType.SelectedIndex;
            chosen.CTRating = ctRating[cBoxCTRating.SelectedIndex];
            chosen.BrkrType = (byte)cBoxBrkrType.SelectedIndex;
            // A disabled plug (types other than 2, 4 and 6) is stored as 0.
            chosen.VirtPlug = (ushort)(numUpDownVirtPlug.Enabled ? numUpDownVirtPlug.Value : 0);
            chosen.Frequency = (byte)cBoxFrequency.SelectedItem;

            // When all five fields match, the object passed in is returned instead of the new one.
            // Pressing OK without edits therefore gives back the same reference.
            if (chosen.STRType == _settings.STRType && chosen.CTRating == _settings.CTRating &&
                chosen.BrkrType == _settings.BrkrType && chosen.VirtPlug == _settings.VirtPlug &&
                chosen.Frequency == _settings.Frequency)
            {
                return _settings;
            }

            return chosen;
        }

        /// <summary>
        /// The firmware revision in the box; text that is not a.b.c.d keeps the revision given.
        /// </summary>
        public SwVer FrmRev
        {
            get
            {
                SwVer revision;
                return parseRevision(txtFrmRev.Text, out revision) ? revision : _firmwareRevision;
            }
        }

        private static bool parseRevision(string text, out SwVer revision)
        {
            revision = new SwVer();
            string[] parts = text.Trim().Split('.');
            byte[] values = new byte[4];
            if (parts.Length != 4)
                return false;
            for (int i = 0; i < 4; i++)
            {
                if (!byte.TryParse(parts[i], out values[i]))
                    return false;
            }
            revision = new SwVer(values[0], values[1], values[2], values[3]);
            return true;
        }

        /// <summary>
        /// The virtual plug applies to types 2, 4 and 6 only and goes up to the CT rating.
        /// </summary>
        private void showVirtPlug()
        {
            // Uses the CT rating currently selected, so this must run after that list has a
            // selection.
            numUpDownVirtPlug.Maximum = ctRating[cBoxCTRating.SelectedIndex];
            numUpDownVirtPlug.Enabled = (cBoxSTRType.SelectedIndex == 2 || cBoxSTRType.SelectedIndex == 4 || cBoxSTRType.SelectedIndex == 6);
        }

        private void sysSettingChanged(object sender, EventArgs e)
        {
            showVirtPlug();
        }

        private void InitializeComponent()
        {
            this.labelSTRType = new Label();
            this.cBoxSTRType = new ComboBox();
            this.labelCTRating = new Label();
            this.cBoxCTRating = new ComboBox();
            this.labelBrkrType = new Label();
            this.cBoxBrkrType = new ComboBox();
            this.labelVirtPlug = new Label();
            this.numUpDownVirtPlug = new NumericUpDown();
            this.labelFrequency = new Label();
            this.cBoxFrequency = new ComboBox();
            this.labelFrmRev = new Label();
            this.txtFrmRev = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownVirtPlug)).BeginInit();
            this.SuspendLayout();

            this.labelSTRType.AutoSize = true;
            this.labelSTRType.Location = new Point(12, 16);
            this.labelSTRType.Text = "STR Type:";

            this.cBoxSTRType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxSTRType.Location = new Point(130, 12);
            this.cBoxSTRType.Size = new Size(120, 21);
            this.cBoxSTRType.TabIndex = 0;

            this.labelCTRating.AutoSize = true;
            this.labelCTRating.Location = new Point(12, 46);
            this.labelCTRating.Text = "CT Rating (A):";

            this.cBoxCTRating.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxCTRating.Location = new Point(130, 42);
            this.cBoxCTRating.Size = new Size(120, 21);
            this.cBoxCTRating.TabIndex = 1;

            this.labelBrkrType.AutoSize = true;
            this.labelBrkrType.Location = new Point(12, 76);
            this.labelBrkrType.Text = "Breaker Type:";

            this.cBoxBrkrType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxBrkrType.Location = new Point(130, 72);
            this.cBoxBrkrType.Size = new Size(120, 21);
            this.cBoxBrkrType.TabIndex = 2;

            this.labelVirtPlug.AutoSize = true;
            this.labelVirtPlug.Location = new Point(12, 106);
            this.labelVirtPlug.Text = "Virtual Plug (A):";

            this.numUpDownVirtPlug.Location = new Point(130, 102);
            this.numUpDownVirtPlug.Size = new Size(120, 20);
            this.numUpDownVirtPlug.Minimum = 1;
            this.numUpDownVirtPlug.Maximum = 4000;
            this.numUpDownVirtPlug.Increment = 10;
            this.numUpDownVirtPlug.Value = 1;
            this.numUpDownVirtPlug.TabIndex = 3;

            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new Point(12, 136);
            this.labelFrequency.Text = "Frequency (Hz):";

            this.cBoxFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxFrequency.Location = new Point(130, 132);
            this.cBoxFrequency.Size = new Size(120, 21);
            this.cBoxFrequency.TabIndex = 4;

            this.labelFrmRev.AutoSize = true;
            this.labelFrmRev.Location = new Point(12, 166);
            this.labelFrmRev.Text = "Firmware Revision:";

            this.txtFrmRev.Location = new Point(130, 162);
            this.txtFrmRev.Size = new Size(120, 20);
            this.txtFrmRev.TabIndex = 5;

            this.buttonOK.Location = new Point(94, 200);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;

            this.buttonCancel.Location = new Point(175, 200);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(262, 235);
            this.Controls.Add(this.labelSTRType);
            this.Controls.Add(this.cBoxSTRType);
            this.Controls.Add(this.labelCTRating);
            this.Controls.Add(this.cBoxCTRating);
            this.Controls.Add(this.labelBrkrType);
            this.Controls.Add(this.cBoxBrkrType);
            this.Controls.Add(this.labelVirtPlug);
            this.Controls.Add(this.numUpDownVirtPlug);
            this.Controls.Add(this.labelFrequency);
            this.Controls.Add(this.cBoxFrequency);
            this.Controls.Add(this.labelFrmRev);
            this.Controls.Add(this.txtFrmRev);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "System Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownVirtPlug)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
