namespace SyreMex.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool frmMain_AllowMultipleUtilities {
            get {
                return ((bool)(this["frmMain_AllowMultipleUtilities"]));
            }
            set {
                this["frmMain_AllowMultipleUtilities"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int frmMODBUS_Offset {
            get {
                return ((int)(this["frmMODBUS_Offset"]));
            }
            set {
                this["frmMODBUS_Offset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2011-01-01")]
        public global::System.DateTime lastUpdateCheck {
            get {
                return ((global::System.DateTime)(this["lastUpdateCheck"]));
            }
            set {
                this["lastUpdateCheck"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2011-01-01")]
        public global::System.DateTime lastFirmwareDownload {
            get {
                return ((global::System.DateTime)(this["lastFirmwareDownload"]));
            }
            set {
                this["lastFirmwareDownload"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool frmLocalDisplay_AllowEnron {
            get {
                return ((bool)(this["frmLocalDisplay_AllowEnron"]));
            }
            set {
                this["frmLocalDisplay_AllowEnron"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool unlockedElterel {
            get {
                return ((bool)(this["unlockedElterel"]));
            }
            set {
                this["unlockedElterel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool unlockedFenleTec {
            get {
                return ((bool)(this["unlockedFenleTec"]));
            }
            set {
                this["unlockedFenleTec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool unlockedSuperuser {
            get {
                return ((bool)(this["unlockedSuperuser"]));
            }
            set {
                this["unlockedSuperuser"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection storedIPandPorts {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["storedIPandPorts"]));
            }
            set {
                this["storedIPandPorts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool frmGW_multipleRegviews {
            get {
                return ((bool)(this["frmGW_multipleRegviews"]));
            }
            set {
                this["frmGW_multipleRegviews"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool frmMODBUS_multipleRegviews {
            get {
                return ((bool)(this["frmMODBUS_multipleRegviews"]));
            }
            set {
                this["frmMODBUS_multipleRegviews"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int addressingMode {
            get {
                return ((int)(this["addressingMode"]));
            }
            set {
                this["addressingMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastNodeCheckerPassword {
            get {
                return ((string)(this["lastNodeCheckerPassword"]));
            }
            set {
                this["lastNodeCheckerPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool lastGWConnectionTCP {
            get {
                return ((bool)(this["lastGWConnectionTCP"]));
            }
            set {
                this["lastGWConnectionTCP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastGWListFilePath {
            get {
                return ((string)(this["lastGWListFilePath"]));
            }
            set {
                this["lastGWListFilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0.0.0")]
        public string lastVersionRun {
            get {
                return ((string)(this["lastVersionRun"]));
            }
            set {
                this["lastVersionRun"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20140372")]
        public int FlashPro430_SN {
            get {
                return ((int)(this["FlashPro430_SN"]));
            }
            set {
                this["FlashPro430_SN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool unlockedRemoteAdmin {
            get {
                return ((bool)(this["unlockedRemoteAdmin"]));
            }
            set {
                this["unlockedRemoteAdmin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool unlockedApache {
            get {
                return ((bool)(this["unlockedApache"]));
            }
            set {
                this["unlockedApache"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int lastIOModuleTestIndex {
            get {
                return ((int)(this["lastIOModuleTestIndex"]));
            }
            set {
                this["lastIOModuleTestIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoInstallUpdatesAfterDownload {
            get {
                return ((bool)(this["AutoInstallUpdatesAfterDownload"]));
            }
            set {
                this["AutoInstallUpdatesAfterDownload"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool unlockedFenleTecDev {
            get {
                return ((bool)(this["unlockedFenleTecDev"]));
            }
            set {
                this["unlockedFenleTecDev"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool unlockedMirelix {
            get {
                return ((bool)(this["unlockedMirelix"]));
            }
            set {
                this["unlockedMirelix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool frmMain_showLegacy {
            get {
                return ((bool)(this["frmMain_showLegacy"]));
            }
            set {
                this["frmMain_showLegacy"] = value;
            }
        }
    }
}
