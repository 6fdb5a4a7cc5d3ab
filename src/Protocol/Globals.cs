namespace AC_PRO_MP
{
    /// <summary>
    /// Protocol constants shared by the program and the trip unit. The message type codes are
    /// the ones on the wire; a code named both here and in MsgDescr has the same value in both.
    /// </summary>
    public static class GLOBALS
    {
        public enum MSG_TYPE : byte
        {
            MSG_TYPE_ACK = 1,
            MSG_TYPE_NAK = 2,
            MSG_TYPE_CONNECT = 3,
            MSG_TYPE_GET_SW_VER = 4,
            MSG_TYPE_SW_VER_RSP = 5,
            MSG_TYPE_GET_SERIAL_NO = 6,
            MSG_TYPE_SERIAL_NO_RSP = 7,
            MSG_TYPE_GET_BRK_NAME = 8,
            MSG_TYPE_BRK_NAME_RSP = 9,
            MSG_TYPE_GET_STATUS = 11,
            MSG_TYPE_TRIP_UNIT_STATUS = 12,
            MSG_TYPE_GET_SETTINGS = 17,
            MSG_TYPE_SETTINGS1_RSP = 18,
            MSG_TYPE_TRIP_HISTORY = 20,
            MSG_TYPE_TRIP_HISTORY_RSP = 21,
            MSG_TYPE_GET_SAMPLES = 22,
            MSG_TYPE_SAMPLES_RSP = 23,
            MSG_TYPE_GET_MEASUREMENTS = 24,
            MSG_TYPE_MEASUREMENTS_RSP = 25,
            MSG_TYPE_GET_ALARMS = 32,
            MSG_TYPE_ALARMS_RSP = 33,
            MSG_TYPE_GET_MODBUS_CONFIG = 64,
            MSG_TYPE_MODBUS_CONFIG_RSP = 65,
            MSG_TYPE_SET_MODBUS_CONFIG = 66,
            MSG_TYPE_BAUD_RATES_RSP = 67,
            MSG_TYPE_GET_DYNAMICS = 89,
            MSG_TYPE_DYNAMICS_RSP = 90,
            MSG_TYPE_GET_SAMPLES_RMS = 91,
            MSG_TYPE_SAMPLES_RMS_RSP = 92,
            MSG_TYPE_SETTINGS2_RSP = 108,
            MSG_TYPE_NETWORK_SETTINGS_RSP = 161,
            MSG_TYPE_GET_NETWORK_STATE = 163,
            MSG_TYPE_NETWORK_STATE_RSP = 164,
        }

        public enum MSG_VERSION : byte
        {
            MSG_VERSION_NUM = 1,
        }

        public enum MSG_ADDRESS : byte
        {
            MSG_ADDRESS_PC = 1,
            MSG_ADDRESS_TRIP = 2,
        }

        public enum GLOBALS_TYPE : ushort
        {
            GLOBALS_SECURITY_VIOLATION = 100,
        }

        public enum TU_STAT : uint
        {
            TU_STAT_COM_MSK = 0x400,
        }
    }

    /// <summary>
    /// Commands of the Device, Trip History, Readings and Network menus.
    /// </summary>
    public enum MsgDescr : byte
    {
        BRKR_NAME = 10,
        SET_TIMEDATE = 13,
        CLR_TRIP_HIST = 26,
        EN_RESET = 27,
        FV_RESET = 28,
        DECOMMISSION = 29,
        FW_START = 120,
        FW_BLOCK = 121,
        FW_END = 122,
        GET_NET_SETUP = 160,
        GET_NET_SETUP_RESPONSE = 161,
        SET_NET_SETUP = 162,
        SET_NET_ADPTR_STATE = 165,
        NET_WEB_USER_PW = 166,
        TRIP_UNIT_USER_PW = 167,
    }

    public enum MSG_NAK_TYPE : ushort
    {
        NAK_CHECKSUM = 1,
        NAK_SEQ = 2,
        NAK_INV_LENGTH = 3,
        NAK_INV_RSP = 4,
    }

    public enum CONNECTION_TYPE
    {
        NONE,
        USB,
        WIFI,
    }

    /// <summary>
    /// The STR types that the LT pickup handler names; the value is DeviceSettings.STRType.
    /// </summary>
    public enum STR_TYPE : byte
    {
        STR3 = 3,
        ST110 = 4,
        STR_MP_II_2014 = 5,
        ATS14 = 6,
    }

    /// <summary>
    /// TripData.TripType. Codes 1 to 4 are the instantaneous trips, whose currents are shown as
    /// "> Pick-up".
    /// </summary>
    public enum TRIP_TYPE : byte
    {
        TRIP_TYPE_INST_ANALOG = 1,
        TRIP_TYPE_INST_DIGITAL = 2,
        TRIP_TYPE_INST_QT_ANALOG = 3,
        TRIP_TYPE_INST_QT_DIGITAL = 4,
        TRIP_TYPE_LT = 5,
        TRIP_TYPE_ST = 6,
        TRIP_TYPE_GF = 7,
        TRIP_TYPE_GF_QT = 8,
        TRIP_TYPE_ZSI_ST = 9,
        TRIP_TYPE_ZSI_GF = 10,
        TRIP_TYPE_NOL = 11,
        TRIP_TYPE_CT_TEMPERATURE = 12,
        TRIP_TYPE_UV = 13,
        TRIP_TYPE_OV = 14,
        TRIP_TYPE_FORCED = 15,
        TRIP_TYPE_SAFETY = 16,
        TRIP_TYPE_SLUGGISH_BRK = 17,
    }

    /// <summary>
    /// Bits of DeviceSettings.FVTripRelay.
    /// </summary>
    public enum TRIP_RELAY_TYPE : ushort
    {
        LT = 1,
        ST = 2,
        I = 4,
        GF = 8,
        QTI = 16,
        QTGF = 32,
        OT = 64,
        SB = 128,
        NOL = 256,
    }

    /// <summary>
    /// Bits of StatusTU.Status.
    /// </summary>
    public enum StatConfig : uint
    {
        trip = 0x4,
        voltageMeasured = 0x20000,
    }

    public enum NET_ADPTR_CMD : byte
    {
        NET_ADPTR_RESTART = 1,
        NET_ADPTR_CONNECT = 2,
        NET_ADPTR_DISCONNECT = 3,
        NET_ADPTR_FACTORY = 4,
    }
}
