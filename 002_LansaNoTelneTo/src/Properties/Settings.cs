/*
 * Exposes three per-user settings through one shared, synchronized instance: a flag for showing a
 * database optimize menu, an interval for confirming database optimization, and a string
 * collection named SaveCountMap. Each property reads and writes its value by key through the
 * ApplicationSettingsBase indexer, and changes persist only when Save is called on that instance.
 */
namespace LansaNo.TelneTo.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        /// <summary>
        /// Synchronized wraps the instance so that callers sharing Default get thread-safe access
        /// to settings values.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VisibleDatabaseOptimizeMenu
        {
            get
            {
                // The cast unboxes the stored object; when no user value exists, the attribute's
                // default of true applies.
                return ((bool)(this["VisibleDatabaseOptimizeMenu"]));
            }
            set
            {
                this["VisibleDatabaseOptimizeMenu"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int ConfirmDatabaseOptimizeInterval
        {
            get
            {
                // Falls back to 50 when the user has no stored value.
                return ((int)(this["ConfirmDatabaseOptimizeInterval"]));
            }
            set
            {
                this["ConfirmDatabaseOptimizeInterval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SaveCountMap
        {
            get
            {
                // There is no default value attribute, so this may return null until a collection
                // is assigned.
                return ((global::System.Collections.Specialized.StringCollection)(this["SaveCountMap"]));
            }
            set
            {
                this["SaveCountMap"] = value;
            }
        }
    }
}
