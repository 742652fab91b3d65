/*
 * Sets application settings from command-line arguments of the form Name=value, then calls Save on
 * CustomSettings.Default.
 */
using System.ComponentModel;

namespace KeyboardIndicator
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                // Splitting at the first '=' only lets the value itself contain '='.
                string[] pair = arg.Split(new char[] { '=' }, 2);
                System.Reflection.PropertyInfo prop = Properties.Settings.Default.GetType().GetProperty(pair[0]);
                // Any exception here, such as an unknown name or an unconvertible value, ends the
                // run before saving.
                prop.SetValue(Properties.Settings.Default, TypeDescriptor.GetConverter(prop.PropertyType).ConvertFromString(pair[1]), null);
            }
            CustomSettings.Default.Save();
        }
    }
}
