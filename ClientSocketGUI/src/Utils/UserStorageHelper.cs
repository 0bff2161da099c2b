/*
 * Returns the "Meteo" folder under the user's roaming application data folder, creating it on
 * first use so callers can write to it directly.
 */
using System;
using System.IO;

namespace ClientSocketGUI.Utils
{
    public static class UserStorageHelper
    {
        public static string GetUserDataPath()
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, "Meteo");

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }
    }
}
