/*
 * Builds configuration folder paths from application settings. The common directory sits under
 * RoolFolder, and the layout directory is nested one level inside it, so the layout path always
 * begins with the common path.
 */
using System.IO;
using ClientSocketGUI.Properties;

namespace ClientSocketGUI.Utils
{
    public static class ConfigurationStorageHelper
    {
        public static string GetCommonConfigurationPath()
        {
            return Path.Combine(Settings.Default.RoolFolder, Settings.Default.ConfigurationDirectoryName);
        }

        public static string GetLayoutConfigurationPath()
        {
            return Path.Combine(Settings.Default.RoolFolder, 
                                Settings.Default.ConfigurationDirectoryName, 
                                Settings.Default.LayoutConfigurationDirectoryName);
        }
    }
}
