namespace AbstractParser.Properties
{
    /// <summary>
    /// Aerodrome tables of the parsers: runway designators per ICAO index and the ICAO indexes
    /// each communication centre reports on.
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

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>11</string>\r\n  <string>29</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNKL
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNKL"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>02</string>\r\n  <string>20</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNKM
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNKM"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>06</string>\r\n  <string>24</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNKY
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNKY"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>02</string>\r\n  <string>20</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNAA
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNAA"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>03</string>\r\n  <string>21</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNIS
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNIS"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>05</string>\r\n  <string>23</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNIB
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNIB"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>09</string>\r\n  <string>27</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNKI
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNKI"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>10</string>\r\n  <string>28</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNIW
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNIW"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>01</string>\r\n  <string>19</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNIP
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNIP"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>01</string>\r\n  <string>19</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUOTT
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUOTT"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>01</string>\r\n  <string>19</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUOOO
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUOOO"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>02</string>\r\n  <string>20</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUOIG
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUOIG"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>01</string>\r\n  <string>19</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUOOW
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUOOW"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>11</string>\r\n  <string>29</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUOII
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUOII"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>01</string>\r\n  <string>19</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUOHH
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUOHH"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>04</string>\r\n  <string>22</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNIT
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNIT"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>02</string>\r\n  <string>20</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NumbersOfUNAU
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["NumbersOfUNAU"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNKL</string>\r\n  <string>UNKM</string>\r\n  <string>UNIT</string>\r\n  <string>UNIW</string>\r\n  <string>UNIB</string>\r\n  <string>UNIS</string>\r\n  <string>UNKI</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection PossibleKremIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PossibleKremIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNAA</string>\r\n  <string>UOII</string>\r\n  <string>UOTT</string>\r\n  <string>UNKY</string>\r\n  <string>UNAU</string>\r\n  <string>UNIP</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection PossibleKrabIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PossibleKrabIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UOOO</string>\r\n  <string>UOIG</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection PossibleKrnoIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PossibleKrnoIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNKM</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrimIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrimIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNIS</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKresIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKresIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNKI</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrkdIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrkdIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNIW</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrvnIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrvnIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UOTT</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrtrIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrtrIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNIB</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrbkIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrbkIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNKY</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrkiIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrkiIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UNIP</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrptIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrptIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UOHH</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrthIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrthIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UOII</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrigIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrigIcaos"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>UOIG</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection MetarPossibleKrcbIcaos
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["MetarPossibleKrcbIcaos"]));
            }
        }
    }
}
