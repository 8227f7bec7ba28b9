namespace Midelor.Shared {
    public partial class SharedResources {
        
        public static string Adj {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Adj", resourceCulture);
            }
        }                
        
        public static string ServiceFactorShort {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ServiceFactorShort", resourceCulture);
            }
        }        
        
        public static string DesignPower {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DesignPower", resourceCulture);
            }
        }        
        
        public static string to {
            get {
                return ResourceManagerDesignFlexProResources.GetString("to", resourceCulture);
            }
        }        
        
        public static string CenterDistance {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CenterDistance", resourceCulture);
            }
        }        
        
        public static string NotUsed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NotUsed", resourceCulture);
            }
        }
        
        public static string MotorStandards {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MotorStandards", resourceCulture);
            }
        }        
        
        public static string KnownSize {
            get {
                return ResourceManagerDesignFlexProResources.GetString("KnownSize", resourceCulture);
            }
        }        
        
        public static string RPMPlusColon {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RPMPlusColon", resourceCulture);
            }
        }        
        
        public static string MaxDiameter {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MaxDiameter", resourceCulture);
            }
        }        
        
        public static string ShaftDiameter {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ShaftDiameter", resourceCulture);
            }
        }        
        
        public static string MaxTopWidth {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MaxTopWidth", resourceCulture);
            }
        }
        
        public static string BushingsChecked {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingsChecked", resourceCulture);
            }
        }        
        
        public static string BeltsChecked {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltsChecked", resourceCulture);
            }
        }        
        
        public static string ApplicableSF1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ApplicableSF1", resourceCulture);
            }
        }        
        
        public static string ApplicableSF2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ApplicableSF2", resourceCulture);
            }
        }        
        
        public static string ApplicableSF3 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ApplicableSF3", resourceCulture);
            }
        }        
        
        public static string ApplicableSF4 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ApplicableSF4", resourceCulture);
            }
        }        
        
        public static string SectionTitle_SelectedDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_SelectedDrive", resourceCulture);
            }
        }        
        
        public static string BeltType {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltType", resourceCulture);
            }
        }        
        
        public static string RatedPower {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RatedPower", resourceCulture);
            }
        }        
        
        public static string BeltPull {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BeltPull", resourceCulture);
            }
        }        
        
        public static string InstallTakeUp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InstallTakeUp", resourceCulture);
            }
        }        
        
        public static string Noise {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Noise", resourceCulture);
            }
        }        
        
        public static string FormatNoise {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatNoise", resourceCulture);
            }
        }        
        
        public static string PartNo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PartNo", resourceCulture);
            }
        }        
        
        public static string ProductNo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProductNo", resourceCulture);
            }
        }        
        
        public static string NonStockItem {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NonStockItem", resourceCulture);
            }
        }        
        
        public static string TopWidth {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TopWidth", resourceCulture);
            }
        }        
        
        public static string InstalledWeight {
            get {
                return ResourceManagerDesignFlexProResources.GetString("InstalledWeight", resourceCulture);
            }
        }        
        
        public static string RimBeltSpeed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("RimBeltSpeed", resourceCulture);
            }
        }        
        
        public static string BushingPartNo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingPartNo", resourceCulture);
            }
        }        
        
        public static string BushingProductNo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BushingProductNo", resourceCulture);
            }
        }        
        
        public static string Bore {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Bore", resourceCulture);
            }
        }        
        
        public static string PitchDiameter {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PitchDiameter", resourceCulture);
            }
        }        
        
        public static string SectionTitle_Tension {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SectionTitle_Tension", resourceCulture);
            }
        }        
        
        public static string NewBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NewBelt", resourceCulture);
            }
        }        
        
        public static string UsedBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UsedBelt", resourceCulture);
            }
        }        
        
        public static string Sheaves {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Sheaves", resourceCulture);
            }
        }        
        
        public static string VBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("VBelt", resourceCulture);
            }
        }        
        
        public static string Yes {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Yes", resourceCulture);
            }
        }        
        
        public static string No {
            get {
                return ResourceManagerDesignFlexProResources.GetString("No", resourceCulture);
            }
        }        
        
        public static string Unregistered {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Unregistered", resourceCulture);
            }
        }        
        
        public static string NoInternet {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoInternet", resourceCulture);
            }
        }
        
        public static string ErrSavingProgSettings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ErrSavingProgSettings", resourceCulture);
            }
        }
        
        public static string SaveError {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SaveError", resourceCulture);
            }
        }
        
        public static string ProxyAuthenticationFailedMsg {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyAuthenticationFailedMsg", resourceCulture);
            }
        }
        
        public static string ProxyAuthenticationFailedTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyAuthenticationFailedTitle", resourceCulture);
            }
        }        
        
        public static string UserDefinedProductTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("UserDefinedProductTitle", resourceCulture);
            }
        }        
        
        public static string NoSolutions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutions", resourceCulture);
            }
        }        
        
        public static string NoSolutionsLoosenCDandSR {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutionsLoosenCDandSR", resourceCulture);
            }
        }        
        
        public static string NoSolutionsLoosenCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutionsLoosenCD", resourceCulture);
            }
        }        
        
        public static string NoSolutionsLoosenSR {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutionsLoosenSR", resourceCulture);
            }
        }
        
        public static string NoSolutionsInBeltLines {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutionsInBeltLines", resourceCulture);
            }
        }
        
        public static string NoSolutionsRecommendProductLines {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoSolutionsRecommendProductLines", resourceCulture);
            }
        }        
        
        public static string NoteWhenNotesAreSuppressed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoteWhenNotesAreSuppressed", resourceCulture);
            }
        }
        
        public static string ConfirmDeletePricingScheme {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ConfirmDeletePricingScheme", resourceCulture);
            }
        }
        
        public static string DbExpireWarning {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DbExpireWarning", resourceCulture);
            }
        }
        
        public static string DbExpired {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DbExpired", resourceCulture);
            }
        }        
        
        public static string DbLoadError {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DbLoadError", resourceCulture);
            }
        }        
        
        public static string ProgramClosingTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProgramClosingTitle", resourceCulture);
            }
        }        
        
        public static string DriveN_RPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveN_RPM", resourceCulture);
            }
        }        
        
        public static string ListPrice {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ListPrice", resourceCulture);
            }
        }        
        
        public static string SellingPrice {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SellingPrice", resourceCulture);
            }
        }        
        
        public static string DriverSprocket {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriverSprocket", resourceCulture);
            }
        }        
        
        public static string DriverSheave {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriverSheave", resourceCulture);
            }
        }        
        
        public static string DrivenSprocket {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrivenSprocket", resourceCulture);
            }
        }        
        
        public static string DrivenSheave {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DrivenSheave", resourceCulture);
            }
        }        
        
        public static string DistributorMarkup {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DistributorMarkup", resourceCulture);
            }
        }        
        
        public static string DistributorMult {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DistributorMult", resourceCulture);
            }
        }        
        
        public static string MotorOperation {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MotorOperation", resourceCulture);
            }
        }        
        
        public static string MotorSpecs {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MotorSpecs", resourceCulture);
            }
        }        
        
        public static string HighEff {
            get {
                return ResourceManagerDesignFlexProResources.GetString("HighEff", resourceCulture);
            }
        }        
        
        public static string GeneralInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("GeneralInfo", resourceCulture);
            }
        }        
        
        public static string NoDrivesFound {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoDrivesFound", resourceCulture);
            }
        }        
        
        public static string NoVDriveSelected {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoVDriveSelected", resourceCulture);
            }
        }        
        
        public static string nYears {
            get {
                return ResourceManagerDesignFlexProResources.GetString("nYears", resourceCulture);
            }
        }        
        
        public static string nMonths {
            get {
                return ResourceManagerDesignFlexProResources.GetString("nMonths", resourceCulture);
            }
        }        
        
        public static string ChangeUser {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ChangeUser", resourceCulture);
            }
        }        
        
        public static string ContactInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactInfo", resourceCulture);
            }
        }        
        
        public static string ContactUs {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ContactUs", resourceCulture);
            }
        }        
        
        public static string DriveOptions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveOptions", resourceCulture);
            }
        }        
        
        public static string Exit {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Exit", resourceCulture);
            }
        }        
        
        public static string FindTension {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FindTension", resourceCulture);
            }
        }        
        
        public static string MidelorOnWeb {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MidelorOnWeb", resourceCulture);
            }
        }        
        
        public static string Help {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Help", resourceCulture);
            }
        }        
        
        public static string About {
            get {
                return ResourceManagerDesignFlexProResources.GetString("About", resourceCulture);
            }
        }        
        
        public static string Contents {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Contents", resourceCulture);
            }
        }        
        
        public static string Language {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Language", resourceCulture);
            }
        }        
        
        public static string Drive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Drive", resourceCulture);
            }
        }        
        
        public static string DriveSurvey {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveSurvey", resourceCulture);
            }
        }        
        
        public static string Open {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Open", resourceCulture);
            }
        }        
        
        public static string PricingTables {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PricingTables", resourceCulture);
            }
        }        
        
        public static string Properties {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Properties", resourceCulture);
            }
        }        
        
        public static string Tools {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Tools", resourceCulture);
            }
        }        
        
        public static string Options {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Options", resourceCulture);
            }
        }        
        
        public static string MidelorVideoLibrary {
            get {
                return ResourceManagerDesignFlexProResources.GetString("MidelorVideoLibrary", resourceCulture);
            }
        }        
        
        public static string Copy {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Copy", resourceCulture);
            }
        }        
        
        public static string Delete {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Delete", resourceCulture);
            }
        }        
        
        public static string File {
            get {
                return ResourceManagerDesignFlexProResources.GetString("File", resourceCulture);
            }
        }        
        
        public static string EditPricing {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EditPricing", resourceCulture);
            }
        }        
        
        public static string Save {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Save", resourceCulture);
            }
        }        
        
        public static string SaveAs {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SaveAs", resourceCulture);
            }
        }        
        
        public static string DriveNotes {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveNotes", resourceCulture);
            }
        }        
        
        public static string AdditionalConditions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AdditionalConditions", resourceCulture);
            }
        }        
        
        public static string DriveConditions {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveConditions", resourceCulture);
            }
        }        
        
        public static string NotRegisteredMessage {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NotRegisteredMessage", resourceCulture);
            }
        }        
        
        public static string NotRegisteredTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NotRegisteredTitle", resourceCulture);
            }
        }        
        
        public static string ExpirationWarningTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ExpirationWarningTitle", resourceCulture);
            }
        }        
        
        public static string Design_n {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Design_n", resourceCulture);
            }
        }        
        
        public static string DriveDesign {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveDesign", resourceCulture);
            }
        }        
        
        public static string Zoom {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Zoom", resourceCulture);
            }
        }        
        
        public static string AllDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("AllDrives", resourceCulture);
            }
        }        
        
        public static string SelectedDrives {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SelectedDrives", resourceCulture);
            }
        }        
        
        public static string View {
            get {
                return ResourceManagerDesignFlexProResources.GetString("View", resourceCulture);
            }
        }        
        
        public static string Close {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Close", resourceCulture);
            }
        }        
        
        public static string Print {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Print", resourceCulture);
            }
        }        
        
        public static string SaveToFileFilter {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SaveToFileFilter", resourceCulture);
            }
        }        
        
        public static string PowerBand {
            get {
                return ResourceManagerDesignFlexProResources.GetString("PowerBand", resourceCulture);
            }
        }        
        
        public static string SingleBelts {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SingleBelts", resourceCulture);
            }
        }        
        
        public static string SurveyReportSubTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyReportSubTitle", resourceCulture);
            }
        }        
        
        public static string SurveyReportTitle {
            get {
                return ResourceManagerDesignFlexProResources.GetString("SurveyReportTitle", resourceCulture);
            }
        }        
        
        public static string DriveXofY {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveXofY", resourceCulture);
            }
        }        
        
        public static string FormatSummaryTextII {
            get {
                return ResourceManagerDesignFlexProResources.GetString("FormatSummaryTextII", resourceCulture);
            }
        }
        
        public static string CloseAll {
            get {
                return ResourceManagerDesignFlexProResources.GetString("CloseAll", resourceCulture);
            }
        }        
        
        public static string NoOfStrands {
            get {
                return ResourceManagerDesignFlexProResources.GetString("NoOfStrands", resourceCulture);
            }
        }        
        
        public static string DesignFlexWebHeader {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DesignFlexWebHeader", resourceCulture);
            }
        }        
        
        public static string DesignFlexProHeader {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DesignFlexProHeader", resourceCulture);
            }
        }        
        
        public static string DFWeb {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DFWeb", resourceCulture);
            }
        }        
        
        public static string DFPro {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DFPro", resourceCulture);
            }
        }        
        
        public static string ProxyTestSettings {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyTestSettings", resourceCulture);
            }
        }        
        
        public static string ProxyFailed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyFailed", resourceCulture);
            }
        }        
        
        public static string ProxyPassed {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyPassed", resourceCulture);
            }
        }        
        
        public static string ProxyNoInternet {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyNoInternet", resourceCulture);
            }
        }        
        
        public static string ProxyRequiresProxy {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyRequiresProxy", resourceCulture);
            }
        }        
        
        public static string ProxyDomain {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ProxyDomain", resourceCulture);
            }
        }        
        
        public static string Mechatronics {
            get {
                return ResourceManagerDesignFlexProResources.GetString("Mechatronics", resourceCulture);
            }
        }        
        
        public static string ResFreq {
            get {
                return ResourceManagerDesignFlexProResources.GetString("ResFreq", resourceCulture);
            }
        }        
        
        public static string TorsStiff {
            get {
                return ResourceManagerDesignFlexProResources.GetString("TorsStiff", resourceCulture);
            }
        }
        
        public static string BWRatio {
            get {
                return ResourceManagerDesignFlexProResources.GetString("BWRatio", resourceCulture);
            }
        }
        
        public static string DriveInput_label38 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label38", resourceCulture);
            }
        }
        
        public static string DriveInput_btnDesign {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnDesign", resourceCulture);
            }
        }
        
        public static string DriveInput_tabDR {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_tabDR", resourceCulture);
            }
        }
        
        public static string DriveInput_lblDRDia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblDRDia", resourceCulture);
            }
        }
        
        public static string DriveInput_lblDrTeeth {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblDrTeeth", resourceCulture);
            }
        }
        
        public static string DriveInput_lblDrConstraints {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblDrConstraints", resourceCulture);
            }
        }
        
        public static string DriveInput_label31 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label31", resourceCulture);
            }
        }
        
        public static string DriveInput_chkKnownDr {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkKnownDr", resourceCulture);
            }
        }
        
        public static string DriveInput_lblShaftDia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblShaftDia", resourceCulture);
            }
        }
        
        public static string DriveInput_button2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_button2", resourceCulture);
            }
        }
        
        public static string DriveInput_btnInfo {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnInfo", resourceCulture);
            }
        }
        
        public static string DriveInput_grpBoxCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_grpBoxCD", resourceCulture);
            }
        }
        
        public static string DriveInput_labelMinMaxCD {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_labelMinMaxCD", resourceCulture);
            }
        }
        
        public static string DriveInput_btnCDHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnCDHelp", resourceCulture);
            }
        }
        
        public static string DriveInput_lblCD2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblCD2", resourceCulture);
            }
        }
        
        public static string DriveInput_lblCD1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblCD1", resourceCulture);
            }
        }
        
        public static string DriveInput_lblCDPercent {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblCDPercent", resourceCulture);
            }
        }
        
        public static string DriveInput_groupBox1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_groupBox1", resourceCulture);
            }
        }
        
        public static string DriveInput_labelMinMaxRpm {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_labelMinMaxRpm", resourceCulture);
            }
        }
        
        public static string DriveInput_chkSpdUp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkSpdUp", resourceCulture);
            }
        }
        
        public static string DriveInput_btnSpeedRatioHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnSpeedRatioHelp", resourceCulture);
            }
        }
        
        public static string DriveInput_labelDnSpeed2 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_labelDnSpeed2", resourceCulture);
            }
        }
        
        public static string DriveInput_labelDnSpeedPercent {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_labelDnSpeedPercent", resourceCulture);
            }
        }
        
        public static string DriveInput_labelDnSpeed1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_labelDnSpeed1", resourceCulture);
            }
        }
        
        public static string DriveInput_tabBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_tabBelt", resourceCulture);
            }
        }
        
        public static string DriveInput_label9 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label9", resourceCulture);
            }
        }
        
        public static string DriveInput_label8 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label8", resourceCulture);
            }
        }
        
        public static string DriveInput_label7 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label7", resourceCulture);
            }
        }
        
        public static string DriveInput_tabDesiredBelt {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_tabDesiredBelt", resourceCulture);
            }
        }
        
        public static string DriveInput_btnRecommendedV {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnRecommendedV", resourceCulture);
            }
        }
        
        public static string DriveInput_btnRecommendedSync {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnRecommendedSync", resourceCulture);
            }
        }
        
        public static string DriveInput_tabDesiredBeltSimplified {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_tabDesiredBeltSimplified", resourceCulture);
            }
        }
        
        public static string DriveInput_label40 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label40", resourceCulture);
            }
        }
        
        public static string DriveInput_chkKnown {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkKnown", resourceCulture);
            }
        }
        
        public static string DriveInput_checkBox1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_checkBox1", resourceCulture);
            }
        }
        
        public static string DriveInput_chkRecommendedV {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkRecommendedV", resourceCulture);
            }
        }
        
        public static string DriveInput_chkRecommendedSync {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkRecommendedSync", resourceCulture);
            }
        }
        
        public static string DriveInput_tabDrive {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_tabDrive", resourceCulture);
            }
        }
        
        public static string DriveInput_groupBoxSF {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_groupBoxSF", resourceCulture);
            }
        }
        
        public static string DriveInput_btnSFHelp {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnSFHelp", resourceCulture);
            }
        }
        
        public static string DriveInput_lblSF_LowSpd {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblSF_LowSpd", resourceCulture);
            }
        }
        
        public static string DriveInput_lblSF_SB {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblSF_SB", resourceCulture);
            }
        }
        
        public static string DriveInput_lblSF_VB {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblSF_VB", resourceCulture);
            }
        }
        
        public static string DriveInput_lblGearBoxDetails {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblGearBoxDetails", resourceCulture);
            }
        }
        
        public static string DriveInput_label28 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label28", resourceCulture);
            }
        }
        
        public static string DriveInput_label21 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label21", resourceCulture);
            }
        }
        
        public static string DriveInput_label16 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label16", resourceCulture);
            }
        }
        
        public static string DriveInput_RPM {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_RPM", resourceCulture);
            }
        }
        
        public static string DriveInput_chkUseElectMtrStds {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkUseElectMtrStds", resourceCulture);
            }
        }
        
        public static string DriveInput_btnGearBoxEdit {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_btnGearBoxEdit", resourceCulture);
            }
        }
        
        public static string DriveInput_chkGearBox {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkGearBox", resourceCulture);
            }
        }
        
        public static string DriveInput_tabDN {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_tabDN", resourceCulture);
            }
        }
        
        public static string DriveInput_lblDnDia {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblDnDia", resourceCulture);
            }
        }
        
        public static string DriveInput_lblDnTeeth {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblDnTeeth", resourceCulture);
            }
        }
        
        public static string DriveInput_lblDnConstraints {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblDnConstraints", resourceCulture);
            }
        }
        
        public static string DriveInput_label32 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label32", resourceCulture);
            }
        }
        
        public static string DriveInput_chkKnownDn {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_chkKnownDn", resourceCulture);
            }
        }
        
        public static string DriveInput_label22 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label22", resourceCulture);
            }
        }
        
        public static string DriveInput_label14 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_label14", resourceCulture);
            }
        }
        
        public static string DriveInput_lblName {
            get {
                return ResourceManagerDesignFlexProResources.GetString("DriveInput_lblName", resourceCulture);
            }
        }
        
        public static string EnergySavings_this {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavings_this", resourceCulture);
            }
        }
        
        public static string EnergySavings_chkInheritEnergyUse {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavings_chkInheritEnergyUse", resourceCulture);
            }
        }
        
        public static string EnergySavings_label1 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavings_label1", resourceCulture);
            }
        }
        
        public static string EnergySavings_label5 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavings_label5", resourceCulture);
            }
        }
        
        public static string EnergySavings_label4 {
            get {
                return ResourceManagerDesignFlexProResources.GetString("EnergySavings_label4", resourceCulture);
            }
        }
    }
}
