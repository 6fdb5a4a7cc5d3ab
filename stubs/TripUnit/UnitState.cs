// Part of the trip-unit stand-in (see Program.cs): the unit's state, loaded from the XML file.
//
// <TripUnit>
//   <SerialNumber/> <FirmwareVersion>a.b.c.d</FirmwareVersion> <BreakerName/> <Password/>
//   <Status>0x...</Status>                      the status word (StatusTU.Status)
//   <Settings> one child per DeviceSettings2 field </Settings>
//   <FactorySettings> the same </FactorySettings>  (what DECOMMISSION restores)
//   <Modbus> Enabled RS485Addr RS485BaudRate RS485Parity ReplyDelay </Modbus>
//   <NetworkSetup> DHCP IPAddress Mask Gateway DNS1 DNS2 ("a.b.c.d") SSID SecurityType
//                  EncryptType Password Save </NetworkSetup>   (optional: none after a factory reset)
//   <NetworkState/> <WebUser/> <WebPassword/>
//   <Live> Ia Ib Ic In Igf (A) Vab Vbc Vca (V, line-line) PF (%) KWHr KVAHr (start values) </Live>
//   <Alarms/>                                   FVAlarms.Flags
//   <TripHistory> the 17 TripHist counters by field name, then up to 8 <Trip> elements, newest
//     first: Type Status CTRating Ia Ib Ic In Igf Vab Vbc Vca BCT Time (yyyy-MM-ddTHH:mm:ss) </TripHistory>
// </TripUnit>
// Numbers may be written in hex as 0x...

using System;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

using AC_PRO_MP;

namespace TripUnitStub
{
    public class UnitState
    {
        public string SerialNumber;
        public SwVer Firmware;
        public string BreakerName;
        public string Password;
        public uint Status;
        public DeviceSettings2 Settings;
        public DeviceSettings2 FactorySettings;
        public ModbusConfiguration Modbus;
        public NetworkSetup Network;
        public byte NetworkState;
        public string WebUser;
        public string WebPassword;

        // Live currents (A), line-line voltages (V), power factor (%).
        public double Ia, Ib, Ic, In, Igf, Vab, Vbc, Vca, PF;
        // Energy counters at EnergyStart; readings add power x time since then.
        public double KWHrStart, KVAHrStart;
        public DateTime EnergyStart;

        public uint Alarms;
        public TripHist Trips;

        // The unit clock is the PC clock plus this offset (set by SET_TIMEDATE).
        public TimeSpan ClockOffset = TimeSpan.Zero;

        public static UnitState Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            UnitState s = new UnitState();

            s.SerialNumber = Text(root, "SerialNumber");
            string[] ver = Text(root, "FirmwareVersion").Split('.');
            s.Firmware = new SwVer(byte.Parse(ver[0]), byte.Parse(ver[1]), byte.Parse(ver[2]), byte.Parse(ver[3]));
            s.BreakerName = Text(root, "BreakerName");
            s.Password = Text(root, "Password");
            s.Status = Num(root, "Status");
            s.Settings = ReadSettings(Child(root, "Settings"));
            s.FactorySettings = ReadSettings(Child(root, "FactorySettings"));

            XElement modbus = Child(root, "Modbus");
            s.Modbus.Enabled = (byte)Num(modbus, "Enabled");
            s.Modbus.RS485Addr = (byte)Num(modbus, "RS485Addr");
            s.Modbus.RS485BaudRate = (byte)Num(modbus, "RS485BaudRate");
            s.Modbus.RS485Parity = (byte)Num(modbus, "RS485Parity");
            s.Modbus.ReplyDelay = (byte)Num(modbus, "ReplyDelay");

            XElement net = root.Element("NetworkSetup");
            if (net != null)
            {
                s.Network = new NetworkSetup();
                s.Network.DHCP = (byte)Num(net, "DHCP");
                s.Network.IPAddress = Address(Text(net, "IPAddress"));
                s.Network.Mask = Address(Text(net, "Mask"));
                s.Network.Gateway = Address(Text(net, "Gateway"));
                s.Network.DNS1 = Address(Text(net, "DNS1"));
                s.Network.DNS2 = Address(Text(net, "DNS2"));
                s.Network.SSID = MsgHdr.Text(Text(net, "SSID"), 32);
                s.Network.SecurityType = (byte)Num(net, "SecurityType");
                s.Network.EncryptType = (byte)Num(net, "EncryptType");
                s.Network.Password = MsgHdr.Text(Text(net, "Password"), 32);
                s.Network.Save = (byte)Num(net, "Save");
            }
            s.NetworkState = (byte)Num(root, "NetworkState");
            s.WebUser = Text(root, "WebUser");
            s.WebPassword = Text(root, "WebPassword");

            XElement live = Child(root, "Live");
            s.Ia = Real(live, "Ia");
            s.Ib = Real(live, "Ib");
            s.Ic = Real(live, "Ic");
            s.In = Real(live, "In");
            s.Igf = Real(live, "Igf");
            s.Vab = Real(live, "Vab");
            s.Vbc = Real(live, "Vbc");
            s.Vca = Real(live, "Vca");
            s.PF = Real(live, "PF");
            s.KWHrStart = Real(live, "KWHr");
            s.KVAHrStart = Real(live, "KVAHr");
            s.EnergyStart = DateTime.Now;

            s.Alarms = Num(root, "Alarms");

            XElement hist = Child(root, "TripHistory");
            s.Trips = new TripHist();
            s.Trips.TripBuf = new TripData[8];
            foreach (FieldInfo f in typeof(TripHist).GetFields())
            {
                if (f.FieldType == typeof(ushort))
                {
                    f.SetValue(s.Trips, (ushort)Num(hist, f.Name));
                }
            }
            int n = 0;
            foreach (XElement t in hist.Elements("Trip"))
            {
                if (n == 8)
                {
                    break;
                }
                TripData d = new TripData();
                d.TripType = (byte)Num(t, "Type");
                d.TripStatus = (byte)Num(t, "Status");
                d.CTRating = (ushort)Num(t, "CTRating");
                d.Ia = (ushort)Num(t, "Ia");
                d.Ib = (ushort)Num(t, "Ib");
                d.Ic = (ushort)Num(t, "Ic");
                d.In = (ushort)Num(t, "In");
                d.Igf = (ushort)Num(t, "Igf");
                d.Vab = (ushort)Num(t, "Vab");
                d.Vbc = (ushort)Num(t, "Vbc");
                d.Vca = (ushort)Num(t, "Vca");
                d.BCT = (ushort)Num(t, "BCT");
                d.Time = ToTimeDate(DateTime.ParseExact(Text(t, "Time"), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                s.Trips.TripBuf[n++] = d;
            }
            s.Trips.NumBuffers = n;
            return s;
        }

        public static TimeDate ToTimeDate(DateTime t)
        {
            TimeDate d = new TimeDate();
            d.Year = (byte)(t.Year - 2000);
            d.Month = (byte)t.Month;
            d.Day = (byte)t.Day;
            d.Hour = (byte)t.Hour;
            d.Minute = (byte)t.Minute;
            d.Second = (byte)t.Second;
            d.MilliSec = (ushort)t.Millisecond;
            return d;
        }

        private static DeviceSettings2 ReadSettings(XElement element)
        {
            DeviceSettings2 settings = new DeviceSettings2();
            foreach (FieldInfo f in typeof(DeviceSettings2).GetFields())
            {
                f.SetValue(settings, Convert.ChangeType(Num(element, f.Name), f.FieldType));
            }
            return settings;
        }

        private static XElement Child(XElement parent, string name)
        {
            XElement e = parent.Element(name);
            if (e == null)
            {
                throw new Exception(string.Format("missing element <{0}> in <{1}>", name, parent.Name));
            }
            return e;
        }

        private static string Text(XElement parent, string name)
        {
            return Child(parent, name).Value.Trim();
        }

        private static uint Num(XElement parent, string name)
        {
            string text = Text(parent, name);
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return uint.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return uint.Parse(text, CultureInfo.InvariantCulture);
        }

        private static double Real(XElement parent, string name)
        {
            return double.Parse(Text(parent, name), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "a.b.c.d" as a uint with a in the lowest byte.
        /// </summary>
        private static uint Address(string text)
        {
            string[] parts = text.Split('.');
            return uint.Parse(parts[0]) | (uint.Parse(parts[1]) << 8) | (uint.Parse(parts[2]) << 16) | (uint.Parse(parts[3]) << 24);
        }
    }
}
