/*
 * Holds the shared window title, the version text and the regex mask keys used by templates; both
 * strings come from the executing assembly's version.
 */
using System.Reflection;

namespace ClientSocketGUI.Utils
{
    public static class Constants
    {
        public static string FormTitle = $"АРМ Метеоролога ({Assembly.GetExecutingAssembly().GetName().Version})";
        public static string CurrentVersion = $"{Assembly.GetExecutingAssembly().GetName().Version}";

        public static class Regexp
        {
            /// <summary>
            /// Values of TemplateOption.RegexMask in the template files.
            /// </summary>
            public static class Keys
            {
                public const string DateYYGGGG = "DateYYGGGG";
            }
        }
    }
}
