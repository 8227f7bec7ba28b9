namespace Midelor.Shared {
    
    
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SharedResources {
        
        public static string Belts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Belts", resourceCulture);
            }
        }
        
        public static string Pulleys {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Pulleys", resourceCulture);
            }
        }
        
        public static string frmUserEdit_IncompleteFields {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_IncompleteFields", resourceCulture);
            }
        }
        
        public static string frmUserEdit_IncompleteFieldsTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserEdit_IncompleteFieldsTitle", resourceCulture);
            }
        }
        
        public static string frmUserMain_NoUserSelected {
            get {
                return ResourceManagerDesignFlexProResources.GetString("frmUserMain_NoUserSelected", resourceCulture);
            }
        }
        
        public static string CategoryPower {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CategoryPower", resourceCulture);
            }
        }
        
        public static string CategorySpeed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CategorySpeed", resourceCulture);
            }
        }
        
        public static string CategoryForce {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CategoryForce", resourceCulture);
            }
        }
        
        public static string CategoryLength {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CategoryLength", resourceCulture);
            }
        }
        
        public static string UnitScheme_DesignPowerUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_DesignPowerUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_DesignPowerUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_DesignPowerUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_RatedPowerUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_RatedPowerUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_RatedPowerUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_RatedPowerUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_BeltPullUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BeltPullUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_BeltPullUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BeltPullUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_CDUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_CDUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_CDUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_CDUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_TWUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_TWUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_TWUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_TWUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_InstallWeightUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_InstallWeightUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_InstallWeightUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_InstallWeightUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_BeltSpeedUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BeltSpeedUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_BeltSpeedUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BeltSpeedUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_BoreUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BoreUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_BoreUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_BoreUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_PDUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_PDUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_PDUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_PDUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_TensionUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_TensionUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_TensionUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_TensionUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_DeflUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_DeflUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_DeflUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_DeflUnitsDescription", resourceCulture);
            }
        }
        
        public static string UnitScheme_DeflForceUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_DeflForceUnits", resourceCulture);
            }
        }
        
        public static string UnitScheme_DeflForceUnitsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitScheme_DeflForceUnitsDescription", resourceCulture);
            }
        }
        
        public static string NA {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NA", resourceCulture);
            }
        }
        
        public static string DriveNoteFlag_UserRequestedPwrBandOnly {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_UserRequestedPwrBandOnly", resourceCulture);
            }
        }
        
        public static string ForceUnitType_kg {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ForceUnitType_kg", resourceCulture);
            }
        }
        
        public static string Warning_OnlyForMidelorProducts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Warning_OnlyForMidelorProducts", resourceCulture);
            }
        }
        
        public static string Warning_Aircraft {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Warning_Aircraft", resourceCulture);
            }
        }
        
        public static string SortCriteria_RelativeCost {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortCriteria_RelativeCost", resourceCulture);
            }
        }
        
        public static string SortCriteria_DrivenRpm {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortCriteria_DrivenRpm", resourceCulture);
            }
        }
        
        public static string SortCriteria_CD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortCriteria_CD", resourceCulture);
            }
        }
        
        public static string SortCriteria_ShaftPull {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortCriteria_ShaftPull", resourceCulture);
            }
        }
        
        public static string SortCriteria_Noise {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortCriteria_Noise", resourceCulture);
            }
        }
        
        public static string SortType_Descending {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortType_Descending", resourceCulture);
            }
        }
        
        public static string SortType_Ascending {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SortType_Ascending", resourceCulture);
            }
        }
        
        public static string TryOtherSections {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TryOtherSections", resourceCulture);
            }
        }
        
        public static string TryOtherSectionsDescription {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TryOtherSectionsDescription", resourceCulture);
            }
        }
        
        public static string DriveNoteFlag_PredatorOK {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_PredatorOK", resourceCulture);
            }
        }
        
        public static string DrCriticalFlag_RimSpeedOver6500 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_RimSpeedOver6500", resourceCulture);
            }
        }
        
        public static string DrCriticalFlag_RimSpeedOverSpecified {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_RimSpeedOverSpecified", resourceCulture);
            }
        }
        
        public static string DnCriticalFlag_RimSpeedOver6500 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_RimSpeedOver6500", resourceCulture);
            }
        }
        
        public static string DnCriticalFlag_RimSpeedOverSpecified {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_RimSpeedOverSpecified", resourceCulture);
            }
        }
        
        public static string DriveCriticalFlag_HPUnderdesignedNoHP {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_HPUnderdesignedNoHP", resourceCulture);
            }
        }
        
        public static string DriveCriticalFlag_BeltOverMaxSpeed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_BeltOverMaxSpeed", resourceCulture);
            }
        }
        
        public static string DriveCriticalFlag_RimSpeedOverSpecified {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveCriticalFlag_RimSpeedOverSpecified", resourceCulture);
            }
        }
        
        public static string ElectricMotorStandardType_Din42 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ElectricMotorStandardType_Din42", resourceCulture);
            }
        }
        
        public static string InertiaUnitType_Kgmm {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InertiaUnitType_Kgmm", resourceCulture);
            }
        }
        
        public static string InertiaUnitType_lbinss {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InertiaUnitType_lbinss", resourceCulture);
            }
        }
        
        public static string DriveNoteFlag_PeakValuesUsed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_PeakValuesUsed", resourceCulture);
            }
        }
        
        public static string DriveNoteFlag_NoNemaInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNoteFlag_NoNemaInfo", resourceCulture);
            }
        }
        
        public static string Notes {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Notes", resourceCulture);
            }
        }
        
        public static string RollerChainSavings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RollerChainSavings", resourceCulture);
            }
        }
        
        public static string ZoomFullPage {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ZoomFullPage", resourceCulture);
            }
        }
        
        public static string DriveSolutions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveSolutions", resourceCulture);
            }
        }
        
        public static string DriveDetail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail", resourceCulture);
            }
        }
        
        public static string BeltLine_Other {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_Other", resourceCulture);
            }
        }
        
        public static string BeltLine_RollerChain {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_RollerChain", resourceCulture);
            }
        }
        
        public static string BeltLine_CompetitiveSync {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_CompetitiveSync", resourceCulture);
            }
        }
        
        public static string BeltLine_Synchronous {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_Synchronous", resourceCulture);
            }
        }
        
        public static string BeltLine_V {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_V", resourceCulture);
            }
        }
        
        public static string BeltLine_SuperHC {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_SuperHC", resourceCulture);
            }
        }
        
        public static string BeltLine_Predator {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_Predator", resourceCulture);
            }
        }
        
        public static string BeltLine_PolyChainGT2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_PolyChainGT2", resourceCulture);
            }
        }
        
        public static string BeltLine_PowerGrimGT2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltLine_PowerGrimGT2", resourceCulture);
            }
        }
        
        public static string NameRequired {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NameRequired", resourceCulture);
            }
        }
        
        public static string PitchRequired {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PitchRequired", resourceCulture);
            }
        }
        
        public static string Pitch {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Pitch", resourceCulture);
            }
        }
        
        public static string IncompleteDataTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("IncompleteDataTitle", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Clear", resourceCulture);
            }
        }
        
        public static string Belt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Belt", resourceCulture);
            }
        }
        
        public static string btnOK {
            get {
                return ResourceManagerDesignFlexProResources.GetString("btnOK", resourceCulture);
            }
        }
        
        public static string ClickForInformationOn {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ClickForInformationOn", resourceCulture);
            }
        }
        
        public static string ConfirmDriveDelete {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ConfirmDriveDelete", resourceCulture);
            }
        }
        
        public static string DeleteDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DeleteDrive", resourceCulture);
            }
        }
        
        public static string DF2Go {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DF2Go", resourceCulture);
            }
        }
        
        public static string DF2GoPlusDriveName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DF2GoPlusDriveName", resourceCulture);
            }
        }
        
        public static string DFPlusDriveName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DFPlusDriveName", resourceCulture);
            }
        }
        
        public static string DriveDeleted {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDeleted", resourceCulture);
            }
        }
        
        public static string GBNote1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("GBNote1", resourceCulture);
            }
        }
        
        public static string GBNote2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("GBNote2", resourceCulture);
            }
        }
        
        public static string GBString {
            get {
                return ResourceManagerDesignFlexProResources.GetString("GBString", resourceCulture);
            }
        }
        
        public static string MaxCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MaxCD", resourceCulture);
            }
        }
        
        public static string MaxRimSpeed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MaxRimSpeed", resourceCulture);
            }
        }
        
        public static string MaxRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MaxRPM", resourceCulture);
            }
        }
        
        public static string MinCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MinCD", resourceCulture);
            }
        }
        
        public static string MinRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MinRPM", resourceCulture);
            }
        }
        
        public static string MinusSign {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MinusSign", resourceCulture);
            }
        }
        
        public static string NominalCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NominalCD", resourceCulture);
            }
        }
        
        public static string NominalRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NominalRPM", resourceCulture);
            }
        }
        
        public static string NumberOfSolutions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NumberOfSolutions", resourceCulture);
            }
        }
        
        public static string Percent {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Percent", resourceCulture);
            }
        }
        
        public static string PlusMinus {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PlusMinus", resourceCulture);
            }
        }
        
        public static string PlusSign {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PlusSign", resourceCulture);
            }
        }
        
        public static string RatioValidationError {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RatioValidationError", resourceCulture);
            }
        }
        
        public static string SpeedRatio {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedRatio", resourceCulture);
            }
        }
        
        public static string ToolTip_comboMotorRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_comboMotorRPM", resourceCulture);
            }
        }
        
        public static string ToolTip_comboPower {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_comboPower", resourceCulture);
            }
        }
        
        public static string ToolTip_comboPowerUnits {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_comboPowerUnits", resourceCulture);
            }
        }
        
        public static string ToolTip_DnSpeedNote {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_DnSpeedNote", resourceCulture);
            }
        }
        
        public static string ToolTip_DriveNote {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_DriveNote", resourceCulture);
            }
        }
        
        public static string ToolTip_DriverTab {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_DriverTab", resourceCulture);
            }
        }
        
        public static string ToolTip_KnownPulley {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_KnownPulley", resourceCulture);
            }
        }
        
        public static string ToolTip_SelectProdLine {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_SelectProdLine", resourceCulture);
            }
        }
        
        public static string ToolTip_txtMotorRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_txtMotorRPM", resourceCulture);
            }
        }
        
        public static string ToolTip_txtPower {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ToolTip_txtPower", resourceCulture);
            }
        }
        
        public static string NoSolutionsMessage {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutionsMessage", resourceCulture);
            }
        }
        
        public static string NoSolutionsTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutionsTitle", resourceCulture);
            }
        }
        
        public static string AdditionalConstraints {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AdditionalConstraints", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManagerDesignFlexProResources.GetString("None", resourceCulture);
            }
        }
        
        public static string FormatAdditionalContraints {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatAdditionalContraints", resourceCulture);
            }
        }
        
        public static string FormatMinMaxRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatMinMaxRPM", resourceCulture);
            }
        }
        
        public static string FormatMinMaxCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatMinMaxCD", resourceCulture);
            }
        }
        
        public static string IndustrialBeltDesign {
            get {
                return ResourceManagerDesignFlexProResources.GetString("IndustrialBeltDesign", resourceCulture);
            }
        }
        
        public static string DriveDetailReport {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetailReport", resourceCulture);
            }
        }
        
        public static string SummaryReport {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SummaryReport", resourceCulture);
            }
        }
        
        public static string ReportDateFormat {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ReportDateFormat", resourceCulture);
            }
        }
        
        public static string FormatPageNumbers {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatPageNumbers", resourceCulture);
            }
        }
        
        public static string SectionTitle_Notes {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_Notes", resourceCulture);
            }
        }
        
        public static string TooManyNotesNote {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TooManyNotesNote", resourceCulture);
            }
        }
        
        public static string DrivePrice {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrivePrice", resourceCulture);
            }
        }
        
        public static string DriveR {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveR", resourceCulture);
            }
        }
        
        public static string Pully {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Pully", resourceCulture);
            }
        }
        
        public static string Bushing {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Bushing", resourceCulture);
            }
        }
        
        public static string DriveN {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveN", resourceCulture);
            }
        }
        
        public static string Total {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Total", resourceCulture);
            }
        }
        
        public static string SectionTitle_Contacts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_Contacts", resourceCulture);
            }
        }
        
        public static string DesignedFor {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DesignedFor", resourceCulture);
            }
        }
        
        public static string Phone {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Phone", resourceCulture);
            }
        }
        
        public static string Fax {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Fax", resourceCulture);
            }
        }
        
        public static string ProvidedBy {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProvidedBy", resourceCulture);
            }
        }
        
        public static string Application {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Application", resourceCulture);
            }
        }
        
        public static string SectionTitle_Input {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_Input", resourceCulture);
            }
        }
        
        public static string DriveInformation {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInformation", resourceCulture);
            }
        }
        
        public static string KnownBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("KnownBelt", resourceCulture);
            }
        }
        
        public static string Down {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Down", resourceCulture);
            }
        }
        
        public static string Up {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Up", resourceCulture);
            }
        }
        
        public static string SpeedRatio2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SpeedRatio2", resourceCulture);
            }
        }
        
        public static string MotorPower {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MotorPower", resourceCulture);
            }
        }
        
        public static string StaticTension {
            get {
                return ResourceManagerDesignFlexProResources.GetString("StaticTension", resourceCulture);
            }
        }
        
        public static string DeflectionDistance {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DeflectionDistance", resourceCulture);
            }
        }
        
        public static string DeflectionForce {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DeflectionForce", resourceCulture);
            }
        }
        
        public static string SonicTensionMeter {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SonicTensionMeter", resourceCulture);
            }
        }
        
        public static string SonicTensionMeter2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SonicTensionMeter2", resourceCulture);
            }
        }
        
        public static string BeltFrequency {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltFrequency", resourceCulture);
            }
        }
        
        public static string Weight {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Weight", resourceCulture);
            }
        }
        
        public static string Width {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Width", resourceCulture);
            }
        }
        
        public static string Span {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Span", resourceCulture);
            }
        }
        
        public static string STMSettings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("STMSettings", resourceCulture);
            }
        }
        
        public static string PowerBandMultiplier {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerBandMultiplier", resourceCulture);
            }
        }
        
        public static string ReinstallTensionNote {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ReinstallTensionNote", resourceCulture);
            }
        }
        
        public static string SectionTitle_Solutions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_Solutions", resourceCulture);
            }
        }
        
        public static string CenterDist {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CenterDist", resourceCulture);
            }
        }
        
        public static string Tensioning {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Tensioning", resourceCulture);
            }
        }
        
        public static string TthPerGrv {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TthPerGrv", resourceCulture);
            }
        }
        
        public static string Bush {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Bush", resourceCulture);
            }
        }
        
        public static string longString {
            get {
                return ResourceManagerDesignFlexProResources.GetString("longString", resourceCulture);
            }
        }
        
        public static string ProdLine {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProdLine", resourceCulture);
            }
        }
        
        public static string PartNumber {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PartNumber", resourceCulture);
            }
        }
        
        public static string Dia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Dia", resourceCulture);
            }
        }
        
        public static string Ideal {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Ideal", resourceCulture);
            }
        }
        
        public static string Inst {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Inst", resourceCulture);
            }
        }
        
        public static string Takeup {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Takeup", resourceCulture);
            }
        }
        
        public static string BeltDefl {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltDefl", resourceCulture);
            }
        }
        
        public static string New {
            get {
                return ResourceManagerDesignFlexProResources.GetString("New", resourceCulture);
            }
        }
        
        public static string Used {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Used", resourceCulture);
            }
        }
        
        public static string OverDesRatio {
            get {
                return ResourceManagerDesignFlexProResources.GetString("OverDesRatio", resourceCulture);
            }
        }
        
        public static string RelCost {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RelCost", resourceCulture);
            }
        }
        
        public static string Any {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Any", resourceCulture);
            }
        }
        
        public static string AnyBushingType {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AnyBushingType", resourceCulture);
            }
        }
        
        public static string MPB {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MPB", resourceCulture);
            }
        }
        
        public static string InvalidPortTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InvalidPortTitle", resourceCulture);
            }
        }
        
        public static string InvalidPortFormat {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InvalidPortFormat", resourceCulture);
            }
        }
        
        public static string CheckBoxTooltip {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CheckBoxTooltip", resourceCulture);
            }
        }
        
        public static string Selected {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Selected", resourceCulture);
            }
        }
        
        public static string dNRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("dNRPM", resourceCulture);
            }
        }
        
        public static string deltaRPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("deltaRPM", resourceCulture);
            }
        }
        
        public static string ODR {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ODR", resourceCulture);
            }
        }
        
        public static string RelCost2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RelCost2", resourceCulture);
            }
        }
        
        public static string CD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CD", resourceCulture);
            }
        }
        
        public static string deltaCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("deltaCD", resourceCulture);
            }
        }
        
        public static string BeltPull2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltPull2", resourceCulture);
            }
        }
        
        public static string Freq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Freq", resourceCulture);
            }
        }
        
        public static string ProblemDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProblemDrives", resourceCulture);
            }
        }
        
        public static string CriticalDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CriticalDrives", resourceCulture);
            }
        }
        
        public static string HighRimSpeed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("HighRimSpeed", resourceCulture);
            }
        }
        
        public static string FormatSummaryText {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatSummaryText", resourceCulture);
            }
        }
        
        public static string SolutionsPrinted {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SolutionsPrinted", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManagerDesignFlexProResources.GetString("All", resourceCulture);
            }
        }
        
        public static string FormatSortedBy {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatSortedBy", resourceCulture);
            }
        }
        
        public static string ServiceFactor {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactor", resourceCulture);
            }
        }
    }
}
