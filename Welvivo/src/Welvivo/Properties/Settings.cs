namespace Welvivo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance, so reads from several threads share one serialised
        /// object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// When true, the client is relaunched from a copy in the shadow cache and its child domain
        /// shadow copies files. Tool and tracer runs shadow copy regardless.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShadowCopyFiles {
            get {
                return ((bool)(this["ShadowCopyFiles"]));
            }
        }
        
        /// <summary>
        /// An empty or blank value is trimmed by the callers and replaced with the temp folder plus
        /// the company name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ShadowCachePath {
            get {
                return ((string)(this["ShadowCachePath"]));
            }
        }
        
        /// <summary>
        /// When false, a second client launch tries to activate the running one and exits only if
        /// that works.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowMultiRunningInstances {
            get {
                return ((bool)(this["AllowMultiRunningInstances"]));
            }
        }
        
        /// <summary>
        /// When true, Main skips EnableVisualStyles.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VisualStyleDisabled {
            get {
                return ((bool)(this["VisualStyleDisabled"]));
            }
        }
        
        /// <summary>
        /// Trimmed and passed to the child as its branch code. A branch code argument on the
        /// command line replaces it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BranchCode {
            get {
                return ((string)(this["BranchCode"]));
            }
        }
        
        /// <summary>
        /// When true, the shadow cache is cleaned after a final exit. It is never cleaned on a
        /// restart.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DeleteShadowFiles {
            get {
                return ((bool)(this["DeleteShadowFiles"]));
            }
        }
    }
}
