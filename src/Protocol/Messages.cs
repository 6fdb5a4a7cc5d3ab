/*
 * Describes each message's exact byte layout as packed sequential types, so Marshal can turn a
 * message into wire bytes or back. A sender builds the header with MsgHdr(type), and each body
 * constructor copies it and sets Hdr.Length through BodySize. Text fields are filled by
 * MsgHdr.Text. Types with no constructor only describe replies and leave Hdr.Length to whatever
 * fills them, such as Support.RawDataToObject reading received bytes.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace AC_PRO_MP
{
    // Every message is a MsgHdr followed by its body. Hdr.Length is the body size; each
    // constructor that takes a body sets it, since SendMsg sets only Seq and ChkSum. The three
    // messages that carry a password are classes, so SendMsg can mask the password in place.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgHdr
    {
        /// <summary>
        /// Field order and widths are the wire layout. With Pack = 1 the header is 1+2+2+2+1+1+1 =
        /// 10 bytes with no padding, so reordering or retyping any field here shifts every message.
        /// </summary>
        public byte Type;
        public ushort Seq;
        public ushort ChkSum;
        public ushort Length;
        public byte Version;
        public byte Dst;
        public byte Src;

        /// <summary>
        /// A message from the PC to the trip unit.
        /// </summary>
        public MsgHdr(byte type, ushort length = 0)
        {
            Type = type;
            Seq = 0;
            ChkSum = 0;
            // length defaults to 0, which fits bodyless messages such as FW_END. Constructors that
            // take a body overwrite it.
            Length = length;
            Version = (byte)GLOBALS.MSG_VERSION.MSG_VERSION_NUM;
            Dst = (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_TRIP;
            Src = (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_PC;
        }

        /// <summary>
        /// The size of a message of this type less its header: its Hdr.Length.
        /// </summary>
        public static ushort BodySize(System.Type type)
        {
            // Pack = 1 leaves no trailing padding, and a ByValArray counts as its full SizeConst,
            // so the difference is exactly the body. For example, MsgGetSamples is 10 + 1 + 1 = 12
            // bytes, giving 2, and MsgBrkName is 10 + 32 = 42, giving 32.
            return (ushort)(Marshal.SizeOf(type) - Marshal.SizeOf(typeof(MsgHdr)));
        }

        /// <summary>
        /// A fixed-size text field: ASCII, cut or padded with zeros to size bytes.
        /// </summary>
        public static byte[] Text(string text, int size)
        {
            byte[] bytes = new byte[size];
            // null becomes an all-zero field. Encoding.ASCII turns any character outside ASCII
            // into '?'.
            byte[] ascii = Encoding.ASCII.GetBytes(text ?? "");
            // Text of size bytes or more is cut and gets no terminating zero. A 40-character name
            // in a 32-byte field keeps its first 32 characters.
            System.Array.Copy(ascii, bytes, System.Math.Min(ascii.Length, size));
            return bytes;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgACK
    {
        public MsgHdr Hdr;
        public ushort ACKSeq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgNAK
    {
        public MsgHdr Hdr;
        public ushort Error;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgSettings1
    {
        public MsgHdr Hdr;
        public DeviceSettings1 Settings;

        /// <summary>
        /// hdr is a struct passed by value, so setting Length here changes only this copy and not
        /// the caller's header.
        /// </summary>
        public MsgSettings1(MsgHdr hdr, DeviceSettings1 settings)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgSettings1));
            Settings = settings;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgSettings2
    {
        public MsgHdr Hdr;
        public DeviceSettings2 Settings;

        public MsgSettings2(MsgHdr hdr, DeviceSettings2 settings)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgSettings2));
            Settings = settings;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgRspTripHist
    {
        public MsgHdr Hdr;
        public TripHist Trips;
    }

    /// <summary>
    /// Asks for group Group (0 to 3) of trip Set (1 to 8).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgGetSamples
    {
        public MsgHdr Hdr;
        public byte Set;
        public byte Group;

        public MsgGetSamples(MsgHdr hdr, byte set, byte group)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgGetSamples));
            Set = set;
            Group = group;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgRspSamples
    {
        public MsgHdr Hdr;
        public SampleGroup Samples;
    }

    /// <summary>
    /// Asks for group Group (0 to 3) of the live samples.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgGetSamplesRMS
    {
        public MsgHdr Hdr;
        public byte Group;

        public MsgGetSamplesRMS(MsgHdr hdr, byte group)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgGetSamplesRMS));
            Group = group;
        }
    }

    /// <summary>
    /// The live RMS readings come first and the samples follow, in this order on the wire. The body
    /// is the size of Measurements plus SampleGroup.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgSamplesRMS
    {
        public MsgHdr Hdr;
        public Measurements RMS;
        public SampleGroup Samples;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgMeasurements
    {
        public MsgHdr Hdr;
        public Measurements Readings;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgRspSwVer
    {
        public MsgHdr Hdr;
        public SwVer Version;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgRspSerNum
    {
        public MsgHdr Hdr;
        /// <summary>
        /// Exactly 16 bytes are read here. If fewer are received, RawDataToObject zero-pads them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Number;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgBrkName
    {
        public MsgHdr Hdr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Name;

        public MsgBrkName(MsgHdr hdr, string name)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgBrkName));
            Name = MsgHdr.Text(name, 32);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgStatusTU
    {
        public MsgHdr Hdr;
        public StatusTU StatTU;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgAlarms
    {
        public MsgHdr Hdr;
        public FVAlarms Alarms;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgRspDynamics
    {
        public MsgHdr Hdr;
        public Dynamics Dynam;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgModbusConfig
    {
        public MsgHdr Hdr;
        public ModbusConfiguration ModbusConfig;

        public MsgModbusConfig(MsgHdr hdr, ModbusConfiguration config)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgModbusConfig));
            ModbusConfig = config;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgNetworkSetup
    {
        public MsgHdr Hdr;
        public NetworkSetup Setup;

        public MsgNetworkSetup(MsgHdr hdr, NetworkSetup setup)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgNetworkSetup));
            Setup = setup;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgNetworkState
    {
        public MsgHdr Hdr;
        public NetworkAdaperState State;

        public MsgNetworkState(MsgHdr hdr, NetworkAdaperState state)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgNetworkState));
            State = state;
        }
    }

    /// <summary>
    /// This is a class rather than a struct so the object is shared by reference. Changes made to
    /// Password by another method are then seen by the holder, and Marshal still lays it out in
    /// sequence as declared.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MsgNetWebSetup
    {
        public MsgHdr Hdr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] User;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Password;

        /// <summary>
        /// Marshal.PtrToStructure needs a parameterless constructor to create a class. Objects made
        /// this way have null User and Password until they are filled.
        /// </summary>
        public MsgNetWebSetup()
        {
        }

        public MsgNetWebSetup(MsgHdr hdr, string user, string password)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgNetWebSetup));
            User = MsgHdr.Text(user, 32);
            // The body is 64 bytes: 32 for User, then 32 for Password, each zero-padded by Text.
            Password = MsgHdr.Text(password, 32);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MsgTripUnitPwd
    {
        public MsgHdr Hdr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Password;

        public MsgTripUnitPwd()
        {
        }

        public MsgTripUnitPwd(MsgHdr hdr, string password)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgTripUnitPwd));
            Password = MsgHdr.Text(password, 16);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgTimeDate
    {
        public MsgHdr Hdr;
        public TimeDate TimeDate;

        public MsgTimeDate(MsgHdr hdr, TimeDate timeDate)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgTimeDate));
            TimeDate = timeDate;
        }
    }

    /// <summary>
    /// The RS-485 baud rates the unit supports, in bits per second, zero-terminated.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgRspBaudRates
    {
        public MsgHdr Hdr;
        /// <summary>
        /// There are always 8 slots (32 bytes). A unit with fewer rates leaves zeros after them,
        /// and the first zero ends the list.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public uint[] Rates;
    }
}
