namespace Midelor.Shared {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SharedResources {
        
        public static string FrmAbout_Copyright {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_Copyright", resourceCulture);
            }
        }
        
        public static string Miscellaneous_Copyright {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Miscellaneous_Copyright", resourceCulture);
            }
        }
        
        public static string Miscellaneous_Copyright2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Miscellaneous_Copyright2", resourceCulture);
            }
        }
        
        public static string FrmAbout_RegistrationDate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_RegistrationDate", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Edit", resourceCulture);
            }
        }
        
        public static string FrmSiteCode_Domain {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_Domain", resourceCulture);
            }
        }
        
        public static string Units_MM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Units_MM", resourceCulture);
            }
        }
        
        public static string Menu_Registration {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Menu_Registration", resourceCulture);
            }
        }
        
        public static string FrmAbout_ViewLicense {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_ViewLicense", resourceCulture);
            }
        }
        
        public static string FrmAbout_UserPath {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_UserPath", resourceCulture);
            }
        }
        
        public static string FrmSiteCode_ProxySettings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_ProxySettings", resourceCulture);
            }
        }
        
        public static string DoNewDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoNewDrive", resourceCulture);
            }
        }
        
        public static string DoChangeBletLine {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoChangeBletLine", resourceCulture);
            }
        }
        
        public static string DoSendEmail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoSendEmail", resourceCulture);
            }
        }
        
        public static string DoSeeNotes {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoSeeNotes", resourceCulture);
            }
        }
        
        public static string DoSelectDifferentSolution {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoSelectDifferentSolution", resourceCulture);
            }
        }
        
        public static string DoBackToDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoBackToDrive", resourceCulture);
            }
        }
        
        public static string DoSave {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoSave", resourceCulture);
            }
        }
        
        public static string DoQuit {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoQuit", resourceCulture);
            }
        }
        
        public static string DoLogOn {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoLogOn", resourceCulture);
            }
        }
        
        public static string DoIAgree {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoIAgree", resourceCulture);
            }
        }
        
        public static string DoHome {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoHome", resourceCulture);
            }
        }
        
        public static string Plugin {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Plugin", resourceCulture);
            }
        }
        
        public static string Plugins {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Plugins", resourceCulture);
            }
        }
        
        public static string DoSFHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoSFHelp", resourceCulture);
            }
        }
        
        public static string DoCDHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoCDHelp", resourceCulture);
            }
        }
        
        public static string DoSRHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoSRHelp", resourceCulture);
            }
        }
        
        public static string DoDRHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoDRHelp", resourceCulture);
            }
        }
        
        public static string DoDNHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoDNHelp", resourceCulture);
            }
        }
        
        public static string Recommended {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Recommended", resourceCulture);
            }
        }
        
        public static string OptionsSelects {
            get {
                return ResourceManagerDesignFlexProResources.GetString("OptionsSelects", resourceCulture);
            }
        }
        
        public static string MoreOptions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MoreOptions", resourceCulture);
            }
        }
        
        public static string Selects {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Selects", resourceCulture);
            }
        }
        
        public static string DesiredBeltLine {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DesiredBeltLine", resourceCulture);
            }
        }
        
        public static string DesiredCrossSection {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DesiredCrossSection", resourceCulture);
            }
        }
        
        public static string DesiredProducts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DesiredProducts", resourceCulture);
            }
        }
        
        public static string SelectBeltCrossSection {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SelectBeltCrossSection", resourceCulture);
            }
        }
        
        public static string LicenseAgreement {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LicenseAgreement", resourceCulture);
            }
        }
        
        public static string Expand {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Expand", resourceCulture);
            }
        }
        
        public static string DoAll {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DoAll", resourceCulture);
            }
        }
        
        public static string ChangeBelts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ChangeBelts", resourceCulture);
            }
        }
        
        public static string NewDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NewDrive", resourceCulture);
            }
        }
        
        public static string EnterMoreDetail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnterMoreDetail", resourceCulture);
            }
        }
        
        public static string SelectBeltProducts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SelectBeltProducts", resourceCulture);
            }
        }
        
        public static string SelectBeltLines {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SelectBeltLines", resourceCulture);
            }
        }
        
        public static string SendEmail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SendEmail", resourceCulture);
            }
        }
        
        public static string EmailStatus {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EmailStatus", resourceCulture);
            }
        }
        
        public static string ChangeDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ChangeDrive", resourceCulture);
            }
        }
        
        public static string RecentFiles {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RecentFiles", resourceCulture);
            }
        }
        
        public static string DriveDetail_ShowTensionDetails {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_ShowTensionDetails", resourceCulture);
            }
        }
        
        public static string StaticBeltPull {
            get {
                return ResourceManagerDesignFlexProResources.GetString("StaticBeltPull", resourceCulture);
            }
        }
        
        public static string NoACHE_Sprockets {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoACHE_Sprockets", resourceCulture);
            }
        }
        
        public static string DrNonCriticalFlag_PulleyNeedsFlange {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_PulleyNeedsFlange", resourceCulture);
            }
        }
        
        public static string DnNonCriticalFlag_PulleyNeedsFlange {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_PulleyNeedsFlange", resourceCulture);
            }
        }
        
        public static string DriveCriticalFlag_NarrowPulleyMustHaveFlange {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_NarrowPulleyMustHaveFlange", resourceCulture);
            }
        }
        
        public static string GBRatio {
            get {
                return ResourceManagerDesignFlexProResources.GetString("GBRatio", resourceCulture);
            }
        }
        
        public static string EmailHasSent {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EmailHasSent", resourceCulture);
            }
        }
        
        public static string EmailCopySent {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EmailCopySent", resourceCulture);
            }
        }
        
        public static string EmailNotSent {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EmailNotSent", resourceCulture);
            }
        }
        
        public static string EmailErrors {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EmailErrors", resourceCulture);
            }
        }
        
        public static string PleaseAgree {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PleaseAgree", resourceCulture);
            }
        }
        
        public static string EmailSendToCommas {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EmailSendToCommas", resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Message", resourceCulture);
            }
        }
        
        public static string AttachDFPFile {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AttachDFPFile", resourceCulture);
            }
        }
        
        public static string TimeUnitType_sec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TimeUnitType_sec", resourceCulture);
            }
        }
        
        public static string TimeUnitType_min {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TimeUnitType_min", resourceCulture);
            }
        }
        
        public static string TimeUnitType_hr {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TimeUnitType_hr", resourceCulture);
            }
        }
        
        public static string TimeUnitType_day {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TimeUnitType_day", resourceCulture);
            }
        }
        
        public static string SpeedUnitType_MMPerSec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_MMPerSec", resourceCulture);
            }
        }
        
        public static string SpeedUnitType_MetersPerMin {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_MetersPerMin", resourceCulture);
            }
        }
        
        public static string SpeedUnitType_KmPerHour {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_KmPerHour", resourceCulture);
            }
        }
        
        public static string SpeedUnitType_InPerSec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_InPerSec", resourceCulture);
            }
        }
        
        public static string SpeedUnitType_MilesPerHour {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedUnitType_MilesPerHour", resourceCulture);
            }
        }
        
        public static string AccelerationUnitType_MetersPerSecSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AccelerationUnitType_MetersPerSecSq", resourceCulture);
            }
        }
        
        public static string AccelerationUnitType_MMPerSecSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AccelerationUnitType_MMPerSecSq", resourceCulture);
            }
        }
        
        public static string AccelerationUnitType_MetersPerMinSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AccelerationUnitType_MetersPerMinSq", resourceCulture);
            }
        }
        
        public static string AccelerationUnitType_Gravity {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AccelerationUnitType_Gravity", resourceCulture);
            }
        }
        
        public static string AccelerationUnitType_InPerSecSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AccelerationUnitType_InPerSecSq", resourceCulture);
            }
        }
        
        public static string AccelerationUnitType_FeetPerSecSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AccelerationUnitType_FeetPerSecSq", resourceCulture);
            }
        }
        
        public static string AccelerationUnitType_FeetPerMinSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AccelerationUnitType_FeetPerMinSq", resourceCulture);
            }
        }
        
        public static string AngularRotationUnitType_rad {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularRotationUnitType_rad", resourceCulture);
            }
        }
        
        public static string AngularRotationUnitType_deg {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularRotationUnitType_deg", resourceCulture);
            }
        }
        
        public static string AngularRotationUnitType_pi {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularRotationUnitType_pi", resourceCulture);
            }
        }
        
        public static string AngularSpeedUnitType_RadPerSec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularSpeedUnitType_RadPerSec", resourceCulture);
            }
        }
        
        public static string AngularSpeedUnitType_RevolutionsPerMin {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularSpeedUnitType_RevolutionsPerMin", resourceCulture);
            }
        }
        
        public static string AngularSpeedUnitType_RevolutionsPerSec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularSpeedUnitType_RevolutionsPerSec", resourceCulture);
            }
        }
        
        public static string AngularSpeedUnitType_RadPerMin {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularSpeedUnitType_RadPerMin", resourceCulture);
            }
        }
        
        public static string AngularSpeedUnitType_ArcMinuteSpeed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularSpeedUnitType_ArcMinuteSpeed", resourceCulture);
            }
        }
        
        public static string AngularSpeedUnitType_DegPerSec {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularSpeedUnitType_DegPerSec", resourceCulture);
            }
        }
        
        public static string AngularSpeedUnitType_DegPerMin {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularSpeedUnitType_DegPerMin", resourceCulture);
            }
        }
        
        public static string AngularAccelerationUnitType_RadPerSecSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularAccelerationUnitType_RadPerSecSq", resourceCulture);
            }
        }
        
        public static string AngularAccelerationUnitType_DegPerSecSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularAccelerationUnitType_DegPerSecSq", resourceCulture);
            }
        }
        
        public static string AngularAccelerationUnitType_RevPerSecSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularAccelerationUnitType_RevPerSecSq", resourceCulture);
            }
        }
        
        public static string AngularAccelerationUnitType_RadPerMinSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularAccelerationUnitType_RadPerMinSq", resourceCulture);
            }
        }
        
        public static string AngularAccelerationUnitType_DegPerMinSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularAccelerationUnitType_DegPerMinSq", resourceCulture);
            }
        }
        
        public static string AngularAccelerationUnitType_RevPerMinSq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AngularAccelerationUnitType_RevPerMinSq", resourceCulture);
            }
        }
        
        public static string Show {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Show", resourceCulture);
            }
        }
        
        public static string ServiceFactor_PleaseSelect {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_PleaseSelect", resourceCulture);
            }
        }
        
        public static string ServiceFactor_TableDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_TableDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_UniformTorqueDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_UniformTorqueDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_HighTorqueDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_HighTorqueDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_Intermittent {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_Intermittent", resourceCulture);
            }
        }
        
        public static string ServiceFactor_Normal {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_Normal", resourceCulture);
            }
        }
        
        public static string ServiceFactor_Continuous {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_Continuous", resourceCulture);
             }
        }
        
        public static string ServiceFactor_IntermittentDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_IntermittentDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_NormalDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_NormalDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_ContinuousDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_ContinuousDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_DrivenMachine {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_DrivenMachine", resourceCulture);
            }
        }
        
        public static string ServiceFactor_LightLoadsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_LightLoadsDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_UniformLoadsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_UniformLoadsDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_LightShockLoadsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_LightShockLoadsDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_MedShockLoadsDescription1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_MedShockLoadsDescription1", resourceCulture);
            }
        }
        
        public static string ServiceFactor_MedShockLoadsDescription2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_MedShockLoadsDescription2", resourceCulture);
            }
        }
        
        public static string ServiceFactor_ModerateShockLoadsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_ModerateShockLoadsDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_HeavyShockLoadsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_HeavyShockLoadsDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_SevereShockLoadsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_SevereShockLoadsDescription", resourceCulture);
            }
        }
        
        public static string ServiceFactor_ExtremeShockLoadsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor_ExtremeShockLoadsDescription", resourceCulture);
            }
        }
        
        public static string Mass {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Mass", resourceCulture);
            }
        }
        
        public static string BeltLoadError {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLoadError", resourceCulture);
            }
        }
        
        public static string BoltTorque {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BoltTorque", resourceCulture);
            }
        }
        
        public static string CategoryTorque {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CategoryTorque", resourceCulture);
            }
        }
        
        public static string UnitScheme_BoltTorqueUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BoltTorqueUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_BoltTorqueUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BoltTorqueUnitsDescription", resourceCulture);
             }
        }
        
        public static string TotalPull {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TotalPull", resourceCulture);
            }
        }
        
        public static string ContactEdit_lblSavedCustomers {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblSavedCustomers", resourceCulture);
            }
        }
        
        public static string FrmAbout_Info {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_Info", resourceCulture);
            }
        }
        
        public static string FrmAbout_UserInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_UserInfo", resourceCulture);
            }
        }
        
        public static string FrmAbout_ConnectionInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_ConnectionInfo", resourceCulture);
            }
        }
        
        public static string FrmAbout_UserLevel {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_UserLevel", resourceCulture);
            }
        }
        
        public static string FrmSiteCode_InstalledVersion {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_InstalledVersion", resourceCulture);
            }
        }
        
        public static string FrmSiteCode_CurrentVersion {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_CurrentVersion", resourceCulture);
            }
        }
        
        public static string FrmSiteCode_NoInternet {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_NoInternet", resourceCulture);
            }
        }
        
        public static string FrmAbout_Update {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_Update", resourceCulture);
            }
        }
        
        public static string FrmAbout_Printing {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_Printing", resourceCulture);
            }
        }
        
        public static string FrmAbout_CurrentVersion {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmAbout_CurrentVersion", resourceCulture);
            }
        }
        
        public static string EditPricingScheme_Export {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_Export", resourceCulture);
            }
        }
        
        public static string HighlyOverDesigned {
            get {
                return ResourceManagerDesignFlexProResources.GetString("HighlyOverDesigned", resourceCulture);
            }
        }
        
        public static string SplashScreen_LoadingDB {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SplashScreen_LoadingDB", resourceCulture);
            }
        }
        
        public static string SplashScreen_LoadingSettings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SplashScreen_LoadingSettings", resourceCulture);
            }
        }
        
        public static string ContactEdit_Contact_Title {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_Contact_Title", resourceCulture);
            }
        }
        
        public static string Density {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Density", resourceCulture);
            }
        }
        
        public static string DensityUnitType_gpercubiccm {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DensityUnitType_gpercubiccm", resourceCulture);
            }
        }
        
        public static string DensityUnitType_lbpercubicin {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DensityUnitType_lbpercubicin", resourceCulture);
            }
        }
        
        public static string TemperatureUnitType_C {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TemperatureUnitType_C", resourceCulture);
            }
        }
        
        public static string TemperatureUnitType_F {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TemperatureUnitType_F", resourceCulture);
            }
        }
        
        public static string PressureUnitType_MPa {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PressureUnitType_MPa", resourceCulture);
            }
        }
        
        public static string PressureUnitType_psi {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PressureUnitType_psi", resourceCulture);
            }
        }
        
        public static string MassUnitType_kg {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MassUnitType_kg", resourceCulture);
            }
        }
        
        public static string MassUnitType_lb {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MassUnitType_lb", resourceCulture);
            }
        }
        
        public static string CategoryWeight {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CategoryWeight", resourceCulture);
            }
        }
        
        public static string UnitScheme_WeightUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_WeightUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_WeightUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_WeightUnitsDescription", resourceCulture);
            }
        }
        
        public static string FirstName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FirstName", resourceCulture);
            }
        }
        
        public static string LastName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LastName", resourceCulture);
            }
        }
        
        public static string YouMustUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("YouMustUpdate", resourceCulture);
            }
        }
        
        public static string ProgramShuttingDown {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProgramShuttingDown", resourceCulture);
            }
        }
        
        public static string ErrorInAuthorizationProcess {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ErrorInAuthorizationProcess", resourceCulture);
            }
        }
        
        public static string EuropeanSelected {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EuropeanSelected", resourceCulture);
            }
        }
        
        public static string NASelected {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NASelected", resourceCulture);
            }
        }
        
        public static string InstallThisUpdateNow {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InstallThisUpdateNow", resourceCulture);
            }
        }
        
        public static string RequiredUpdateAvailable {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RequiredUpdateAvailable", resourceCulture);
            }
        }
        
        public static string RequiredProgramUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RequiredProgramUpdate", resourceCulture);
            }
        }
        
        public static string RequiredDatabaseUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RequiredDatabaseUpdate", resourceCulture);
            }
        }
        
        public static string RequiredPluginUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RequiredPluginUpdate", resourceCulture);
            }
        }
        
        public static string NormalProgramUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NormalProgramUpdate", resourceCulture);
            }
        }
        
        public static string NormalDatabaseUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NormalDatabaseUpdate", resourceCulture);
            }
        }
        
        public static string NormalPluginUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NormalPluginUpdate", resourceCulture);
            }
        }
        
        public static string DriveNonCriticalFlag_SBNarrowPulleyMustHaveFlange {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNonCriticalFlag_SBNarrowPulleyMustHaveFlange", resourceCulture);
            }
        }
        
        public static string DriveNoteFlag_AllignmentCritical {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_AllignmentCritical", resourceCulture);
            }
        }
        
        public static string UnitScheme_InertiaUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_InertiaUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_InertiaUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_InertiaUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_TorsionalStiffnessUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_TorsionalStiffnessUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_TorsionalStiffnessDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_TorsionalStiffnessDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_ReadOnlyUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_ReadOnlyUnits", resourceCulture);
            }
        }
        
        public static string StringTrue {
            get {
                return ResourceManagerDesignFlexProResources.GetString("StringTrue", resourceCulture);
            }
        }
        
        public static string StringFalse {
            get {
                return ResourceManagerDesignFlexProResources.GetString("StringFalse", resourceCulture);
            }
        }
        
        public static string UserType {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UserType", resourceCulture);
            }
        }
        
        public static string UserTypeDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UserTypeDescription", resourceCulture);
            }
        }
        
        public static string Display_Belt_Sections {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Display_Belt_Sections", resourceCulture);
            }
        }
        
        public static string DriveNoteFlag_MTO {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_MTO", resourceCulture);
            }
        }
        
        public static string DrNonCriticalFlag_MTO {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_MTO", resourceCulture);
            }
        }
        
        public static string DnNonCriticalFlag_MTO {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DnNonCriticalFlag_MTO", resourceCulture);
            }
        }
        
        public static string DriveNoteFlag_MTOMinReqd {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_MTOMinReqd", resourceCulture);
            }
        }
        
        public static string DrNonCriticalFlag_MTOMinReqd {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrNonCriticalFlag_MTOMinReqd", resourceCulture);
            }
        }
    }
}
