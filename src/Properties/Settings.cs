/*
 * Declares two user-scoped typed settings, each read and written through the
 * ApplicationSettingsBase indexer and falling back to its declared default.
 */
using System.Configuration;

namespace KeyboardIndicator.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One synchronized wrapper is built on first use of the class and shared by every caller
        /// through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("text")]
        public string Setting1
        {
            get
            {
                return (string)this["Setting1"];
            }
            set
            {
                this["Setting1"] = value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Setting2
        {
            get
            {
                // The indexer returns object, so the stored value, including the default "0" once
                // converted, is unboxed to int.
                return (int)this["Setting2"];
            }
            set
            {
                this["Setting2"] = value;
            }
        }
    }
}
