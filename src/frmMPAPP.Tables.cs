using System;
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        // GF and QT GF types; index 0 turns the protection off and index 2 is the inverse GF.
        private static readonly string[] GF_TYPE = { "Disabled", "Residual", "Inverse" };

        // Neutral protection types (REL_3_VERSION on); index 0 turns it off.
        private static readonly string[] NP_TYPE = { "Disabled", "Trip", "Alarm" };

        // LT pickups: multiples of the CT rating (types 1, 3, 5) or of the virtual plug (2, 4, 6).
        private static readonly float[] LTPU = { 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f };
        private static readonly float[] LTPUL = { 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f };

        // LT delays of the M class (types 5, 6).
        private static readonly ushort[] LTDelay = { 20, 40, 70, 100, 120, 150, 200, 240 };

        // ST pickups: multiples of the LT pickup.
        private static readonly float[] STPU = { 1.5f, 2f, 2.5f, 3f, 4f, 5f, 6f, 7f, 8f, 9f, 10f };

        // ST delays in seconds (stored in tenths). GF delays use entries 1 on.
        private static readonly decimal[] STDelay = { 0.1m, 0.2m, 0.3m, 0.4m, 0.5m };

        // Instantaneous pickups, multiples of the CT rating, one zero-terminated row per CT group
        // (InstCT): 18M for air breakers, 58U for magnetic ones.
        private static readonly int[,] inst18M =
        {
            { 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 0, 0 },
            { 2, 3, 4, 5, 6, 7, 8, 9, 10, 0, 0, 0 },
            { 2, 3, 4, 5, 6, 7, 8, 0, 0, 0, 0, 0 }
        };

        private static readonly int[,] inst58U =
        {
            { 2, 3, 4, 5, 6, 8, 10, 12, 15, 0, 0, 0 },
            { 2, 3, 4, 5, 6, 8, 10, 12, 0, 0, 0, 0 },
            { 2, 3, 4, 5, 6, 8, 10, 0, 0, 0, 0, 0 }
        };

        // Row of inst18M, inst58U and inst38S for each CT index (100 ... 4000).
        private static readonly int[] InstCT = { 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 2 };

        // LS/LSI instantaneous pickups: multiples of the LT pickup.
        private static readonly float[] inst28D = { 1.5f, 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f, 10f, 12f };

        // The single instantaneous pickup of types 3 and 4, a multiple of the CT rating.
        private static readonly int[] inst38S = { 12, 10, 8 };

        // GF pickups per CT index: 20% to 60% of the CT rating, none above 1200, zero-terminated.
        private static readonly decimal[,] GFPU =
        {
            { 20, 30, 40, 50, 60, 0, 0 },           // 100
            { 30, 45, 60, 75, 90, 0, 0 },           // 150
            { 40, 60, 80, 100, 120, 0, 0 },         // 200
            { 50, 75, 100, 125, 150, 0, 0 },        // 250
            { 80, 120, 160, 200, 240, 0, 0 },       // 400
            { 120, 180, 240, 300, 360, 0, 0 },      // 600
            { 160, 240, 320, 400, 480, 0, 0 },      // 800
            { 200, 300, 400, 500, 600, 0, 0 },      // 1000
            { 240, 360, 480, 600, 720, 0, 0 },      // 1200
            { 320, 480, 640, 800, 960, 0, 0 },      // 1600
            { 400, 600, 800, 1000, 1200, 0, 0 },    // 2000
            { 500, 750, 1000, 0, 0, 0, 0 },         // 2500
            { 600, 900, 1200, 0, 0, 0, 0 },         // 3000
            { 640, 960, 0, 0, 0, 0, 0 },            // 3200
            { 800, 1200, 0, 0, 0, 0, 0 }            // 4000
        };

        // IC1 and IC2 pickups: multiples of the LT pickup.
        private static readonly float[] Ic1PU = { 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f };
        private static readonly float[] Ic2PU = { 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f };

        // Highest QT instantaneous pickup per CT index: 6 x CT rating.
        private static readonly int[] maxQT_IT = { 600, 900, 1200, 1500, 2400, 3600, 4800, 6000, 7200, 9600, 12000, 15000, 18000, 19200, 24000 };

        // Units and colours of the waveform channels Va, Vb, Vc, Ia, Ib, Ic, In, Ig.
        private static readonly string[] UNITS = { "V", "V", "V", "A", "A", "A", "A", "A" };

        private static readonly Color[] COLORS_US = { Color.Black, Color.Red, Color.Blue, Color.Black, Color.Red, Color.Blue, Color.Gray, Color.Green };
        private static readonly Color[] COLORS_CA = { Color.Red, Color.Black, Color.Blue, Color.Red, Color.Black, Color.Blue, Color.Gray, Color.Green };
        private static readonly Color[] COLORS_EU = { Color.Brown, Color.Black, Color.Gray, Color.Brown, Color.Black, Color.Gray, Color.Blue, Color.Olive };

        // The colours in use; declared after COLORS_US so that it starts as the US set.
        private static Color[] COLORS = COLORS_US;

        private const string COLOR_NAME_USA = "USA";
        private const string COLOR_NAME_CA = "Canada";
        private const string COLOR_NAME_EU = "EU";
        // Name of the Settings property that keeps the chosen phase colours.
        private const string COLOR_TAG = "PhaseColors";

        private const string APPLY_QUESTION = "The settings shown will be sent to the Trip Unit and take effect immediately.\r\nDo you want to apply them?";
        private const string FRAM_QUESTION = "The Trip Unit will be decommissioned: its settings return to the factory defaults and it must be set up again.\r\nDo you want to continue?";
    }
}
