namespace Midelor.Shared {
    public partial class SharedResources {

        public static string RollerChainSavings_RollerChainReplacement {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RollerChainSavings_RollerChainReplacement", resourceCulture);
            }
        }

        public static string EditPricingScheme_Title {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_Title", resourceCulture);
            }
        }

        public static string EditPricingScheme_label1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_label1", resourceCulture);
            }
        }

        public static string EditPricingScheme_groupBox1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_groupBox1", resourceCulture);
            }
        }

        public static string EditPricingScheme_cmdDone {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_cmdDone", resourceCulture);
            }
        }

        public static string EditPricingScheme_label2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_label2", resourceCulture);
            }
        }

        public static string EditPricingScheme_cmdNew {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_cmdNew", resourceCulture);
            }
        }

        public static string EditPricingScheme_cmdSetDefault {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricingScheme_cmdSetDefault", resourceCulture);
            }
        }

        public static string About_Title {
            get {
                return ResourceManagerDesignFlexProResources.GetString("About_Title", resourceCulture);
            }
        }

        public static string About_groupBox1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("About_groupBox1", resourceCulture);
            }
        }

        public static string ContactEdit_lblFax {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblFax", resourceCulture);
            }
        }

        public static string ContactEdit_lblPhone {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblPhone", resourceCulture);
            }
        }

        public static string ContactEdit_lblCompany {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblCompany", resourceCulture);
            }
        }

        public static string ContactEdit_lblEMail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblEMail", resourceCulture);
            }
        }

        public static string ContactEdit_lblFirstLastName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactEdit_lblFirstLastName", resourceCulture);
            }
        }

        public static string DriveDetail_Prev {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_Prev", resourceCulture);
            }
        }

        public static string DriveDetail_Next {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_Next", resourceCulture);
            }
        }

        public static string DriveDetail_Refresh {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_Refresh", resourceCulture);
            }
        }

        public static string DriveDetail_ShorterBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_ShorterBelt", resourceCulture);
            }
        }

        public static string DriveDetail_LongerBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_LongerBelt", resourceCulture);
            }
        }

        public static string DriveDetail_NarrowerBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_NarrowerBelt", resourceCulture);
            }
        }

        public static string DriveDetail_WiderBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_WiderBelt", resourceCulture);
            }
        }

        public static string DriveDetail_ShowDrivePrice {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_ShowDrivePrice", resourceCulture);
            }
        }

        public static string DriveDetail_ShowNoise {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_ShowNoise", resourceCulture);
            }
        }

        public static string DriveDetail_SelectNotes {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_SelectNotes", resourceCulture);
            }
        }

        public static string DriveDetail_UnitsOfMeasure {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_UnitsOfMeasure", resourceCulture);
            }
        }

        public static string DriveDetail_EnteredDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_EnteredDrive", resourceCulture);
            }
        }

        public static string DriveDetail_PrintToFile {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_PrintToFile", resourceCulture);
            }
        }

        public static string DriveDetail_SendMail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_SendMail", resourceCulture);
            }
        }

        public static string DriveDetail_Navigation {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_Navigation", resourceCulture);
            }
        }

        public static string DriveDetail_ContactInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDetail_ContactInfo", resourceCulture);
            }
        }

        public static string NoteFilter_label1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoteFilter_label1", resourceCulture);
            }
        }

        public static string NoteFilter_Title {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoteFilter_Title", resourceCulture);
            }
        }

        public static string UnitSchemeMgmt_Title {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitSchemeMgmt_Title", resourceCulture);
            }
        }

        public static string UnitSchemeMgmt_SaveSchemeButton {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitSchemeMgmt_SaveSchemeButton", resourceCulture);
            }
        }

        public static string UnitSchemeMgmt_SchemeName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UnitSchemeMgmt_SchemeName", resourceCulture);
            }
        }

        public static string SurveyPrintout_NumDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_NumDrives", resourceCulture);
            }
        }

        public static string SurveyPrintout_NumGoodDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_NumGoodDrives", resourceCulture);
            }
        }

        public static string SurveyPrintout_NumProbDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_NumProbDrives", resourceCulture);
            }
        }

        public static string SurveyPrintout_NumCriticalDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_NumCriticalDrives", resourceCulture);
            }
        }

        public static string SurveyPrintout_NumNoSolutions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_NumNoSolutions", resourceCulture);
            }
        }

        public static string SurveyPrintout_DriveNumbersWithProbs {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_DriveNumbersWithProbs", resourceCulture);
            }
        }

        public static string SurveyPrintout_SurveyTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_SurveyTitle", resourceCulture);
            }
        }

        public static string SurveyPrintout_ExpectedSavings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyPrintout_ExpectedSavings", resourceCulture);
            }
        }

        public static string SectionTitle_NotesAndComments {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_NotesAndComments", resourceCulture);
            }
        }

        public static string EnergySavingsReport_3YrSavings_MultipleDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_3YrSavings_MultipleDrives", resourceCulture);
            }
        }

        public static string EnergySavingsReport_KWhPerYearRange_MultipleDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_KWhPerYearRange_MultipleDrives", resourceCulture);
            }
        }

        public static string Proxy_ConnectionSettings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_ConnectionSettings", resourceCulture);
            }
        }

        public static string Proxy_UseProxyServer {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_UseProxyServer", resourceCulture);
            }
        }

        public static string Proxy_ProxyServer {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_ProxyServer", resourceCulture);
            }
        }

        public static string Proxy_Address {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_Address", resourceCulture);
            }
        }

        public static string Proxy_Port {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_Port", resourceCulture);
            }
        }

        public static string Proxy_ProxyCredentials {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_ProxyCredentials", resourceCulture);
            }
        }

        public static string Proxy_UserName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_UserName", resourceCulture);
            }
        }

        public static string Proxy_Password {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_Password", resourceCulture);
            }
        }

        public static string Proxy_Remember {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Proxy_Remember", resourceCulture);
            }
        }

        public static string DriveInput_chkLightPowerAndPrecision {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkLightPowerAndPrecision", resourceCulture);
            }
        }

        public static string SolutionSummary_PrintPreview {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SolutionSummary_PrintPreview", resourceCulture);
            }
        }

        public static string EnteredDecisionBox_txtlblEnteredDriveDecisionBox {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnteredDecisionBox_txtlblEnteredDriveDecisionBox", resourceCulture);
            }
        }

        public static string EnteredDecisionBox_txtRecommendedDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnteredDecisionBox_txtRecommendedDrive", resourceCulture);
            }
        }

        public static string DriveInput_NonStockPulley {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_NonStockPulley", resourceCulture);
            }
        }

        public static string DriveInput_ReplaceRollerChain {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_ReplaceRollerChain", resourceCulture);
            }
        }

        public static string DriveInput_NonProduction {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_NonProduction", resourceCulture);
            }
        }

        public static string DriveInput_TensionOnly {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_TensionOnly", resourceCulture);
            }
        }

        public static string MotorSpecs_chkUseDefaultFrame {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs_chkUseDefaultFrame", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_PerHour {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_PerHour", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_labelMaintTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_labelMaintTitle", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblOptionalMaintCosts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblOptionalMaintCosts", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBoxReplacement {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBoxReplacement", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_label19 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_label19", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBoxAnnualMaint {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBoxAnnualMaint", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBoxLaborRate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBoxLaborRate", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblManHours {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblManHours", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_label14 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_label14", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblRelatedCosts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblRelatedCosts", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblRetensionTime {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblRetensionTime", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBoxDowntime {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBoxDowntime", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_label16 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_label16", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_label11 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_label11", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_groupBoxOtherSavings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_groupBoxOtherSavings", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblMaintSavings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblMaintSavings", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblCDRate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblCDRate", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblCDSaved {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblCDSaved", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_radioSelectVDrive2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_radioSelectVDrive2", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_labelESCountry {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_labelESCountry", resourceCulture);
            }
        }

        public static string EnergySavingsReport_3YearTotal {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_3YearTotal", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Year3 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Year3", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Year2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Year2", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Year1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Year1", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Loss {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Loss", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Saved {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Saved", resourceCulture);
            }
        }

        public static string EnergySavingsReport_Savings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_Savings", resourceCulture);
            }
        }

        public static string EnergySavingsReport_ProdSaved {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_ProdSaved", resourceCulture);
            }
        }

        public static string EnergySavingsReport_MaintSaved {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_MaintSaved", resourceCulture);
            }
        }

        public static string EnergySavingsReport_EnergySaved {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_EnergySaved", resourceCulture);
            }
        }

        public static string EnergySavingsReport_PartCost {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_PartCost", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_SavingsButton {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_SavingsButton", resourceCulture);
            }
        }

        public static string EnergySavingsReport_CanSave {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsReport_CanSave", resourceCulture);
            }
        }

        public static string DriveInput_PricingSchemeUsed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_PricingSchemeUsed", resourceCulture);
            }
        }

        public static string EnergySavingsWizard_lblInspectionRetension {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavingsWizard_lblInspectionRetension", resourceCulture);
            }
        }

        public static string DriveInput_Power1Mech {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_Power1Mech", resourceCulture);
            }
        }

        public static string DriveInput_Power2Mech {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_Power2Mech", resourceCulture);
            }
        }

        public static string DriveInput_SFVBMech {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_SFVBMech", resourceCulture);
            }
        }

        public static string DriveInput_SFSBMech {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_SFSBMech", resourceCulture);
            }
        }

        public static string DriveInput_RPM1Mech {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_RPM1Mech", resourceCulture);
            }
        }

        public static string DriveInput_RPM2Mech {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_RPM2Mech", resourceCulture);
            }
        }

        public static string DriveInput_MotorInertia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MotorInertia", resourceCulture);
            }
        }

        public static string DriveInput_GBInertia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_GBInertia", resourceCulture);
            }
        }

        public static string DriveInput_SetInertia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_SetInertia", resourceCulture);
            }
        }

        public static string DriveInput_LoadInertia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_LoadInertia", resourceCulture);
            }
        }

        public static string DriveInput_VLBandwidth {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_VLBandwidth", resourceCulture);
            }
        }

        public static string DriveInput_NominalNums {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_NominalNums", resourceCulture);
            }
        }

        public static string DriveInput_PeakNums {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_PeakNums", resourceCulture);
            }
        }

        public static string DriveInput_MechNums {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MechNums", resourceCulture);
            }
        }

        public static string DriveInput_MechFreq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MechFreq", resourceCulture);
            }
        }

        public static string DriveInput_MechRatio {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MechRatio", resourceCulture);
            }
        }

        public static string DriveInput_MechFreq1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MechFreq1", resourceCulture);
            }
        }

        public static string DriveInput_MechRatio1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MechRatio1", resourceCulture);
            }
        }

        public static string DriveInput_MechStiff {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MechStiff", resourceCulture);
            }
        }

        public static string DriveInput_MechStiff1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_MechStiff1", resourceCulture);
            }
        }

        public static string DriveInput_ElectricMotor {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_ElectricMotor", resourceCulture);
            }
        }

        public static string DriveInput_HVACButton {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_HVACButton", resourceCulture);
            }
        }

        public static string DriveInput_Button3Phase {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_Button3Phase", resourceCulture);
            }
        }

        public static string DriveInput_VFDButton {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_VFDButton", resourceCulture);
            }
        }

        public static string DriveReport_PulleyInertia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveReport_PulleyInertia", resourceCulture);
            }
        }

        public static string TorsionalStiffnessUnitType_inlbperrad {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TorsionalStiffnessUnitType_inlbperrad", resourceCulture);
            }
        }

        public static string TorsionalStiffnessUnitType_Nmperrad {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TorsionalStiffnessUnitType_Nmperrad", resourceCulture);
            }
        }

        public static string DriveReport_StiffnessFreq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveReport_StiffnessFreq", resourceCulture);
            }
        }

        public static string DriveReport_VLBW_VL {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveReport_VLBW_VL", resourceCulture);
            }
        }

        public static string VariablePitchInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("VariablePitchInfo", resourceCulture);
            }
        }

        public static string MinMax {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MinMax", resourceCulture);
            }
        }

        public static string NoRibsStrds {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoRibsStrds", resourceCulture);
            }
        }

        public static string VarPitPulley {
            get {
                return ResourceManagerDesignFlexProResources.GetString("VarPitPulley", resourceCulture);
            }
        }

        public static string VarPitBox {
            get {
                return ResourceManagerDesignFlexProResources.GetString("VarPitBox", resourceCulture);
            }
        }

        public static string InvalidVPBoth {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InvalidVPBoth", resourceCulture);
            }
        }

        public static string InvalidVPBL {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InvalidVPBL", resourceCulture);
            }
        }

        public static string InvalidVPPulleys {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InvalidVPPulleys", resourceCulture);
            }
        }

        public static string InvalidBW {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InvalidBW", resourceCulture);
            }
        }

        public static string FrmLicense_IAgree {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmLicense_IAgree", resourceCulture);
            }
        }

        public static string ServiceFactorOver25 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorOver25", resourceCulture);
            }
        }

        public static string ODROver175 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ODROver175", resourceCulture);
            }
        }

        public static string STMFrequencyTooLow {
            get {
                return ResourceManagerDesignFlexProResources.GetString("STMFrequencyTooLow", resourceCulture);
            }
        }

        public static string Import {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Import", resourceCulture);
            }
        }

        public static string defaultApplicationTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("defaultApplicationTitle", resourceCulture);
            }
        }

        public static string Units_gm {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Units_gm", resourceCulture);
            }
        }

        public static string LoadUnitType_hp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_hp", resourceCulture);
            }
        }

        public static string LoadUnitType_KgM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_KgM", resourceCulture);
            }
        }

        public static string LoadUnitType_kw {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_kw", resourceCulture);
            }
        }

        public static string LoadUnitType_LbFt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_LbFt", resourceCulture);
            }
        }

        public static string LoadUnitType_LbIn {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_LbIn", resourceCulture);
            }
        }

        public static string LoadUnitType_Nm {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_Nm", resourceCulture);
            }
        }

        public static string LoadUnitType_ps {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_ps", resourceCulture);
            }
        }

        public static string LoadUnitType_W {
            get {
                return ResourceManagerDesignFlexProResources.GetString("LoadUnitType_W", resourceCulture);
            }
        }

        public static string DrCriticalFlag_DynamicBalancingRequired {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_DynamicBalancingRequired", resourceCulture);
            }
        }

        public static string DnCriticalFlag_DynamicBalancingRequired {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_DynamicBalancingRequired", resourceCulture);
            }
        }

        public static string AcceptChanges {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AcceptChanges", resourceCulture);
            }
        }

        public static string ChangeLog {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ChangeLog", resourceCulture);
            }
        }

        public static string DnCriticalFlag_WrongPulley {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DnCriticalFlag_WrongPulley", resourceCulture);
            }
        }

        public static string DrCriticalFlag_WrongPulley {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrCriticalFlag_WrongPulley", resourceCulture);
            }
        }

        public static string FrmSiteCode_InstallCode {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_InstallCode", resourceCulture);
            }
        }

        public static string FrmSiteCode_SiteCode {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_SiteCode", resourceCulture);
            }
        }

        public static string FrmSiteCode_UserName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_UserName", resourceCulture);
            }
        }

        public static string FrmSiteCode_Email {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_Email", resourceCulture);
            }
        }

        public static string FrmSiteCode_Update {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_Update", resourceCulture);
            }
        }

        public static string Updates_GetNewVersion {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Updates_GetNewVersion", resourceCulture);
            }
        }

        public static string Updates_ShowUpdateDetail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Updates_ShowUpdateDetail", resourceCulture);
            }
        }

        public static string FrmSiteCode_ExpiredCode {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_ExpiredCode", resourceCulture);
            }
        }

        public static string MessageSiteCode_ToUpdate {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MessageSiteCode_ToUpdate", resourceCulture);
            }
        }

        public static string FrmSiteCode_InternetWorks {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_InternetWorks", resourceCulture);
            }
        }

        public static string FrmSiteCode_DNSWorks {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_DNSWorks", resourceCulture);
            }
        }

        public static string FrmSiteCode_WebServiceWorks {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_WebServiceWorks", resourceCulture);
            }
        }

        public static string FrmSiteCode_DownloadWorks {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FrmSiteCode_DownloadWorks", resourceCulture);
            }
        }


        public static string MessageSiteCode_Updated {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MessageSiteCode_Updated", resourceCulture);
            }
        }

        public static string MessageSiteCode_ContactMidelor {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MessageSiteCode_ContactMidelor", resourceCulture);
            }
        }

        public static string MessageSiteCode_UnableToProcess {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MessageSiteCode_UnableToProcess", resourceCulture);
            }
        }

        public static string MessageSiteCode_EnterEmail {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MessageSiteCode_EnterEmail", resourceCulture);
            }
        }
    }
}
