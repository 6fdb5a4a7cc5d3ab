using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AC_PRO_MP.Properties;

namespace AC_PRO_MP
{
    public delegate void SetVoidCallback();
    public delegate void SetText2Deleg(string text1, string text2);

    public partial class frmMPAPP : Form
    {
        private LogWriter _logWriter = new LogWriter();
        private CommIntf _commIntf;
        private CONNECTION_TYPE _connection = CONNECTION_TYPE.NONE;
        // Set by dataReceived when a network arrival is in _networkBuffer.
        private AutoResetEvent _autoEvent = new AutoResetEvent(false);
        private byte[] _networkBuffer = new byte[0];
        private ushort _msgSeq = 0;
        private object _sentMsg;
        private ushort _retries = 0;
        private string _server = "";
        private SwVer _firmwareRevision = new SwVer();
        private string _serialNumber = "";
        private Dynamics _dynamics = new Dynamics();
        private TripHistory _tripHistory = new TripHistory();
        // Row 0 is the live capture, rows 1 to 8 the trips; four cycles each.
        private SampleGroup[,] _samples = new SampleGroup[9, 4];
        private Measurements _waveform_rms = new Measurements();
        private ModbusConfiguration _modbusConfig = new ModbusConfiguration();
        private NetworkAdaperState _adapterState = new NetworkAdaperState();
        // inSettings holds the settings as read or opened, outSettings those about to be sent.
        private DeviceSettings2 inSettings = new DeviceSettings2();
        private DeviceSettings2 outSettings = new DeviceSettings2();
        private List<float> listLTpickup = new List<float>();
        private string settingsFile = "";
        private string tripHistFile = "";

        public frmMPAPP()
        {
            InitializeComponent();
            _commIntf = new CommIntf(dataReceived, intfPortError);
            helpProvider1.HelpNamespace = Path.Combine(Application.StartupPath, "InfoPro-MP-II.html");
        }

        private void frmMPAPP_Load(object sender, EventArgs e)
        {
            initSamplesStorage();
            SetPhaseColors((string)Settings.Default[COLOR_TAG]);
            populateNPtype();
            showNP(_firmwareRevision >= FormSysSet.REL_3_VERSION);
            enableConnectMenu();
            showConnectionStatus();
        }

        private void formShown(object sender, EventArgs e)
        {
            // Tries USB once at start; getConnected reports a failure itself.
            if (getConnected(CONNECTION_TYPE.USB))
            {
                getCurrentSettings(true);
            }
        }

        private void formClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
            timer2.Enabled = false;
            if (_connection == CONNECTION_TYPE.USB)
            {
                _commIntf.close();
            }
            else if (_connection == CONNECTION_TYPE.WIFI)
            {
                _commIntf.IntfClose(_server);
            }
        }

        /// <summary>
        /// Sets a field of the message's header, or of msg itself when it is a bare MsgHdr. A
        /// boxed struct is changed in place.
        /// </summary>
        private void SetHdrField(ref object msg, string field, object value)
        {
            if (msg is MsgHdr)
            {
                FieldInfo info = typeof(MsgHdr).GetField(field);
                info.SetValue(msg, Convert.ChangeType(value, info.FieldType));
            }
            else
            {
                FieldInfo hdrInfo = msg.GetType().GetField("Hdr");
                object hdr = hdrInfo.GetValue(msg);
                SetHdrField(ref hdr, field, value);
                hdrInfo.SetValue(msg, hdr);
            }
        }
    }
}
