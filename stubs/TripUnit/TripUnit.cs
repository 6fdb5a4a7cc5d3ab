// Part of the trip-unit stand-in (see Program.cs): checks each message and answers it from the
// state, with the reply type the program expects.

using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

using AC_PRO;
using AC_PRO_MP;

namespace TripUnitStub
{
    public partial class TripUnit
    {
        // Mirrors FormSysSet.REL_3_VERSION (in the GUI project, which this program does not
        // reference): from this firmware on, the settings are DeviceSettings2 under type 108.
        private static readonly SwVer REL_3_VERSION = new SwVer(3, 0, 0, 0);

        private static readonly int HDR_SIZE = Marshal.SizeOf(typeof(MsgHdr));
        private static readonly int CHKSUM_OFFSET = (int)Marshal.OffsetOf(typeof(MsgHdr), "ChkSum");

        private readonly object _lock = new object();

        // The firmware upload in progress: what FW_START announced and the blocks received so far.
        // One upload at a time, as on the device; FW_START starts over.
        private MemoryStream _fwImage;
        private uint _fwLength;
        private ushort _fwChecksum;
        private ushort _fwBlocks;

        public UnitState State;

        public TripUnit(UnitState state)
        {
            State = state;
        }

        /// <summary>
        /// One whole message (header and body) from a connection; the reply goes to reply. All
        /// connections share the state, so messages are handled one at a time.
        /// </summary>
        public void Receive(byte[] msg, Stream reply)
        {
            lock (_lock)
            {
                Handle((MsgHdr)Support.RawDataToObject(ref msg, typeof(MsgHdr)), msg, reply);
            }
        }

        private void Handle(MsgHdr hdr, byte[] msg, Stream reply)
        {
            UnitState s = State;
            switch (hdr.Type)
            {
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_CONNECT:
                    {
                        Ack(reply, hdr.Seq);
                        Log(hdr, "ACK");
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SW_VER:
                    {
                        MsgRspSwVer rsp = new MsgRspSwVer();
                        rsp.Version = s.Firmware;
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SW_VER_RSP, hdr.Seq);
                        Log(hdr, s.Firmware.ToString());
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SERIAL_NO:
                    {
                        MsgRspSerNum rsp = new MsgRspSerNum();
                        rsp.Number = MsgHdr.Text(s.SerialNumber, 16);
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SERIAL_NO_RSP, hdr.Seq);
                        Log(hdr, s.SerialNumber);
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_BRK_NAME:
                    {
                        Send(reply, new MsgBrkName(new MsgHdr(0), s.BreakerName), (byte)GLOBALS.MSG_TYPE.MSG_TYPE_BRK_NAME_RSP, hdr.Seq);
                        Log(hdr, "'" + s.BreakerName + "'");
                        break;
                    }
                case (byte)MsgDescr.BRKR_NAME:
                    {
                        MsgBrkName req = (MsgBrkName)Support.RawDataToObject(ref msg, typeof(MsgBrkName));
                        string old = s.BreakerName;
                        s.BreakerName = Ascii(req.Name);
                        Ack(reply, hdr.Seq);
                        Log(hdr, string.Format("BreakerName '{0}' -> '{1}'", old, s.BreakerName));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_STATUS:
                    {
                        MsgStatusTU rsp = new MsgStatusTU();
                        rsp.StatTU.Status = s.Status;
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_UNIT_STATUS, hdr.Seq);
                        Log(hdr, string.Format("Status 0x{0:X8}", s.Status));
                        break;
                    }
                case (byte)MsgDescr.SET_TIMEDATE:
                    {
                        MsgTimeDate req = (MsgTimeDate)Support.RawDataToObject(ref msg, typeof(MsgTimeDate));
                        TimeDate t = req.TimeDate;
                        DateTime clock = new DateTime(2000 + t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, t.MilliSec);
                        s.ClockOffset = clock - DateTime.Now;
                        Ack(reply, hdr.Seq);
                        Log(hdr, string.Format("unit clock set to {0:yyyy-MM-dd HH:mm:ss} (offset {1:0} s)", clock, s.ClockOffset.TotalSeconds));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SETTINGS:
                    {
                        if (s.Firmware >= REL_3_VERSION)
                        {
                            Send(reply, new MsgSettings2(new MsgHdr(0), s.Settings), (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS2_RSP, hdr.Seq);
                            Log(hdr, "MsgSettings2 (108)");
                        }
                        else
                        {
                            DeviceSettings1 ds1 = new DeviceSettings1();
                            Support.CopyObjects(s.Settings, ds1);
                            Send(reply, new MsgSettings1(new MsgHdr(0), ds1), (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS1_RSP, hdr.Seq);
                            Log(hdr, "MsgSettings1 (18)");
                        }
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS1_RSP:
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS2_RSP:
                    {
                        DeviceSettings2 old = new DeviceSettings2();
                        Support.CopyObjects(s.Settings, old);
                        // CopyObjects copies by field name, so the settings1 layout leaves
                        // NPPickup as it was.
                        if (hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS2_RSP)
                        {
                            Support.CopyObjects(((MsgSettings2)Support.RawDataToObject(ref msg, typeof(MsgSettings2))).Settings, s.Settings);
                        }
                        else
                        {
                            Support.CopyObjects(((MsgSettings1)Support.RawDataToObject(ref msg, typeof(MsgSettings1))).Settings, s.Settings);
                        }
                        // Settings written to the unit commission it.
                        uint oldStatus = s.Status;
                        s.Status |= (uint)GLOBALS.TU_STAT.TU_STAT_COM_MSK;
                        Ack(reply, hdr.Seq);
                        Log(hdr, Diff(old, s.Settings) + (oldStatus != s.Status ? string.Format("; Status 0x{0:X8} -> 0x{1:X8}", oldStatus, s.Status) : ""));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_HISTORY:
                    {
                        MsgRspTripHist rsp = new MsgRspTripHist();
                        rsp.Trips = s.Trips;
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_TRIP_HISTORY_RSP, hdr.Seq);
                        Log(hdr, string.Format("{0} trip buffers", s.Trips.NumBuffers));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SAMPLES:
                    {
                        MsgGetSamples req = (MsgGetSamples)Support.RawDataToObject(ref msg, typeof(MsgGetSamples));
                        MsgRspSamples rsp = new MsgRspSamples();
                        rsp.Samples = TripCycles(s.Trips.TripBuf[req.Set - 1])[req.Group];
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SAMPLES_RSP, hdr.Seq);
                        Log(hdr, string.Format("trip set {0} group {1}", req.Set, req.Group));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_MEASUREMENTS:
                    {
                        MsgMeasurements rsp = new MsgMeasurements();
                        rsp.Readings = Readings(LiveCycles());
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_MEASUREMENTS_RSP, hdr.Seq);
                        Log(hdr, Describe(rsp.Readings));
                        break;
                    }
                case (byte)MsgDescr.CLR_TRIP_HIST:
                    {
                        s.Trips = new TripHist();
                        s.Trips.TripBuf = new TripData[8];
                        Ack(reply, hdr.Seq);
                        Log(hdr, "trip counters and trips cleared");
                        break;
                    }
                case (byte)MsgDescr.EN_RESET:
                    {
                        s.KWHrStart = 0;
                        s.KVAHrStart = 0;
                        s.EnergyStart = DateTime.Now;
                        Ack(reply, hdr.Seq);
                        Log(hdr, "energy counters 0");
                        break;
                    }
                case (byte)MsgDescr.FV_RESET:
                    {
                        uint old = s.Alarms;
                        s.Alarms = 0;
                        Ack(reply, hdr.Seq);
                        Log(hdr, string.Format("alarm flags 0x{0:X8} -> 0", old));
                        break;
                    }
                case (byte)MsgDescr.DECOMMISSION:
                    {
                        DeviceSettings2 old = new DeviceSettings2();
                        Support.CopyObjects(s.Settings, old);
                        Support.CopyObjects(s.FactorySettings, s.Settings);
                        uint oldStatus = s.Status;
                        s.Status &= ~(uint)GLOBALS.TU_STAT.TU_STAT_COM_MSK;
                        Ack(reply, hdr.Seq);
                        Log(hdr, string.Format("factory settings: {0}; Status 0x{1:X8} -> 0x{2:X8}", Diff(old, s.Settings), oldStatus, s.Status));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_ALARMS:
                    {
                        MsgAlarms rsp = new MsgAlarms();
                        rsp.Alarms.Flags = s.Alarms;
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ALARMS_RSP, hdr.Seq);
                        Log(hdr, string.Format("alarm flags 0x{0:X8}", s.Alarms));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_MODBUS_CONFIG:
                    {
                        Send(reply, new MsgModbusConfig(new MsgHdr(0), s.Modbus), (byte)GLOBALS.MSG_TYPE.MSG_TYPE_MODBUS_CONFIG_RSP, hdr.Seq);
                        Log(hdr, Diff(null, s.Modbus));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SET_MODBUS_CONFIG:
                    {
                        ModbusConfiguration old = s.Modbus;
                        s.Modbus = ((MsgModbusConfig)Support.RawDataToObject(ref msg, typeof(MsgModbusConfig))).ModbusConfig;
                        Ack(reply, hdr.Seq);
                        Log(hdr, Diff(old, s.Modbus));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_DYNAMICS:
                    {
                        MsgRspDynamics rsp = new MsgRspDynamics();
                        rsp.Dynam.StatTU.Status = s.Status;
                        rsp.Dynam.Measures = Readings(LiveCycles());
                        rsp.Dynam.RelAlarms.Flags = s.Alarms;
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_DYNAMICS_RSP, hdr.Seq);
                        Log(hdr, string.Format("Status 0x{0:X8}, alarms 0x{1:X8}, {2}", s.Status, s.Alarms, Describe(rsp.Dynam.Measures)));
                        break;
                    }
                case (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_SAMPLES_RMS:
                    {
                        MsgGetSamplesRMS req = (MsgGetSamplesRMS)Support.RawDataToObject(ref msg, typeof(MsgGetSamplesRMS));
                        SampleGroup[] cycles = LiveCycles();
                        MsgSamplesRMS rsp = new MsgSamplesRMS();
                        rsp.RMS = Readings(cycles);
                        rsp.Samples = cycles[req.Group];
                        Send(reply, rsp, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SAMPLES_RMS_RSP, hdr.Seq);
                        Log(hdr, string.Format("live group {0}", req.Group));
                        break;
                    }
                case (byte)MsgDescr.GET_NET_SETUP:
                    {
                        if (s.Network != null)
                        {
                            Send(reply, new MsgNetworkSetup(new MsgHdr(0), s.Network), (byte)MsgDescr.GET_NET_SETUP_RESPONSE, hdr.Seq);
                            Log(hdr, DescribeNetwork(s.Network));
                        }
                        else
                        {
                            Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_INV_RSP);
                            Log(hdr, "no network setup -> NAK_INV_RSP");
                        }
                        break;
                    }
                case (byte)MsgDescr.SET_NET_SETUP:
                    {
                        s.Network = ((MsgNetworkSetup)Support.RawDataToObject(ref msg, typeof(MsgNetworkSetup))).Setup;
                        Ack(reply, hdr.Seq);
                        Log(hdr, "stored " + DescribeNetwork(s.Network));
                        break;
                    }
                case (byte)MsgDescr.SET_NET_ADPTR_STATE:
                    {
                        byte old = s.NetworkState;
                        s.NetworkState = ((MsgNetworkState)Support.RawDataToObject(ref msg, typeof(MsgNetworkState))).State.State;
                        string dropped = "";
                        if (s.NetworkState == (byte)NET_ADPTR_CMD.NET_ADPTR_FACTORY)
                        {
                            s.Network = null;
                            dropped = "; network setup dropped";
                        }
                        Ack(reply, hdr.Seq);
                        Log(hdr, string.Format("State {0} -> {1}{2}", old, s.NetworkState, dropped));
                        break;
                    }
                case (byte)MsgDescr.NET_WEB_USER_PW:
                    {
                        MsgNetWebSetup req = (MsgNetWebSetup)Support.RawDataToObject(ref msg, typeof(MsgNetWebSetup));
                        string old = s.WebUser;
                        s.WebUser = Ascii(req.User);
                        s.WebPassword = Ascii(req.Password);
                        Ack(reply, hdr.Seq);
                        Log(hdr, string.Format("WebUser '{0}' -> '{1}', web password stored", old, s.WebUser));
                        break;
                    }
                case (byte)MsgDescr.TRIP_UNIT_USER_PW:
                    {
                        MsgTripUnitPwd req = (MsgTripUnitPwd)Support.RawDataToObject(ref msg, typeof(MsgTripUnitPwd));
                        if (Ascii(req.Password) == s.Password)
                        {
                            Ack(reply, hdr.Seq);
                            Log(hdr, "password accepted");
                        }
                        else
                        {
                            Nak(reply, hdr.Seq, (ushort)GLOBALS.GLOBALS_TYPE.GLOBALS_SECURITY_VIOLATION);
                            Log(hdr, "wrong password -> NAK GLOBALS_SECURITY_VIOLATION");
                        }
                        break;
                    }
                // The firmware upgrade of frmFirmware (see src/Protocol/FirmwareMessages.cs). The
                // image is checked at FW_END and dropped: the unit's state, its firmware version
                // included, stays as it was. Only the end is printed, not every block.
                case (byte)MsgDescr.FW_START:
                    {
                        MsgFwStart req = (MsgFwStart)Support.RawDataToObject(ref msg, typeof(MsgFwStart));
                        _fwImage = new MemoryStream();
                        _fwLength = req.ImageLength;
                        _fwChecksum = req.ImageChecksum;
                        _fwBlocks = 0;
                        Ack(reply, hdr.Seq);
                        break;
                    }
                case (byte)MsgDescr.FW_BLOCK:
                    {
                        MsgFwBlock req = (MsgFwBlock)Support.RawDataToObject(ref msg, typeof(MsgFwBlock));
                        _fwImage.Write(req.Data, 0, req.Size);
                        _fwBlocks++;
                        Ack(reply, hdr.Seq);
                        break;
                    }
                case (byte)MsgDescr.FW_END:
                    {
                        byte[] image = _fwImage.ToArray();
                        ushort checksum = Support.getChecksum(ref image, 0, image.Length);
                        string result;
                        if (image.Length != _fwLength)
                        {
                            Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_INV_LENGTH);
                            result = "NAK_INV_LENGTH";
                        }
                        else if (checksum != _fwChecksum)
                        {
                            Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_CHECKSUM);
                            result = "NAK_CHECKSUM";
                        }
                        else
                        {
                            Ack(reply, hdr.Seq);
                            result = "ACK";
                        }
                        Log(hdr, string.Format("firmware image {0} bytes in {1} blocks, checksum 0x{2:X4} (announced {3} bytes, 0x{4:X4}) -> {5}",
                            image.Length, _fwBlocks, checksum, _fwLength, _fwChecksum, result));
                        break;
                    }
                default:
                    {
                        Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_INV_RSP);
                        Log(hdr, "unknown type -> NAK_INV_RSP");
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes message as a reply of the given type to the request with sequence seq: the
        /// header is Dst PC, Src trip unit, Length the body size, and the checksum is filled in.
        /// The whole message goes out in one write, since the program's network path takes one
        /// arrival as one message.
        /// </summary>
        private void Send(Stream reply, object message, byte type, ushort seq)
        {
            byte[] data = Support.StructureToByteArray(message);
            MsgHdr hdr = new MsgHdr(type, (ushort)(data.Length - HDR_SIZE));
            hdr.Seq = seq;
            hdr.ChkSum = 0;
            hdr.Version = (byte)GLOBALS.MSG_VERSION.MSG_VERSION_NUM;
            hdr.Dst = (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_PC;
            hdr.Src = (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_TRIP;
            Array.Copy(Support.StructureToByteArray(hdr), data, HDR_SIZE);
            byte[] sum = BitConverter.GetBytes(Support.getChecksum(ref data, 0, data.Length));
            data[CHKSUM_OFFSET] = sum[0];
            data[CHKSUM_OFFSET + 1] = sum[1];
            reply.Write(data, 0, data.Length);
            reply.Flush();
        }

        private void Ack(Stream reply, ushort seq)
        {
            MsgACK ack = new MsgACK();
            ack.ACKSeq = seq;
            Send(reply, ack, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ACK, seq);
        }

        private void Nak(Stream reply, ushort seq, ushort error)
        {
            MsgNAK nak = new MsgNAK();
            nak.Error = error;
            Send(reply, nak, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NAK, seq);
        }

        private static void Log(MsgHdr hdr, string what)
        {
            Console.WriteLine(string.Format("{0} seq {1}: {2}", TypeName(hdr.Type), hdr.Seq, what));
            Console.Out.Flush();
        }

        private static string TypeName(byte type)
        {
            if (Enum.IsDefined(typeof(MsgDescr), type))
            {
                return ((MsgDescr)type).ToString();
            }
            if (Enum.IsDefined(typeof(GLOBALS.MSG_TYPE), type))
            {
                return ((GLOBALS.MSG_TYPE)type).ToString();
            }
            return "type " + type;
        }

        private static string Ascii(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// "Field old->new, ..." for the fields that differ (all fields when before is null).
        /// </summary>
        private static string Diff(object before, object after)
        {
            StringBuilder text = new StringBuilder();
            foreach (FieldInfo f in after.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object b = (before == null) ? null : f.GetValue(before);
                object a = f.GetValue(after);
                if (before == null || !Equals(a, b))
                {
                    text.Append(text.Length > 0 ? ", " : "").Append(f.Name).Append(' ');
                    text.Append(before == null ? a.ToString() : b + "->" + a);
                }
            }
            return text.Length > 0 ? text.ToString() : "no change";
        }

        private static string Describe(Measurements m)
        {
            return string.Format("Ia {0} Ib {1} Ic {2} In {3} Igf {4} A, Vab {5} Vbc {6} Vca {7} V, {8} Hz/100, {9} kW {10} kVA PF {11}%, {12} kWh {13} kVAh",
                m.Ia, m.Ib, m.Ic, m.In, m.Igf, m.Vab, m.Vbc, m.Vca, m.Freq, m.KWtotal, m.KVAtotal, m.PFtotal, m.KWHr, m.KVAHr);
        }

        private static string DescribeNetwork(NetworkSetup n)
        {
            return string.Format("DHCP {0} IP {1} Mask {2} Gateway {3} DNS {4}/{5} SSID '{6}' Security {7} Encrypt {8} Save {9}",
                n.DHCP, Dotted(n.IPAddress), Dotted(n.Mask), Dotted(n.Gateway), Dotted(n.DNS1), Dotted(n.DNS2),
                Ascii(n.SSID), n.SecurityType, n.EncryptType, n.Save);
        }

        private static string Dotted(uint a)
        {
            return string.Format("{0}.{1}.{2}.{3}", a & 0xFF, (a >> 8) & 0xFF, (a >> 16) & 0xFF, a >> 24);
        }
    }
}
