namespace LansaNo.TelneTo.Common.Properties
{
    /// <summary>
    /// The settings designer generates this class, so changes made here are lost when it
    /// regenerates; change values in the settings file instead. Application-scoped properties have
    /// no setter and read the application config, falling back to their DefaultSettingValue.
    /// User-scoped properties can be set and are kept per user.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// One instance is shared by the whole process. Synchronized wraps it so that reads and
        /// writes through the indexer are serialized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The cast unboxes, so it only works while the setting's declared type stays int.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int ErrorLogLimit
        {
            get
            {
                return ((int)(this["ErrorLogLimit"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Catseye2Detector")]
        public string Catseye2DetectorMutexName
        {
            get
            {
                return ((string)(this["Catseye2DetectorMutexName"]));
            }
        }

        /// <summary>
        /// The name is built with string.Format using two arguments; for example, "A" and "1" give
        /// "TelneTo_A_1". A format with more placeholders than the arguments passed throws a
        /// FormatException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TelneTo_{0}_{1}")]
        public string TelneToMutexFormat
        {
            get
            {
                return ((string)(this["TelneToMutexFormat"]));
            }
        }

        /// <summary>
        /// This is kept as a string so the leading zeros of "0000" survive; read as an int it would
        /// come back as 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string Catseye2VendorID
        {
            get
            {
                return ((string)(this["Catseye2VendorID"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string Catseye2ProductID
        {
            get
            {
                return ((string)(this["Catseye2ProductID"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PITREC2")]
        public string NameCardDataDefaultFolderName
        {
            get
            {
                return ((string)(this["NameCardDataDefaultFolderName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("budb")]
        public string BackupDataDefaultFolderName
        {
            get
            {
                return ((string)(this["BackupDataDefaultFolderName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LansaNoTelneTo.exe")]
        public string TelneToExeFileName
        {
            get
            {
                return ((string)(this["TelneToExeFileName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SerialNumber.txt")]
        public string SerialNumberFileName
        {
            get
            {
                return ((string)(this["SerialNumberFileName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TELNETO-PC")]
        public string TelneToPartNumber
        {
            get
            {
                return ((string)(this["TelneToPartNumber"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CATSEYE2")]
        public string Catseye2PartNumber
        {
            get
            {
                return ((string)(this["Catseye2PartNumber"]));
            }
        }

        /// <summary>
        /// The default is a loopback address. Because the setting has no setter, any other target
        /// has to come from the application config.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/versioncheck")]
        public string VersionCheckUrl
        {
            get
            {
                return ((string)(this["VersionCheckUrl"]));
            }
        }

        /// <summary>
        /// The result codes are the strings "0", "1" and "2" and compare as text, so "00" is not
        /// equal to "0".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string VersionCheckResultSuccess
        {
            get
            {
                return ((string)(this["VersionCheckResultSuccess"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string VersionCheckResultNoData
        {
            get
            {
                return ((string)(this["VersionCheckResultNoData"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string VersionCheckResultInvalid
        {
            get
            {
                return ((string)(this["VersionCheckResultInvalid"]));
            }
        }

        /// <summary>
        /// These messages come from config, so they can change without a rebuild. Application
        /// settings do not vary by culture, so the same text shows for every UI language.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("最新のバージョンです。")]
        public string VersionCheckMessageNoUpdate
        {
            get
            {
                return ((string)(this["VersionCheckMessageNoUpdate"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("新しいバージョンがあります。")]
        public string VersionCheckMessageUpdateExists
        {
            get
            {
                return ((string)(this["VersionCheckMessageUpdateExists"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TelneTo")]
        public string TelneToProductName
        {
            get
            {
                return ((string)(this["TelneToProductName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Catseye2")]
        public string Catseye2ProductName
        {
            get
            {
                return ((string)(this["Catseye2ProductName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UsbMonitor.exe")]
        public string UsbMonitorExeFileName
        {
            get
            {
                return ((string)(this["UsbMonitorExeFileName"]));
            }
        }

        /// <summary>
        /// Setting a value changes only the in-memory copy until Save is called on Default, which
        /// writes it to the per-user config.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsNotDisplayNotUsableFolderMessage
        {
            get
            {
                return ((bool)(this["IsNotDisplayNotUsableFolderMessage"]));
            }
            set
            {
                this["IsNotDisplayNotUsableFolderMessage"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsNotDisplayCreateImageMessage
        {
            get
            {
                return ((bool)(this["IsNotDisplayCreateImageMessage"]));
            }
            set
            {
                this["IsNotDisplayCreateImageMessage"] = value;
            }
        }

        /// <summary>
        /// There is no DefaultSettingValue, so the getter returns null until a collection is
        /// assigned; adding to it first needs a null check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection RecentFolders
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["RecentFolders"]));
            }
            set
            {
                this["RecentFolders"] = value;
            }
        }

        /// <summary>
        /// -1 is what the getter returns until the user has saved a value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int FrozenColumnIndex
        {
            get
            {
                return ((int)(this["FrozenColumnIndex"]));
            }
            set
            {
                this["FrozenColumnIndex"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int FrozenRowIndex
        {
            get
            {
                return ((int)(this["FrozenRowIndex"]));
            }
            set
            {
                this["FrozenRowIndex"] = value;
            }
        }

        /// <summary>
        /// Column indexes are stored as strings, so each entry has to be parsed back to int. As
        /// with RecentFolders, the getter returns null until a collection is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection InvisibleColumnIndexes
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["InvisibleColumnIndexes"]));
            }
            set
            {
                this["InvisibleColumnIndexes"] = value;
            }
        }
    }
}
