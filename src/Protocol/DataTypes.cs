using System;
using System.Runtime.InteropServices;

namespace AC_PRO_MP
{
    // The trip unit's data, laid out as on the wire: sequential and packed, little-endian. The
    // settings, trip history and network setup are classes, because the program passes them by
    // reference (CopyObjects fills them in place, NetworkSetup is compared with null).

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SwVer
    {
        public byte Major;
        public byte Minor;
        public byte Revision;
        public byte Build;

        public SwVer(byte major, byte minor, byte revision, byte build)
        {
            Major = major;
            Minor = minor;
            Revision = revision;
            Build = build;
        }

        private uint Value
        {
            get { return ((uint)Major << 24) | ((uint)Minor << 16) | ((uint)Revision << 8) | Build; }
        }

        public static bool operator >=(SwVer a, SwVer b)
        {
            return a.Value >= b.Value;
        }

        public static bool operator <=(SwVer a, SwVer b)
        {
            return a.Value <= b.Value;
        }

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}", Major, Minor, Revision, Build);
        }
    }

    /// <summary>
    /// Year is an offset from 2000.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TimeDate
    {
        public byte Year;
        public byte Month;
        public byte Day;
        public byte Hour;
        public byte Minute;
        public byte Second;
        public ushort MilliSec;
    }

    /// <summary>
    /// One cycle of 63 samples of each channel.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SampleGroup
    {
        public TimeDate Time;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] Va;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] Vb;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] Vc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] Ia;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] Ib;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] Ic;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] In;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public short[] Ig;
    }

    /// <summary>
    /// Currents in amperes, voltages in volts, Freq in hundredths of a hertz, powers in kW, kVA
    /// and percent, energies in kWh and kVAh.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Measurements
    {
        public ushort Ia;
        public ushort Ib;
        public ushort Ic;
        public ushort In;
        public ushort Igf;
        public ushort Vab;
        public ushort Vbc;
        public ushort Vca;
        public ushort Freq;
        public int KWtotal;
        public int KVAtotal;
        public int PFtotal;
        public uint KWHr;
        public uint KVAHr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct StatusTU
    {
        public uint Status;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FVAlarms
    {
        public uint Flags;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Dynamics
    {
        public StatusTU StatTU;
        public Measurements Measures;
        public FVAlarms RelAlarms;
    }

    /// <summary>
    /// The settings of firmware below FormSysSet.REL_3_VERSION.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DeviceSettings1
    {
        public byte STRType;
        public byte Frequency;
        public ushort CTRating;
        public ushort VirtPlug;
        public byte BrkrType;
        public ushort LTPickup;
        public ushort LTDelay;
        public ushort STPickup;
        public ushort STDelay;
        public byte STI2T;
        public byte GFType;
        public ushort GFPickup;
        public ushort GFDelay;
        public byte GFI2T;
        public byte GFQTType;
        public ushort GFQTPickup;
        public ushort QTInstPickup;
        public byte InstantEnabled;
        public ushort InstantPickup;
        public byte NeutralProtection;
        public byte IC1Enabled;
        public ushort IC1Pickup;
        public byte IC2Enabled;
        public ushort IC2Pickup;
        public ushort FVTripRelay;
    }

    /// <summary>
    /// The settings from FormSysSet.REL_3_VERSION on: NeutralProtection is the NP type and
    /// NPPickup its pickup in percent.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DeviceSettings2
    {
        public byte STRType;
        public byte Frequency;
        public ushort CTRating;
        public ushort VirtPlug;
        public byte BrkrType;
        public ushort LTPickup;
        public ushort LTDelay;
        public ushort STPickup;
        public ushort STDelay;
        public byte STI2T;
        public byte GFType;
        public ushort GFPickup;
        public ushort GFDelay;
        public byte GFI2T;
        public byte GFQTType;
        public ushort GFQTPickup;
        public ushort QTInstPickup;
        public byte InstantEnabled;
        public ushort InstantPickup;
        public byte NeutralProtection;
        public byte NPPickup;
        public byte IC1Enabled;
        public ushort IC1Pickup;
        public byte IC2Enabled;
        public ushort IC2Pickup;
        public ushort FVTripRelay;
    }

    public class SystemSettings
    {
        public byte STRType;
        public ushort CTRating;
        public byte BrkrType;
        public ushort VirtPlug;
        public byte Frequency;
    }

    /// <summary>
    /// One recorded trip. TripStatus bits are TripHistory.TripStatus; currents of 0xFFFF are
    /// beyond the measurable range; BCT is the breaker clearing time in tenths of a millisecond.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TripData
    {
        public byte TripType;
        public byte TripStatus;
        public ushort CTRating;
        public ushort Ia;
        public ushort Ib;
        public ushort Ic;
        public ushort In;
        public ushort Igf;
        public ushort Vab;
        public ushort Vbc;
        public ushort Vca;
        public ushort BCT;
        public TimeDate Time;
    }

    /// <summary>
    /// The trip counters by kind and the last trips, newest first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TripHist
    {
        public ushort LT;
        public ushort ST;
        public ushort GF;
        public ushort QTGF;
        public ushort InstAT;
        public ushort InstDT;
        public ushort InstQTAT;
        public ushort InstQTDT;
        public ushort ZSIST;
        public ushort ZSIGF;
        public ushort NOL;
        public ushort Temperature;
        public ushort UV;
        public ushort OV;
        public ushort Modbus;
        public ushort STT;
        public ushort SBEvt;
        public int NumBuffers;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public TripData[] TripBuf;
    }

    public class TripHistory
    {
        [Flags]
        public enum TripStatus : byte
        {
            TRIP_COMPLETE = 16,
            VOLTAGES_ENABLED = 32,
            COMM_FAILURE = 64,
        }

        public TripHist Trips;
    }

    public class TripDescriptor
    {
        public TRIP_TYPE TripType;
        public string Name;
        public ushort Counter;

        public TripDescriptor(TRIP_TYPE tripType, string name, string shortName, ushort counter)
        {
            TripType = tripType;
            Name = name;
            Counter = counter;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ModbusConfiguration
    {
        public byte Enabled;
        public byte RS485Addr;
        public byte RS485BaudRate;
        public byte RS485Parity;
        public byte ReplyDelay;
    }

    /// <summary>
    /// Addresses hold a.b.c.d with a in the lowest byte. SSID and Password are ASCII, padded
    /// with zeros.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class NetworkSetup
    {
        public byte DHCP;
        public uint IPAddress;
        public uint Mask;
        public uint Gateway;
        public uint DNS1;
        public uint DNS2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] SSID = new byte[32];
        public byte SecurityType;
        public byte EncryptType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Password = new byte[32];
        public byte Save;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NetworkAdaperState
    {
        public byte State;
    }
}
