namespace AC_PRO_MP {
    partial class frmMPAPP {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMPAPP));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.saveTripHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTripHistoryAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.getSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.systemSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setDateAndTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setBreakerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.modbusConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.resetToFactoryDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartNetworkAdapterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectNetworkAdapterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectNetworkAdapterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetNetworkAdapterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waveformsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tripHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.phaseColorsUSAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phaseColorsCanadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phaseColorsEUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grpTripTallies = new System.Windows.Forms.GroupBox();
            this.lstViewTrips = new System.Windows.Forms.ListView();
            this.TripType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.TripCount = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblDTotalTripCount = new System.Windows.Forms.Label();
            this.lblTotalTripCount = new System.Windows.Forms.Label();
            this.lblDNeutral = new System.Windows.Forms.Label();
            this.grpTripData = new System.Windows.Forms.GroupBox();
            this.lblDPhaseABrkrClrTime = new System.Windows.Forms.Label();
            this.lblPhaseABrkrClrTime = new System.Windows.Forms.Label();
            this.lblDTripDate = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDTripTime = new System.Windows.Forms.Label();
            this.lblDTripType = new System.Windows.Forms.Label();
            this.numericUpDownTripNumber = new System.Windows.Forms.NumericUpDown();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTripType = new System.Windows.Forms.Label();
            this.lblTripNumber = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSettingsChanged = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCommissioned = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.connectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.getSettingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.applySettingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.labelPreventAutosizeFromGoingTooFar = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabReadings = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnRstAlarms = new System.Windows.Forms.Button();
            this.lstViewAlarms = new System.Windows.Forms.ListView();
            this.Alarm = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.grpCurrents = new System.Windows.Forms.GroupBox();
            this.segIgf = new System.Windows.Forms.TextBox();
            this.lblIGroundFault = new System.Windows.Forms.Label();
            this.segIn = new System.Windows.Forms.TextBox();
            this.segIc = new System.Windows.Forms.TextBox();
            this.segIb = new System.Windows.Forms.TextBox();
            this.segIa = new System.Windows.Forms.TextBox();
            this.lblIa = new System.Windows.Forms.Label();
            this.lblIb = new System.Windows.Forms.Label();
            this.lblIneutral = new System.Windows.Forms.Label();
            this.lblIc = new System.Windows.Forms.Label();
            this.grpVoltages = new System.Windows.Forms.GroupBox();
            this.segVca = new System.Windows.Forms.TextBox();
            this.segVbc = new System.Windows.Forms.TextBox();
            this.segVab = new System.Windows.Forms.TextBox();
            this.lblVca = new System.Windows.Forms.Label();
            this.lblVbc = new System.Windows.Forms.Label();
            this.lblVab = new System.Windows.Forms.Label();
            this.grpDFreq = new System.Windows.Forms.GroupBox();
            this.lblDFrequency = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.grpEnergy = new System.Windows.Forms.GroupBox();
            this.segEnergyAppar = new System.Windows.Forms.TextBox();
            this.segEnergyReal = new System.Windows.Forms.TextBox();
            this.btnRstEnergy = new System.Windows.Forms.Button();
            this.lblEngrApparent = new System.Windows.Forms.Label();
            this.lblEngrReal = new System.Windows.Forms.Label();
            this.grpPower = new System.Windows.Forms.GroupBox();
            this.segPwrFactor = new System.Windows.Forms.TextBox();
            this.segPwrAppar = new System.Windows.Forms.TextBox();
            this.segPwrReal = new System.Windows.Forms.TextBox();
            this.lblPwrFactor = new System.Windows.Forms.Label();
            this.lblPwrApparent = new System.Windows.Forms.Label();
            this.lblPwrReal = new System.Windows.Forms.Label();
            this.tabWaveforms = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblDWaveTime = new System.Windows.Forms.Label();
            this.lblWaveTime = new System.Windows.Forms.Label();
            this.lblDWaveDate = new System.Windows.Forms.Label();
            this.lblWaveDate = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grpWaveNeutralCurrent = new System.Windows.Forms.GroupBox();
            this.lblRMSn = new System.Windows.Forms.Label();
            this.lblDWaveIn = new System.Windows.Forms.Label();
            this.lblWaveIn = new System.Windows.Forms.Label();
            this.pnlNeutralCurrent = new System.Windows.Forms.Panel();
            this.grpWavePhaseCurrents = new System.Windows.Forms.GroupBox();
            this.lblRMSi = new System.Windows.Forms.Label();
            this.lblWaveIa = new System.Windows.Forms.Label();
            this.lblDWaveIa = new System.Windows.Forms.Label();
            this.lblWaveIb = new System.Windows.Forms.Label();
            this.lblDWaveIb = new System.Windows.Forms.Label();
            this.lblWaveIc = new System.Windows.Forms.Label();
            this.lblDWaveIc = new System.Windows.Forms.Label();
            this.pnlPhaseCurrents = new System.Windows.Forms.Panel();
            this.grpWaveVoltages = new System.Windows.Forms.GroupBox();
            this.lblRMSv = new System.Windows.Forms.Label();
            this.lblDWaveVca = new System.Windows.Forms.Label();
            this.lblWaveVca = new System.Windows.Forms.Label();
            this.lblDWaveVbc = new System.Windows.Forms.Label();
            this.lblWaveVbc = new System.Windows.Forms.Label();
            this.lblDWaveVab = new System.Windows.Forms.Label();
            this.lblWaveVab = new System.Windows.Forms.Label();
            this.pnlVoltages = new System.Windows.Forms.Panel();
            this.tabTripHistory = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnClrTripHist = new System.Windows.Forms.Button();
            this.grpTripWaveNeutralCurrent = new System.Windows.Forms.GroupBox();
            this.lblRMShn = new System.Windows.Forms.Label();
            this.radBtnGF = new System.Windows.Forms.RadioButton();
            this.radBtnNeutral = new System.Windows.Forms.RadioButton();
            this.pnlTripNeutral = new System.Windows.Forms.Panel();
            this.grpTripCurrents = new System.Windows.Forms.GroupBox();
            this.lblRMShi = new System.Windows.Forms.Label();
            this.pnlTripCurrents = new System.Windows.Forms.Panel();
            this.lblDPhaseC = new System.Windows.Forms.Label();
            this.lblPhaseC = new System.Windows.Forms.Label();
            this.lblDPhaseB = new System.Windows.Forms.Label();
            this.lblPhaseB = new System.Windows.Forms.Label();
            this.lblDPhaseA = new System.Windows.Forms.Label();
            this.lblPhaseA = new System.Windows.Forms.Label();
            this.grpTripVoltages = new System.Windows.Forms.GroupBox();
            this.lblRMShv = new System.Windows.Forms.Label();
            this.pnlTripVoltages = new System.Windows.Forms.Panel();
            this.lblDPhaseVca = new System.Windows.Forms.Label();
            this.lblPhaseVca = new System.Windows.Forms.Label();
            this.lblDPhaseVbc = new System.Windows.Forms.Label();
            this.lblPhaseVbc = new System.Windows.Forms.Label();
            this.lblDPhaseVab = new System.Windows.Forms.Label();
            this.lblPhaseVab = new System.Windows.Forms.Label();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.grpLMrelay = new System.Windows.Forms.GroupBox();
            this.grpFVseg = new System.Windows.Forms.GroupBox();
            this.ckBxFVNOL = new System.Windows.Forms.CheckBox();
            this.ckBxFVSTT = new System.Windows.Forms.CheckBox();
            this.ckBxFVZSIGF = new System.Windows.Forms.CheckBox();
            this.ckBxFVZSIST = new System.Windows.Forms.CheckBox();
            this.ckbxFVSB = new System.Windows.Forms.CheckBox();
            this.lblFVSEG = new System.Windows.Forms.Label();
            this.ckbxFVOT = new System.Windows.Forms.CheckBox();
            this.ckBxFVQTGF = new System.Windows.Forms.CheckBox();
            this.ckBxQTI = new System.Windows.Forms.CheckBox();
            this.ckBxFVGF = new System.Windows.Forms.CheckBox();
            this.ckBxFVI = new System.Windows.Forms.CheckBox();
            this.ckBxFVST = new System.Windows.Forms.CheckBox();
            this.ckBxFVLT = new System.Windows.Forms.CheckBox();
            this.grpLM = new System.Windows.Forms.GroupBox();
            this.lblAmpsIC2Pickup = new System.Windows.Forms.Label();
            this.lblAmpsIC1Pickup = new System.Windows.Forms.Label();
            this.lblIC2pickup = new System.Windows.Forms.Label();
            this.cBoxIC2pickup = new System.Windows.Forms.ComboBox();
            this.ckBxIC2 = new System.Windows.Forms.CheckBox();
            this.lblIC1pickup = new System.Windows.Forms.Label();
            this.cBoxIC1pickup = new System.Windows.Forms.ComboBox();
            this.ckBxIC1 = new System.Windows.Forms.CheckBox();
            this.grpTrip = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.grpZSI = new System.Windows.Forms.GroupBox();
            this.ckBxZSIup = new System.Windows.Forms.CheckBox();
            this.ckBxZSIdown = new System.Windows.Forms.CheckBox();
            this.grpNP = new System.Windows.Forms.GroupBox();
            this.txtNPInst = new System.Windows.Forms.TextBox();
            this.lblNPInstA = new System.Windows.Forms.Label();
            this.lblNPInst = new System.Windows.Forms.Label();
            this.txtNPST = new System.Windows.Forms.TextBox();
            this.lblNPSTA = new System.Windows.Forms.Label();
            this.txtNPLT = new System.Windows.Forms.TextBox();
            this.numUpDownNPP = new System.Windows.Forms.NumericUpDown();
            this.lblNPperc = new System.Windows.Forms.Label();
            this.lblNPPercent = new System.Windows.Forms.Label();
            this.lblNPLTA = new System.Windows.Forms.Label();
            this.lblNPST = new System.Windows.Forms.Label();
            this.lblNPLT = new System.Windows.Forms.Label();
            this.grpQTGF = new System.Windows.Forms.GroupBox();
            this.lblQTGFType = new System.Windows.Forms.Label();
            this.cBoxQTGFType = new System.Windows.Forms.ComboBox();
            this.lblAmpsQTGFpickup = new System.Windows.Forms.Label();
            this.lblQTGFpickup = new System.Windows.Forms.Label();
            this.cBoxQTGFpickup = new System.Windows.Forms.ComboBox();
            this.grpQTinst = new System.Windows.Forms.GroupBox();
            this.lblAmpsQtInstPickup = new System.Windows.Forms.Label();
            this.lblQTinstpickup = new System.Windows.Forms.Label();
            this.cBoxQTinstpickup = new System.Windows.Forms.ComboBox();
            this.grpInst = new System.Windows.Forms.GroupBox();
            this.lblAmpsInstPickup = new System.Windows.Forms.Label();
            this.ckBxInst = new System.Windows.Forms.CheckBox();
            this.lblInstpickup = new System.Windows.Forms.Label();
            this.cBoxInstpickup = new System.Windows.Forms.ComboBox();
            this.grpGF = new System.Windows.Forms.GroupBox();
            this.lblGFType = new System.Windows.Forms.Label();
            this.cBoxGFType = new System.Windows.Forms.ComboBox();
            this.lblSecsGfDelay = new System.Windows.Forms.Label();
            this.lblAmpsGfPickup = new System.Windows.Forms.Label();
            this.lblGFdelay = new System.Windows.Forms.Label();
            this.lblGFpickup = new System.Windows.Forms.Label();
            this.ckBxGFI2T = new System.Windows.Forms.CheckBox();
            this.cBoxGFdelay = new System.Windows.Forms.ComboBox();
            this.cBoxGFpickup = new System.Windows.Forms.ComboBox();
            this.grpST = new System.Windows.Forms.GroupBox();
            this.lblSecsStDelay = new System.Windows.Forms.Label();
            this.lblAmpsStPickup = new System.Windows.Forms.Label();
            this.lblSTdelay = new System.Windows.Forms.Label();
            this.lblSTpickup = new System.Windows.Forms.Label();
            this.cBoxSTdelay = new System.Windows.Forms.ComboBox();
            this.cBoxSTpickup = new System.Windows.Forms.ComboBox();
            this.ckBxSTI2T = new System.Windows.Forms.CheckBox();
            this.grpLT = new System.Windows.Forms.GroupBox();
            this.ckBxNeutralOL = new System.Windows.Forms.CheckBox();
            this.lblSecsLtDelay = new System.Windows.Forms.Label();
            this.lblAmpsLtPickup = new System.Windows.Forms.Label();
            this.lblLTDelay = new System.Windows.Forms.Label();
            this.lblLTpickup = new System.Windows.Forms.Label();
            this.cBoxLTdelay = new System.Windows.Forms.ComboBox();
            this.cBoxLTpickup = new System.Windows.Forms.ComboBox();
            this.grpBrkr = new System.Windows.Forms.GroupBox();
            this.grpPowerDir = new System.Windows.Forms.GroupBox();
            this.txtPowerDir = new System.Windows.Forms.TextBox();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.txtBrkType = new System.Windows.Forms.TextBox();
            this.txtSTR = new System.Windows.Forms.TextBox();
            this.txtVRP = new System.Windows.Forms.TextBox();
            this.txtCT = new System.Windows.Forms.TextBox();
            this.lblRatingPlug = new System.Windows.Forms.Label();
            this.lblAmpsVRatingPlug = new System.Windows.Forms.Label();
            this.lblBrkrType = new System.Windows.Forms.Label();
            this.lblampsCT = new System.Windows.Forms.Label();
            this.lblCTrating = new System.Windows.Forms.Label();
            this.lblSTRType = new System.Windows.Forms.Label();
            this.grpFreq = new System.Windows.Forms.GroupBox();
            this.lblHzFreq = new System.Windows.Forms.Label();
            this.txtFreq = new System.Windows.Forms.TextBox();
            this.grpUnit = new System.Windows.Forms.GroupBox();
            this.lblDBrkrName = new System.Windows.Forms.Label();
            this.lblBrkrName = new System.Windows.Forms.Label();
            this.lblDFrmHrdRev = new System.Windows.Forms.Label();
            this.lblFirmHardRev = new System.Windows.Forms.Label();
            this.lblSerialNumberSet = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.cBoxNPType = new System.Windows.Forms.ComboBox();
            this.lblNPType = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.grpTripTallies.SuspendLayout();
            this.grpTripData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTripNumber)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabReadings.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpCurrents.SuspendLayout();
            this.grpVoltages.SuspendLayout();
            this.grpDFreq.SuspendLayout();
            this.grpEnergy.SuspendLayout();
            this.grpPower.SuspendLayout();
            this.tabWaveforms.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpWaveNeutralCurrent.SuspendLayout();
            this.grpWavePhaseCurrents.SuspendLayout();
            this.grpWaveVoltages.SuspendLayout();
            this.tabTripHistory.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.grpTripWaveNeutralCurrent.SuspendLayout();
            this.grpTripCurrents.SuspendLayout();
            this.grpTripVoltages.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grpLMrelay.SuspendLayout();
            this.grpFVseg.SuspendLayout();
            this.grpLM.SuspendLayout();
            this.grpTrip.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpZSI.SuspendLayout();
            this.grpNP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownNPP)).BeginInit();
            this.grpQTGF.SuspendLayout();
            this.grpQTinst.SuspendLayout();
            this.grpInst.SuspendLayout();
            this.grpGF.SuspendLayout();
            this.grpST.SuspendLayout();
            this.grpLT.SuspendLayout();
            this.grpBrkr.SuspendLayout();
            this.grpPowerDir.SuspendLayout();
            this.grpType.SuspendLayout();
            this.grpFreq.SuspendLayout();
            this.grpUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.networkToolStripMenuItem,
            this.viewStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSettingsToolStripMenuItem,
            this.saveSettingsToolStripMenuItem,
            this.saveSettingsAsToolStripMenuItem,
            this.toolStripSeparator7,
            this.saveTripHistoryToolStripMenuItem,
            this.saveTripHistoryAsToolStripMenuItem,
            this.toolStripSeparator9,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openSettingsToolStripMenuItem
            // 
            this.openSettingsToolStripMenuItem.Name = "openSettingsToolStripMenuItem";
            this.openSettingsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.openSettingsToolStripMenuItem.Text = "Open Settings...";
            this.openSettingsToolStripMenuItem.Click += new System.EventHandler(this.openSettingsToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save Settings";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // saveSettingsAsToolStripMenuItem
            // 
            this.saveSettingsAsToolStripMenuItem.Name = "saveSettingsAsToolStripMenuItem";
            this.saveSettingsAsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveSettingsAsToolStripMenuItem.Text = "Save Settings As...";
            this.saveSettingsAsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(183, 6);
            // 
            // saveTripHistoryToolStripMenuItem
            // 
            this.saveTripHistoryToolStripMenuItem.Name = "saveTripHistoryToolStripMenuItem";
            this.saveTripHistoryToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveTripHistoryToolStripMenuItem.Text = "Save Trip History";
            this.saveTripHistoryToolStripMenuItem.Click += new System.EventHandler(this.saveTripHistoryToolStripMenuItem_Click);
            // 
            // saveTripHistoryAsToolStripMenuItem
            // 
            this.saveTripHistoryAsToolStripMenuItem.Name = "saveTripHistoryAsToolStripMenuItem";
            this.saveTripHistoryAsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveTripHistoryAsToolStripMenuItem.Text = "Save Trip History As...";
            this.saveTripHistoryAsToolStripMenuItem.Click += new System.EventHandler(this.saveTripHistoryAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(183, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.getSettingsToolStripMenuItem,
            this.applySettingsToolStripMenuItem,
            this.toolStripSeparator10,
            this.systemSettingsToolStripMenuItem,
            this.toolStripSeparator2,
            this.setDateAndTimeToolStripMenuItem,
            this.setBreakerNameToolStripMenuItem,
            this.toolStripSeparator11,
            this.modbusConfigToolStripMenuItem,
            this.toolStripSeparator8,
            this.upgradeFirmwareToolStripMenuItem,
            this.toolStripSeparator4,
            this.resetToFactoryDefaultsToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(206, 6);
            // 
            // getSettingsToolStripMenuItem
            // 
            this.getSettingsToolStripMenuItem.Name = "getSettingsToolStripMenuItem";
            this.getSettingsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.getSettingsToolStripMenuItem.Text = "Get Settings && Data";
            this.getSettingsToolStripMenuItem.ToolTipText = "Get current settings and trip data from AC-PRO";
            this.getSettingsToolStripMenuItem.Click += new System.EventHandler(this.btnGetCurrentSettings_Click);
            // 
            // applySettingsToolStripMenuItem
            // 
            this.applySettingsToolStripMenuItem.Name = "applySettingsToolStripMenuItem";
            this.applySettingsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.applySettingsToolStripMenuItem.Text = "Apply Settings...";
            this.applySettingsToolStripMenuItem.ToolTipText = "Send new settings to AC-PRO";
            this.applySettingsToolStripMenuItem.Click += new System.EventHandler(this.btnSendSettings_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(206, 6);
            // 
            // systemSettingsToolStripMenuItem
            // 
            this.systemSettingsToolStripMenuItem.Name = "systemSettingsToolStripMenuItem";
            this.systemSettingsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.systemSettingsToolStripMenuItem.Text = "System Settings...";
            this.systemSettingsToolStripMenuItem.Click += new System.EventHandler(this.systemSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(206, 6);
            // 
            // setDateAndTimeToolStripMenuItem
            // 
            this.setDateAndTimeToolStripMenuItem.Name = "setDateAndTimeToolStripMenuItem";
            this.setDateAndTimeToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.setDateAndTimeToolStripMenuItem.Text = "Set Date And Time...";
            this.setDateAndTimeToolStripMenuItem.ToolTipText = "Set Device Date and Time";
            this.setDateAndTimeToolStripMenuItem.Click += new System.EventHandler(this.setDateAndTimeToolStripMenuItem_Click);
            // 
            // setBreakerNameToolStripMenuItem
            // 
            this.setBreakerNameToolStripMenuItem.Name = "setBreakerNameToolStripMenuItem";
            this.setBreakerNameToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.setBreakerNameToolStripMenuItem.Text = "Set Breaker Name...";
            this.setBreakerNameToolStripMenuItem.ToolTipText = "Assign Breaker Name";
            this.setBreakerNameToolStripMenuItem.Click += new System.EventHandler(this.setBreakerNameToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(206, 6);
            // 
            // modbusConfigToolStripMenuItem
            // 
            this.modbusConfigToolStripMenuItem.Name = "modbusConfigToolStripMenuItem";
            this.modbusConfigToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.modbusConfigToolStripMenuItem.Text = "Modbus Config...";
            this.modbusConfigToolStripMenuItem.Click += new System.EventHandler(this.modbusConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(206, 6);
            // 
            // upgradeFirmwareToolStripMenuItem
            // 
            this.upgradeFirmwareToolStripMenuItem.Name = "upgradeFirmwareToolStripMenuItem";
            this.upgradeFirmwareToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.upgradeFirmwareToolStripMenuItem.Text = "Upgrade Firmware...";
            this.upgradeFirmwareToolStripMenuItem.ToolTipText = "Load new firmware to AC-PRO";
            this.upgradeFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeFirmwareToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(206, 6);
            // 
            // resetToFactoryDefaultsToolStripMenuItem
            // 
            this.resetToFactoryDefaultsToolStripMenuItem.Name = "resetToFactoryDefaultsToolStripMenuItem";
            this.resetToFactoryDefaultsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.resetToFactoryDefaultsToolStripMenuItem.Text = "Decommission Trip Unit...";
            this.resetToFactoryDefaultsToolStripMenuItem.Click += new System.EventHandler(this.resetToFactoryDefaultsToolStripMenuItem_Click);
            // 
            // networkToolStripMenuItem
            // 
            this.networkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.networkConnectToolStripMenuItem,
            this.networkSetupToolStripMenuItem,
            this.webSetupToolStripMenuItem,
            this.userPasswordToolStripMenuItem,
            this.restartNetworkAdapterToolStripMenuItem,
            this.connectNetworkAdapterToolStripMenuItem,
            this.disconnectNetworkAdapterToolStripMenuItem,
            this.resetNetworkAdapterToolStripMenuItem});
            this.networkToolStripMenuItem.Enabled = false;
            this.networkToolStripMenuItem.Name = "networkToolStripMenuItem";
            this.networkToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.networkToolStripMenuItem.Text = "Network";
            // 
            // networkConnectToolStripMenuItem
            // 
            this.networkConnectToolStripMenuItem.Name = "networkConnectToolStripMenuItem";
            this.networkConnectToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.networkConnectToolStripMenuItem.Text = "Connect...";
            this.networkConnectToolStripMenuItem.ToolTipText = "Connect to AC-PRO via Network";
            this.networkConnectToolStripMenuItem.Click += new System.EventHandler(this.networkConnectToolStripMenuItem_Click);
            // 
            // networkSetupToolStripMenuItem
            // 
            this.networkSetupToolStripMenuItem.Name = "networkSetupToolStripMenuItem";
            this.networkSetupToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.networkSetupToolStripMenuItem.Text = "Adapter Setup...";
            this.networkSetupToolStripMenuItem.ToolTipText = "Configure Network Adapter";
            this.networkSetupToolStripMenuItem.Click += new System.EventHandler(this.networkSetupToolStripMenuItem_Click);
            // 
            // webSetupToolStripMenuItem
            // 
            this.webSetupToolStripMenuItem.Name = "webSetupToolStripMenuItem";
            this.webSetupToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.webSetupToolStripMenuItem.Text = "Web Setup...";
            this.webSetupToolStripMenuItem.ToolTipText = "Set user name and password for over the air network setup and network adapter firm" +
    "ware upgrade using web browser";
            this.webSetupToolStripMenuItem.Click += new System.EventHandler(this.webSetupToolStripMenuItem_Click);
            // 
            // userPasswordToolStripMenuItem
            // 
            this.userPasswordToolStripMenuItem.Name = "userPasswordToolStripMenuItem";
            this.userPasswordToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.userPasswordToolStripMenuItem.Text = "Trip Unit Password...";
            this.userPasswordToolStripMenuItem.ToolTipText = "Password for saving trip unit settings and Safe-T-Trip over the air";
            this.userPasswordToolStripMenuItem.Click += new System.EventHandler(this.userPasswordToolStripMenuItem_Click);
            // 
            // restartNetworkAdapterToolStripMenuItem
            // 
            this.restartNetworkAdapterToolStripMenuItem.Name = "restartNetworkAdapterToolStripMenuItem";
            this.restartNetworkAdapterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.restartNetworkAdapterToolStripMenuItem.Text = "Restart Adapter...";
            this.restartNetworkAdapterToolStripMenuItem.ToolTipText = "Restart Network Adapter";
            this.restartNetworkAdapterToolStripMenuItem.Click += new System.EventHandler(this.restartNetworkAdapterToolStripMenuItem_Click);
            // 
            // connectNetworkAdapterToolStripMenuItem
            // 
            this.connectNetworkAdapterToolStripMenuItem.Name = "connectNetworkAdapterToolStripMenuItem";
            this.connectNetworkAdapterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.connectNetworkAdapterToolStripMenuItem.Text = "Connect Adapter...";
            this.connectNetworkAdapterToolStripMenuItem.ToolTipText = "Connect Network Adapter to Wireless Network";
            this.connectNetworkAdapterToolStripMenuItem.Click += new System.EventHandler(this.connectNetworkAdapterToolStripMenuItem_Click);
            // 
            // disconnectNetworkAdapterToolStripMenuItem
            // 
            this.disconnectNetworkAdapterToolStripMenuItem.Name = "disconnectNetworkAdapterToolStripMenuItem";
            this.disconnectNetworkAdapterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.disconnectNetworkAdapterToolStripMenuItem.Text = "Disconnect Adapter...";
            this.disconnectNetworkAdapterToolStripMenuItem.ToolTipText = "Disconnect Network Adapter from Wireless Network";
            this.disconnectNetworkAdapterToolStripMenuItem.Click += new System.EventHandler(this.disconnectNetworkAdapterToolStripMenuItem_Click);
            // 
            // resetNetworkAdapterToolStripMenuItem
            // 
            this.resetNetworkAdapterToolStripMenuItem.Name = "resetNetworkAdapterToolStripMenuItem";
            this.resetNetworkAdapterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.resetNetworkAdapterToolStripMenuItem.Text = "Reset Adapter...";
            this.resetNetworkAdapterToolStripMenuItem.ToolTipText = "Reset Network Adapter to Factory Defaults";
            this.resetNetworkAdapterToolStripMenuItem.Click += new System.EventHandler(this.resetNetworkAdapterToolStripMenuItem_Click);
            // 
            // viewStripMenuItem
            // 
            this.viewStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readingsToolStripMenuItem,
            this.waveformsToolStripMenuItem,
            this.tripHistoryToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator6,
            this.phaseColorsUSAToolStripMenuItem,
            this.phaseColorsCanadaToolStripMenuItem,
            this.phaseColorsEUToolStripMenuItem});
            this.viewStripMenuItem.Name = "viewStripMenuItem";
            this.viewStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewStripMenuItem.Text = "View";
            // 
            // readingsToolStripMenuItem
            // 
            this.readingsToolStripMenuItem.Checked = true;
            this.readingsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.readingsToolStripMenuItem.Name = "readingsToolStripMenuItem";
            this.readingsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.readingsToolStripMenuItem.Text = "Readings";
            this.readingsToolStripMenuItem.Click += new System.EventHandler(this.readingsToolStripMenuItem_Click);
            // 
            // waveformsToolStripMenuItem
            // 
            this.waveformsToolStripMenuItem.Name = "waveformsToolStripMenuItem";
            this.waveformsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.waveformsToolStripMenuItem.Text = "Waveforms";
            this.waveformsToolStripMenuItem.Click += new System.EventHandler(this.waveformsToolStripMenuItem_Click);
            // 
            // tripHistoryToolStripMenuItem
            // 
            this.tripHistoryToolStripMenuItem.Name = "tripHistoryToolStripMenuItem";
            this.tripHistoryToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.tripHistoryToolStripMenuItem.Text = "Trip History";
            this.tripHistoryToolStripMenuItem.Click += new System.EventHandler(this.tripHistoryToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(185, 6);
            // 
            // phaseColorsUSAToolStripMenuItem
            // 
            this.phaseColorsUSAToolStripMenuItem.Checked = true;
            this.phaseColorsUSAToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.phaseColorsUSAToolStripMenuItem.MergeIndex = 0;
            this.phaseColorsUSAToolStripMenuItem.Name = "phaseColorsUSAToolStripMenuItem";
            this.phaseColorsUSAToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.phaseColorsUSAToolStripMenuItem.Text = "Phase Colors USA";
            this.phaseColorsUSAToolStripMenuItem.Click += new System.EventHandler(this.phaseColorsUSAToolStripMenuItem_Click);
            // 
            // phaseColorsCanadaToolStripMenuItem
            // 
            this.phaseColorsCanadaToolStripMenuItem.MergeIndex = 1;
            this.phaseColorsCanadaToolStripMenuItem.Name = "phaseColorsCanadaToolStripMenuItem";
            this.phaseColorsCanadaToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.phaseColorsCanadaToolStripMenuItem.Text = "Phase Colors Canada ";
            this.phaseColorsCanadaToolStripMenuItem.Click += new System.EventHandler(this.phaseColorsCanadaToolStripMenuItem_Click);
            // 
            // phaseColorsEUToolStripMenuItem
            // 
            this.phaseColorsEUToolStripMenuItem.MergeIndex = 2;
            this.phaseColorsEUToolStripMenuItem.Name = "phaseColorsEUToolStripMenuItem";
            this.phaseColorsEUToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.phaseColorsEUToolStripMenuItem.Text = "Phase Colors EU";
            this.phaseColorsEUToolStripMenuItem.Click += new System.EventHandler(this.phaseColorsEUToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // grpTripTallies
            // 
            this.grpTripTallies.BackColor = System.Drawing.Color.AliceBlue;
            this.grpTripTallies.Controls.Add(this.lstViewTrips);
            this.grpTripTallies.Controls.Add(this.lblDTotalTripCount);
            this.grpTripTallies.Controls.Add(this.lblTotalTripCount);
            this.grpTripTallies.Location = new System.Drawing.Point(4, 189);
            this.grpTripTallies.Margin = new System.Windows.Forms.Padding(4);
            this.grpTripTallies.Name = "grpTripTallies";
            this.grpTripTallies.Padding = new System.Windows.Forms.Padding(4);
            this.grpTripTallies.Size = new System.Drawing.Size(183, 336);
            this.grpTripTallies.TabIndex = 1;
            this.grpTripTallies.TabStop = false;
            this.grpTripTallies.Text = "Trip Count";
            // 
            // lstViewTrips
            // 
            this.lstViewTrips.AutoArrange = false;
            this.lstViewTrips.BackColor = System.Drawing.Color.AliceBlue;
            this.lstViewTrips.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TripType,
            this.TripCount});
            this.lstViewTrips.FullRowSelect = true;
            this.lstViewTrips.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewTrips.HideSelection = false;
            this.lstViewTrips.Location = new System.Drawing.Point(4, 63);
            this.lstViewTrips.Margin = new System.Windows.Forms.Padding(2);
            this.lstViewTrips.MultiSelect = false;
            this.lstViewTrips.Name = "lstViewTrips";
            this.lstViewTrips.Size = new System.Drawing.Size(174, 262);
            this.lstViewTrips.TabIndex = 16;
            this.lstViewTrips.UseCompatibleStateImageBehavior = false;
            this.lstViewTrips.View = System.Windows.Forms.View.Details;
            // 
            // TripType
            // 
            this.TripType.Text = "Trip Type";
            this.TripType.Width = 80;
            // 
            // TripCount
            // 
            this.TripCount.Text = "Count";
            this.TripCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TripCount.Width = 86;
            // 
            // lblDTotalTripCount
            // 
            this.lblDTotalTripCount.AutoSize = true;
            this.lblDTotalTripCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDTotalTripCount.Location = new System.Drawing.Point(135, 31);
            this.lblDTotalTripCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDTotalTripCount.Name = "lblDTotalTripCount";
            this.lblDTotalTripCount.Size = new System.Drawing.Size(10, 13);
            this.lblDTotalTripCount.TabIndex = 9;
            this.lblDTotalTripCount.Text = "-";
            // 
            // lblTotalTripCount
            // 
            this.lblTotalTripCount.AutoSize = true;
            this.lblTotalTripCount.Location = new System.Drawing.Point(8, 31);
            this.lblTotalTripCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotalTripCount.Name = "lblTotalTripCount";
            this.lblTotalTripCount.Size = new System.Drawing.Size(60, 13);
            this.lblTotalTripCount.TabIndex = 0;
            this.lblTotalTripCount.Text = "Total Trips:";
            // 
            // lblDNeutral
            // 
            this.lblDNeutral.AutoSize = true;
            this.lblDNeutral.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDNeutral.Location = new System.Drawing.Point(97, 96);
            this.lblDNeutral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDNeutral.Name = "lblDNeutral";
            this.lblDNeutral.Size = new System.Drawing.Size(19, 13);
            this.lblDNeutral.TabIndex = 13;
            this.lblDNeutral.Text = "----";
            // 
            // grpTripData
            // 
            this.grpTripData.BackColor = System.Drawing.Color.AliceBlue;
            this.grpTripData.Controls.Add(this.lblDPhaseABrkrClrTime);
            this.grpTripData.Controls.Add(this.lblPhaseABrkrClrTime);
            this.grpTripData.Controls.Add(this.lblDTripDate);
            this.grpTripData.Controls.Add(this.lblDate);
            this.grpTripData.Controls.Add(this.lblDTripTime);
            this.grpTripData.Controls.Add(this.lblDTripType);
            this.grpTripData.Controls.Add(this.numericUpDownTripNumber);
            this.grpTripData.Controls.Add(this.lblTime);
            this.grpTripData.Controls.Add(this.lblTripType);
            this.grpTripData.Controls.Add(this.lblTripNumber);
            this.grpTripData.Location = new System.Drawing.Point(4, 5);
            this.grpTripData.Margin = new System.Windows.Forms.Padding(4);
            this.grpTripData.Name = "grpTripData";
            this.grpTripData.Padding = new System.Windows.Forms.Padding(4);
            this.grpTripData.Size = new System.Drawing.Size(183, 185);
            this.grpTripData.TabIndex = 0;
            this.grpTripData.TabStop = false;
            this.grpTripData.Text = "Trip Data";
            // 
            // lblDPhaseABrkrClrTime
            // 
            this.lblDPhaseABrkrClrTime.AutoSize = true;
            this.lblDPhaseABrkrClrTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPhaseABrkrClrTime.Location = new System.Drawing.Point(96, 144);
            this.lblDPhaseABrkrClrTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPhaseABrkrClrTime.Name = "lblDPhaseABrkrClrTime";
            this.lblDPhaseABrkrClrTime.Size = new System.Drawing.Size(10, 13);
            this.lblDPhaseABrkrClrTime.TabIndex = 19;
            this.lblDPhaseABrkrClrTime.Text = "-";
            // 
            // lblPhaseABrkrClrTime
            // 
            this.lblPhaseABrkrClrTime.AutoSize = true;
            this.lblPhaseABrkrClrTime.Location = new System.Drawing.Point(8, 144);
            this.lblPhaseABrkrClrTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseABrkrClrTime.Name = "lblPhaseABrkrClrTime";
            this.lblPhaseABrkrClrTime.Size = new System.Drawing.Size(70, 13);
            this.lblPhaseABrkrClrTime.TabIndex = 7;
            this.lblPhaseABrkrClrTime.Text = "Brkr Clr Time:";
            // 
            // lblDTripDate
            // 
            this.lblDTripDate.AutoSize = true;
            this.lblDTripDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDTripDate.Location = new System.Drawing.Point(96, 82);
            this.lblDTripDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDTripDate.Name = "lblDTripDate";
            this.lblDTripDate.Size = new System.Drawing.Size(10, 13);
            this.lblDTripDate.TabIndex = 14;
            this.lblDTripDate.Text = "-";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(8, 82);
            this.lblDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(54, 13);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Trip Date:";
            // 
            // lblDTripTime
            // 
            this.lblDTripTime.AutoSize = true;
            this.lblDTripTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDTripTime.Location = new System.Drawing.Point(96, 113);
            this.lblDTripTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDTripTime.Name = "lblDTripTime";
            this.lblDTripTime.Size = new System.Drawing.Size(10, 13);
            this.lblDTripTime.TabIndex = 15;
            this.lblDTripTime.Text = "-";
            // 
            // lblDTripType
            // 
            this.lblDTripType.AutoSize = true;
            this.lblDTripType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDTripType.Location = new System.Drawing.Point(96, 51);
            this.lblDTripType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDTripType.Name = "lblDTripType";
            this.lblDTripType.Size = new System.Drawing.Size(10, 13);
            this.lblDTripType.TabIndex = 13;
            this.lblDTripType.Text = "-";
            // 
            // numericUpDownTripNumber
            // 
            this.numericUpDownTripNumber.Location = new System.Drawing.Point(99, 22);
            this.numericUpDownTripNumber.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownTripNumber.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTripNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTripNumber.Name = "numericUpDownTripNumber";
            this.numericUpDownTripNumber.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownTripNumber.TabIndex = 12;
            this.numericUpDownTripNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTripNumber.ValueChanged += new System.EventHandler(this.numericUpDownTripNumber_ValueChanged);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(8, 113);
            this.lblTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(54, 13);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "Trip Time:";
            // 
            // lblTripType
            // 
            this.lblTripType.AutoSize = true;
            this.lblTripType.Location = new System.Drawing.Point(8, 51);
            this.lblTripType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTripType.Name = "lblTripType";
            this.lblTripType.Size = new System.Drawing.Size(52, 13);
            this.lblTripType.TabIndex = 1;
            this.lblTripType.Text = "TripType:";
            // 
            // lblTripNumber
            // 
            this.lblTripNumber.AutoSize = true;
            this.lblTripNumber.Location = new System.Drawing.Point(8, 25);
            this.lblTripNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTripNumber.Name = "lblTripNumber";
            this.lblTripNumber.Size = new System.Drawing.Size(68, 13);
            this.lblTripNumber.TabIndex = 0;
            this.lblTripNumber.Text = "Trip Number:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConnected,
            this.toolStripStatusLabelSettingsChanged,
            this.toolStripStatusLabelCommissioned,
            this.toolStripStatusLabelFile});
            this.statusStrip1.Location = new System.Drawing.Point(0, 662);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1200, 30);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelConnected
            // 
            this.toolStripStatusLabelConnected.AutoSize = false;
            this.toolStripStatusLabelConnected.AutoToolTip = true;
            this.toolStripStatusLabelConnected.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelConnected.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabelConnected.Name = "toolStripStatusLabelConnected";
            this.toolStripStatusLabelConnected.Size = new System.Drawing.Size(220, 25);
            this.toolStripStatusLabelConnected.Text = "Not connected";
            this.toolStripStatusLabelConnected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelConnected.ToolTipText = "Indicates connection status after the last read / write operation";
            // 
            // toolStripStatusLabelSettingsChanged
            // 
            this.toolStripStatusLabelSettingsChanged.AutoSize = false;
            this.toolStripStatusLabelSettingsChanged.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelSettingsChanged.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabelSettingsChanged.Name = "toolStripStatusLabelSettingsChanged";
            this.toolStripStatusLabelSettingsChanged.Size = new System.Drawing.Size(225, 25);
            this.toolStripStatusLabelSettingsChanged.Text = "Settings Not Changed";
            this.toolStripStatusLabelSettingsChanged.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelSettingsChanged.ToolTipText = "Indicates if settings are change and not saved by this application";
            // 
            // toolStripStatusLabelCommissioned
            // 
            this.toolStripStatusLabelCommissioned.AutoSize = false;
            this.toolStripStatusLabelCommissioned.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelCommissioned.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabelCommissioned.Name = "toolStripStatusLabelCommissioned";
            this.toolStripStatusLabelCommissioned.Size = new System.Drawing.Size(225, 25);
            this.toolStripStatusLabelCommissioned.Text = "Un-commissioned";
            this.toolStripStatusLabelCommissioned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelFile
            // 
            this.toolStripStatusLabelFile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelFile.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabelFile.Name = "toolStripStatusLabelFile";
            this.toolStripStatusLabelFile.Size = new System.Drawing.Size(510, 25);
            this.toolStripStatusLabelFile.Spring = true;
            this.toolStripStatusLabelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelFile.ToolTipText = "Settings File";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonSaveAs,
            this.toolStripSeparator3,
            this.connectToolStripButton,
            this.getSettingsToolStripButton,
            this.applySettingsToolStripButton,
            this.toolStripSeparator5,
            this.helpToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1200, 25);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpen.Text = "&Open Settings";
            this.toolStripButtonOpen.ToolTipText = "Open Settings";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.openSettingsToolStripMenuItem_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.Text = "&Save Settings";
            this.toolStripButtonSave.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // toolStripButtonSaveAs
            // 
            this.toolStripButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveAs.Image")));
            this.toolStripButtonSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveAs.Text = "Save Settings As";
            this.toolStripButtonSaveAs.Click += new System.EventHandler(this.saveSettingsAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // connectToolStripButton
            // 
            this.connectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.connectToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("connectToolStripButton.Image")));
            this.connectToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connectToolStripButton.Name = "connectToolStripButton";
            this.connectToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.connectToolStripButton.Text = "&Connect";
            this.connectToolStripButton.Visible = false;
            this.connectToolStripButton.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // getSettingsToolStripButton
            // 
            this.getSettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.getSettingsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("getSettingsToolStripButton.Image")));
            this.getSettingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.getSettingsToolStripButton.Name = "getSettingsToolStripButton";
            this.getSettingsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.getSettingsToolStripButton.Text = "&Get Settings && Data";
            this.getSettingsToolStripButton.ToolTipText = "Get Settings & Data";
            this.getSettingsToolStripButton.Click += new System.EventHandler(this.btnGetCurrentSettings_Click);
            // 
            // applySettingsToolStripButton
            // 
            this.applySettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.applySettingsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("applySettingsToolStripButton.Image")));
            this.applySettingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.applySettingsToolStripButton.Name = "applySettingsToolStripButton";
            this.applySettingsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.applySettingsToolStripButton.Text = "&Apply Settings";
            this.applySettingsToolStripButton.ToolTipText = "Apply Settings";
            this.applySettingsToolStripButton.Click += new System.EventHandler(this.btnSendSettings_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "He&lp";
            this.helpToolStripButton.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // labelPreventAutosizeFromGoingTooFar
            // 
            this.labelPreventAutosizeFromGoingTooFar.AutoSize = true;
            this.labelPreventAutosizeFromGoingTooFar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPreventAutosizeFromGoingTooFar.Location = new System.Drawing.Point(661, 801);
            this.labelPreventAutosizeFromGoingTooFar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPreventAutosizeFromGoingTooFar.Name = "labelPreventAutosizeFromGoingTooFar";
            this.labelPreventAutosizeFromGoingTooFar.Size = new System.Drawing.Size(0, 13);
            this.labelPreventAutosizeFromGoingTooFar.TabIndex = 13;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabControl.Controls.Add(this.tabReadings);
            this.tabControl.Controls.Add(this.tabWaveforms);
            this.tabControl.Controls.Add(this.tabTripHistory);
            this.tabControl.Controls.Add(this.tabSettings);
            this.tabControl.Location = new System.Drawing.Point(5, 90);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1194, 570);
            this.tabControl.TabIndex = 14;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabReadings
            // 
            this.tabReadings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.tabReadings.Controls.Add(this.groupBox8);
            this.tabReadings.Controls.Add(this.groupBox7);
            this.tabReadings.Controls.Add(this.groupBox6);
            this.tabReadings.Controls.Add(this.grpCurrents);
            this.tabReadings.Controls.Add(this.grpVoltages);
            this.tabReadings.Controls.Add(this.grpDFreq);
            this.tabReadings.Controls.Add(this.grpEnergy);
            this.tabReadings.Controls.Add(this.grpPower);
            this.tabReadings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabReadings.Location = new System.Drawing.Point(4, 4);
            this.tabReadings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabReadings.Name = "tabReadings";
            this.tabReadings.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabReadings.Size = new System.Drawing.Size(1167, 562);
            this.tabReadings.TabIndex = 0;
            this.tabReadings.Text = "Readings";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox8.Location = new System.Drawing.Point(404, 6);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox8.Size = new System.Drawing.Size(757, 39);
            this.groupBox8.TabIndex = 20;
            this.groupBox8.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox7.Controls.Add(this.btnRstAlarms);
            this.groupBox7.Controls.Add(this.lstViewAlarms);
            this.groupBox7.Location = new System.Drawing.Point(846, 269);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox7.Size = new System.Drawing.Size(314, 286);
            this.groupBox7.TabIndex = 19;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Alarms";
            // 
            // btnRstAlarms
            // 
            this.btnRstAlarms.Location = new System.Drawing.Point(226, 228);
            this.btnRstAlarms.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRstAlarms.Name = "btnRstAlarms";
            this.btnRstAlarms.Size = new System.Drawing.Size(81, 34);
            this.btnRstAlarms.TabIndex = 17;
            this.btnRstAlarms.Text = "Reset";
            this.btnRstAlarms.UseVisualStyleBackColor = true;
            this.btnRstAlarms.Click += new System.EventHandler(this.btnRstAlarms_Click);
            // 
            // lstViewAlarms
            // 
            this.lstViewAlarms.AutoArrange = false;
            this.lstViewAlarms.BackColor = System.Drawing.SystemColors.Window;
            this.lstViewAlarms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Alarm});
            this.lstViewAlarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewAlarms.ForeColor = System.Drawing.Color.Red;
            this.lstViewAlarms.FullRowSelect = true;
            this.lstViewAlarms.GridLines = true;
            this.lstViewAlarms.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewAlarms.HideSelection = false;
            this.lstViewAlarms.Location = new System.Drawing.Point(9, 21);
            this.lstViewAlarms.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lstViewAlarms.MultiSelect = false;
            this.lstViewAlarms.Name = "lstViewAlarms";
            this.lstViewAlarms.Size = new System.Drawing.Size(299, 203);
            this.lstViewAlarms.TabIndex = 16;
            this.lstViewAlarms.UseCompatibleStateImageBehavior = false;
            this.lstViewAlarms.View = System.Windows.Forms.View.Details;
            // 
            // Alarm
            // 
            this.Alarm.Text = "";
            this.Alarm.Width = 249;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox6.Location = new System.Drawing.Point(846, 56);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox6.Size = new System.Drawing.Size(314, 205);
            this.groupBox6.TabIndex = 18;
            this.groupBox6.TabStop = false;
            // 
            // grpCurrents
            // 
            this.grpCurrents.BackColor = System.Drawing.Color.AliceBlue;
            this.grpCurrents.Controls.Add(this.segIgf);
            this.grpCurrents.Controls.Add(this.lblIGroundFault);
            this.grpCurrents.Controls.Add(this.segIn);
            this.grpCurrents.Controls.Add(this.segIc);
            this.grpCurrents.Controls.Add(this.segIb);
            this.grpCurrents.Controls.Add(this.segIa);
            this.grpCurrents.Controls.Add(this.lblIa);
            this.grpCurrents.Controls.Add(this.lblIb);
            this.grpCurrents.Controls.Add(this.lblIneutral);
            this.grpCurrents.Controls.Add(this.lblIc);
            this.grpCurrents.Location = new System.Drawing.Point(7, 269);
            this.grpCurrents.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpCurrents.Name = "grpCurrents";
            this.grpCurrents.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpCurrents.Size = new System.Drawing.Size(379, 286);
            this.grpCurrents.TabIndex = 12;
            this.grpCurrents.TabStop = false;
            this.grpCurrents.Text = "RMS Currents";
            // 
            // segIgf
            // 
            this.segIgf.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segIgf.Location = new System.Drawing.Point(195, 228);
            this.segIgf.Name = "segIgf";
            this.segIgf.ReadOnly = true;
            this.segIgf.Size = new System.Drawing.Size(118, 32);
            this.segIgf.TabIndex = 30;
            this.segIgf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIGroundFault
            // 
            this.lblIGroundFault.AutoSize = true;
            this.lblIGroundFault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIGroundFault.Location = new System.Drawing.Point(15, 238);
            this.lblIGroundFault.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIGroundFault.Name = "lblIGroundFault";
            this.lblIGroundFault.Size = new System.Drawing.Size(81, 15);
            this.lblIGroundFault.TabIndex = 29;
            this.lblIGroundFault.Text = "Ground Fault:";
            // 
            // segIn
            // 
            this.segIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segIn.Location = new System.Drawing.Point(195, 177);
            this.segIn.Name = "segIn";
            this.segIn.ReadOnly = true;
            this.segIn.Size = new System.Drawing.Size(118, 32);
            this.segIn.TabIndex = 26;
            this.segIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segIc
            // 
            this.segIc.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segIc.Location = new System.Drawing.Point(195, 126);
            this.segIc.Name = "segIc";
            this.segIc.ReadOnly = true;
            this.segIc.Size = new System.Drawing.Size(118, 32);
            this.segIc.TabIndex = 25;
            this.segIc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segIb
            // 
            this.segIb.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segIb.Location = new System.Drawing.Point(195, 75);
            this.segIb.Name = "segIb";
            this.segIb.ReadOnly = true;
            this.segIb.Size = new System.Drawing.Size(118, 32);
            this.segIb.TabIndex = 24;
            this.segIb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segIa
            // 
            this.segIa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segIa.Location = new System.Drawing.Point(195, 24);
            this.segIa.Name = "segIa";
            this.segIa.ReadOnly = true;
            this.segIa.Size = new System.Drawing.Size(118, 32);
            this.segIa.TabIndex = 23;
            this.segIa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIa
            // 
            this.lblIa.AutoSize = true;
            this.lblIa.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIa.Location = new System.Drawing.Point(15, 34);
            this.lblIa.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIa.Name = "lblIa";
            this.lblIa.Size = new System.Drawing.Size(55, 15);
            this.lblIa.TabIndex = 6;
            this.lblIa.Text = "Phase A:";
            // 
            // lblIb
            // 
            this.lblIb.AutoSize = true;
            this.lblIb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIb.Location = new System.Drawing.Point(15, 85);
            this.lblIb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIb.Name = "lblIb";
            this.lblIb.Size = new System.Drawing.Size(56, 15);
            this.lblIb.TabIndex = 8;
            this.lblIb.Text = "Phase B:";
            // 
            // lblIneutral
            // 
            this.lblIneutral.AutoSize = true;
            this.lblIneutral.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIneutral.Location = new System.Drawing.Point(15, 187);
            this.lblIneutral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIneutral.Name = "lblIneutral";
            this.lblIneutral.Size = new System.Drawing.Size(50, 15);
            this.lblIneutral.TabIndex = 12;
            this.lblIneutral.Text = "Neutral:";
            // 
            // lblIc
            // 
            this.lblIc.AutoSize = true;
            this.lblIc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIc.Location = new System.Drawing.Point(15, 136);
            this.lblIc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIc.Name = "lblIc";
            this.lblIc.Size = new System.Drawing.Size(56, 15);
            this.lblIc.TabIndex = 10;
            this.lblIc.Text = "Phase C:";
            // 
            // grpVoltages
            // 
            this.grpVoltages.BackColor = System.Drawing.Color.AliceBlue;
            this.grpVoltages.Controls.Add(this.segVca);
            this.grpVoltages.Controls.Add(this.segVbc);
            this.grpVoltages.Controls.Add(this.segVab);
            this.grpVoltages.Controls.Add(this.lblVca);
            this.grpVoltages.Controls.Add(this.lblVbc);
            this.grpVoltages.Controls.Add(this.lblVab);
            this.grpVoltages.Location = new System.Drawing.Point(5, 56);
            this.grpVoltages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpVoltages.Name = "grpVoltages";
            this.grpVoltages.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpVoltages.Size = new System.Drawing.Size(381, 205);
            this.grpVoltages.TabIndex = 11;
            this.grpVoltages.TabStop = false;
            this.grpVoltages.Text = "RMS Voltages";
            // 
            // segVca
            // 
            this.segVca.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segVca.Location = new System.Drawing.Point(215, 147);
            this.segVca.Name = "segVca";
            this.segVca.ReadOnly = true;
            this.segVca.Size = new System.Drawing.Size(100, 32);
            this.segVca.TabIndex = 23;
            this.segVca.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segVbc
            // 
            this.segVbc.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segVbc.Location = new System.Drawing.Point(215, 90);
            this.segVbc.Name = "segVbc";
            this.segVbc.ReadOnly = true;
            this.segVbc.Size = new System.Drawing.Size(100, 32);
            this.segVbc.TabIndex = 22;
            this.segVbc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segVab
            // 
            this.segVab.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segVab.Location = new System.Drawing.Point(215, 33);
            this.segVab.Name = "segVab";
            this.segVab.ReadOnly = true;
            this.segVab.Size = new System.Drawing.Size(100, 32);
            this.segVab.TabIndex = 21;
            this.segVab.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVca
            // 
            this.lblVca.AutoSize = true;
            this.lblVca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVca.Location = new System.Drawing.Point(19, 157);
            this.lblVca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVca.Name = "lblVca";
            this.lblVca.Size = new System.Drawing.Size(67, 15);
            this.lblVca.TabIndex = 16;
            this.lblVca.Text = "Phase C-A:";
            // 
            // lblVbc
            // 
            this.lblVbc.AutoSize = true;
            this.lblVbc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVbc.Location = new System.Drawing.Point(19, 100);
            this.lblVbc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVbc.Name = "lblVbc";
            this.lblVbc.Size = new System.Drawing.Size(68, 15);
            this.lblVbc.TabIndex = 14;
            this.lblVbc.Text = "Phase B-C:";
            // 
            // lblVab
            // 
            this.lblVab.AutoSize = true;
            this.lblVab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVab.Location = new System.Drawing.Point(19, 43);
            this.lblVab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVab.Name = "lblVab";
            this.lblVab.Size = new System.Drawing.Size(67, 15);
            this.lblVab.TabIndex = 12;
            this.lblVab.Text = "Phase A-B:";
            // 
            // grpDFreq
            // 
            this.grpDFreq.BackColor = System.Drawing.Color.AliceBlue;
            this.grpDFreq.Controls.Add(this.lblDFrequency);
            this.grpDFreq.Controls.Add(this.lblFrequency);
            this.grpDFreq.Location = new System.Drawing.Point(5, 6);
            this.grpDFreq.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpDFreq.Name = "grpDFreq";
            this.grpDFreq.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpDFreq.Size = new System.Drawing.Size(381, 39);
            this.grpDFreq.TabIndex = 10;
            this.grpDFreq.TabStop = false;
            // 
            // lblDFrequency
            // 
            this.lblDFrequency.AutoSize = true;
            this.lblDFrequency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDFrequency.Location = new System.Drawing.Point(277, 12);
            this.lblDFrequency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDFrequency.Name = "lblDFrequency";
            this.lblDFrequency.Size = new System.Drawing.Size(23, 15);
            this.lblDFrequency.TabIndex = 7;
            this.lblDFrequency.Text = "----";
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrequency.Location = new System.Drawing.Point(17, 12);
            this.lblFrequency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(67, 15);
            this.lblFrequency.TabIndex = 6;
            this.lblFrequency.Text = "Frequency:";
            // 
            // grpEnergy
            // 
            this.grpEnergy.BackColor = System.Drawing.Color.AliceBlue;
            this.grpEnergy.Controls.Add(this.segEnergyAppar);
            this.grpEnergy.Controls.Add(this.segEnergyReal);
            this.grpEnergy.Controls.Add(this.btnRstEnergy);
            this.grpEnergy.Controls.Add(this.lblEngrApparent);
            this.grpEnergy.Controls.Add(this.lblEngrReal);
            this.grpEnergy.Location = new System.Drawing.Point(404, 56);
            this.grpEnergy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpEnergy.Name = "grpEnergy";
            this.grpEnergy.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpEnergy.Size = new System.Drawing.Size(435, 205);
            this.grpEnergy.TabIndex = 7;
            this.grpEnergy.TabStop = false;
            this.grpEnergy.Text = "Energy";
            // 
            // segEnergyAppar
            // 
            this.segEnergyAppar.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segEnergyAppar.Location = new System.Drawing.Point(207, 90);
            this.segEnergyAppar.Name = "segEnergyAppar";
            this.segEnergyAppar.ReadOnly = true;
            this.segEnergyAppar.Size = new System.Drawing.Size(200, 32);
            this.segEnergyAppar.TabIndex = 23;
            this.segEnergyAppar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segEnergyReal
            // 
            this.segEnergyReal.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segEnergyReal.Location = new System.Drawing.Point(207, 33);
            this.segEnergyReal.Name = "segEnergyReal";
            this.segEnergyReal.ReadOnly = true;
            this.segEnergyReal.Size = new System.Drawing.Size(200, 32);
            this.segEnergyReal.TabIndex = 22;
            this.segEnergyReal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnRstEnergy
            // 
            this.btnRstEnergy.Location = new System.Drawing.Point(326, 147);
            this.btnRstEnergy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRstEnergy.Name = "btnRstEnergy";
            this.btnRstEnergy.Size = new System.Drawing.Size(81, 34);
            this.btnRstEnergy.TabIndex = 12;
            this.btnRstEnergy.Text = "Reset";
            this.btnRstEnergy.UseVisualStyleBackColor = true;
            this.btnRstEnergy.Click += new System.EventHandler(this.btnRstEnergy_Click);
            // 
            // lblEngrApparent
            // 
            this.lblEngrApparent.AutoSize = true;
            this.lblEngrApparent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEngrApparent.Location = new System.Drawing.Point(17, 100);
            this.lblEngrApparent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEngrApparent.Name = "lblEngrApparent";
            this.lblEngrApparent.Size = new System.Drawing.Size(45, 15);
            this.lblEngrApparent.TabIndex = 8;
            this.lblEngrApparent.Text = "KVAHr:";
            // 
            // lblEngrReal
            // 
            this.lblEngrReal.AutoSize = true;
            this.lblEngrReal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEngrReal.Location = new System.Drawing.Point(17, 43);
            this.lblEngrReal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEngrReal.Name = "lblEngrReal";
            this.lblEngrReal.Size = new System.Drawing.Size(42, 15);
            this.lblEngrReal.TabIndex = 6;
            this.lblEngrReal.Text = "KWHr:";
            // 
            // grpPower
            // 
            this.grpPower.BackColor = System.Drawing.Color.AliceBlue;
            this.grpPower.Controls.Add(this.segPwrFactor);
            this.grpPower.Controls.Add(this.segPwrAppar);
            this.grpPower.Controls.Add(this.segPwrReal);
            this.grpPower.Controls.Add(this.lblPwrFactor);
            this.grpPower.Controls.Add(this.lblPwrApparent);
            this.grpPower.Controls.Add(this.lblPwrReal);
            this.grpPower.Location = new System.Drawing.Point(404, 269);
            this.grpPower.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpPower.Name = "grpPower";
            this.grpPower.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpPower.Size = new System.Drawing.Size(435, 286);
            this.grpPower.TabIndex = 6;
            this.grpPower.TabStop = false;
            this.grpPower.Text = "Power";
            // 
            // segPwrFactor
            // 
            this.segPwrFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segPwrFactor.Location = new System.Drawing.Point(332, 228);
            this.segPwrFactor.Name = "segPwrFactor";
            this.segPwrFactor.ReadOnly = true;
            this.segPwrFactor.Size = new System.Drawing.Size(75, 32);
            this.segPwrFactor.TabIndex = 27;
            this.segPwrFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segPwrAppar
            // 
            this.segPwrAppar.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segPwrAppar.Location = new System.Drawing.Point(267, 92);
            this.segPwrAppar.Name = "segPwrAppar";
            this.segPwrAppar.ReadOnly = true;
            this.segPwrAppar.Size = new System.Drawing.Size(140, 32);
            this.segPwrAppar.TabIndex = 25;
            this.segPwrAppar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // segPwrReal
            // 
            this.segPwrReal.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segPwrReal.Location = new System.Drawing.Point(267, 24);
            this.segPwrReal.Name = "segPwrReal";
            this.segPwrReal.ReadOnly = true;
            this.segPwrReal.Size = new System.Drawing.Size(140, 32);
            this.segPwrReal.TabIndex = 24;
            this.segPwrReal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPwrFactor
            // 
            this.lblPwrFactor.AutoSize = true;
            this.lblPwrFactor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPwrFactor.Location = new System.Drawing.Point(17, 238);
            this.lblPwrFactor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPwrFactor.Name = "lblPwrFactor";
            this.lblPwrFactor.Size = new System.Drawing.Size(82, 15);
            this.lblPwrFactor.TabIndex = 12;
            this.lblPwrFactor.Text = "Power Factor:";
            // 
            // lblPwrApparent
            // 
            this.lblPwrApparent.AutoSize = true;
            this.lblPwrApparent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPwrApparent.Location = new System.Drawing.Point(17, 102);
            this.lblPwrApparent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPwrApparent.Name = "lblPwrApparent";
            this.lblPwrApparent.Size = new System.Drawing.Size(32, 15);
            this.lblPwrApparent.TabIndex = 8;
            this.lblPwrApparent.Text = "KVA:";
            // 
            // lblPwrReal
            // 
            this.lblPwrReal.AutoSize = true;
            this.lblPwrReal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPwrReal.Location = new System.Drawing.Point(17, 34);
            this.lblPwrReal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPwrReal.Name = "lblPwrReal";
            this.lblPwrReal.Size = new System.Drawing.Size(29, 15);
            this.lblPwrReal.TabIndex = 6;
            this.lblPwrReal.Text = "KW:";
            // 
            // tabWaveforms
            // 
            this.tabWaveforms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.tabWaveforms.Controls.Add(this.groupBox3);
            this.tabWaveforms.Controls.Add(this.grpWaveNeutralCurrent);
            this.tabWaveforms.Controls.Add(this.grpWavePhaseCurrents);
            this.tabWaveforms.Controls.Add(this.grpWaveVoltages);
            this.tabWaveforms.Location = new System.Drawing.Point(4, 4);
            this.tabWaveforms.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabWaveforms.Name = "tabWaveforms";
            this.tabWaveforms.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabWaveforms.Size = new System.Drawing.Size(1167, 562);
            this.tabWaveforms.TabIndex = 3;
            this.tabWaveforms.Text = "Waveforms";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox3.Controls.Add(this.lblDWaveTime);
            this.groupBox3.Controls.Add(this.lblWaveTime);
            this.groupBox3.Controls.Add(this.lblDWaveDate);
            this.groupBox3.Controls.Add(this.lblWaveDate);
            this.groupBox3.Controls.Add(this.btnRefresh);
            this.groupBox3.Location = new System.Drawing.Point(1020, 5);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(141, 551);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            // 
            // lblDWaveTime
            // 
            this.lblDWaveTime.AutoSize = true;
            this.lblDWaveTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveTime.Location = new System.Drawing.Point(64, 285);
            this.lblDWaveTime.Name = "lblDWaveTime";
            this.lblDWaveTime.Size = new System.Drawing.Size(16, 13);
            this.lblDWaveTime.TabIndex = 13;
            this.lblDWaveTime.Text = "---";
            // 
            // lblWaveTime
            // 
            this.lblWaveTime.AutoSize = true;
            this.lblWaveTime.Location = new System.Drawing.Point(8, 285);
            this.lblWaveTime.Name = "lblWaveTime";
            this.lblWaveTime.Size = new System.Drawing.Size(33, 13);
            this.lblWaveTime.TabIndex = 12;
            this.lblWaveTime.Text = "Time:";
            // 
            // lblDWaveDate
            // 
            this.lblDWaveDate.AutoSize = true;
            this.lblDWaveDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveDate.Location = new System.Drawing.Point(64, 252);
            this.lblDWaveDate.Name = "lblDWaveDate";
            this.lblDWaveDate.Size = new System.Drawing.Size(16, 13);
            this.lblDWaveDate.TabIndex = 11;
            this.lblDWaveDate.Text = "---";
            // 
            // lblWaveDate
            // 
            this.lblWaveDate.AutoSize = true;
            this.lblWaveDate.Location = new System.Drawing.Point(8, 252);
            this.lblWaveDate.Name = "lblWaveDate";
            this.lblWaveDate.Size = new System.Drawing.Size(33, 13);
            this.lblWaveDate.TabIndex = 10;
            this.lblWaveDate.Text = "Date:";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(33, 507);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grpWaveNeutralCurrent
            // 
            this.grpWaveNeutralCurrent.BackColor = System.Drawing.Color.AliceBlue;
            this.grpWaveNeutralCurrent.Controls.Add(this.lblRMSn);
            this.grpWaveNeutralCurrent.Controls.Add(this.lblDWaveIn);
            this.grpWaveNeutralCurrent.Controls.Add(this.lblWaveIn);
            this.grpWaveNeutralCurrent.Controls.Add(this.pnlNeutralCurrent);
            this.grpWaveNeutralCurrent.Location = new System.Drawing.Point(5, 376);
            this.grpWaveNeutralCurrent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpWaveNeutralCurrent.Name = "grpWaveNeutralCurrent";
            this.grpWaveNeutralCurrent.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpWaveNeutralCurrent.Size = new System.Drawing.Size(1008, 185);
            this.grpWaveNeutralCurrent.TabIndex = 15;
            this.grpWaveNeutralCurrent.TabStop = false;
            this.grpWaveNeutralCurrent.Text = "Neutral Fundamental Current";
            // 
            // lblRMSn
            // 
            this.lblRMSn.AutoSize = true;
            this.lblRMSn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRMSn.Location = new System.Drawing.Point(112, 55);
            this.lblRMSn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRMSn.Name = "lblRMSn";
            this.lblRMSn.Size = new System.Drawing.Size(31, 13);
            this.lblRMSn.TabIndex = 25;
            this.lblRMSn.Text = "RMS";
            // 
            // lblDWaveIn
            // 
            this.lblDWaveIn.AutoSize = true;
            this.lblDWaveIn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveIn.Location = new System.Drawing.Point(112, 90);
            this.lblDWaveIn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDWaveIn.Name = "lblDWaveIn";
            this.lblDWaveIn.Size = new System.Drawing.Size(19, 13);
            this.lblDWaveIn.TabIndex = 18;
            this.lblDWaveIn.Text = "----";
            // 
            // lblWaveIn
            // 
            this.lblWaveIn.AutoSize = true;
            this.lblWaveIn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWaveIn.Location = new System.Drawing.Point(9, 90);
            this.lblWaveIn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaveIn.Name = "lblWaveIn";
            this.lblWaveIn.Size = new System.Drawing.Size(44, 13);
            this.lblWaveIn.TabIndex = 17;
            this.lblWaveIn.Text = "Neutral:";
            // 
            // pnlNeutralCurrent
            // 
            this.pnlNeutralCurrent.BackColor = System.Drawing.SystemColors.Window;
            this.pnlNeutralCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNeutralCurrent.Location = new System.Drawing.Point(187, 10);
            this.pnlNeutralCurrent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlNeutralCurrent.Name = "pnlNeutralCurrent";
            this.pnlNeutralCurrent.Size = new System.Drawing.Size(815, 170);
            this.pnlNeutralCurrent.TabIndex = 16;
            this.pnlNeutralCurrent.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlNeutralCurrent_Paint);
            // 
            // grpWavePhaseCurrents
            // 
            this.grpWavePhaseCurrents.BackColor = System.Drawing.Color.AliceBlue;
            this.grpWavePhaseCurrents.Controls.Add(this.lblRMSi);
            this.grpWavePhaseCurrents.Controls.Add(this.lblWaveIa);
            this.grpWavePhaseCurrents.Controls.Add(this.lblDWaveIa);
            this.grpWavePhaseCurrents.Controls.Add(this.lblWaveIb);
            this.grpWavePhaseCurrents.Controls.Add(this.lblDWaveIb);
            this.grpWavePhaseCurrents.Controls.Add(this.lblWaveIc);
            this.grpWavePhaseCurrents.Controls.Add(this.lblDWaveIc);
            this.grpWavePhaseCurrents.Controls.Add(this.pnlPhaseCurrents);
            this.grpWavePhaseCurrents.Location = new System.Drawing.Point(5, 189);
            this.grpWavePhaseCurrents.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpWavePhaseCurrents.Name = "grpWavePhaseCurrents";
            this.grpWavePhaseCurrents.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpWavePhaseCurrents.Size = new System.Drawing.Size(1008, 185);
            this.grpWavePhaseCurrents.TabIndex = 10;
            this.grpWavePhaseCurrents.TabStop = false;
            this.grpWavePhaseCurrents.Text = "Phase Currents";
            // 
            // lblRMSi
            // 
            this.lblRMSi.AutoSize = true;
            this.lblRMSi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRMSi.Location = new System.Drawing.Point(112, 29);
            this.lblRMSi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRMSi.Name = "lblRMSi";
            this.lblRMSi.Size = new System.Drawing.Size(31, 13);
            this.lblRMSi.TabIndex = 25;
            this.lblRMSi.Text = "RMS";
            // 
            // lblWaveIa
            // 
            this.lblWaveIa.AutoSize = true;
            this.lblWaveIa.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWaveIa.Location = new System.Drawing.Point(9, 64);
            this.lblWaveIa.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaveIa.Name = "lblWaveIa";
            this.lblWaveIa.Size = new System.Drawing.Size(50, 13);
            this.lblWaveIa.TabIndex = 17;
            this.lblWaveIa.Text = "Phase A:";
            // 
            // lblDWaveIa
            // 
            this.lblDWaveIa.AutoSize = true;
            this.lblDWaveIa.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveIa.Location = new System.Drawing.Point(112, 64);
            this.lblDWaveIa.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDWaveIa.Name = "lblDWaveIa";
            this.lblDWaveIa.Size = new System.Drawing.Size(19, 13);
            this.lblDWaveIa.TabIndex = 18;
            this.lblDWaveIa.Text = "----";
            // 
            // lblWaveIb
            // 
            this.lblWaveIb.AutoSize = true;
            this.lblWaveIb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWaveIb.Location = new System.Drawing.Point(9, 94);
            this.lblWaveIb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaveIb.Name = "lblWaveIb";
            this.lblWaveIb.Size = new System.Drawing.Size(50, 13);
            this.lblWaveIb.TabIndex = 19;
            this.lblWaveIb.Text = "Phase B:";
            // 
            // lblDWaveIb
            // 
            this.lblDWaveIb.AutoSize = true;
            this.lblDWaveIb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveIb.Location = new System.Drawing.Point(112, 94);
            this.lblDWaveIb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDWaveIb.Name = "lblDWaveIb";
            this.lblDWaveIb.Size = new System.Drawing.Size(19, 13);
            this.lblDWaveIb.TabIndex = 20;
            this.lblDWaveIb.Text = "----";
            // 
            // lblWaveIc
            // 
            this.lblWaveIc.AutoSize = true;
            this.lblWaveIc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWaveIc.Location = new System.Drawing.Point(9, 124);
            this.lblWaveIc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaveIc.Name = "lblWaveIc";
            this.lblWaveIc.Size = new System.Drawing.Size(50, 13);
            this.lblWaveIc.TabIndex = 21;
            this.lblWaveIc.Text = "Phase C:";
            // 
            // lblDWaveIc
            // 
            this.lblDWaveIc.AutoSize = true;
            this.lblDWaveIc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveIc.Location = new System.Drawing.Point(112, 124);
            this.lblDWaveIc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDWaveIc.Name = "lblDWaveIc";
            this.lblDWaveIc.Size = new System.Drawing.Size(19, 13);
            this.lblDWaveIc.TabIndex = 22;
            this.lblDWaveIc.Text = "----";
            // 
            // pnlPhaseCurrents
            // 
            this.pnlPhaseCurrents.BackColor = System.Drawing.SystemColors.Window;
            this.pnlPhaseCurrents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPhaseCurrents.Location = new System.Drawing.Point(187, 10);
            this.pnlPhaseCurrents.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlPhaseCurrents.Name = "pnlPhaseCurrents";
            this.pnlPhaseCurrents.Size = new System.Drawing.Size(815, 170);
            this.pnlPhaseCurrents.TabIndex = 16;
            this.pnlPhaseCurrents.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCurrents_Paint);
            // 
            // grpWaveVoltages
            // 
            this.grpWaveVoltages.BackColor = System.Drawing.Color.AliceBlue;
            this.grpWaveVoltages.Controls.Add(this.lblRMSv);
            this.grpWaveVoltages.Controls.Add(this.lblDWaveVca);
            this.grpWaveVoltages.Controls.Add(this.lblWaveVca);
            this.grpWaveVoltages.Controls.Add(this.lblDWaveVbc);
            this.grpWaveVoltages.Controls.Add(this.lblWaveVbc);
            this.grpWaveVoltages.Controls.Add(this.lblDWaveVab);
            this.grpWaveVoltages.Controls.Add(this.lblWaveVab);
            this.grpWaveVoltages.Controls.Add(this.pnlVoltages);
            this.grpWaveVoltages.Location = new System.Drawing.Point(5, 3);
            this.grpWaveVoltages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpWaveVoltages.Name = "grpWaveVoltages";
            this.grpWaveVoltages.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpWaveVoltages.Size = new System.Drawing.Size(1008, 185);
            this.grpWaveVoltages.TabIndex = 9;
            this.grpWaveVoltages.TabStop = false;
            this.grpWaveVoltages.Text = "Voltages";
            // 
            // lblRMSv
            // 
            this.lblRMSv.AutoSize = true;
            this.lblRMSv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRMSv.Location = new System.Drawing.Point(112, 25);
            this.lblRMSv.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRMSv.Name = "lblRMSv";
            this.lblRMSv.Size = new System.Drawing.Size(31, 13);
            this.lblRMSv.TabIndex = 24;
            this.lblRMSv.Text = "RMS";
            // 
            // lblDWaveVca
            // 
            this.lblDWaveVca.AutoSize = true;
            this.lblDWaveVca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveVca.Location = new System.Drawing.Point(112, 118);
            this.lblDWaveVca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDWaveVca.Name = "lblDWaveVca";
            this.lblDWaveVca.Size = new System.Drawing.Size(19, 13);
            this.lblDWaveVca.TabIndex = 23;
            this.lblDWaveVca.Text = "----";
            // 
            // lblWaveVca
            // 
            this.lblWaveVca.AutoSize = true;
            this.lblWaveVca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWaveVca.Location = new System.Drawing.Point(9, 120);
            this.lblWaveVca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaveVca.Name = "lblWaveVca";
            this.lblWaveVca.Size = new System.Drawing.Size(60, 13);
            this.lblWaveVca.TabIndex = 22;
            this.lblWaveVca.Text = "Phase C-A:";
            // 
            // lblDWaveVbc
            // 
            this.lblDWaveVbc.AutoSize = true;
            this.lblDWaveVbc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveVbc.Location = new System.Drawing.Point(112, 90);
            this.lblDWaveVbc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDWaveVbc.Name = "lblDWaveVbc";
            this.lblDWaveVbc.Size = new System.Drawing.Size(19, 13);
            this.lblDWaveVbc.TabIndex = 21;
            this.lblDWaveVbc.Text = "----";
            // 
            // lblWaveVbc
            // 
            this.lblWaveVbc.AutoSize = true;
            this.lblWaveVbc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWaveVbc.Location = new System.Drawing.Point(9, 90);
            this.lblWaveVbc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaveVbc.Name = "lblWaveVbc";
            this.lblWaveVbc.Size = new System.Drawing.Size(60, 13);
            this.lblWaveVbc.TabIndex = 20;
            this.lblWaveVbc.Text = "Phase B-C:";
            // 
            // lblDWaveVab
            // 
            this.lblDWaveVab.AutoSize = true;
            this.lblDWaveVab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDWaveVab.Location = new System.Drawing.Point(112, 60);
            this.lblDWaveVab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDWaveVab.Name = "lblDWaveVab";
            this.lblDWaveVab.Size = new System.Drawing.Size(19, 13);
            this.lblDWaveVab.TabIndex = 19;
            this.lblDWaveVab.Text = "----";
            // 
            // lblWaveVab
            // 
            this.lblWaveVab.AutoSize = true;
            this.lblWaveVab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWaveVab.Location = new System.Drawing.Point(9, 60);
            this.lblWaveVab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaveVab.Name = "lblWaveVab";
            this.lblWaveVab.Size = new System.Drawing.Size(60, 13);
            this.lblWaveVab.TabIndex = 18;
            this.lblWaveVab.Text = "Phase A-B:";
            // 
            // pnlVoltages
            // 
            this.pnlVoltages.BackColor = System.Drawing.SystemColors.Window;
            this.pnlVoltages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVoltages.Location = new System.Drawing.Point(187, 10);
            this.pnlVoltages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlVoltages.Name = "pnlVoltages";
            this.pnlVoltages.Size = new System.Drawing.Size(815, 170);
            this.pnlVoltages.TabIndex = 12;
            this.pnlVoltages.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVoltages_Paint);
            // 
            // tabTripHistory
            // 
            this.tabTripHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.tabTripHistory.Controls.Add(this.groupBox9);
            this.tabTripHistory.Controls.Add(this.grpTripWaveNeutralCurrent);
            this.tabTripHistory.Controls.Add(this.grpTripCurrents);
            this.tabTripHistory.Controls.Add(this.grpTripVoltages);
            this.tabTripHistory.Controls.Add(this.grpTripData);
            this.tabTripHistory.Controls.Add(this.grpTripTallies);
            this.tabTripHistory.Location = new System.Drawing.Point(4, 4);
            this.tabTripHistory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabTripHistory.Name = "tabTripHistory";
            this.tabTripHistory.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabTripHistory.Size = new System.Drawing.Size(1167, 562);
            this.tabTripHistory.TabIndex = 1;
            this.tabTripHistory.Text = "Trip History";
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox9.Controls.Add(this.btnClrTripHist);
            this.groupBox9.Location = new System.Drawing.Point(5, 524);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox9.Size = new System.Drawing.Size(183, 36);
            this.groupBox9.TabIndex = 18;
            this.groupBox9.TabStop = false;
            // 
            // btnClrTripHist
            // 
            this.btnClrTripHist.Location = new System.Drawing.Point(54, 10);
            this.btnClrTripHist.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClrTripHist.Name = "btnClrTripHist";
            this.btnClrTripHist.Size = new System.Drawing.Size(75, 23);
            this.btnClrTripHist.TabIndex = 16;
            this.btnClrTripHist.Text = "Clear";
            this.btnClrTripHist.UseVisualStyleBackColor = true;
            this.btnClrTripHist.Click += new System.EventHandler(this.btnClrTripHist_Click);
            // 
            // grpTripWaveNeutralCurrent
            // 
            this.grpTripWaveNeutralCurrent.BackColor = System.Drawing.Color.AliceBlue;
            this.grpTripWaveNeutralCurrent.Controls.Add(this.lblRMShn);
            this.grpTripWaveNeutralCurrent.Controls.Add(this.radBtnGF);
            this.grpTripWaveNeutralCurrent.Controls.Add(this.radBtnNeutral);
            this.grpTripWaveNeutralCurrent.Controls.Add(this.pnlTripNeutral);
            this.grpTripWaveNeutralCurrent.Controls.Add(this.lblDNeutral);
            this.grpTripWaveNeutralCurrent.Location = new System.Drawing.Point(195, 376);
            this.grpTripWaveNeutralCurrent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTripWaveNeutralCurrent.Name = "grpTripWaveNeutralCurrent";
            this.grpTripWaveNeutralCurrent.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTripWaveNeutralCurrent.Size = new System.Drawing.Size(970, 185);
            this.grpTripWaveNeutralCurrent.TabIndex = 14;
            this.grpTripWaveNeutralCurrent.TabStop = false;
            this.grpTripWaveNeutralCurrent.Text = "Fundamental Current";
            // 
            // lblRMShn
            // 
            this.lblRMShn.AutoSize = true;
            this.lblRMShn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRMShn.Location = new System.Drawing.Point(97, 75);
            this.lblRMShn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRMShn.Name = "lblRMShn";
            this.lblRMShn.Size = new System.Drawing.Size(31, 13);
            this.lblRMShn.TabIndex = 25;
            this.lblRMShn.Text = "RMS";
            // 
            // radBtnGF
            // 
            this.radBtnGF.AutoSize = true;
            this.radBtnGF.Location = new System.Drawing.Point(12, 132);
            this.radBtnGF.Margin = new System.Windows.Forms.Padding(4);
            this.radBtnGF.Name = "radBtnGF";
            this.radBtnGF.Size = new System.Drawing.Size(86, 17);
            this.radBtnGF.TabIndex = 18;
            this.radBtnGF.Text = "Ground Fault";
            this.radBtnGF.UseVisualStyleBackColor = true;
            // 
            // radBtnNeutral
            // 
            this.radBtnNeutral.AutoSize = true;
            this.radBtnNeutral.Checked = true;
            this.radBtnNeutral.Location = new System.Drawing.Point(12, 46);
            this.radBtnNeutral.Margin = new System.Windows.Forms.Padding(4);
            this.radBtnNeutral.Name = "radBtnNeutral";
            this.radBtnNeutral.Size = new System.Drawing.Size(59, 17);
            this.radBtnNeutral.TabIndex = 17;
            this.radBtnNeutral.TabStop = true;
            this.radBtnNeutral.Text = "Neutral";
            this.radBtnNeutral.UseVisualStyleBackColor = true;
            this.radBtnNeutral.CheckedChanged += new System.EventHandler(this.radBtnNeutral_CheckedChanged);
            // 
            // pnlTripNeutral
            // 
            this.pnlTripNeutral.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTripNeutral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTripNeutral.Location = new System.Drawing.Point(149, 10);
            this.pnlTripNeutral.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTripNeutral.Name = "pnlTripNeutral";
            this.pnlTripNeutral.Size = new System.Drawing.Size(815, 170);
            this.pnlTripNeutral.TabIndex = 16;
            this.pnlTripNeutral.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTripNeutral_Paint);
            // 
            // grpTripCurrents
            // 
            this.grpTripCurrents.BackColor = System.Drawing.Color.AliceBlue;
            this.grpTripCurrents.Controls.Add(this.lblRMShi);
            this.grpTripCurrents.Controls.Add(this.pnlTripCurrents);
            this.grpTripCurrents.Controls.Add(this.lblDPhaseC);
            this.grpTripCurrents.Controls.Add(this.lblPhaseC);
            this.grpTripCurrents.Controls.Add(this.lblDPhaseB);
            this.grpTripCurrents.Controls.Add(this.lblPhaseB);
            this.grpTripCurrents.Controls.Add(this.lblDPhaseA);
            this.grpTripCurrents.Controls.Add(this.lblPhaseA);
            this.grpTripCurrents.Location = new System.Drawing.Point(195, 189);
            this.grpTripCurrents.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTripCurrents.Name = "grpTripCurrents";
            this.grpTripCurrents.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTripCurrents.Size = new System.Drawing.Size(970, 185);
            this.grpTripCurrents.TabIndex = 10;
            this.grpTripCurrents.TabStop = false;
            this.grpTripCurrents.Text = "Currents";
            // 
            // lblRMShi
            // 
            this.lblRMShi.AutoSize = true;
            this.lblRMShi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRMShi.Location = new System.Drawing.Point(97, 20);
            this.lblRMShi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRMShi.Name = "lblRMShi";
            this.lblRMShi.Size = new System.Drawing.Size(31, 13);
            this.lblRMShi.TabIndex = 25;
            this.lblRMShi.Text = "RMS";
            // 
            // pnlTripCurrents
            // 
            this.pnlTripCurrents.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTripCurrents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTripCurrents.Location = new System.Drawing.Point(149, 10);
            this.pnlTripCurrents.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTripCurrents.Name = "pnlTripCurrents";
            this.pnlTripCurrents.Size = new System.Drawing.Size(815, 170);
            this.pnlTripCurrents.TabIndex = 17;
            this.pnlTripCurrents.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTripCurrents_Paint);
            // 
            // lblDPhaseC
            // 
            this.lblDPhaseC.AutoSize = true;
            this.lblDPhaseC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPhaseC.Location = new System.Drawing.Point(97, 132);
            this.lblDPhaseC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPhaseC.Name = "lblDPhaseC";
            this.lblDPhaseC.Size = new System.Drawing.Size(19, 13);
            this.lblDPhaseC.TabIndex = 11;
            this.lblDPhaseC.Text = "----";
            // 
            // lblPhaseC
            // 
            this.lblPhaseC.AutoSize = true;
            this.lblPhaseC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhaseC.Location = new System.Drawing.Point(9, 132);
            this.lblPhaseC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC.Name = "lblPhaseC";
            this.lblPhaseC.Size = new System.Drawing.Size(50, 13);
            this.lblPhaseC.TabIndex = 10;
            this.lblPhaseC.Text = "Phase C:";
            // 
            // lblDPhaseB
            // 
            this.lblDPhaseB.AutoSize = true;
            this.lblDPhaseB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPhaseB.Location = new System.Drawing.Point(97, 94);
            this.lblDPhaseB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPhaseB.Name = "lblDPhaseB";
            this.lblDPhaseB.Size = new System.Drawing.Size(19, 13);
            this.lblDPhaseB.TabIndex = 9;
            this.lblDPhaseB.Text = "----";
            // 
            // lblPhaseB
            // 
            this.lblPhaseB.AutoSize = true;
            this.lblPhaseB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhaseB.Location = new System.Drawing.Point(9, 94);
            this.lblPhaseB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseB.Name = "lblPhaseB";
            this.lblPhaseB.Size = new System.Drawing.Size(50, 13);
            this.lblPhaseB.TabIndex = 8;
            this.lblPhaseB.Text = "Phase B:";
            // 
            // lblDPhaseA
            // 
            this.lblDPhaseA.AutoSize = true;
            this.lblDPhaseA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPhaseA.Location = new System.Drawing.Point(97, 56);
            this.lblDPhaseA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPhaseA.Name = "lblDPhaseA";
            this.lblDPhaseA.Size = new System.Drawing.Size(19, 13);
            this.lblDPhaseA.TabIndex = 7;
            this.lblDPhaseA.Text = "----";
            // 
            // lblPhaseA
            // 
            this.lblPhaseA.AutoSize = true;
            this.lblPhaseA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhaseA.Location = new System.Drawing.Point(9, 56);
            this.lblPhaseA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseA.Name = "lblPhaseA";
            this.lblPhaseA.Size = new System.Drawing.Size(50, 13);
            this.lblPhaseA.TabIndex = 6;
            this.lblPhaseA.Text = "Phase A:";
            // 
            // grpTripVoltages
            // 
            this.grpTripVoltages.BackColor = System.Drawing.Color.AliceBlue;
            this.grpTripVoltages.Controls.Add(this.lblRMShv);
            this.grpTripVoltages.Controls.Add(this.pnlTripVoltages);
            this.grpTripVoltages.Controls.Add(this.lblDPhaseVca);
            this.grpTripVoltages.Controls.Add(this.lblPhaseVca);
            this.grpTripVoltages.Controls.Add(this.lblDPhaseVbc);
            this.grpTripVoltages.Controls.Add(this.lblPhaseVbc);
            this.grpTripVoltages.Controls.Add(this.lblDPhaseVab);
            this.grpTripVoltages.Controls.Add(this.lblPhaseVab);
            this.grpTripVoltages.Location = new System.Drawing.Point(195, 5);
            this.grpTripVoltages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTripVoltages.Name = "grpTripVoltages";
            this.grpTripVoltages.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTripVoltages.Size = new System.Drawing.Size(970, 185);
            this.grpTripVoltages.TabIndex = 9;
            this.grpTripVoltages.TabStop = false;
            this.grpTripVoltages.Text = "Voltages";
            // 
            // lblRMShv
            // 
            this.lblRMShv.AutoSize = true;
            this.lblRMShv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRMShv.Location = new System.Drawing.Point(97, 21);
            this.lblRMShv.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRMShv.Name = "lblRMShv";
            this.lblRMShv.Size = new System.Drawing.Size(31, 13);
            this.lblRMShv.TabIndex = 25;
            this.lblRMShv.Text = "RMS";
            // 
            // pnlTripVoltages
            // 
            this.pnlTripVoltages.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTripVoltages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTripVoltages.Location = new System.Drawing.Point(149, 10);
            this.pnlTripVoltages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTripVoltages.Name = "pnlTripVoltages";
            this.pnlTripVoltages.Size = new System.Drawing.Size(815, 170);
            this.pnlTripVoltages.TabIndex = 13;
            this.pnlTripVoltages.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTripVoltages_Paint);
            // 
            // lblDPhaseVca
            // 
            this.lblDPhaseVca.AutoSize = true;
            this.lblDPhaseVca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPhaseVca.Location = new System.Drawing.Point(97, 128);
            this.lblDPhaseVca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPhaseVca.Name = "lblDPhaseVca";
            this.lblDPhaseVca.Size = new System.Drawing.Size(19, 13);
            this.lblDPhaseVca.TabIndex = 11;
            this.lblDPhaseVca.Text = "----";
            // 
            // lblPhaseVca
            // 
            this.lblPhaseVca.AutoSize = true;
            this.lblPhaseVca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhaseVca.Location = new System.Drawing.Point(9, 128);
            this.lblPhaseVca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseVca.Name = "lblPhaseVca";
            this.lblPhaseVca.Size = new System.Drawing.Size(60, 13);
            this.lblPhaseVca.TabIndex = 10;
            this.lblPhaseVca.Text = "Phase C-A:";
            // 
            // lblDPhaseVbc
            // 
            this.lblDPhaseVbc.AutoSize = true;
            this.lblDPhaseVbc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPhaseVbc.Location = new System.Drawing.Point(97, 90);
            this.lblDPhaseVbc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPhaseVbc.Name = "lblDPhaseVbc";
            this.lblDPhaseVbc.Size = new System.Drawing.Size(19, 13);
            this.lblDPhaseVbc.TabIndex = 9;
            this.lblDPhaseVbc.Text = "----";
            // 
            // lblPhaseVbc
            // 
            this.lblPhaseVbc.AutoSize = true;
            this.lblPhaseVbc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhaseVbc.Location = new System.Drawing.Point(9, 90);
            this.lblPhaseVbc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseVbc.Name = "lblPhaseVbc";
            this.lblPhaseVbc.Size = new System.Drawing.Size(60, 13);
            this.lblPhaseVbc.TabIndex = 8;
            this.lblPhaseVbc.Text = "Phase B-C:";
            // 
            // lblDPhaseVab
            // 
            this.lblDPhaseVab.AutoSize = true;
            this.lblDPhaseVab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPhaseVab.Location = new System.Drawing.Point(97, 52);
            this.lblDPhaseVab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDPhaseVab.Name = "lblDPhaseVab";
            this.lblDPhaseVab.Size = new System.Drawing.Size(19, 13);
            this.lblDPhaseVab.TabIndex = 7;
            this.lblDPhaseVab.Text = "----";
            // 
            // lblPhaseVab
            // 
            this.lblPhaseVab.AutoSize = true;
            this.lblPhaseVab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhaseVab.Location = new System.Drawing.Point(9, 52);
            this.lblPhaseVab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseVab.Name = "lblPhaseVab";
            this.lblPhaseVab.Size = new System.Drawing.Size(60, 13);
            this.lblPhaseVab.TabIndex = 6;
            this.lblPhaseVab.Text = "Phase A-B:";
            // 
            // tabSettings
            // 
            this.tabSettings.BackColor = System.Drawing.Color.AliceBlue;
            this.tabSettings.Controls.Add(this.grpLMrelay);
            this.tabSettings.Controls.Add(this.grpTrip);
            this.tabSettings.Controls.Add(this.grpBrkr);
            this.tabSettings.Location = new System.Drawing.Point(4, 4);
            this.tabSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabSettings.Size = new System.Drawing.Size(1167, 562);
            this.tabSettings.TabIndex = 2;
            this.tabSettings.Text = "Settings";
            // 
            // grpLMrelay
            // 
            this.grpLMrelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.grpLMrelay.Controls.Add(this.grpFVseg);
            this.grpLMrelay.Controls.Add(this.grpLM);
            this.grpLMrelay.Location = new System.Drawing.Point(851, 130);
            this.grpLMrelay.Margin = new System.Windows.Forms.Padding(4);
            this.grpLMrelay.Name = "grpLMrelay";
            this.grpLMrelay.Padding = new System.Windows.Forms.Padding(4);
            this.grpLMrelay.Size = new System.Drawing.Size(309, 428);
            this.grpLMrelay.TabIndex = 5;
            this.grpLMrelay.TabStop = false;
            this.grpLMrelay.Text = "LM / FV Segregated Trip Settings";
            // 
            // grpFVseg
            // 
            this.grpFVseg.BackColor = System.Drawing.Color.AliceBlue;
            this.grpFVseg.Controls.Add(this.ckBxFVNOL);
            this.grpFVseg.Controls.Add(this.ckBxFVSTT);
            this.grpFVseg.Controls.Add(this.ckBxFVZSIGF);
            this.grpFVseg.Controls.Add(this.ckBxFVZSIST);
            this.grpFVseg.Controls.Add(this.ckbxFVSB);
            this.grpFVseg.Controls.Add(this.lblFVSEG);
            this.grpFVseg.Controls.Add(this.ckbxFVOT);
            this.grpFVseg.Controls.Add(this.ckBxFVQTGF);
            this.grpFVseg.Controls.Add(this.ckBxQTI);
            this.grpFVseg.Controls.Add(this.ckBxFVGF);
            this.grpFVseg.Controls.Add(this.ckBxFVI);
            this.grpFVseg.Controls.Add(this.ckBxFVST);
            this.grpFVseg.Controls.Add(this.ckBxFVLT);
            this.grpFVseg.Location = new System.Drawing.Point(9, 166);
            this.grpFVseg.Margin = new System.Windows.Forms.Padding(4);
            this.grpFVseg.Name = "grpFVseg";
            this.grpFVseg.Padding = new System.Windows.Forms.Padding(4);
            this.grpFVseg.Size = new System.Drawing.Size(292, 251);
            this.grpFVseg.TabIndex = 1;
            this.grpFVseg.TabStop = false;
            this.grpFVseg.Text = "FV Segregated Trip Relay Operation ";
            // 
            // ckBxFVNOL
            // 
            this.ckBxFVNOL.AutoSize = true;
            this.ckBxFVNOL.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVNOL.Enabled = false;
            this.ckBxFVNOL.Location = new System.Drawing.Point(170, 51);
            this.ckBxFVNOL.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVNOL.Name = "ckBxFVNOL";
            this.ckBxFVNOL.Size = new System.Drawing.Size(81, 17);
            this.ckBxFVNOL.TabIndex = 12;
            this.ckBxFVNOL.Text = "Neutral Trip";
            this.ckBxFVNOL.UseVisualStyleBackColor = false;
            this.ckBxFVNOL.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxFVSTT
            // 
            this.ckBxFVSTT.AutoSize = true;
            this.ckBxFVSTT.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVSTT.Location = new System.Drawing.Point(170, 213);
            this.ckBxFVSTT.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVSTT.Name = "ckBxFVSTT";
            this.ckBxFVSTT.Size = new System.Drawing.Size(79, 17);
            this.ckBxFVSTT.TabIndex = 11;
            this.ckBxFVSTT.Text = "Safe-T-Trip";
            this.ckBxFVSTT.UseVisualStyleBackColor = false;
            this.ckBxFVSTT.Visible = false;
            // 
            // ckBxFVZSIGF
            // 
            this.ckBxFVZSIGF.AutoSize = true;
            this.ckBxFVZSIGF.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVZSIGF.Location = new System.Drawing.Point(170, 186);
            this.ckBxFVZSIGF.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVZSIGF.Name = "ckBxFVZSIGF";
            this.ckBxFVZSIGF.Size = new System.Drawing.Size(81, 17);
            this.ckBxFVZSIGF.TabIndex = 10;
            this.ckBxFVZSIGF.Text = "ZSI GF Trip";
            this.ckBxFVZSIGF.UseVisualStyleBackColor = false;
            this.ckBxFVZSIGF.Visible = false;
            // 
            // ckBxFVZSIST
            // 
            this.ckBxFVZSIST.AutoSize = true;
            this.ckBxFVZSIST.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVZSIST.Location = new System.Drawing.Point(170, 159);
            this.ckBxFVZSIST.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVZSIST.Name = "ckBxFVZSIST";
            this.ckBxFVZSIST.Size = new System.Drawing.Size(81, 17);
            this.ckBxFVZSIST.TabIndex = 9;
            this.ckBxFVZSIST.Text = "ZSI ST Trip";
            this.ckBxFVZSIST.UseVisualStyleBackColor = false;
            this.ckBxFVZSIST.Visible = false;
            // 
            // ckbxFVSB
            // 
            this.ckbxFVSB.AutoSize = true;
            this.ckbxFVSB.BackColor = System.Drawing.Color.Transparent;
            this.ckbxFVSB.Enabled = false;
            this.ckbxFVSB.Location = new System.Drawing.Point(170, 78);
            this.ckbxFVSB.Margin = new System.Windows.Forms.Padding(4);
            this.ckbxFVSB.Name = "ckbxFVSB";
            this.ckbxFVSB.Size = new System.Drawing.Size(116, 17);
            this.ckbxFVSB.TabIndex = 8;
            this.ckbxFVSB.Text = "Sluggish Brk Event";
            this.ckbxFVSB.UseVisualStyleBackColor = false;
            this.ckbxFVSB.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // lblFVSEG
            // 
            this.lblFVSEG.AutoSize = true;
            this.lblFVSEG.Location = new System.Drawing.Point(6, 22);
            this.lblFVSEG.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFVSEG.Name = "lblFVSEG";
            this.lblFVSEG.Size = new System.Drawing.Size(93, 13);
            this.lblFVSEG.TabIndex = 0;
            this.lblFVSEG.Text = "Operate Relay on:";
            // 
            // ckbxFVOT
            // 
            this.ckbxFVOT.AutoSize = true;
            this.ckbxFVOT.BackColor = System.Drawing.Color.Transparent;
            this.ckbxFVOT.Enabled = false;
            this.ckbxFVOT.Location = new System.Drawing.Point(7, 213);
            this.ckbxFVOT.Margin = new System.Windows.Forms.Padding(4);
            this.ckbxFVOT.Name = "ckbxFVOT";
            this.ckbxFVOT.Size = new System.Drawing.Size(127, 17);
            this.ckbxFVOT.TabIndex = 7;
            this.ckbxFVOT.Text = "Over Temprature Trip";
            this.ckbxFVOT.UseVisualStyleBackColor = false;
            this.ckbxFVOT.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxFVQTGF
            // 
            this.ckBxFVQTGF.AutoSize = true;
            this.ckBxFVQTGF.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVQTGF.Enabled = false;
            this.ckBxFVQTGF.Location = new System.Drawing.Point(7, 186);
            this.ckBxFVQTGF.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVQTGF.Name = "ckBxFVQTGF";
            this.ckBxFVQTGF.Size = new System.Drawing.Size(79, 17);
            this.ckBxFVQTGF.TabIndex = 6;
            this.ckBxFVQTGF.Text = "QT GF Trip";
            this.ckBxFVQTGF.UseVisualStyleBackColor = false;
            this.ckBxFVQTGF.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxQTI
            // 
            this.ckBxQTI.AutoSize = true;
            this.ckBxQTI.BackColor = System.Drawing.Color.Transparent;
            this.ckBxQTI.Enabled = false;
            this.ckBxQTI.Location = new System.Drawing.Point(7, 159);
            this.ckBxQTI.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxQTI.Name = "ckBxQTI";
            this.ckBxQTI.Size = new System.Drawing.Size(132, 17);
            this.ckBxQTI.TabIndex = 5;
            this.ckBxQTI.Text = "QT Instantaneous Trip";
            this.ckBxQTI.UseVisualStyleBackColor = false;
            this.ckBxQTI.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxFVGF
            // 
            this.ckBxFVGF.AutoSize = true;
            this.ckBxFVGF.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVGF.Enabled = false;
            this.ckBxFVGF.Location = new System.Drawing.Point(7, 132);
            this.ckBxFVGF.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVGF.Name = "ckBxFVGF";
            this.ckBxFVGF.Size = new System.Drawing.Size(61, 17);
            this.ckBxFVGF.TabIndex = 4;
            this.ckBxFVGF.Text = "GF Trip";
            this.ckBxFVGF.UseVisualStyleBackColor = false;
            this.ckBxFVGF.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxFVI
            // 
            this.ckBxFVI.AutoSize = true;
            this.ckBxFVI.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVI.Enabled = false;
            this.ckBxFVI.Location = new System.Drawing.Point(7, 105);
            this.ckBxFVI.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVI.Name = "ckBxFVI";
            this.ckBxFVI.Size = new System.Drawing.Size(114, 17);
            this.ckBxFVI.TabIndex = 3;
            this.ckBxFVI.Text = "Instantaneous Trip";
            this.ckBxFVI.UseVisualStyleBackColor = false;
            this.ckBxFVI.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxFVST
            // 
            this.ckBxFVST.AutoSize = true;
            this.ckBxFVST.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVST.Enabled = false;
            this.ckBxFVST.Location = new System.Drawing.Point(7, 78);
            this.ckBxFVST.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVST.Name = "ckBxFVST";
            this.ckBxFVST.Size = new System.Drawing.Size(61, 17);
            this.ckBxFVST.TabIndex = 2;
            this.ckBxFVST.Text = "ST Trip";
            this.ckBxFVST.UseVisualStyleBackColor = false;
            this.ckBxFVST.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxFVLT
            // 
            this.ckBxFVLT.AutoSize = true;
            this.ckBxFVLT.BackColor = System.Drawing.Color.Transparent;
            this.ckBxFVLT.Enabled = false;
            this.ckBxFVLT.Location = new System.Drawing.Point(7, 51);
            this.ckBxFVLT.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxFVLT.Name = "ckBxFVLT";
            this.ckBxFVLT.Size = new System.Drawing.Size(60, 17);
            this.ckBxFVLT.TabIndex = 1;
            this.ckBxFVLT.Text = "LT Trip";
            this.ckBxFVLT.UseVisualStyleBackColor = false;
            this.ckBxFVLT.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // grpLM
            // 
            this.grpLM.BackColor = System.Drawing.Color.AliceBlue;
            this.grpLM.Controls.Add(this.lblAmpsIC2Pickup);
            this.grpLM.Controls.Add(this.lblAmpsIC1Pickup);
            this.grpLM.Controls.Add(this.lblIC2pickup);
            this.grpLM.Controls.Add(this.cBoxIC2pickup);
            this.grpLM.Controls.Add(this.ckBxIC2);
            this.grpLM.Controls.Add(this.lblIC1pickup);
            this.grpLM.Controls.Add(this.cBoxIC1pickup);
            this.grpLM.Controls.Add(this.ckBxIC1);
            this.grpLM.Location = new System.Drawing.Point(9, 24);
            this.grpLM.Margin = new System.Windows.Forms.Padding(4);
            this.grpLM.Name = "grpLM";
            this.grpLM.Padding = new System.Windows.Forms.Padding(4);
            this.grpLM.Size = new System.Drawing.Size(292, 138);
            this.grpLM.TabIndex = 0;
            this.grpLM.TabStop = false;
            this.grpLM.Text = "Load Monitoring";
            // 
            // lblAmpsIC2Pickup
            // 
            this.lblAmpsIC2Pickup.AutoSize = true;
            this.lblAmpsIC2Pickup.Location = new System.Drawing.Point(266, 96);
            this.lblAmpsIC2Pickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsIC2Pickup.Name = "lblAmpsIC2Pickup";
            this.lblAmpsIC2Pickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsIC2Pickup.TabIndex = 7;
            this.lblAmpsIC2Pickup.Text = "A";
            // 
            // lblAmpsIC1Pickup
            // 
            this.lblAmpsIC1Pickup.AutoSize = true;
            this.lblAmpsIC1Pickup.Location = new System.Drawing.Point(115, 96);
            this.lblAmpsIC1Pickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsIC1Pickup.Name = "lblAmpsIC1Pickup";
            this.lblAmpsIC1Pickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsIC1Pickup.TabIndex = 3;
            this.lblAmpsIC1Pickup.Text = "A";
            // 
            // lblIC2pickup
            // 
            this.lblIC2pickup.AutoSize = true;
            this.lblIC2pickup.Location = new System.Drawing.Point(157, 70);
            this.lblIC2pickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIC2pickup.Name = "lblIC2pickup";
            this.lblIC2pickup.Size = new System.Drawing.Size(59, 13);
            this.lblIC2pickup.TabIndex = 5;
            this.lblIC2pickup.Text = "IC2 Pickup";
            // 
            // cBoxIC2pickup
            // 
            this.cBoxIC2pickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxIC2pickup.Enabled = false;
            this.cBoxIC2pickup.FormattingEnabled = true;
            this.cBoxIC2pickup.Location = new System.Drawing.Point(159, 93);
            this.cBoxIC2pickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxIC2pickup.Name = "cBoxIC2pickup";
            this.cBoxIC2pickup.Size = new System.Drawing.Size(100, 21);
            this.cBoxIC2pickup.TabIndex = 6;
            this.cBoxIC2pickup.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxIC2
            // 
            this.ckBxIC2.AutoSize = true;
            this.ckBxIC2.BackColor = System.Drawing.Color.Transparent;
            this.ckBxIC2.Enabled = false;
            this.ckBxIC2.Location = new System.Drawing.Point(159, 40);
            this.ckBxIC2.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxIC2.Name = "ckBxIC2";
            this.ckBxIC2.Size = new System.Drawing.Size(42, 17);
            this.ckBxIC2.TabIndex = 4;
            this.ckBxIC2.Text = "IC2";
            this.ckBxIC2.UseVisualStyleBackColor = false;
            this.ckBxIC2.CheckedChanged += new System.EventHandler(this.ckBxIC2_CheckedChanged);
            // 
            // lblIC1pickup
            // 
            this.lblIC1pickup.AutoSize = true;
            this.lblIC1pickup.Location = new System.Drawing.Point(4, 70);
            this.lblIC1pickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIC1pickup.Name = "lblIC1pickup";
            this.lblIC1pickup.Size = new System.Drawing.Size(59, 13);
            this.lblIC1pickup.TabIndex = 1;
            this.lblIC1pickup.Text = "IC1 Pickup";
            // 
            // cBoxIC1pickup
            // 
            this.cBoxIC1pickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxIC1pickup.Enabled = false;
            this.cBoxIC1pickup.FormattingEnabled = true;
            this.cBoxIC1pickup.Location = new System.Drawing.Point(8, 93);
            this.cBoxIC1pickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxIC1pickup.Name = "cBoxIC1pickup";
            this.cBoxIC1pickup.Size = new System.Drawing.Size(100, 21);
            this.cBoxIC1pickup.TabIndex = 2;
            this.cBoxIC1pickup.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // ckBxIC1
            // 
            this.ckBxIC1.AutoSize = true;
            this.ckBxIC1.BackColor = System.Drawing.Color.Transparent;
            this.ckBxIC1.Enabled = false;
            this.ckBxIC1.Location = new System.Drawing.Point(7, 40);
            this.ckBxIC1.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxIC1.Name = "ckBxIC1";
            this.ckBxIC1.Size = new System.Drawing.Size(42, 17);
            this.ckBxIC1.TabIndex = 0;
            this.ckBxIC1.Text = "IC1";
            this.ckBxIC1.UseVisualStyleBackColor = false;
            this.ckBxIC1.CheckedChanged += new System.EventHandler(this.ckBxIC1_CheckedChanged);
            // 
            // grpTrip
            // 
            this.grpTrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.grpTrip.Controls.Add(this.groupBox4);
            this.grpTrip.Controls.Add(this.grpNP);
            this.grpTrip.Controls.Add(this.grpQTGF);
            this.grpTrip.Controls.Add(this.grpQTinst);
            this.grpTrip.Controls.Add(this.grpInst);
            this.grpTrip.Controls.Add(this.grpGF);
            this.grpTrip.Controls.Add(this.grpST);
            this.grpTrip.Controls.Add(this.grpLT);
            this.grpTrip.Location = new System.Drawing.Point(4, 130);
            this.grpTrip.Margin = new System.Windows.Forms.Padding(4);
            this.grpTrip.Name = "grpTrip";
            this.grpTrip.Padding = new System.Windows.Forms.Padding(4);
            this.grpTrip.Size = new System.Drawing.Size(836, 428);
            this.grpTrip.TabIndex = 4;
            this.grpTrip.TabStop = false;
            this.grpTrip.Text = "Trip Settings";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox4.Controls.Add(this.grpZSI);
            this.groupBox4.Location = new System.Drawing.Point(630, 351);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Size = new System.Drawing.Size(192, 66);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            // 
            // grpZSI
            // 
            this.grpZSI.BackColor = System.Drawing.Color.AliceBlue;
            this.grpZSI.Controls.Add(this.ckBxZSIup);
            this.grpZSI.Controls.Add(this.ckBxZSIdown);
            this.grpZSI.Enabled = false;
            this.grpZSI.Location = new System.Drawing.Point(6, 9);
            this.grpZSI.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpZSI.Name = "grpZSI";
            this.grpZSI.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpZSI.Size = new System.Drawing.Size(151, 54);
            this.grpZSI.TabIndex = 19;
            this.grpZSI.TabStop = false;
            this.grpZSI.Text = "Zone Select Interlock";
            // 
            // ckBxZSIup
            // 
            this.ckBxZSIup.AutoSize = true;
            this.ckBxZSIup.BackColor = System.Drawing.Color.Transparent;
            this.ckBxZSIup.Location = new System.Drawing.Point(20, 35);
            this.ckBxZSIup.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxZSIup.Name = "ckBxZSIup";
            this.ckBxZSIup.Size = new System.Drawing.Size(71, 17);
            this.ckBxZSIup.TabIndex = 3;
            this.ckBxZSIup.Text = "Upstream";
            this.ckBxZSIup.UseVisualStyleBackColor = false;
            // 
            // ckBxZSIdown
            // 
            this.ckBxZSIdown.AutoSize = true;
            this.ckBxZSIdown.BackColor = System.Drawing.Color.Transparent;
            this.ckBxZSIdown.Location = new System.Drawing.Point(20, 17);
            this.ckBxZSIdown.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxZSIdown.Name = "ckBxZSIdown";
            this.ckBxZSIdown.Size = new System.Drawing.Size(85, 17);
            this.ckBxZSIdown.TabIndex = 2;
            this.ckBxZSIdown.Text = "Downstream";
            this.ckBxZSIdown.UseVisualStyleBackColor = false;
            // 
            // grpNP
            // 
            this.grpNP.BackColor = System.Drawing.Color.AliceBlue;
            this.grpNP.Controls.Add(this.lblNPType);
            this.grpNP.Controls.Add(this.cBoxNPType);
            this.grpNP.Controls.Add(this.txtNPInst);
            this.grpNP.Controls.Add(this.lblNPInstA);
            this.grpNP.Controls.Add(this.lblNPInst);
            this.grpNP.Controls.Add(this.txtNPST);
            this.grpNP.Controls.Add(this.lblNPSTA);
            this.grpNP.Controls.Add(this.txtNPLT);
            this.grpNP.Controls.Add(this.numUpDownNPP);
            this.grpNP.Controls.Add(this.lblNPperc);
            this.grpNP.Controls.Add(this.lblNPPercent);
            this.grpNP.Controls.Add(this.lblNPLTA);
            this.grpNP.Controls.Add(this.lblNPST);
            this.grpNP.Controls.Add(this.lblNPLT);
            this.grpNP.Location = new System.Drawing.Point(630, 20);
            this.grpNP.Margin = new System.Windows.Forms.Padding(4);
            this.grpNP.Name = "grpNP";
            this.grpNP.Padding = new System.Windows.Forms.Padding(4);
            this.grpNP.Size = new System.Drawing.Size(192, 325);
            this.grpNP.TabIndex = 6;
            this.grpNP.TabStop = false;
            this.grpNP.Text = "Neutral Protection Trip";
            // 
            // txtNPInst
            // 
            this.txtNPInst.Location = new System.Drawing.Point(28, 286);
            this.txtNPInst.Name = "txtNPInst";
            this.txtNPInst.ReadOnly = true;
            this.txtNPInst.Size = new System.Drawing.Size(75, 20);
            this.txtNPInst.TabIndex = 37;
            // 
            // lblNPInstA
            // 
            this.lblNPInstA.AutoSize = true;
            this.lblNPInstA.Location = new System.Drawing.Point(111, 289);
            this.lblNPInstA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPInstA.Name = "lblNPInstA";
            this.lblNPInstA.Size = new System.Drawing.Size(14, 13);
            this.lblNPInstA.TabIndex = 36;
            this.lblNPInstA.Text = "A";
            // 
            // lblNPInst
            // 
            this.lblNPInst.AutoSize = true;
            this.lblNPInst.Location = new System.Drawing.Point(28, 266);
            this.lblNPInst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPInst.Name = "lblNPInst";
            this.lblNPInst.Size = new System.Drawing.Size(64, 13);
            this.lblNPInst.TabIndex = 35;
            this.lblNPInst.Text = "NP-I Pickup";
            // 
            // txtNPST
            // 
            this.txtNPST.Location = new System.Drawing.Point(28, 222);
            this.txtNPST.Name = "txtNPST";
            this.txtNPST.ReadOnly = true;
            this.txtNPST.Size = new System.Drawing.Size(75, 20);
            this.txtNPST.TabIndex = 34;
            // 
            // lblNPSTA
            // 
            this.lblNPSTA.AutoSize = true;
            this.lblNPSTA.Location = new System.Drawing.Point(111, 225);
            this.lblNPSTA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPSTA.Name = "lblNPSTA";
            this.lblNPSTA.Size = new System.Drawing.Size(14, 13);
            this.lblNPSTA.TabIndex = 33;
            this.lblNPSTA.Text = "A";
            // 
            // txtNPLT
            // 
            this.txtNPLT.Location = new System.Drawing.Point(28, 158);
            this.txtNPLT.Name = "txtNPLT";
            this.txtNPLT.ReadOnly = true;
            this.txtNPLT.Size = new System.Drawing.Size(75, 20);
            this.txtNPLT.TabIndex = 32;
            // 
            // numUpDownNPP
            // 
            this.numUpDownNPP.Location = new System.Drawing.Point(29, 98);
            this.numUpDownNPP.Margin = new System.Windows.Forms.Padding(2);
            this.numUpDownNPP.Name = "numUpDownNPP";
            this.numUpDownNPP.Size = new System.Drawing.Size(75, 20);
            this.numUpDownNPP.TabIndex = 31;
            this.numUpDownNPP.ValueChanged += new System.EventHandler(this.numUpDownNPP_ValueChanged);
            // 
            // lblNPperc
            // 
            this.lblNPperc.AutoSize = true;
            this.lblNPperc.Location = new System.Drawing.Point(110, 100);
            this.lblNPperc.Name = "lblNPperc";
            this.lblNPperc.Size = new System.Drawing.Size(15, 13);
            this.lblNPperc.TabIndex = 30;
            this.lblNPperc.Text = "%";
            // 
            // lblNPPercent
            // 
            this.lblNPPercent.AutoSize = true;
            this.lblNPPercent.Location = new System.Drawing.Point(26, 74);
            this.lblNPPercent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPPercent.Name = "lblNPPercent";
            this.lblNPPercent.Size = new System.Drawing.Size(102, 13);
            this.lblNPPercent.TabIndex = 0;
            this.lblNPPercent.Text = "Neutral Percentage ";
            // 
            // lblNPLTA
            // 
            this.lblNPLTA.AutoSize = true;
            this.lblNPLTA.Location = new System.Drawing.Point(111, 163);
            this.lblNPLTA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPLTA.Name = "lblNPLTA";
            this.lblNPLTA.Size = new System.Drawing.Size(14, 13);
            this.lblNPLTA.TabIndex = 4;
            this.lblNPLTA.Text = "A";
            // 
            // lblNPST
            // 
            this.lblNPST.AutoSize = true;
            this.lblNPST.Location = new System.Drawing.Point(26, 202);
            this.lblNPST.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPST.Name = "lblNPST";
            this.lblNPST.Size = new System.Drawing.Size(75, 13);
            this.lblNPST.TabIndex = 6;
            this.lblNPST.Text = "NP-ST Pickup";
            // 
            // lblNPLT
            // 
            this.lblNPLT.AutoSize = true;
            this.lblNPLT.Location = new System.Drawing.Point(25, 138);
            this.lblNPLT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPLT.Name = "lblNPLT";
            this.lblNPLT.Size = new System.Drawing.Size(74, 13);
            this.lblNPLT.TabIndex = 2;
            this.lblNPLT.Text = "NP-LT Pickup";
            // 
            // grpQTGF
            // 
            this.grpQTGF.BackColor = System.Drawing.Color.AliceBlue;
            this.grpQTGF.Controls.Add(this.lblQTGFType);
            this.grpQTGF.Controls.Add(this.cBoxQTGFType);
            this.grpQTGF.Controls.Add(this.lblAmpsQTGFpickup);
            this.grpQTGF.Controls.Add(this.lblQTGFpickup);
            this.grpQTGF.Controls.Add(this.cBoxQTGFpickup);
            this.grpQTGF.Location = new System.Drawing.Point(424, 271);
            this.grpQTGF.Margin = new System.Windows.Forms.Padding(4);
            this.grpQTGF.Name = "grpQTGF";
            this.grpQTGF.Padding = new System.Windows.Forms.Padding(4);
            this.grpQTGF.Size = new System.Drawing.Size(192, 146);
            this.grpQTGF.TabIndex = 0;
            this.grpQTGF.TabStop = false;
            this.grpQTGF.Text = "Quick Trip Ground Fault";
            // 
            // lblQTGFType
            // 
            this.lblQTGFType.AutoSize = true;
            this.lblQTGFType.Location = new System.Drawing.Point(8, 21);
            this.lblQTGFType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQTGFType.Name = "lblQTGFType";
            this.lblQTGFType.Size = new System.Drawing.Size(66, 13);
            this.lblQTGFType.TabIndex = 4;
            this.lblQTGFType.Text = "QT GF Type";
            // 
            // cBoxQTGFType
            // 
            this.cBoxQTGFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxQTGFType.Enabled = false;
            this.cBoxQTGFType.FormattingEnabled = true;
            this.cBoxQTGFType.Location = new System.Drawing.Point(8, 45);
            this.cBoxQTGFType.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxQTGFType.Name = "cBoxQTGFType";
            this.cBoxQTGFType.Size = new System.Drawing.Size(120, 21);
            this.cBoxQTGFType.TabIndex = 0;
            this.cBoxQTGFType.SelectedIndexChanged += new System.EventHandler(this.cBoxQTGFType_SelectedIndexChanged);
            // 
            // lblAmpsQTGFpickup
            // 
            this.lblAmpsQTGFpickup.AutoSize = true;
            this.lblAmpsQTGFpickup.Location = new System.Drawing.Point(137, 108);
            this.lblAmpsQTGFpickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsQTGFpickup.Name = "lblAmpsQTGFpickup";
            this.lblAmpsQTGFpickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsQTGFpickup.TabIndex = 3;
            this.lblAmpsQTGFpickup.Text = "A";
            // 
            // lblQTGFpickup
            // 
            this.lblQTGFpickup.AutoSize = true;
            this.lblQTGFpickup.Location = new System.Drawing.Point(8, 82);
            this.lblQTGFpickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQTGFpickup.Name = "lblQTGFpickup";
            this.lblQTGFpickup.Size = new System.Drawing.Size(75, 13);
            this.lblQTGFpickup.TabIndex = 1;
            this.lblQTGFpickup.Text = "QT GF Pickup";
            // 
            // cBoxQTGFpickup
            // 
            this.cBoxQTGFpickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxQTGFpickup.Enabled = false;
            this.cBoxQTGFpickup.FormattingEnabled = true;
            this.cBoxQTGFpickup.Location = new System.Drawing.Point(8, 105);
            this.cBoxQTGFpickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxQTGFpickup.Name = "cBoxQTGFpickup";
            this.cBoxQTGFpickup.Size = new System.Drawing.Size(120, 21);
            this.cBoxQTGFpickup.TabIndex = 2;
            this.cBoxQTGFpickup.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // grpQTinst
            // 
            this.grpQTinst.BackColor = System.Drawing.Color.AliceBlue;
            this.grpQTinst.Controls.Add(this.lblAmpsQtInstPickup);
            this.grpQTinst.Controls.Add(this.lblQTinstpickup);
            this.grpQTinst.Controls.Add(this.cBoxQTinstpickup);
            this.grpQTinst.Location = new System.Drawing.Point(218, 271);
            this.grpQTinst.Margin = new System.Windows.Forms.Padding(4);
            this.grpQTinst.Name = "grpQTinst";
            this.grpQTinst.Padding = new System.Windows.Forms.Padding(4);
            this.grpQTinst.Size = new System.Drawing.Size(192, 146);
            this.grpQTinst.TabIndex = 5;
            this.grpQTinst.TabStop = false;
            this.grpQTinst.Text = "Quick Trip Instantaneous";
            // 
            // lblAmpsQtInstPickup
            // 
            this.lblAmpsQtInstPickup.AutoSize = true;
            this.lblAmpsQtInstPickup.Location = new System.Drawing.Point(134, 108);
            this.lblAmpsQtInstPickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsQtInstPickup.Name = "lblAmpsQtInstPickup";
            this.lblAmpsQtInstPickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsQtInstPickup.TabIndex = 2;
            this.lblAmpsQtInstPickup.Text = "A";
            // 
            // lblQTinstpickup
            // 
            this.lblQTinstpickup.AutoSize = true;
            this.lblQTinstpickup.Location = new System.Drawing.Point(8, 81);
            this.lblQTinstpickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQTinstpickup.Name = "lblQTinstpickup";
            this.lblQTinstpickup.Size = new System.Drawing.Size(128, 13);
            this.lblQTinstpickup.TabIndex = 0;
            this.lblQTinstpickup.Text = "QT Instantaneous Pickup";
            // 
            // cBoxQTinstpickup
            // 
            this.cBoxQTinstpickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxQTinstpickup.Enabled = false;
            this.cBoxQTinstpickup.FormattingEnabled = true;
            this.cBoxQTinstpickup.Location = new System.Drawing.Point(8, 105);
            this.cBoxQTinstpickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxQTinstpickup.Name = "cBoxQTinstpickup";
            this.cBoxQTinstpickup.Size = new System.Drawing.Size(120, 21);
            this.cBoxQTinstpickup.TabIndex = 1;
            this.cBoxQTinstpickup.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // grpInst
            // 
            this.grpInst.BackColor = System.Drawing.Color.AliceBlue;
            this.grpInst.Controls.Add(this.lblAmpsInstPickup);
            this.grpInst.Controls.Add(this.ckBxInst);
            this.grpInst.Controls.Add(this.lblInstpickup);
            this.grpInst.Controls.Add(this.cBoxInstpickup);
            this.grpInst.Location = new System.Drawing.Point(12, 271);
            this.grpInst.Margin = new System.Windows.Forms.Padding(4);
            this.grpInst.Name = "grpInst";
            this.grpInst.Padding = new System.Windows.Forms.Padding(4);
            this.grpInst.Size = new System.Drawing.Size(192, 146);
            this.grpInst.TabIndex = 3;
            this.grpInst.TabStop = false;
            this.grpInst.Text = "Instantaneous Trip";
            // 
            // lblAmpsInstPickup
            // 
            this.lblAmpsInstPickup.AutoSize = true;
            this.lblAmpsInstPickup.Location = new System.Drawing.Point(129, 108);
            this.lblAmpsInstPickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsInstPickup.Name = "lblAmpsInstPickup";
            this.lblAmpsInstPickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsInstPickup.TabIndex = 3;
            this.lblAmpsInstPickup.Text = "A";
            // 
            // ckBxInst
            // 
            this.ckBxInst.AutoSize = true;
            this.ckBxInst.BackColor = System.Drawing.Color.Transparent;
            this.ckBxInst.Enabled = false;
            this.ckBxInst.Location = new System.Drawing.Point(12, 39);
            this.ckBxInst.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxInst.Name = "ckBxInst";
            this.ckBxInst.Size = new System.Drawing.Size(93, 17);
            this.ckBxInst.TabIndex = 0;
            this.ckBxInst.Text = "Instantaneous";
            this.ckBxInst.UseVisualStyleBackColor = false;
            this.ckBxInst.CheckedChanged += new System.EventHandler(this.ckBxInst_CheckedChanged);
            // 
            // lblInstpickup
            // 
            this.lblInstpickup.AutoSize = true;
            this.lblInstpickup.Location = new System.Drawing.Point(8, 81);
            this.lblInstpickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstpickup.Name = "lblInstpickup";
            this.lblInstpickup.Size = new System.Drawing.Size(110, 13);
            this.lblInstpickup.TabIndex = 1;
            this.lblInstpickup.Text = "Instantaneous Pickup";
            // 
            // cBoxInstpickup
            // 
            this.cBoxInstpickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxInstpickup.Enabled = false;
            this.cBoxInstpickup.FormattingEnabled = true;
            this.cBoxInstpickup.Location = new System.Drawing.Point(8, 105);
            this.cBoxInstpickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxInstpickup.Name = "cBoxInstpickup";
            this.cBoxInstpickup.Size = new System.Drawing.Size(112, 21);
            this.cBoxInstpickup.TabIndex = 2;
            this.cBoxInstpickup.SelectedIndexChanged += new System.EventHandler(this.cBoxInstpickup_SelectedIndexChanged);
            // 
            // grpGF
            // 
            this.grpGF.BackColor = System.Drawing.Color.AliceBlue;
            this.grpGF.Controls.Add(this.lblGFType);
            this.grpGF.Controls.Add(this.cBoxGFType);
            this.grpGF.Controls.Add(this.lblSecsGfDelay);
            this.grpGF.Controls.Add(this.lblAmpsGfPickup);
            this.grpGF.Controls.Add(this.lblGFdelay);
            this.grpGF.Controls.Add(this.lblGFpickup);
            this.grpGF.Controls.Add(this.ckBxGFI2T);
            this.grpGF.Controls.Add(this.cBoxGFdelay);
            this.grpGF.Controls.Add(this.cBoxGFpickup);
            this.grpGF.Location = new System.Drawing.Point(424, 20);
            this.grpGF.Margin = new System.Windows.Forms.Padding(4);
            this.grpGF.Name = "grpGF";
            this.grpGF.Padding = new System.Windows.Forms.Padding(4);
            this.grpGF.Size = new System.Drawing.Size(192, 238);
            this.grpGF.TabIndex = 2;
            this.grpGF.TabStop = false;
            this.grpGF.Text = "Ground Fault Trip";
            // 
            // lblGFType
            // 
            this.lblGFType.AutoSize = true;
            this.lblGFType.Location = new System.Drawing.Point(8, 25);
            this.lblGFType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGFType.Name = "lblGFType";
            this.lblGFType.Size = new System.Drawing.Size(48, 13);
            this.lblGFType.TabIndex = 0;
            this.lblGFType.Text = "GF Type";
            // 
            // cBoxGFType
            // 
            this.cBoxGFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGFType.Enabled = false;
            this.cBoxGFType.FormattingEnabled = true;
            this.cBoxGFType.Location = new System.Drawing.Point(8, 44);
            this.cBoxGFType.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxGFType.Name = "cBoxGFType";
            this.cBoxGFType.Size = new System.Drawing.Size(120, 21);
            this.cBoxGFType.TabIndex = 1;
            this.cBoxGFType.SelectedIndexChanged += new System.EventHandler(this.cBoxGFType_SelectedIndexChanged);
            // 
            // lblSecsGfDelay
            // 
            this.lblSecsGfDelay.AutoSize = true;
            this.lblSecsGfDelay.Location = new System.Drawing.Point(137, 161);
            this.lblSecsGfDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSecsGfDelay.Name = "lblSecsGfDelay";
            this.lblSecsGfDelay.Size = new System.Drawing.Size(26, 13);
            this.lblSecsGfDelay.TabIndex = 8;
            this.lblSecsGfDelay.Text = "Sec";
            // 
            // lblAmpsGfPickup
            // 
            this.lblAmpsGfPickup.AutoSize = true;
            this.lblAmpsGfPickup.Location = new System.Drawing.Point(137, 100);
            this.lblAmpsGfPickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsGfPickup.Name = "lblAmpsGfPickup";
            this.lblAmpsGfPickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsGfPickup.TabIndex = 4;
            this.lblAmpsGfPickup.Text = "A";
            // 
            // lblGFdelay
            // 
            this.lblGFdelay.AutoSize = true;
            this.lblGFdelay.Location = new System.Drawing.Point(8, 138);
            this.lblGFdelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGFdelay.Name = "lblGFdelay";
            this.lblGFdelay.Size = new System.Drawing.Size(51, 13);
            this.lblGFdelay.TabIndex = 6;
            this.lblGFdelay.Text = "GF Delay";
            // 
            // lblGFpickup
            // 
            this.lblGFpickup.AutoSize = true;
            this.lblGFpickup.Location = new System.Drawing.Point(8, 76);
            this.lblGFpickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGFpickup.Name = "lblGFpickup";
            this.lblGFpickup.Size = new System.Drawing.Size(57, 13);
            this.lblGFpickup.TabIndex = 2;
            this.lblGFpickup.Text = "GF Pickup";
            // 
            // ckBxGFI2T
            // 
            this.ckBxGFI2T.AutoSize = true;
            this.ckBxGFI2T.BackColor = System.Drawing.Color.Transparent;
            this.ckBxGFI2T.Enabled = false;
            this.ckBxGFI2T.Location = new System.Drawing.Point(8, 201);
            this.ckBxGFI2T.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxGFI2T.Name = "ckBxGFI2T";
            this.ckBxGFI2T.Size = new System.Drawing.Size(87, 17);
            this.ckBxGFI2T.TabIndex = 5;
            this.ckBxGFI2T.Text = "GF I²T Ramp";
            this.ckBxGFI2T.UseVisualStyleBackColor = false;
            this.ckBxGFI2T.CheckedChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // cBoxGFdelay
            // 
            this.cBoxGFdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGFdelay.Enabled = false;
            this.cBoxGFdelay.FormattingEnabled = true;
            this.cBoxGFdelay.Location = new System.Drawing.Point(8, 158);
            this.cBoxGFdelay.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxGFdelay.Name = "cBoxGFdelay";
            this.cBoxGFdelay.Size = new System.Drawing.Size(120, 21);
            this.cBoxGFdelay.TabIndex = 7;
            this.cBoxGFdelay.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // cBoxGFpickup
            // 
            this.cBoxGFpickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGFpickup.Enabled = false;
            this.cBoxGFpickup.FormattingEnabled = true;
            this.cBoxGFpickup.Location = new System.Drawing.Point(8, 97);
            this.cBoxGFpickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxGFpickup.Name = "cBoxGFpickup";
            this.cBoxGFpickup.Size = new System.Drawing.Size(120, 21);
            this.cBoxGFpickup.TabIndex = 3;
            this.cBoxGFpickup.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // grpST
            // 
            this.grpST.BackColor = System.Drawing.Color.AliceBlue;
            this.grpST.Controls.Add(this.lblSecsStDelay);
            this.grpST.Controls.Add(this.lblAmpsStPickup);
            this.grpST.Controls.Add(this.lblSTdelay);
            this.grpST.Controls.Add(this.lblSTpickup);
            this.grpST.Controls.Add(this.cBoxSTdelay);
            this.grpST.Controls.Add(this.cBoxSTpickup);
            this.grpST.Controls.Add(this.ckBxSTI2T);
            this.grpST.Location = new System.Drawing.Point(218, 20);
            this.grpST.Margin = new System.Windows.Forms.Padding(4);
            this.grpST.Name = "grpST";
            this.grpST.Padding = new System.Windows.Forms.Padding(4);
            this.grpST.Size = new System.Drawing.Size(192, 238);
            this.grpST.TabIndex = 1;
            this.grpST.TabStop = false;
            this.grpST.Text = "Short Time Trip";
            // 
            // lblSecsStDelay
            // 
            this.lblSecsStDelay.AutoSize = true;
            this.lblSecsStDelay.Location = new System.Drawing.Point(136, 163);
            this.lblSecsStDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSecsStDelay.Name = "lblSecsStDelay";
            this.lblSecsStDelay.Size = new System.Drawing.Size(26, 13);
            this.lblSecsStDelay.TabIndex = 6;
            this.lblSecsStDelay.Text = "Sec";
            // 
            // lblAmpsStPickup
            // 
            this.lblAmpsStPickup.AutoSize = true;
            this.lblAmpsStPickup.Location = new System.Drawing.Point(136, 100);
            this.lblAmpsStPickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsStPickup.Name = "lblAmpsStPickup";
            this.lblAmpsStPickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsStPickup.TabIndex = 2;
            this.lblAmpsStPickup.Text = "A";
            // 
            // lblSTdelay
            // 
            this.lblSTdelay.AutoSize = true;
            this.lblSTdelay.Location = new System.Drawing.Point(8, 140);
            this.lblSTdelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSTdelay.Name = "lblSTdelay";
            this.lblSTdelay.Size = new System.Drawing.Size(51, 13);
            this.lblSTdelay.TabIndex = 4;
            this.lblSTdelay.Text = "ST Delay";
            // 
            // lblSTpickup
            // 
            this.lblSTpickup.AutoSize = true;
            this.lblSTpickup.Location = new System.Drawing.Point(4, 74);
            this.lblSTpickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSTpickup.Name = "lblSTpickup";
            this.lblSTpickup.Size = new System.Drawing.Size(57, 13);
            this.lblSTpickup.TabIndex = 0;
            this.lblSTpickup.Text = "ST Pickup";
            // 
            // cBoxSTdelay
            // 
            this.cBoxSTdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSTdelay.Enabled = false;
            this.cBoxSTdelay.FormattingEnabled = true;
            this.cBoxSTdelay.Location = new System.Drawing.Point(8, 160);
            this.cBoxSTdelay.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxSTdelay.Name = "cBoxSTdelay";
            this.cBoxSTdelay.Size = new System.Drawing.Size(119, 21);
            this.cBoxSTdelay.TabIndex = 5;
            this.cBoxSTdelay.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // cBoxSTpickup
            // 
            this.cBoxSTpickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSTpickup.Enabled = false;
            this.cBoxSTpickup.FormattingEnabled = true;
            this.cBoxSTpickup.Location = new System.Drawing.Point(8, 97);
            this.cBoxSTpickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxSTpickup.Name = "cBoxSTpickup";
            this.cBoxSTpickup.Size = new System.Drawing.Size(119, 21);
            this.cBoxSTpickup.TabIndex = 1;
            this.cBoxSTpickup.SelectedIndexChanged += new System.EventHandler(this.cBoxSTpickup_SelectedIndexChanged);
            // 
            // ckBxSTI2T
            // 
            this.ckBxSTI2T.AutoSize = true;
            this.ckBxSTI2T.BackColor = System.Drawing.Color.Transparent;
            this.ckBxSTI2T.Enabled = false;
            this.ckBxSTI2T.Location = new System.Drawing.Point(8, 201);
            this.ckBxSTI2T.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxSTI2T.Name = "ckBxSTI2T";
            this.ckBxSTI2T.Size = new System.Drawing.Size(87, 17);
            this.ckBxSTI2T.TabIndex = 3;
            this.ckBxSTI2T.Text = "ST I²T Ramp";
            this.ckBxSTI2T.UseVisualStyleBackColor = false;
            this.ckBxSTI2T.CheckedChanged += new System.EventHandler(this.ckBxSTI2T_CheckedChanged);
            // 
            // grpLT
            // 
            this.grpLT.BackColor = System.Drawing.Color.AliceBlue;
            this.grpLT.Controls.Add(this.ckBxNeutralOL);
            this.grpLT.Controls.Add(this.lblSecsLtDelay);
            this.grpLT.Controls.Add(this.lblAmpsLtPickup);
            this.grpLT.Controls.Add(this.lblLTDelay);
            this.grpLT.Controls.Add(this.lblLTpickup);
            this.grpLT.Controls.Add(this.cBoxLTdelay);
            this.grpLT.Controls.Add(this.cBoxLTpickup);
            this.grpLT.Location = new System.Drawing.Point(12, 20);
            this.grpLT.Margin = new System.Windows.Forms.Padding(4);
            this.grpLT.Name = "grpLT";
            this.grpLT.Padding = new System.Windows.Forms.Padding(4);
            this.grpLT.Size = new System.Drawing.Size(192, 238);
            this.grpLT.TabIndex = 0;
            this.grpLT.TabStop = false;
            this.grpLT.Text = "Long Time Trip";
            // 
            // ckBxNeutralOL
            // 
            this.ckBxNeutralOL.AutoSize = true;
            this.ckBxNeutralOL.BackColor = System.Drawing.Color.Transparent;
            this.ckBxNeutralOL.Enabled = false;
            this.ckBxNeutralOL.Location = new System.Drawing.Point(8, 201);
            this.ckBxNeutralOL.Margin = new System.Windows.Forms.Padding(4);
            this.ckBxNeutralOL.Name = "ckBxNeutralOL";
            this.ckBxNeutralOL.Size = new System.Drawing.Size(77, 17);
            this.ckBxNeutralOL.TabIndex = 6;
            this.ckBxNeutralOL.Text = "Neutral OL";
            this.ckBxNeutralOL.UseVisualStyleBackColor = false;
            this.ckBxNeutralOL.CheckedChanged += new System.EventHandler(this.ckBxNeutralOL_CheckedChanged);
            // 
            // lblSecsLtDelay
            // 
            this.lblSecsLtDelay.AutoSize = true;
            this.lblSecsLtDelay.Location = new System.Drawing.Point(128, 163);
            this.lblSecsLtDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSecsLtDelay.Name = "lblSecsLtDelay";
            this.lblSecsLtDelay.Size = new System.Drawing.Size(26, 13);
            this.lblSecsLtDelay.TabIndex = 5;
            this.lblSecsLtDelay.Text = "Sec";
            // 
            // lblAmpsLtPickup
            // 
            this.lblAmpsLtPickup.AutoSize = true;
            this.lblAmpsLtPickup.Location = new System.Drawing.Point(129, 100);
            this.lblAmpsLtPickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsLtPickup.Name = "lblAmpsLtPickup";
            this.lblAmpsLtPickup.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsLtPickup.TabIndex = 2;
            this.lblAmpsLtPickup.Text = "A";
            // 
            // lblLTDelay
            // 
            this.lblLTDelay.AutoSize = true;
            this.lblLTDelay.Location = new System.Drawing.Point(8, 140);
            this.lblLTDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLTDelay.Name = "lblLTDelay";
            this.lblLTDelay.Size = new System.Drawing.Size(50, 13);
            this.lblLTDelay.TabIndex = 3;
            this.lblLTDelay.Text = "LT Delay";
            // 
            // lblLTpickup
            // 
            this.lblLTpickup.AutoSize = true;
            this.lblLTpickup.Location = new System.Drawing.Point(8, 74);
            this.lblLTpickup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLTpickup.Name = "lblLTpickup";
            this.lblLTpickup.Size = new System.Drawing.Size(56, 13);
            this.lblLTpickup.TabIndex = 0;
            this.lblLTpickup.Text = "LT Pickup";
            // 
            // cBoxLTdelay
            // 
            this.cBoxLTdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxLTdelay.Enabled = false;
            this.cBoxLTdelay.FormattingEnabled = true;
            this.cBoxLTdelay.Location = new System.Drawing.Point(8, 160);
            this.cBoxLTdelay.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxLTdelay.Name = "cBoxLTdelay";
            this.cBoxLTdelay.Size = new System.Drawing.Size(112, 21);
            this.cBoxLTdelay.TabIndex = 4;
            this.cBoxLTdelay.SelectedIndexChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // cBoxLTpickup
            // 
            this.cBoxLTpickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxLTpickup.Enabled = false;
            this.cBoxLTpickup.FormattingEnabled = true;
            this.cBoxLTpickup.Location = new System.Drawing.Point(8, 97);
            this.cBoxLTpickup.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxLTpickup.Name = "cBoxLTpickup";
            this.cBoxLTpickup.Size = new System.Drawing.Size(112, 21);
            this.cBoxLTpickup.TabIndex = 1;
            this.cBoxLTpickup.SelectedIndexChanged += new System.EventHandler(this.cBoxLTpickup_SelectedIndexChanged);
            // 
            // grpBrkr
            // 
            this.grpBrkr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.grpBrkr.Controls.Add(this.grpPowerDir);
            this.grpBrkr.Controls.Add(this.grpType);
            this.grpBrkr.Controls.Add(this.grpFreq);
            this.grpBrkr.Location = new System.Drawing.Point(4, 9);
            this.grpBrkr.Margin = new System.Windows.Forms.Padding(4);
            this.grpBrkr.Name = "grpBrkr";
            this.grpBrkr.Padding = new System.Windows.Forms.Padding(4);
            this.grpBrkr.Size = new System.Drawing.Size(1156, 114);
            this.grpBrkr.TabIndex = 1;
            this.grpBrkr.TabStop = false;
            this.grpBrkr.Text = "System Settings";
            // 
            // grpPowerDir
            // 
            this.grpPowerDir.BackColor = System.Drawing.Color.AliceBlue;
            this.grpPowerDir.Controls.Add(this.txtPowerDir);
            this.grpPowerDir.Location = new System.Drawing.Point(1026, 23);
            this.grpPowerDir.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpPowerDir.Name = "grpPowerDir";
            this.grpPowerDir.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpPowerDir.Size = new System.Drawing.Size(122, 80);
            this.grpPowerDir.TabIndex = 23;
            this.grpPowerDir.TabStop = false;
            // 
            // txtPowerDir
            // 
            this.txtPowerDir.Location = new System.Drawing.Point(21, 37);
            this.txtPowerDir.Name = "txtPowerDir";
            this.txtPowerDir.ReadOnly = true;
            this.txtPowerDir.Size = new System.Drawing.Size(75, 20);
            this.txtPowerDir.TabIndex = 18;
            this.txtPowerDir.Visible = false;
            // 
            // grpType
            // 
            this.grpType.BackColor = System.Drawing.Color.AliceBlue;
            this.grpType.Controls.Add(this.txtBrkType);
            this.grpType.Controls.Add(this.txtSTR);
            this.grpType.Controls.Add(this.txtVRP);
            this.grpType.Controls.Add(this.txtCT);
            this.grpType.Controls.Add(this.lblRatingPlug);
            this.grpType.Controls.Add(this.lblAmpsVRatingPlug);
            this.grpType.Controls.Add(this.lblBrkrType);
            this.grpType.Controls.Add(this.lblampsCT);
            this.grpType.Controls.Add(this.lblCTrating);
            this.grpType.Controls.Add(this.lblSTRType);
            this.grpType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F, System.Drawing.FontStyle.Bold);
            this.grpType.Location = new System.Drawing.Point(12, 23);
            this.grpType.Margin = new System.Windows.Forms.Padding(4);
            this.grpType.Name = "grpType";
            this.grpType.Padding = new System.Windows.Forms.Padding(4);
            this.grpType.Size = new System.Drawing.Size(878, 80);
            this.grpType.TabIndex = 12;
            this.grpType.TabStop = false;
            this.grpType.Text = "Must match actual types and ratings";
            // 
            // txtBrkType
            // 
            this.txtBrkType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBrkType.Location = new System.Drawing.Point(388, 37);
            this.txtBrkType.Name = "txtBrkType";
            this.txtBrkType.ReadOnly = true;
            this.txtBrkType.Size = new System.Drawing.Size(58, 19);
            this.txtBrkType.TabIndex = 18;
            this.txtBrkType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSTR
            // 
            this.txtSTR.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTR.Location = new System.Drawing.Point(81, 37);
            this.txtSTR.Name = "txtSTR";
            this.txtSTR.ReadOnly = true;
            this.txtSTR.Size = new System.Drawing.Size(168, 19);
            this.txtSTR.TabIndex = 17;
            this.txtSTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVRP
            // 
            this.txtVRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVRP.Location = new System.Drawing.Point(781, 37);
            this.txtVRP.Name = "txtVRP";
            this.txtVRP.ReadOnly = true;
            this.txtVRP.Size = new System.Drawing.Size(48, 19);
            this.txtVRP.TabIndex = 16;
            this.txtVRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCT
            // 
            this.txtCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCT.Location = new System.Drawing.Point(543, 37);
            this.txtCT.Name = "txtCT";
            this.txtCT.ReadOnly = true;
            this.txtCT.Size = new System.Drawing.Size(48, 19);
            this.txtCT.TabIndex = 15;
            this.txtCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRatingPlug
            // 
            this.lblRatingPlug.AutoSize = true;
            this.lblRatingPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F);
            this.lblRatingPlug.Location = new System.Drawing.Point(650, 40);
            this.lblRatingPlug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRatingPlug.Name = "lblRatingPlug";
            this.lblRatingPlug.Size = new System.Drawing.Size(93, 13);
            this.lblRatingPlug.TabIndex = 11;
            this.lblRatingPlug.Text = "Virtual Rating Plug";
            // 
            // lblAmpsVRatingPlug
            // 
            this.lblAmpsVRatingPlug.AutoSize = true;
            this.lblAmpsVRatingPlug.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F);
            this.lblAmpsVRatingPlug.Location = new System.Drawing.Point(835, 40);
            this.lblAmpsVRatingPlug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmpsVRatingPlug.Name = "lblAmpsVRatingPlug";
            this.lblAmpsVRatingPlug.Size = new System.Drawing.Size(14, 13);
            this.lblAmpsVRatingPlug.TabIndex = 10;
            this.lblAmpsVRatingPlug.Text = "A";
            // 
            // lblBrkrType
            // 
            this.lblBrkrType.AutoSize = true;
            this.lblBrkrType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F);
            this.lblBrkrType.Location = new System.Drawing.Point(290, 40);
            this.lblBrkrType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrkrType.Name = "lblBrkrType";
            this.lblBrkrType.Size = new System.Drawing.Size(68, 13);
            this.lblBrkrType.TabIndex = 6;
            this.lblBrkrType.Text = "Breaker Type";
            // 
            // lblampsCT
            // 
            this.lblampsCT.AutoSize = true;
            this.lblampsCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F);
            this.lblampsCT.Location = new System.Drawing.Point(598, 40);
            this.lblampsCT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblampsCT.Name = "lblampsCT";
            this.lblampsCT.Size = new System.Drawing.Size(14, 13);
            this.lblampsCT.TabIndex = 5;
            this.lblampsCT.Text = "A";
            // 
            // lblCTrating
            // 
            this.lblCTrating.AutoSize = true;
            this.lblCTrating.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F);
            this.lblCTrating.Location = new System.Drawing.Point(465, 40);
            this.lblCTrating.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCTrating.Name = "lblCTrating";
            this.lblCTrating.Size = new System.Drawing.Size(52, 13);
            this.lblCTrating.TabIndex = 3;
            this.lblCTrating.Text = "CT Rating";
            // 
            // lblSTRType
            // 
            this.lblSTRType.AutoSize = true;
            this.lblSTRType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.3125F);
            this.lblSTRType.Location = new System.Drawing.Point(9, 40);
            this.lblSTRType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSTRType.Name = "lblSTRType";
            this.lblSTRType.Size = new System.Drawing.Size(51, 13);
            this.lblSTRType.TabIndex = 1;
            this.lblSTRType.Text = "STR Type";
            // 
            // grpFreq
            // 
            this.grpFreq.BackColor = System.Drawing.Color.AliceBlue;
            this.grpFreq.Controls.Add(this.lblHzFreq);
            this.grpFreq.Controls.Add(this.txtFreq);
            this.grpFreq.Location = new System.Drawing.Point(898, 23);
            this.grpFreq.Margin = new System.Windows.Forms.Padding(4);
            this.grpFreq.Name = "grpFreq";
            this.grpFreq.Padding = new System.Windows.Forms.Padding(4);
            this.grpFreq.Size = new System.Drawing.Size(119, 80);
            this.grpFreq.TabIndex = 10;
            this.grpFreq.TabStop = false;
            this.grpFreq.Text = "Frequency";
            // 
            // lblHzFreq
            // 
            this.lblHzFreq.AutoSize = true;
            this.lblHzFreq.Location = new System.Drawing.Point(79, 40);
            this.lblHzFreq.Name = "lblHzFreq";
            this.lblHzFreq.Size = new System.Drawing.Size(20, 13);
            this.lblHzFreq.TabIndex = 20;
            this.lblHzFreq.Text = "Hz";
            // 
            // txtFreq
            // 
            this.txtFreq.Location = new System.Drawing.Point(27, 37);
            this.txtFreq.Name = "txtFreq";
            this.txtFreq.ReadOnly = true;
            this.txtFreq.Size = new System.Drawing.Size(46, 20);
            this.txtFreq.TabIndex = 19;
            this.txtFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpUnit
            // 
            this.grpUnit.BackColor = System.Drawing.Color.AliceBlue;
            this.grpUnit.Controls.Add(this.lblDBrkrName);
            this.grpUnit.Controls.Add(this.lblBrkrName);
            this.grpUnit.Controls.Add(this.lblDFrmHrdRev);
            this.grpUnit.Controls.Add(this.lblFirmHardRev);
            this.grpUnit.Controls.Add(this.lblSerialNumberSet);
            this.grpUnit.Controls.Add(this.lblSerialNumber);
            this.grpUnit.Location = new System.Drawing.Point(5, 54);
            this.grpUnit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpUnit.Name = "grpUnit";
            this.grpUnit.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpUnit.Size = new System.Drawing.Size(1173, 34);
            this.grpUnit.TabIndex = 15;
            this.grpUnit.TabStop = false;
            // 
            // lblDBrkrName
            // 
            this.lblDBrkrName.AutoSize = true;
            this.lblDBrkrName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDBrkrName.Location = new System.Drawing.Point(173, 12);
            this.lblDBrkrName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDBrkrName.Name = "lblDBrkrName";
            this.lblDBrkrName.Size = new System.Drawing.Size(19, 13);
            this.lblDBrkrName.TabIndex = 11;
            this.lblDBrkrName.Text = "----";
            // 
            // lblBrkrName
            // 
            this.lblBrkrName.AutoSize = true;
            this.lblBrkrName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBrkrName.Location = new System.Drawing.Point(8, 12);
            this.lblBrkrName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrkrName.Name = "lblBrkrName";
            this.lblBrkrName.Size = new System.Drawing.Size(78, 13);
            this.lblBrkrName.TabIndex = 10;
            this.lblBrkrName.Text = "Breaker Name:";
            // 
            // lblDFrmHrdRev
            // 
            this.lblDFrmHrdRev.AutoSize = true;
            this.lblDFrmHrdRev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDFrmHrdRev.Location = new System.Drawing.Point(1031, 12);
            this.lblDFrmHrdRev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDFrmHrdRev.Name = "lblDFrmHrdRev";
            this.lblDFrmHrdRev.Size = new System.Drawing.Size(19, 13);
            this.lblDFrmHrdRev.TabIndex = 9;
            this.lblDFrmHrdRev.Text = "----";
            // 
            // lblFirmHardRev
            // 
            this.lblFirmHardRev.AutoSize = true;
            this.lblFirmHardRev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirmHardRev.Location = new System.Drawing.Point(872, 12);
            this.lblFirmHardRev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirmHardRev.Name = "lblFirmHardRev";
            this.lblFirmHardRev.Size = new System.Drawing.Size(96, 13);
            this.lblFirmHardRev.TabIndex = 7;
            this.lblFirmHardRev.Text = "Firmware Revision:";
            // 
            // lblSerialNumberSet
            // 
            this.lblSerialNumberSet.AutoSize = true;
            this.lblSerialNumberSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSerialNumberSet.Location = new System.Drawing.Point(625, 12);
            this.lblSerialNumberSet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSerialNumberSet.Name = "lblSerialNumberSet";
            this.lblSerialNumberSet.Size = new System.Drawing.Size(19, 13);
            this.lblSerialNumberSet.TabIndex = 8;
            this.lblSerialNumberSet.Text = "----";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSerialNumber.Location = new System.Drawing.Point(467, 12);
            this.lblSerialNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(76, 13);
            this.lblSerialNumber.TabIndex = 6;
            this.lblSerialNumber.Text = "Serial Number:";
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // cBoxNPType
            // 
            this.cBoxNPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxNPType.Enabled = false;
            this.cBoxNPType.FormattingEnabled = true;
            this.cBoxNPType.Location = new System.Drawing.Point(28, 44);
            this.cBoxNPType.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxNPType.Name = "cBoxNPType";
            this.cBoxNPType.Size = new System.Drawing.Size(90, 21);
            this.cBoxNPType.TabIndex = 38;
            this.cBoxNPType.SelectedIndexChanged += new System.EventHandler(this.cBoxNPType_SelectedIndexChanged);
            // 
            // lblNPType
            // 
            this.lblNPType.AutoSize = true;
            this.lblNPType.Location = new System.Drawing.Point(26, 25);
            this.lblNPType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNPType.Name = "lblNPType";
            this.lblNPType.Size = new System.Drawing.Size(49, 13);
            this.lblNPType.TabIndex = 39;
            this.lblNPType.Text = "NP Type";
            // 
            // frmMPAPP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1200, 692);
            this.Controls.Add(this.grpUnit);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelPreventAutosizeFromGoingTooFar);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frmMPAPP";
            this.Text = "InfoPro-MP-II";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formClosing);
            this.Load += new System.EventHandler(this.frmMPAPP_Load);
            this.Shown += new System.EventHandler(this.formShown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.grpTripTallies.ResumeLayout(false);
            this.grpTripTallies.PerformLayout();
            this.grpTripData.ResumeLayout(false);
            this.grpTripData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTripNumber)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabReadings.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.grpCurrents.ResumeLayout(false);
            this.grpCurrents.PerformLayout();
            this.grpVoltages.ResumeLayout(false);
            this.grpVoltages.PerformLayout();
            this.grpDFreq.ResumeLayout(false);
            this.grpDFreq.PerformLayout();
            this.grpEnergy.ResumeLayout(false);
            this.grpEnergy.PerformLayout();
            this.grpPower.ResumeLayout(false);
            this.grpPower.PerformLayout();
            this.tabWaveforms.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpWaveNeutralCurrent.ResumeLayout(false);
            this.grpWaveNeutralCurrent.PerformLayout();
            this.grpWavePhaseCurrents.ResumeLayout(false);
            this.grpWavePhaseCurrents.PerformLayout();
            this.grpWaveVoltages.ResumeLayout(false);
            this.grpWaveVoltages.PerformLayout();
            this.tabTripHistory.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.grpTripWaveNeutralCurrent.ResumeLayout(false);
            this.grpTripWaveNeutralCurrent.PerformLayout();
            this.grpTripCurrents.ResumeLayout(false);
            this.grpTripCurrents.PerformLayout();
            this.grpTripVoltages.ResumeLayout(false);
            this.grpTripVoltages.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.grpLMrelay.ResumeLayout(false);
            this.grpFVseg.ResumeLayout(false);
            this.grpFVseg.PerformLayout();
            this.grpLM.ResumeLayout(false);
            this.grpLM.PerformLayout();
            this.grpTrip.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.grpZSI.ResumeLayout(false);
            this.grpZSI.PerformLayout();
            this.grpNP.ResumeLayout(false);
            this.grpNP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownNPP)).EndInit();
            this.grpQTGF.ResumeLayout(false);
            this.grpQTGF.PerformLayout();
            this.grpQTinst.ResumeLayout(false);
            this.grpQTinst.PerformLayout();
            this.grpInst.ResumeLayout(false);
            this.grpInst.PerformLayout();
            this.grpGF.ResumeLayout(false);
            this.grpGF.PerformLayout();
            this.grpST.ResumeLayout(false);
            this.grpST.PerformLayout();
            this.grpLT.ResumeLayout(false);
            this.grpLT.PerformLayout();
            this.grpBrkr.ResumeLayout(false);
            this.grpPowerDir.ResumeLayout(false);
            this.grpPowerDir.PerformLayout();
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpFreq.ResumeLayout(false);
            this.grpFreq.PerformLayout();
            this.grpUnit.ResumeLayout(false);
            this.grpUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
