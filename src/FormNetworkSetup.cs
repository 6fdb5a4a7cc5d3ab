/*
 * Collects network adapter settings in a dialog, which starts either blank except for the current
 * address or filled from values the adapter reported. Addresses arrive as uint and are shown as
 * dotted text, and the getters convert them back. The security and encryption list indexes are
 * used directly as the type codes. Checking DHCP disables the five address boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    /// <summary>
    /// Edits the network adapter setup. Addresses are held as uint with the first number of
    /// a.b.c.d in the lowest byte; security and encryption types are the selected list indexes.
    /// </summary>
    public class FormNetworkSetup : Form
    {
        private CheckBox checkBoxDHCP;
        private Label labelIP;
        private TextBox textBoxIP;
        private Label labelMask;
        private TextBox textBoxMask;
        private Label labelGateway;
        private TextBox textBoxGateway;
        private Label labelDNS1;
        private TextBox textBoxDNS1;
        private Label labelDNS2;
        private TextBox textBoxDNS2;
        private Label labelNetworkName;
        private TextBox textBoxNetworkName;
        private Label labelSecurityType;
        private ComboBox cBoxSecurityType;
        private Label labelEncryptionType;
        private ComboBox cBoxEncryptionType;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private CheckBox checkBoxSave;
        private Button buttonOK;
        private Button buttonCancel;

        // The unit has no setup yet: static addressing, with only the address it is reached at.
        public FormNetworkSetup(string server)
        {
            InitializeComponent();
            checkBoxDHCP.Checked = false;
            // The address the unit is reached at is shown as its IP; the other address boxes stay
            // empty, and stringToAddress reads an empty box as 0.
            textBoxIP.Text = server;
            cBoxSecurityType.SelectedIndex = 0;
            cBoxEncryptionType.SelectedIndex = 0;
            // Called directly because setting Checked to the value it already has raises no
            // CheckedChanged event.
            enableAddresses();
        }

        /// <summary>
        /// Fills every field from the reported values; the password box stays empty because no
        /// password is passed in.
        /// </summary>
        public FormNetworkSetup(byte dhcp, uint ipAddress, uint mask, uint gateway, uint dns1, uint dns2, byte securityType, byte encryptType, string ssid)
        {
            InitializeComponent();
            checkBoxDHCP.Checked = (dhcp != 0);
            textBoxIP.Text = addressToString(ipAddress);
            textBoxMask.Text = addressToString(mask);
            textBoxGateway.Text = addressToString(gateway);
            textBoxDNS1.Text = addressToString(dns1);
            textBoxDNS2.Text = addressToString(dns2);
            // A code past the end of a list falls back to its first entry, since an out-of-range
            // SelectedIndex would throw.
            cBoxSecurityType.SelectedIndex = (securityType < cBoxSecurityType.Items.Count) ? securityType : 0;
            cBoxEncryptionType.SelectedIndex = (encryptType < cBoxEncryptionType.Items.Count) ? encryptType : 0;
            textBoxNetworkName.Text = ssid;
            enableAddresses();
        }

        /// <summary>
        /// Returns 1 when checked and 0 otherwise; the constructor counts any nonzero dhcp value as
        /// checked.
        /// </summary>
        public byte getDHCP()
        {
            return (byte)(checkBoxDHCP.Checked ? 1 : 0);
        }

        public uint getIP()
        {
            return stringToAddress(textBoxIP.Text);
        }

        public uint getMask()
        {
            return stringToAddress(textBoxMask.Text);
        }

        public uint getGateway()
        {
            return stringToAddress(textBoxGateway.Text);
        }

        public uint getDNS1()
        {
            return stringToAddress(textBoxDNS1.Text);
        }

        public uint getDNS2()
        {
            return stringToAddress(textBoxDNS2.Text);
        }

        public byte[] getNetworkName()
        {
            return MsgHdr.Text(textBoxNetworkName.Text, 32);
        }

        public byte getSecurityType()
        {
            return (byte)cBoxSecurityType.SelectedIndex;
        }

        public byte getEncryptionType()
        {
            return (byte)cBoxEncryptionType.SelectedIndex;
        }

        public byte[] getPassword()
        {
            return MsgHdr.Text(textBoxPassword.Text, 32);
        }

        public byte getSaveSettings()
        {
            return (byte)(checkBoxSave.Checked ? 1 : 0);
        }

        private static string addressToString(uint address)
        {
            return String.Format("{0}.{1}.{2}.{3}", address & 0xFF, (address >> 8) & 0xFF, (address >> 16) & 0xFF, (address >> 24) & 0xFF);
        }

        // "a.b.c.d" -> a in the lowest byte. An empty field counts as 0.0.0.0, and so does text that
        // is not a.b.c.d.
        private static uint stringToAddress(string text)
        {
            string[] parts = text.Trim().Split('.');
            uint address = 0;
            for (int i = 0; i < 4 && parts.Length == 4; i++)
            {
                byte part;
                if (!byte.TryParse(parts[i], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out part))
                {
                    return 0;
                }
                address |= (uint)part << (8 * i);
            }
            return address;
        }

        private void enableAddresses()
        {
            // Addresses can be typed only while DHCP is off.
            bool enable = !checkBoxDHCP.Checked;
            textBoxIP.Enabled = enable;
            textBoxMask.Enabled = enable;
            textBoxGateway.Enabled = enable;
            textBoxDNS1.Enabled = enable;
            textBoxDNS2.Enabled = enable;
        }

        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent, so toggling DHCP re-enables or disables
        /// the address boxes at once.
        /// </summary>
        private void checkBoxDHCP_CheckedChanged(object sender, EventArgs e)
        {
            enableAddresses();
        }

        private void InitializeComponent()
        {
            this.checkBoxDHCP = new CheckBox();
            this.labelIP = new Label();
            this.textBoxIP = new TextBox();
            this.labelMask = new Label();
            this.textBoxMask = new TextBox();
            this.labelGateway = new Label();
            this.textBoxGateway = new TextBox();
            this.labelDNS1 = new Label();
            this.textBoxDNS1 = new TextBox();
            this.labelDNS2 = new Label();
            this.textBoxDNS2 = new TextBox();
            this.labelNetworkName = new Label();
            this.textBoxNetworkName = new TextBox();
            this.labelSecurityType = new Label();
            this.cBoxSecurityType = new ComboBox();
            this.labelEncryptionType = new Label();
            this.cBoxEncryptionType = new ComboBox();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.checkBoxSave = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.checkBoxDHCP.AutoSize = true;
            this.checkBoxDHCP.Location = new Point(12, 12);
            this.checkBoxDHCP.Text = "DHCP";
            this.checkBoxDHCP.TabIndex = 0;
            this.checkBoxDHCP.CheckedChanged += new EventHandler(this.checkBoxDHCP_CheckedChanged);

            this.labelIP.AutoSize = true;
            this.labelIP.Location = new Point(12, 45);
            this.labelIP.Text = "IP Address:";
            this.textBoxIP.Location = new Point(130, 42);
            this.textBoxIP.Size = new Size(180, 20);
            this.textBoxIP.TabIndex = 1;

            this.labelMask.AutoSize = true;
            this.labelMask.Location = new Point(12, 73);
            this.labelMask.Text = "Subnet Mask:";
            this.textBoxMask.Location = new Point(130, 70);
            this.textBoxMask.Size = new Size(180, 20);
            this.textBoxMask.TabIndex = 2;

            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new Point(12, 101);
            this.labelGateway.Text = "Gateway:";
            this.textBoxGateway.Location = new Point(130, 98);
            this.textBoxGateway.Size = new Size(180, 20);
            this.textBoxGateway.TabIndex = 3;

            this.labelDNS1.AutoSize = true;
            this.labelDNS1.Location = new Point(12, 129);
            this.labelDNS1.Text = "DNS 1:";
            this.textBoxDNS1.Location = new Point(130, 126);
            this.textBoxDNS1.Size = new Size(180, 20);
            this.textBoxDNS1.TabIndex = 4;

            this.labelDNS2.AutoSize = true;
            this.labelDNS2.Location = new Point(12, 157);
            this.labelDNS2.Text = "DNS 2:";
            this.textBoxDNS2.Location = new Point(130, 154);
            this.textBoxDNS2.Size = new Size(180, 20);
            this.textBoxDNS2.TabIndex = 5;

            this.labelNetworkName.AutoSize = true;
            this.labelNetworkName.Location = new Point(12, 193);
            this.labelNetworkName.Text = "Network Name:";
            this.textBoxNetworkName.Location = new Point(130, 190);
            this.textBoxNetworkName.Size = new Size(180, 20);
            this.textBoxNetworkName.MaxLength = 32;
            this.textBoxNetworkName.TabIndex = 6;

            this.labelSecurityType.AutoSize = true;
            this.labelSecurityType.Location = new Point(12, 221);
            this.labelSecurityType.Text = "Security Type:";
            this.cBoxSecurityType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxSecurityType.Items.AddRange(new object[] { "Open", "WEP", "WPA", "WPA2" });
            this.cBoxSecurityType.Location = new Point(130, 218);
            this.cBoxSecurityType.Size = new Size(180, 21);
            this.cBoxSecurityType.TabIndex = 7;

            this.labelEncryptionType.AutoSize = true;
            this.labelEncryptionType.Location = new Point(12, 249);
            this.labelEncryptionType.Text = "Encryption Type:";
            this.cBoxEncryptionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxEncryptionType.Items.AddRange(new object[] { "None", "TKIP", "AES" });
            this.cBoxEncryptionType.Location = new Point(130, 246);
            this.cBoxEncryptionType.Size = new Size(180, 21);
            this.cBoxEncryptionType.TabIndex = 8;

            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(12, 277);
            this.labelPassword.Text = "Password:";
            this.textBoxPassword.Location = new Point(130, 274);
            this.textBoxPassword.Size = new Size(180, 20);
            this.textBoxPassword.MaxLength = 32;
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.TabIndex = 9;

            this.checkBoxSave.AutoSize = true;
            this.checkBoxSave.Location = new Point(12, 306);
            this.checkBoxSave.Text = "Save settings in the adapter";
            this.checkBoxSave.TabIndex = 10;

            this.buttonOK.Location = new Point(154, 340);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;

            this.buttonCancel.Location = new Point(235, 340);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(322, 375);
            this.Controls.Add(this.checkBoxDHCP);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.labelMask);
            this.Controls.Add(this.textBoxMask);
            this.Controls.Add(this.labelGateway);
            this.Controls.Add(this.textBoxGateway);
            this.Controls.Add(this.labelDNS1);
            this.Controls.Add(this.textBoxDNS1);
            this.Controls.Add(this.labelDNS2);
            this.Controls.Add(this.textBoxDNS2);
            this.Controls.Add(this.labelNetworkName);
            this.Controls.Add(this.textBoxNetworkName);
            this.Controls.Add(this.labelSecurityType);
            this.Controls.Add(this.cBoxSecurityType);
            this.Controls.Add(this.labelEncryptionType);
            this.Controls.Add(this.cBoxEncryptionType);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.checkBoxSave);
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
