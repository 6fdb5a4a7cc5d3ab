namespace AC_PRO_MP.Properties
{
    using System.Configuration;

    /// <summary>
    /// User settings kept between runs: the phase colours chosen in the View menu, stored under
    /// frmMPAPP.COLOR_TAG.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("USA")]
        public string PhaseColors
        {
            get { return (string)this["PhaseColors"]; }
            set { this["PhaseColors"] = value; }
        }
    }
}
