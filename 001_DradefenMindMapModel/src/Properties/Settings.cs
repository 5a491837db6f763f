namespace Dradefen.MindMap.Model.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once when the type initialises. Synchronized wraps it so that property access is
        /// serialised through a lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        /// <summary>
        /// Default instance
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
}
}
