namespace ClientSocketGUI.Properties
{
    /// <summary>
    /// Settings of the program: hosts, the shared data folder and its file names, editor and
    /// printing options. User-scoped values are the ones the program or its settings windows
    /// change and save; the others come from the program's configuration file.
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

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MeteoData")]
        public string RoolFolder
        {
            get
            {
                return ((string)(this["RoolFolder"]));
            }
            set
            {
                this["RoolFolder"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Messages")]
        public string MessagesFolder
        {
            get
            {
                return ((string)(this["MessagesFolder"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SavedTemplateMsgs")]
        public string SavedTemplateMsgsFolder
        {
            get
            {
                return ((string)(this["SavedTemplateMsgsFolder"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SavedTemplateUnsentMsgs")]
        public string SavedTemplateUnsentMsgsFolder
        {
            get
            {
                return ((string)(this["SavedTemplateUnsentMsgsFolder"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MapsCache")]
        public string MapsCacheDirectory
        {
            get
            {
                return ((string)(this["MapsCacheDirectory"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Configuration")]
        public string ConfigurationDirectoryName
        {
            get
            {
                return ((string)(this["ConfigurationDirectoryName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Layouts")]
        public string LayoutConfigurationDirectoryName
        {
            get
            {
                return ((string)(this["LayoutConfigurationDirectoryName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("windowLayout.xml")]
        public string BarLayoutFile
        {
            get
            {
                return ((string)(this["BarLayoutFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GametTemplates.xml")]
        public string GametTemplatesFileName
        {
            get
            {
                return ((string)(this["GametTemplatesFileName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ForecastGroups.xml")]
        public string ForecastGroupsFileNane
        {
            get
            {
                return ((string)(this["ForecastGroupsFileNane"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SigmetTemplates.xml")]
        public string SigmetTemplatesFileName
        {
            get
            {
                return ((string)(this["SigmetTemplatesFileName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UserNotifications.xml")]
        public string UserNotificationsListFileName
        {
            get
            {
                return ((string)(this["UserNotificationsListFileName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("VipTemplates.xml")]
        public string VipTemplatesFileName
        {
            get
            {
                return ((string)(this["VipTemplatesFileName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WarepTemplates.xml")]
        public string WarepTemplatesFileName
        {
            get
            {
                return ((string)(this["WarepTemplatesFileName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WarepStationIndexTemplates.xml")]
        public string WarepStationIndexTemplatesFileName
        {
            get
            {
                return ((string)(this["WarepStationIndexTemplatesFileName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("templates.pls")]
        public string TemplatesListFile
        {
            get
            {
                return ((string)(this["TemplatesListFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Templates")]
        public string TemplatesFolder
        {
            get
            {
                return ((string)(this["TemplatesFolder"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Users.json")]
        public string UsersListFile
        {
            get
            {
                return ((string)(this["UsersListFile"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MsgSoundFile
        {
            get
            {
                return ((string)(this["MsgSoundFile"]));
            }
            set
            {
                this["MsgSoundFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired
        {
            get
            {
                return ((bool)(this["UpgradeRequired"]));
            }
            set
            {
                this["UpgradeRequired"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22")]
        public int EditorFontSize
        {
            get
            {
                return ((int)(this["EditorFontSize"]));
            }
            set
            {
                this["EditorFontSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string UnimasIpAddress
        {
            get
            {
                return ((string)(this["UnimasIpAddress"]));
            }
            set
            {
                this["UnimasIpAddress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5010")]
        public int UnimasPort
        {
            get
            {
                return ((int)(this["UnimasPort"]));
            }
            set
            {
                this["UnimasPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int UnimasTimeout
        {
            get
            {
                return ((int)(this["UnimasTimeout"]));
            }
            set
            {
                this["UnimasTimeout"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("P;Q")]
        public string MapKeyStartWith
        {
            get
            {
                return ((string)(this["MapKeyStartWith"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int MaxMsgValidDurationInHours
        {
            get
            {
                return ((int)(this["MaxMsgValidDurationInHours"]));
            }
            set
            {
                this["MaxMsgValidDurationInHours"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Immediately")]
        public global::AbstractParser.Enums.ParseMode ParserMode
        {
            get
            {
                return ((global::AbstractParser.Enums.ParseMode)(this["ParserMode"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int ParsingDelayMilliseconds
        {
            get
            {
                return ((int)(this["ParsingDelayMilliseconds"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsObserveMessageFolder
        {
            get
            {
                return ((bool)(this["IsObserveMessageFolder"]));
            }
            set
            {
                this["IsObserveMessageFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Outgoing")]
        public string ObserveMessageFolderPath
        {
            get
            {
                return ((string)(this["ObserveMessageFolderPath"]));
            }
            set
            {
                this["ObserveMessageFolderPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("KOI8-R")]
        public string ObserveMessageCodepage
        {
            get
            {
                return ((string)(this["ObserveMessageCodepage"]));
            }
            set
            {
                this["ObserveMessageCodepage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:5011/")]
        public string WebServiceAddress
        {
            get
            {
                return ((string)(this["WebServiceAddress"]));
            }
            set
            {
                this["WebServiceAddress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:5011/")]
        public string InnerWebServiceAddress
        {
            get
            {
                return ((string)(this["InnerWebServiceAddress"]));
            }
            set
            {
                this["InnerWebServiceAddress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseInnerUrl
        {
            get
            {
                return ((bool)(this["UseInnerUrl"]));
            }
            set
            {
                this["UseInnerUrl"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SP")]
        public string SpeciTypes
        {
            get
            {
                return ((string)(this["SpeciTypes"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FC FT")]
        public string TafTypes
        {
            get
            {
                return ((string)(this["TafTypes"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WS WV WC")]
        public string SigmetTypes
        {
            get
            {
                return ((string)(this["SigmetTypes"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WA")]
        public string AirmetTypes
        {
            get
            {
                return ((string)(this["AirmetTypes"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FA")]
        public string GametTypes
        {
            get
            {
                return ((string)(this["GametTypes"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int StoreMsgsHours
        {
            get
            {
                return ((int)(this["StoreMsgsHours"]));
            }
            set
            {
                this["StoreMsgsHours"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsSaveUnsentMessage
        {
            get
            {
                return ((bool)(this["IsSaveUnsentMessage"]));
            }
            set
            {
                this["IsSaveUnsentMessage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Use2400InWgWbWarning
        {
            get
            {
                return ((bool)(this["Use2400InWgWbWarning"]));
            }
            set
            {
                this["Use2400InWgWbWarning"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExternalNetworkAdapterMac
        {
            get
            {
                return ((string)(this["ExternalNetworkAdapterMac"]));
            }
            set
            {
                this["ExternalNetworkAdapterMac"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LinePrinterName
        {
            get
            {
                return ((string)(this["LinePrinterName"]));
            }
            set
            {
                this["LinePrinterName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LinePrinterLinesBefore
        {
            get
            {
                return ((int)(this["LinePrinterLinesBefore"]));
            }
            set
            {
                this["LinePrinterLinesBefore"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LinePrinterLinesAfter
        {
            get
            {
                return ((int)(this["LinePrinterLinesAfter"]));
            }
            set
            {
                this["LinePrinterLinesAfter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:5011")]
        public string MapServerUrl
        {
            get
            {
                return ((string)(this["MapServerUrl"]));
            }
            set
            {
                this["MapServerUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MapUser
        {
            get
            {
                return ((string)(this["MapUser"]));
            }
            set
            {
                this["MapUser"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MapPassword
        {
            get
            {
                return ((string)(this["MapPassword"]));
            }
            set
            {
                this["MapPassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF0000")]
        public string ColorMapPolygon
        {
            get
            {
                return ((string)(this["ColorMapPolygon"]));
            }
            set
            {
                this["ColorMapPolygon"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#0000FF")]
        public string ColorMapHint
        {
            get
            {
                return ((string)(this["ColorMapHint"]));
            }
            set
            {
                this["ColorMapHint"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeteoOrganizationName
        {
            get
            {
                return ((string)(this["MeteoOrganizationName"]));
            }
            set
            {
                this["MeteoOrganizationName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CurrentUserName
        {
            get
            {
                return ((string)(this["CurrentUserName"]));
            }
            set
            {
                this["CurrentUserName"] = value;
            }
        }

        /// <summary>
        /// No default: it reads null until the administrator sets it in the program's
        /// configuration file, so no typed password matches it before then.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AdminToken
        {
            get
            {
                return ((string)(this["AdminToken"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VisualFlightReportGridFilter_IsEnabled
        {
            get
            {
                return ((bool)(this["VisualFlightReportGridFilter_IsEnabled"]));
            }
            set
            {
                this["VisualFlightReportGridFilter_IsEnabled"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VisualFlightReportGridFilter_IpAddress
        {
            get
            {
                return ((string)(this["VisualFlightReportGridFilter_IpAddress"]));
            }
            set
            {
                this["VisualFlightReportGridFilter_IpAddress"] = value;
            }
        }
    }
}
