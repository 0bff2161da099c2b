namespace Gamet.Properties
{
    /// <summary>
    /// GAMET header values and the heights WIND/T must cover.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// ICAO indexes accepted on the first header line and as the ATS unit on the third one.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNKL</string>\r\n  <string>UNAA</string>\r\n  <string>UOOO</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection PossibleIndexesIcao
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PossibleIndexesIcao"]));
            }
        }

        /// <summary>
        /// FIR names accepted as the second word of the third header line.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>KRASNOYARSK</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection PossibleCities
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PossibleCities"]));
            }
        }

        /// <summary>
        /// Heights in metres that WIND/T must list.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>300</string>\r\n  <string>600</string>\r\n  <string>900</string>\r\n  <string>1500</string>\r\n  <string>2000</string>\r\n  <string>3000</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection RequiresHeights
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["RequiresHeights"]));
            }
        }
    }
}
