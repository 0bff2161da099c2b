using System.Reflection;

namespace ClientSocketGUI.Utils
{
    public static class Constants
    {
        public static string FormTitle = $"АРМ Метеоролога ({Assembly.GetExecutingAssembly().GetName().Version})";
        public static string CurrentVersion = $"{Assembly.GetExecutingAssembly().GetName().Version}";
    }
}
