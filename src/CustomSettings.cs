using System;
using System.ComponentModel;
using System.Configuration;

namespace KeyboardIndicator
{
    internal sealed class CustomSettings
    {
        /// <summary>
        /// One shared instance, created when the class is first used, reads the config file once.
        /// </summary>
        private static CustomSettings defaultInstance = new CustomSettings();

        private System.Configuration.Configuration m_Config;

        public static CustomSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public CustomSettings()
        {
            // ConfigurationUserLevel.None opens the application's own exe config file, not a
            // per-user file, so user settings are written there.
            m_Config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
        }

        public void Save()
        {
            // Only the first section under "userSettings" is written; any further sections there
            // are left untouched.
            System.Configuration.ClientSettingsSection section = m_Config.GetSectionGroup("userSettings").Sections.Get(0) as System.Configuration.ClientSettingsSection;
            foreach (System.Configuration.SettingElement setelm in section.Settings)
            {
                string propname = setelm.Name; // "Setting1" For example
                // Each stored setting name must match a property on Properties.Settings.Default,
                // otherwise prop is null and the next call throws.
                System.Reflection.PropertyInfo prop = Properties.Settings.Default.GetType().GetProperty(propname);
                // Get the current value of the matching settings property
                object dataraw = prop.GetValue(Properties.Settings.Default, null);
                // Convert this object into correct string representation, which should be inserted into XML
                string newval = TypeDescriptor.GetConverter(prop.PropertyType).ConvertToInvariantString(dataraw);
                // Set the new value into appropriate XML place
                setelm.Value.ValueXml.InnerText = newval;
            }
            // Allow to save
            section.SectionInformation.ForceSave = true;
            // And Flush!
            m_Config.Save(System.Configuration.ConfigurationSaveMode.Full);
        }
    }
}
