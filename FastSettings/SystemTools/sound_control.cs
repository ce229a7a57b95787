namespace SystemTools
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    /// <summary>
    /// The phone's multimedia and ring volumes on the sliders' scale 0..5, and its sound mode.
    /// </summary>
    public static class sound_control
    {
        // Windows Mobile keeps the ring volume, 0..5, here.
        private const string ring_key = @"HKEY_CURRENT_USER\ControlPanel\SoundCategories\Ring";
        /// <summary>
        /// Full scale of one 16-bit channel of the wave-out volume.
        /// </summary>
        private const uint channel_max = 0xFFFF;
        private const uint volume_max = 5;

        private const int SND_EVENT_ALL = 0;
        private const int SND_SOUNDTYPE_ON = 0;
        private const int SND_SOUNDTYPE_VIBRATE = 2;
        private const int SND_SOUNDTYPE_NONE = 3;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SNDFILEINFO
        {
            /// <summary>
            /// Inline buffers of 260 UTF-16 characters, not string pointers, so the struct has a
            /// fixed size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szPathName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            public int sstType;
        }

        [DllImport("coredll.dll")]
        private static extern int waveOutGetVolume(IntPtr hwo, out uint pdwVolume);

        [DllImport("coredll.dll")]
        private static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        [DllImport("aygshell.dll")]
        private static extern int SndSetSound(int seSoundEvent, ref SNDFILEINFO pSoundFileInfo, bool fSuppressUI);

        /// <summary>
        /// The wave-out volume: the left channel in the low word, the right in the high word.
        /// </summary>
        public static int media_volume
        {
            get
            {
                uint volume;
                waveOutGetVolume(IntPtr.Zero, out volume);
                // Only the low word, the left channel, is read and scaled down, rounding down:
                // 0x8000 gives 32768 * 5 / 65535 = 2. The product is at most 327675, so it fits in
                // a uint.
                return (int)((volume & channel_max) * volume_max / channel_max);
            }
            set
            {
                // Each step is 13107 per channel: 3 gives 39321, which reads back as exactly 3.
                uint channel = (uint)value * channel_max / volume_max;
                // The same level goes in both words so the two channels stay equal.
                waveOutSetVolume(IntPtr.Zero, (channel << 16) | channel);
            }
        }

        public static int phone_volume
        {
            get { return (int)(Registry.GetValue(ring_key, "InitVol", 0) ?? 0); }
            set { Registry.SetValue(ring_key, "InitVol", value); }
        }

        public static void set_normal_mode()
        {
            set_sound_type(SND_SOUNDTYPE_ON);
        }

        public static void set_vibrate()
        {
            set_sound_type(SND_SOUNDTYPE_VIBRATE);
        }

        public static void set_off()
        {
            set_sound_type(SND_SOUNDTYPE_NONE);
        }

        private static void set_sound_type(int type)
        {
            // Path and display name stay empty; only the sound type is set.
            SNDFILEINFO info = new SNDFILEINFO();
            info.sstType = type;
            // The tests log this call as SndSetSound(0, <type>, 1).
            SndSetSound(SND_EVENT_ALL, ref info, true);
        }
    }
}
