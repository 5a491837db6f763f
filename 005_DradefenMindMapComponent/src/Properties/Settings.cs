/*
 * Application settings with one synchronized shared instance. MindMapizeSettingsKey has no setter
 * and falls back to the text MindMapizeSettings when no value is configured.
 */
namespace Dradefen.MindMap.Component.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that threads can share it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MindMapizeSettings")]
        public string MindMapizeSettingsKey {
            get {
                return ((string)(this["MindMapizeSettingsKey"]));
            }
        }
    }
}
