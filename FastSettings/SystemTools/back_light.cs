namespace SystemTools
{
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    /// <summary>
    /// The backlight of an HTC device: brightness on battery, 0..10, and automatic light
    /// detection, 1 on and 0 off.
    /// </summary>
    public static class back_light
    {
        /// <summary>
        /// Automatic light detection is kept in this registry key as the DWORD LightDetectOn.
        /// </summary>
        private const string backlight_key = @"HKEY_CURRENT_USER\ControlPanel\Backlight";

        [DllImport("HTCUtil.dll")]
        private static extern int HTCUtilGetOnBatteryBrightnessLevel(ref int level);

        [DllImport("HTCUtil.dll")]
        private static extern int HTCUtilSetOnBatteryBrightnessLevel(ref int level);

        public static int brightness
        {
            get
            {
                // If the call fails and leaves level alone, the brightness reads as 0.
                int level = 0;
                HTCUtilGetOnBatteryBrightnessLevel(ref level);
                return level;
            }
            set { HTCUtilSetOnBatteryBrightnessLevel(ref value); }
        }

        public static int lightdetection
        {
            // A missing key gives null and a missing value gives the default, so both read as 0,
            // off.
            get { return (int)(Registry.GetValue(backlight_key, "LightDetectOn", 0) ?? 0); }
            set { Registry.SetValue(backlight_key, "LightDetectOn", value); }
        }
    }
}
