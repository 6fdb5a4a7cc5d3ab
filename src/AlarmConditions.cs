using System;

namespace AC_PRO_MP
{
    /// <summary>
    /// The rows of the alarm list, one per bit of StatusTU.Status (bit 0 first): the text shown
    /// when the bit is set, the text shown when it is clear, and which of the two is shown.
    /// processStatus scans only bits 0, 3, 4, 5, 17 and 13 (or 21 in its place).
    /// </summary>
    public class AlarmConditions
    {
        public enum DISPLAY_TYPE { SET_DISPLAY, CLR_DISPLAY, BOTH_DISPLAY };

        public static readonly Tuple<string, string, DISPLAY_TYPE>[] Status =
        {
            Tuple.Create("Trip Unit Error", "", DISPLAY_TYPE.SET_DISPLAY),              // 0
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 1
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 2
            Tuple.Create("Breaker Open", "Breaker Closed", DISPLAY_TYPE.BOTH_DISPLAY),  // 3
            Tuple.Create("Over Temperature Alarm", "", DISPLAY_TYPE.SET_DISPLAY),       // 4
            Tuple.Create("Battery Low", "", DISPLAY_TYPE.SET_DISPLAY),                  // 5
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 6
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 7
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 8
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 9
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 10
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 11
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 12
            // Bit 21 is shown instead of bit 13 when only bit 21 is set; both tell Quick-Trip.
            Tuple.Create("Quick-Trip On", "Quick-Trip Off", DISPLAY_TYPE.BOTH_DISPLAY), // 13
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 14
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 15
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 16
            Tuple.Create("Voltage Measured", "Voltage Not Measured", DISPLAY_TYPE.BOTH_DISPLAY), // 17
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 18
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 19
            Tuple.Create("", "", DISPLAY_TYPE.SET_DISPLAY),                             // 20
            Tuple.Create("Quick-Trip On", "Quick-Trip Off", DISPLAY_TYPE.BOTH_DISPLAY)  // 21
        };
    }
}
