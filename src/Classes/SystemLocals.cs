/*
 * Gives static access to registry keys for the default ringtone, the SMS notification and three
 * clock alarms, reads each alarm's display text, and picks file filters by OS version. Each key
 * property opens its key writable on every read and returns null when the key does not exist; the
 * caller owns the returned key and must close it.
 */
using System;
using Microsoft.Win32;

namespace wToneManager.Classes
{
    public static class SystemLocals
    {
        public static RegistryKey DefaultToneKey
        {
            get
            {
                return Registry.CurrentUser.OpenSubKey(@"ControlPanel\Sounds\RingTone0", true);
            }
        }

        public static RegistryKey SmsToneKey
        {
            get
            {
                return Registry.CurrentUser.OpenSubKey(@"ControlPanel\Notifications\{A877D65B-239C-47a7-9304-0D347F580408}", true);
            }
        }

        /// <summary>
        /// Alarms 0 to 2 live under HKLM, unlike the two ringtone keys, which are under HKCU.
        /// </summary>
        public static RegistryKey Alarm0Key
        {
            get
            {
                return Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Clock\0", true);
            }
        }

        public static RegistryKey Alarm1Key
        {
            get
            {
                return Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Clock\1", true);
            }
        }

        public static RegistryKey Alarm2Key
        {
            get
            {
                return Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Clock\2", true);
            }
        }

        public static string Alarm0Text
        {
            get
            {
                return GetAlarmText(Alarm0Key);
            }
        }

        public static string Alarm1Text
        {
            get
            {
                return GetAlarmText(Alarm1Key);
            }
        }

        public static string Alarm2Text
        {
            get
            {
                return GetAlarmText(Alarm2Key);
            }
        }

        /// <summary>
        /// Closes the key it is given, so each AlarmNText property opens a fresh key. A missing
        /// key or AlarmText value yields "&lt;Нет названия&gt;".
        /// </summary>
        private static string GetAlarmText(RegistryKey key)
        {
            if (key == null) return "<Нет названия>";
            object obj = key.GetValue("AlarmText", "<Нет названия>");
            key.Close();
            return (string)obj;
        }

        public static string SmsToneFilter
        {
            // OS version 5.1 (IsWm5) limits SMS tones to WAV; any other version allows all four
            // extensions.
            get { if (IsWm5) return "*.wav"; else return "*.mp3|*.wma|*.wav|*.mid"; }
        }

        /// <summary>
        /// Alarm tones are limited to WAV regardless of OS version.
        /// </summary>
        public static string AlarmToneFilter
        {
            get { return "*.wav"; }
        }

        /// <summary>
        /// Compares major and minor only, so 5.1 and 5.2 are told apart and any other version makes
        /// both properties false.
        /// </summary>
        public static bool IsWm5
        {
            get
            {
                return Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1;
            }
        }

        public static bool IsWm6
        {
            get
            {
                return Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 2;
            }
        }
    }
}
