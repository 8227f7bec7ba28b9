namespace SELNEDEX.Properties {
    /// <summary>
    ///   The program's application settings (App.config, section SELNEDEX.Properties.Settings).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get { return defaultInstance; }
        }
        
        /// <summary>Languages whose reports are written as image PDFs; empty: the program's own list.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PdfAsImage_Languages {
            get { return ((string)(this["PdfAsImage_Languages"])); }
        }

        /// <summary>The BatchProcessor's local (debug) WebAPI server: the URL up to the port, and the port.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:")]
        public string WebAPI_URL {
            get { return ((string)(this["WebAPI_URL"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("65407")]
        public string WebAPI_Port {
            get { return ((string)(this["WebAPI_Port"])); }
        }
    }
}
