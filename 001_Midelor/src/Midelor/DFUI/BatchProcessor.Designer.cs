namespace Midelor.DFUI
{
    partial class BatchProcessor
    {
        /// <summary>
        /// The form's controls: user and API status, the product lines the server offers, the batch
        /// problems and solutions grids, and the batch and compare buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.dTProductLineBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.driveProblemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.driveSolutionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSProblemSolution = new Midelor.WWDFService.DSProblemSolution();
            this.dataGridProblemBatch = new System.Windows.Forms.DataGridView();
            this.iProblemNumberDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiProblemFlagsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiConditionFlagsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProblemIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCustomerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProblemNotesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sGearBoxMfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sGearBoxModelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGearBoxRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGearBoxTorqueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMotorRPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bUseNEMADataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sNEMAFrameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNEMAShaftLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSBSFDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dLSSBSFDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVBSFDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRHPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRRPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSpeedRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMinSpeedRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMaxSpeedRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCenterSpeedRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNCenterRPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNMinRPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNMaxRPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNRPMVariationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNShaftSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNMaxDiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNMaxWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNShaftLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRShaftSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRMaxWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRMaxDiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRShaftLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCenterDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMinCenterDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMaxCenterDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCenterCenterDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCenterDistanceVariationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sKnownBeltVSFlagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sKnownBeltProductLineDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sKnownBeltCrossSectionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sKnownBeltProductMarketDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dKnownBeltLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dKnownBeltWidthOrRibsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sKnownBeltPartNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sKnownDRTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dKnownDRDiaOrTeethDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dKnownDRWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sKnownDNTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dKnownDNDiaOrTeethDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dKnownDNWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRCMaintCostPerHourDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRCMaintHoursPerYearDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRCMaintLostProductivityCostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dESCostPerKilowattDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iESHoursPerDayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iESDaysPerWeekDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iESWeeksPerYearDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSpeedRatioUpDownDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMaxRimSpeedFPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMotorRPMPeakDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRHPPeakDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMotorInertiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGBInertiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dLoadInertiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVelLoopBWDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDrPulleyCatNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDnPulleyCatNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMotorEfficiencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGBEfficiencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sHasPowerBandsDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sHasSinglesDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridSolutionsBatch = new System.Windows.Forms.DataGridView();
            this.sNickNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTabNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iProblemNumberDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSolutionNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProductLineDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCrossSectionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProductMarketDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bIsSynchDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sSelectedBeltOneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSelectedBeltTwoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSelectedDRPulleyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSelectedDNPulleyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSelectedDRBushingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSelectedDNBushingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNumberOfStrandsDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNumberofBeltsOneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNumberOfBeltsTwoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNEMADiameterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBeltWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTotalPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTotalOEMPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEnergyUsedNormalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEnergyUsedHighDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEnergySavingsNormalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEnergySavingsHighDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMotorHighEfficiencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMotorNormalEfficiencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEnergySavingsDollarsNormalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEnergySavingsDollarsHighDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRollerChainSavingsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNRPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDriveSpeedRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dActualCenterDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInstallCenterDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTakeUpCenterDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInstallAllowanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTakeUpAllowanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dActualHPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAdjustedDriveHPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSFUsedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSFAddedSpeedupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSFAddedLowspeedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOverDesignRatioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMinStaticBeltPullDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMaxStaticBeltPullDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMinStaticBeltPullDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMaxStaticBeltPullDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dStaticTensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMinInstallTensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMaxInstallTensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMinInstallTensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMaxInstallTensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMinInstDeflForceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMaxInstDeflForceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMinInstDeflForceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMaxInstDeflForceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDeflectionDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBeltPullDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBeltSpeedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBeltRPMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMinPBMultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNewMaxPBMultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMinPBMultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dUsedMaxPBMultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNoiseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNoiseFrequencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dNoiseQualityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1NewMinNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1NewMaxNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1NewMinHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1NewMaxHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1UsedMinNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1UsedMinHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1UsedMaxHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM1SDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2NewMinNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2NewMaxNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2NewMinHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2NewMaxHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2UsedMinNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2UsedMinHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2UsedMaxHzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSTM2SDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSTM1MDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSTM1WDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSTM2MDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSTM2WDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEstimatedBeltLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBeltLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRddiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRpdiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRodiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNddiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNpdiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNodiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDminusdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDplusdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRsizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNsizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDRRimSpeedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDNRimSpeedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiCriticalFlagsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiDriveProblemFlagsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiDriveNotesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiDRProblemFlagsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiDRNotesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiDNProblemFlagsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiDNNotesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bDRBadBushDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bDNBadBushDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dMGBInertiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dLoadInertiaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dBeltStiffnessDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dResonantFrequencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVelLoopToFreqDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxBatchRunResults = new System.Windows.Forms.GroupBox();
            this.groupBoxBatchProcessing = new System.Windows.Forms.GroupBox();
            this.buttonCompareSpreadsheet = new System.Windows.Forms.Button();
            this.buttonExportCompareResults = new System.Windows.Forms.Button();
            this.labelSS1 = new System.Windows.Forms.Label();
            this.textBoxInportedSSName = new System.Windows.Forms.TextBox();
            this.buttonImportandRunSpreadsheet = new System.Windows.Forms.Button();
            this.textBoxNoOfDifferences = new System.Windows.Forms.TextBox();
            this.labelNoDifferences = new System.Windows.Forms.Label();
            this.textBoxPLsNotMatched = new System.Windows.Forms.TextBox();
            this.labelNoPlsNotMtached = new System.Windows.Forms.Label();
            this.textBoxPLsMatched = new System.Windows.Forms.TextBox();
            this.labelNoPLsMatched = new System.Windows.Forms.Label();
            this.labelCompareResults = new System.Windows.Forms.Label();
            this.textBoxAPIExpiration = new System.Windows.Forms.TextBox();
            this.labelAPIExpiration = new System.Windows.Forms.Label();
            this.textBoxOpStatus = new System.Windows.Forms.TextBox();
            this.labelDBExpiration = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelDBVersion = new System.Windows.Forms.Label();
            this.labelAPIVersion = new System.Windows.Forms.Label();
            this.labelDBStatus = new System.Windows.Forms.Label();
            this.labelAPIStatus = new System.Windows.Forms.Label();
            this.textBoxDBExpiration = new System.Windows.Forms.TextBox();
            this.textBoxDBVersion = new System.Windows.Forms.TextBox();
            this.textBoxAPIVersion = new System.Windows.Forms.TextBox();
            this.textBoxDBStatus = new System.Windows.Forms.TextBox();
            this.textBoxAPIStatus = new System.Windows.Forms.TextBox();
            this.textBoxUserType = new System.Windows.Forms.TextBox();
            this.textBoxCurrentSiteCode = new System.Windows.Forms.TextBox();
            this.textBoxCurrentCustomer = new System.Windows.Forms.TextBox();
            this.textBoxCurrentInstallCode = new System.Windows.Forms.TextBox();
            this.textBoxAPIResponse = new System.Windows.Forms.TextBox();
            this.labelLastAPIResponse = new System.Windows.Forms.Label();
            this.labelUserStatus = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridPLBatchs = new System.Windows.Forms.DataGridView();
            this.iProblemNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProductLineDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCrossSectionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProductMarketDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sHasPowerBandDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sHasSinglesDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.textBoxNoProdLines = new System.Windows.Forms.TextBox();
            this.labelNoPLs = new System.Windows.Forms.Label();
            this.buttonDownloadFullSpreadsheet = new System.Windows.Forms.Button();
            this.groupBoxProductLines = new System.Windows.Forms.GroupBox();
            this.groupBoxUserInfoStatus = new System.Windows.Forms.GroupBox();
            this.labelBatchStatus = new System.Windows.Forms.Label();
            this.textBoxBatchStatus = new System.Windows.Forms.TextBox();
            this.buttonCancelBatch = new System.Windows.Forms.Button();
            this.labelInstallCode = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelSiteCode = new System.Windows.Forms.Label();
            this.labelSS2 = new System.Windows.Forms.Label();
            this.textBoxExportedSSName = new System.Windows.Forms.TextBox();
            this.textBoxNoSolsFound = new System.Windows.Forms.TextBox();
            this.labelNoSolns = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelURL = new System.Windows.Forms.Label();
            this.textBoxPortAddress = new System.Windows.Forms.TextBox();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.radioButtonUseDebugServer = new System.Windows.Forms.RadioButton();
            this.radioButtonUseDevServer = new System.Windows.Forms.RadioButton();
            this.radioButtonProdServer = new System.Windows.Forms.RadioButton();
            this.buttonPrintSelectedDrives = new System.Windows.Forms.Button();
            this.buttonPrintSummaries = new System.Windows.Forms.Button();
            this.buttonViewResultsInDF = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dSProblemSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridProblemBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSolutionsBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPLBatchs)).BeginInit();
            this.SuspendLayout();
            this.dSProblemSolution.DataSetName = "DSProblemSolution";
            this.dTProductLineBindingSource.DataMember = "ProblemProductLines";
            this.dTProductLineBindingSource.DataSource = this.dSProblemSolution;
            this.driveProblemsBindingSource.DataMember = "DriveProblems";
            this.driveProblemsBindingSource.DataSource = this.dSProblemSolution;
            this.driveSolutionsBindingSource.DataMember = "DriveSolutions";
            this.driveSolutionsBindingSource.DataSource = this.dSProblemSolution;
            // dataGridProblemBatch
            this.dataGridProblemBatch.AllowUserToAddRows = false;
            this.dataGridProblemBatch.AutoGenerateColumns = false;
            this.dataGridProblemBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridProblemBatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iProblemNumberDataGridViewTextBoxColumn1,
            this.uiProblemFlagsDataGridViewTextBoxColumn,
            this.uiConditionFlagsDataGridViewTextBoxColumn,
            this.sProblemIDDataGridViewTextBoxColumn,
            this.sCustomerIDDataGridViewTextBoxColumn,
            this.sDescriptionDataGridViewTextBoxColumn,
            this.sProblemNotesDataGridViewTextBoxColumn,
            this.sGearBoxMfgDataGridViewTextBoxColumn,
            this.sGearBoxModelDataGridViewTextBoxColumn,
            this.dGearBoxRatioDataGridViewTextBoxColumn,
            this.dGearBoxTorqueDataGridViewTextBoxColumn,
            this.dMotorRPMDataGridViewTextBoxColumn,
            this.bUseNEMADataGridViewCheckBoxColumn,
            this.sNEMAFrameDataGridViewTextBoxColumn,
            this.dNEMAShaftLengthDataGridViewTextBoxColumn,
            this.dSBSFDataGridViewTextBoxColumn,
            this.dLSSBSFDataGridViewTextBoxColumn,
            this.dVBSFDataGridViewTextBoxColumn,
            this.dDRHPDataGridViewTextBoxColumn,
            this.dDRRPMDataGridViewTextBoxColumn,
            this.dSpeedRatioDataGridViewTextBoxColumn,
            this.dMinSpeedRatioDataGridViewTextBoxColumn,
            this.dMaxSpeedRatioDataGridViewTextBoxColumn,
            this.dCenterSpeedRatioDataGridViewTextBoxColumn,
            this.dDNCenterRPMDataGridViewTextBoxColumn,
            this.dDNMinRPMDataGridViewTextBoxColumn,
            this.dDNMaxRPMDataGridViewTextBoxColumn,
            this.dDNRPMVariationDataGridViewTextBoxColumn,
            this.dDNShaftSizeDataGridViewTextBoxColumn,
            this.dDNMaxDiaDataGridViewTextBoxColumn,
            this.dDNMaxWidthDataGridViewTextBoxColumn,
            this.dDNShaftLengthDataGridViewTextBoxColumn,
            this.dDRShaftSizeDataGridViewTextBoxColumn,
            this.dDRMaxWidthDataGridViewTextBoxColumn,
            this.dDRMaxDiaDataGridViewTextBoxColumn,
            this.dDRShaftLengthDataGridViewTextBoxColumn,
            this.dCenterDistanceDataGridViewTextBoxColumn,
            this.dMinCenterDistanceDataGridViewTextBoxColumn,
            this.dMaxCenterDistanceDataGridViewTextBoxColumn,
            this.dCenterCenterDistanceDataGridViewTextBoxColumn,
            this.dCenterDistanceVariationDataGridViewTextBoxColumn,
            this.sKnownBeltVSFlagDataGridViewTextBoxColumn,
            this.sKnownBeltProductLineDataGridViewTextBoxColumn,
            this.sKnownBeltCrossSectionDataGridViewTextBoxColumn,
            this.sKnownBeltProductMarketDataGridViewTextBoxColumn,
            this.dKnownBeltLengthDataGridViewTextBoxColumn,
            this.dKnownBeltWidthOrRibsDataGridViewTextBoxColumn,
            this.sKnownBeltPartNoDataGridViewTextBoxColumn,
            this.sKnownDRTypeDataGridViewTextBoxColumn,
            this.dKnownDRDiaOrTeethDataGridViewTextBoxColumn,
            this.dKnownDRWidthDataGridViewTextBoxColumn,
            this.sKnownDNTypeDataGridViewTextBoxColumn,
            this.dKnownDNDiaOrTeethDataGridViewTextBoxColumn,
            this.dKnownDNWidthDataGridViewTextBoxColumn,
            this.dRCMaintCostPerHourDataGridViewTextBoxColumn,
            this.dRCMaintHoursPerYearDataGridViewTextBoxColumn,
            this.dRCMaintLostProductivityCostDataGridViewTextBoxColumn,
            this.dESCostPerKilowattDataGridViewTextBoxColumn,
            this.iESHoursPerDayDataGridViewTextBoxColumn,
            this.iESDaysPerWeekDataGridViewTextBoxColumn,
            this.iESWeeksPerYearDataGridViewTextBoxColumn,
            this.sSpeedRatioUpDownDataGridViewTextBoxColumn,
            this.dMaxRimSpeedFPMDataGridViewTextBoxColumn,
            this.dMotorRPMPeakDataGridViewTextBoxColumn,
            this.dDRHPPeakDataGridViewTextBoxColumn,
            this.dMotorInertiaDataGridViewTextBoxColumn,
            this.dGBInertiaDataGridViewTextBoxColumn,
            this.dLoadInertiaDataGridViewTextBoxColumn,
            this.dVelLoopBWDataGridViewTextBoxColumn,
            this.iDrPulleyCatNumberDataGridViewTextBoxColumn,
            this.iDnPulleyCatNumberDataGridViewTextBoxColumn,
            this.dMotorEfficiencyDataGridViewTextBoxColumn,
            this.dGBEfficiencyDataGridViewTextBoxColumn,
            this.sHasPowerBandsDataGridViewCheckBoxColumn,
            this.sHasSinglesDataGridViewCheckBoxColumn1});
            this.dataGridProblemBatch.DataSource = this.driveProblemsBindingSource;
            this.dataGridProblemBatch.Location = new System.Drawing.Point(20, 440);
            this.dataGridProblemBatch.Name = "dataGridProblemBatch";
            this.dataGridProblemBatch.ReadOnly = true;
            this.dataGridProblemBatch.Size = new System.Drawing.Size(1160, 175);
            this.iProblemNumberDataGridViewTextBoxColumn1.DataPropertyName = "iProblemNumber";
            this.iProblemNumberDataGridViewTextBoxColumn1.HeaderText = "iProblemNumber";
            this.iProblemNumberDataGridViewTextBoxColumn1.Name = "iProblemNumberDataGridViewTextBoxColumn1";
            this.iProblemNumberDataGridViewTextBoxColumn1.ReadOnly = true;
            this.uiProblemFlagsDataGridViewTextBoxColumn.DataPropertyName = "uiProblemFlags";
            this.uiProblemFlagsDataGridViewTextBoxColumn.HeaderText = "uiProblemFlags";
            this.uiProblemFlagsDataGridViewTextBoxColumn.Name = "uiProblemFlagsDataGridViewTextBoxColumn";
            this.uiProblemFlagsDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiConditionFlagsDataGridViewTextBoxColumn.DataPropertyName = "uiConditionFlags";
            this.uiConditionFlagsDataGridViewTextBoxColumn.HeaderText = "uiConditionFlags";
            this.uiConditionFlagsDataGridViewTextBoxColumn.Name = "uiConditionFlagsDataGridViewTextBoxColumn";
            this.uiConditionFlagsDataGridViewTextBoxColumn.ReadOnly = true;
            this.sProblemIDDataGridViewTextBoxColumn.DataPropertyName = "sProblemID";
            this.sProblemIDDataGridViewTextBoxColumn.HeaderText = "sProblemID";
            this.sProblemIDDataGridViewTextBoxColumn.Name = "sProblemIDDataGridViewTextBoxColumn";
            this.sProblemIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.sCustomerIDDataGridViewTextBoxColumn.DataPropertyName = "sCustomerID";
            this.sCustomerIDDataGridViewTextBoxColumn.HeaderText = "sCustomerID";
            this.sCustomerIDDataGridViewTextBoxColumn.Name = "sCustomerIDDataGridViewTextBoxColumn";
            this.sCustomerIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.sDescriptionDataGridViewTextBoxColumn.DataPropertyName = "sDescription";
            this.sDescriptionDataGridViewTextBoxColumn.HeaderText = "sDescription";
            this.sDescriptionDataGridViewTextBoxColumn.Name = "sDescriptionDataGridViewTextBoxColumn";
            this.sDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.sProblemNotesDataGridViewTextBoxColumn.DataPropertyName = "sProblemNotes";
            this.sProblemNotesDataGridViewTextBoxColumn.HeaderText = "sProblemNotes";
            this.sProblemNotesDataGridViewTextBoxColumn.Name = "sProblemNotesDataGridViewTextBoxColumn";
            this.sProblemNotesDataGridViewTextBoxColumn.ReadOnly = true;
            this.sGearBoxMfgDataGridViewTextBoxColumn.DataPropertyName = "sGearBoxMfg";
            this.sGearBoxMfgDataGridViewTextBoxColumn.HeaderText = "sGearBoxMfg";
            this.sGearBoxMfgDataGridViewTextBoxColumn.Name = "sGearBoxMfgDataGridViewTextBoxColumn";
            this.sGearBoxMfgDataGridViewTextBoxColumn.ReadOnly = true;
            this.sGearBoxModelDataGridViewTextBoxColumn.DataPropertyName = "sGearBoxModel";
            this.sGearBoxModelDataGridViewTextBoxColumn.HeaderText = "sGearBoxModel";
            this.sGearBoxModelDataGridViewTextBoxColumn.Name = "sGearBoxModelDataGridViewTextBoxColumn";
            this.sGearBoxModelDataGridViewTextBoxColumn.ReadOnly = true;
            this.dGearBoxRatioDataGridViewTextBoxColumn.DataPropertyName = "dGearBoxRatio";
            this.dGearBoxRatioDataGridViewTextBoxColumn.HeaderText = "dGearBoxRatio";
            this.dGearBoxRatioDataGridViewTextBoxColumn.Name = "dGearBoxRatioDataGridViewTextBoxColumn";
            this.dGearBoxRatioDataGridViewTextBoxColumn.ReadOnly = true;
            this.dGearBoxTorqueDataGridViewTextBoxColumn.DataPropertyName = "dGearBoxTorque";
            this.dGearBoxTorqueDataGridViewTextBoxColumn.HeaderText = "dGearBoxTorque";
            this.dGearBoxTorqueDataGridViewTextBoxColumn.Name = "dGearBoxTorqueDataGridViewTextBoxColumn";
            this.dGearBoxTorqueDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMotorRPMDataGridViewTextBoxColumn.DataPropertyName = "dMotorRPM";
            this.dMotorRPMDataGridViewTextBoxColumn.HeaderText = "dMotorRPM";
            this.dMotorRPMDataGridViewTextBoxColumn.Name = "dMotorRPMDataGridViewTextBoxColumn";
            this.dMotorRPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.bUseNEMADataGridViewCheckBoxColumn.DataPropertyName = "bUseNEMA";
            this.bUseNEMADataGridViewCheckBoxColumn.HeaderText = "bUseNEMA";
            this.bUseNEMADataGridViewCheckBoxColumn.Name = "bUseNEMADataGridViewCheckBoxColumn";
            this.bUseNEMADataGridViewCheckBoxColumn.ReadOnly = true;
            this.sNEMAFrameDataGridViewTextBoxColumn.DataPropertyName = "sNEMAFrame";
            this.sNEMAFrameDataGridViewTextBoxColumn.HeaderText = "sNEMAFrame";
            this.sNEMAFrameDataGridViewTextBoxColumn.Name = "sNEMAFrameDataGridViewTextBoxColumn";
            this.sNEMAFrameDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNEMAShaftLengthDataGridViewTextBoxColumn.DataPropertyName = "dNEMAShaftLength";
            this.dNEMAShaftLengthDataGridViewTextBoxColumn.HeaderText = "dNEMAShaftLength";
            this.dNEMAShaftLengthDataGridViewTextBoxColumn.Name = "dNEMAShaftLengthDataGridViewTextBoxColumn";
            this.dNEMAShaftLengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSBSFDataGridViewTextBoxColumn.DataPropertyName = "dSBSF";
            this.dSBSFDataGridViewTextBoxColumn.HeaderText = "dSBSF";
            this.dSBSFDataGridViewTextBoxColumn.Name = "dSBSFDataGridViewTextBoxColumn";
            this.dSBSFDataGridViewTextBoxColumn.ReadOnly = true;
            this.dLSSBSFDataGridViewTextBoxColumn.DataPropertyName = "dLSSBSF";
            this.dLSSBSFDataGridViewTextBoxColumn.HeaderText = "dLSSBSF";
            this.dLSSBSFDataGridViewTextBoxColumn.Name = "dLSSBSFDataGridViewTextBoxColumn";
            this.dLSSBSFDataGridViewTextBoxColumn.ReadOnly = true;
            this.dVBSFDataGridViewTextBoxColumn.DataPropertyName = "dVBSF";
            this.dVBSFDataGridViewTextBoxColumn.HeaderText = "dVBSF";
            this.dVBSFDataGridViewTextBoxColumn.Name = "dVBSFDataGridViewTextBoxColumn";
            this.dVBSFDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRHPDataGridViewTextBoxColumn.DataPropertyName = "dDRHP";
            this.dDRHPDataGridViewTextBoxColumn.HeaderText = "dDRHP";
            this.dDRHPDataGridViewTextBoxColumn.Name = "dDRHPDataGridViewTextBoxColumn";
            this.dDRHPDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRRPMDataGridViewTextBoxColumn.DataPropertyName = "dDRRPM";
            this.dDRRPMDataGridViewTextBoxColumn.HeaderText = "dDRRPM";
            this.dDRRPMDataGridViewTextBoxColumn.Name = "dDRRPMDataGridViewTextBoxColumn";
            this.dDRRPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSpeedRatioDataGridViewTextBoxColumn.DataPropertyName = "dSpeedRatio";
            this.dSpeedRatioDataGridViewTextBoxColumn.HeaderText = "dSpeedRatio";
            this.dSpeedRatioDataGridViewTextBoxColumn.Name = "dSpeedRatioDataGridViewTextBoxColumn";
            this.dSpeedRatioDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMinSpeedRatioDataGridViewTextBoxColumn.DataPropertyName = "dMinSpeedRatio";
            this.dMinSpeedRatioDataGridViewTextBoxColumn.HeaderText = "dMinSpeedRatio";
            this.dMinSpeedRatioDataGridViewTextBoxColumn.Name = "dMinSpeedRatioDataGridViewTextBoxColumn";
            this.dMinSpeedRatioDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMaxSpeedRatioDataGridViewTextBoxColumn.DataPropertyName = "dMaxSpeedRatio";
            this.dMaxSpeedRatioDataGridViewTextBoxColumn.HeaderText = "dMaxSpeedRatio";
            this.dMaxSpeedRatioDataGridViewTextBoxColumn.Name = "dMaxSpeedRatioDataGridViewTextBoxColumn";
            this.dMaxSpeedRatioDataGridViewTextBoxColumn.ReadOnly = true;
            this.dCenterSpeedRatioDataGridViewTextBoxColumn.DataPropertyName = "dCenterSpeedRatio";
            this.dCenterSpeedRatioDataGridViewTextBoxColumn.HeaderText = "dCenterSpeedRatio";
            this.dCenterSpeedRatioDataGridViewTextBoxColumn.Name = "dCenterSpeedRatioDataGridViewTextBoxColumn";
            this.dCenterSpeedRatioDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNCenterRPMDataGridViewTextBoxColumn.DataPropertyName = "dDNCenterRPM";
            this.dDNCenterRPMDataGridViewTextBoxColumn.HeaderText = "dDNCenterRPM";
            this.dDNCenterRPMDataGridViewTextBoxColumn.Name = "dDNCenterRPMDataGridViewTextBoxColumn";
            this.dDNCenterRPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNMinRPMDataGridViewTextBoxColumn.DataPropertyName = "dDNMinRPM";
            this.dDNMinRPMDataGridViewTextBoxColumn.HeaderText = "dDNMinRPM";
            this.dDNMinRPMDataGridViewTextBoxColumn.Name = "dDNMinRPMDataGridViewTextBoxColumn";
            this.dDNMinRPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNMaxRPMDataGridViewTextBoxColumn.DataPropertyName = "dDNMaxRPM";
            this.dDNMaxRPMDataGridViewTextBoxColumn.HeaderText = "dDNMaxRPM";
            this.dDNMaxRPMDataGridViewTextBoxColumn.Name = "dDNMaxRPMDataGridViewTextBoxColumn";
            this.dDNMaxRPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNRPMVariationDataGridViewTextBoxColumn.DataPropertyName = "dDNRPMVariation";
            this.dDNRPMVariationDataGridViewTextBoxColumn.HeaderText = "dDNRPMVariation";
            this.dDNRPMVariationDataGridViewTextBoxColumn.Name = "dDNRPMVariationDataGridViewTextBoxColumn";
            this.dDNRPMVariationDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNShaftSizeDataGridViewTextBoxColumn.DataPropertyName = "dDNShaftSize";
            this.dDNShaftSizeDataGridViewTextBoxColumn.HeaderText = "dDNShaftSize";
            this.dDNShaftSizeDataGridViewTextBoxColumn.Name = "dDNShaftSizeDataGridViewTextBoxColumn";
            this.dDNShaftSizeDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNMaxDiaDataGridViewTextBoxColumn.DataPropertyName = "dDNMaxDia";
            this.dDNMaxDiaDataGridViewTextBoxColumn.HeaderText = "dDNMaxDia";
            this.dDNMaxDiaDataGridViewTextBoxColumn.Name = "dDNMaxDiaDataGridViewTextBoxColumn";
            this.dDNMaxDiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNMaxWidthDataGridViewTextBoxColumn.DataPropertyName = "dDNMaxWidth";
            this.dDNMaxWidthDataGridViewTextBoxColumn.HeaderText = "dDNMaxWidth";
            this.dDNMaxWidthDataGridViewTextBoxColumn.Name = "dDNMaxWidthDataGridViewTextBoxColumn";
            this.dDNMaxWidthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNShaftLengthDataGridViewTextBoxColumn.DataPropertyName = "dDNShaftLength";
            this.dDNShaftLengthDataGridViewTextBoxColumn.HeaderText = "dDNShaftLength";
            this.dDNShaftLengthDataGridViewTextBoxColumn.Name = "dDNShaftLengthDataGridViewTextBoxColumn";
            this.dDNShaftLengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRShaftSizeDataGridViewTextBoxColumn.DataPropertyName = "dDRShaftSize";
            this.dDRShaftSizeDataGridViewTextBoxColumn.HeaderText = "dDRShaftSize";
            this.dDRShaftSizeDataGridViewTextBoxColumn.Name = "dDRShaftSizeDataGridViewTextBoxColumn";
            this.dDRShaftSizeDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRMaxWidthDataGridViewTextBoxColumn.DataPropertyName = "dDRMaxWidth";
            this.dDRMaxWidthDataGridViewTextBoxColumn.HeaderText = "dDRMaxWidth";
            this.dDRMaxWidthDataGridViewTextBoxColumn.Name = "dDRMaxWidthDataGridViewTextBoxColumn";
            this.dDRMaxWidthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRMaxDiaDataGridViewTextBoxColumn.DataPropertyName = "dDRMaxDia";
            this.dDRMaxDiaDataGridViewTextBoxColumn.HeaderText = "dDRMaxDia";
            this.dDRMaxDiaDataGridViewTextBoxColumn.Name = "dDRMaxDiaDataGridViewTextBoxColumn";
            this.dDRMaxDiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRShaftLengthDataGridViewTextBoxColumn.DataPropertyName = "dDRShaftLength";
            this.dDRShaftLengthDataGridViewTextBoxColumn.HeaderText = "dDRShaftLength";
            this.dDRShaftLengthDataGridViewTextBoxColumn.Name = "dDRShaftLengthDataGridViewTextBoxColumn";
            this.dDRShaftLengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dCenterDistanceDataGridViewTextBoxColumn.DataPropertyName = "dCenterDistance";
            this.dCenterDistanceDataGridViewTextBoxColumn.HeaderText = "dCenterDistance";
            this.dCenterDistanceDataGridViewTextBoxColumn.Name = "dCenterDistanceDataGridViewTextBoxColumn";
            this.dCenterDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMinCenterDistanceDataGridViewTextBoxColumn.DataPropertyName = "dMinCenterDistance";
            this.dMinCenterDistanceDataGridViewTextBoxColumn.HeaderText = "dMinCenterDistance";
            this.dMinCenterDistanceDataGridViewTextBoxColumn.Name = "dMinCenterDistanceDataGridViewTextBoxColumn";
            this.dMinCenterDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMaxCenterDistanceDataGridViewTextBoxColumn.DataPropertyName = "dMaxCenterDistance";
            this.dMaxCenterDistanceDataGridViewTextBoxColumn.HeaderText = "dMaxCenterDistance";
            this.dMaxCenterDistanceDataGridViewTextBoxColumn.Name = "dMaxCenterDistanceDataGridViewTextBoxColumn";
            this.dMaxCenterDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dCenterCenterDistanceDataGridViewTextBoxColumn.DataPropertyName = "dCenterCenterDistance";
            this.dCenterCenterDistanceDataGridViewTextBoxColumn.HeaderText = "dCenterCenterDistance";
            this.dCenterCenterDistanceDataGridViewTextBoxColumn.Name = "dCenterCenterDistanceDataGridViewTextBoxColumn";
            this.dCenterCenterDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dCenterDistanceVariationDataGridViewTextBoxColumn.DataPropertyName = "dCenterDistanceVariation";
            this.dCenterDistanceVariationDataGridViewTextBoxColumn.HeaderText = "dCenterDistanceVariation";
            this.dCenterDistanceVariationDataGridViewTextBoxColumn.Name = "dCenterDistanceVariationDataGridViewTextBoxColumn";
            this.dCenterDistanceVariationDataGridViewTextBoxColumn.ReadOnly = true;
            this.sKnownBeltVSFlagDataGridViewTextBoxColumn.DataPropertyName = "sKnownBeltVSFlag";
            this.sKnownBeltVSFlagDataGridViewTextBoxColumn.HeaderText = "sKnownBeltVSFlag";
            this.sKnownBeltVSFlagDataGridViewTextBoxColumn.Name = "sKnownBeltVSFlagDataGridViewTextBoxColumn";
            this.sKnownBeltVSFlagDataGridViewTextBoxColumn.ReadOnly = true;
            this.sKnownBeltProductLineDataGridViewTextBoxColumn.DataPropertyName = "sKnownBeltProductLine";
            this.sKnownBeltProductLineDataGridViewTextBoxColumn.HeaderText = "sKnownBeltProductLine";
            this.sKnownBeltProductLineDataGridViewTextBoxColumn.Name = "sKnownBeltProductLineDataGridViewTextBoxColumn";
            this.sKnownBeltProductLineDataGridViewTextBoxColumn.ReadOnly = true;
            this.sKnownBeltCrossSectionDataGridViewTextBoxColumn.DataPropertyName = "sKnownBeltCrossSection";
            this.sKnownBeltCrossSectionDataGridViewTextBoxColumn.HeaderText = "sKnownBeltCrossSection";
            this.sKnownBeltCrossSectionDataGridViewTextBoxColumn.Name = "sKnownBeltCrossSectionDataGridViewTextBoxColumn";
            this.sKnownBeltCrossSectionDataGridViewTextBoxColumn.ReadOnly = true;
            this.sKnownBeltProductMarketDataGridViewTextBoxColumn.DataPropertyName = "sKnownBeltProductMarket";
            this.sKnownBeltProductMarketDataGridViewTextBoxColumn.HeaderText = "sKnownBeltProductMarket";
            this.sKnownBeltProductMarketDataGridViewTextBoxColumn.Name = "sKnownBeltProductMarketDataGridViewTextBoxColumn";
            this.sKnownBeltProductMarketDataGridViewTextBoxColumn.ReadOnly = true;
            this.dKnownBeltLengthDataGridViewTextBoxColumn.DataPropertyName = "dKnownBeltLength";
            this.dKnownBeltLengthDataGridViewTextBoxColumn.HeaderText = "dKnownBeltLength";
            this.dKnownBeltLengthDataGridViewTextBoxColumn.Name = "dKnownBeltLengthDataGridViewTextBoxColumn";
            this.dKnownBeltLengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dKnownBeltWidthOrRibsDataGridViewTextBoxColumn.DataPropertyName = "dKnownBeltWidthOrRibs";
            this.dKnownBeltWidthOrRibsDataGridViewTextBoxColumn.HeaderText = "dKnownBeltWidthOrRibs";
            this.dKnownBeltWidthOrRibsDataGridViewTextBoxColumn.Name = "dKnownBeltWidthOrRibsDataGridViewTextBoxColumn";
            this.dKnownBeltWidthOrRibsDataGridViewTextBoxColumn.ReadOnly = true;
            this.sKnownBeltPartNoDataGridViewTextBoxColumn.DataPropertyName = "sKnownBeltPartNo";
            this.sKnownBeltPartNoDataGridViewTextBoxColumn.HeaderText = "sKnownBeltPartNo";
            this.sKnownBeltPartNoDataGridViewTextBoxColumn.Name = "sKnownBeltPartNoDataGridViewTextBoxColumn";
            this.sKnownBeltPartNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sKnownDRTypeDataGridViewTextBoxColumn.DataPropertyName = "sKnownDRType";
            this.sKnownDRTypeDataGridViewTextBoxColumn.HeaderText = "sKnownDRType";
            this.sKnownDRTypeDataGridViewTextBoxColumn.Name = "sKnownDRTypeDataGridViewTextBoxColumn";
            this.sKnownDRTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.dKnownDRDiaOrTeethDataGridViewTextBoxColumn.DataPropertyName = "dKnownDRDiaOrTeeth";
            this.dKnownDRDiaOrTeethDataGridViewTextBoxColumn.HeaderText = "dKnownDRDiaOrTeeth";
            this.dKnownDRDiaOrTeethDataGridViewTextBoxColumn.Name = "dKnownDRDiaOrTeethDataGridViewTextBoxColumn";
            this.dKnownDRDiaOrTeethDataGridViewTextBoxColumn.ReadOnly = true;
            this.dKnownDRWidthDataGridViewTextBoxColumn.DataPropertyName = "dKnownDRWidth";
            this.dKnownDRWidthDataGridViewTextBoxColumn.HeaderText = "dKnownDRWidth";
            this.dKnownDRWidthDataGridViewTextBoxColumn.Name = "dKnownDRWidthDataGridViewTextBoxColumn";
            this.dKnownDRWidthDataGridViewTextBoxColumn.ReadOnly = true;
            this.sKnownDNTypeDataGridViewTextBoxColumn.DataPropertyName = "sKnownDNType";
            this.sKnownDNTypeDataGridViewTextBoxColumn.HeaderText = "sKnownDNType";
            this.sKnownDNTypeDataGridViewTextBoxColumn.Name = "sKnownDNTypeDataGridViewTextBoxColumn";
            this.sKnownDNTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.dKnownDNDiaOrTeethDataGridViewTextBoxColumn.DataPropertyName = "dKnownDNDiaOrTeeth";
            this.dKnownDNDiaOrTeethDataGridViewTextBoxColumn.HeaderText = "dKnownDNDiaOrTeeth";
            this.dKnownDNDiaOrTeethDataGridViewTextBoxColumn.Name = "dKnownDNDiaOrTeethDataGridViewTextBoxColumn";
            this.dKnownDNDiaOrTeethDataGridViewTextBoxColumn.ReadOnly = true;
            this.dKnownDNWidthDataGridViewTextBoxColumn.DataPropertyName = "dKnownDNWidth";
            this.dKnownDNWidthDataGridViewTextBoxColumn.HeaderText = "dKnownDNWidth";
            this.dKnownDNWidthDataGridViewTextBoxColumn.Name = "dKnownDNWidthDataGridViewTextBoxColumn";
            this.dKnownDNWidthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dRCMaintCostPerHourDataGridViewTextBoxColumn.DataPropertyName = "dRCMaintCostPerHour";
            this.dRCMaintCostPerHourDataGridViewTextBoxColumn.HeaderText = "dRCMaintCostPerHour";
            this.dRCMaintCostPerHourDataGridViewTextBoxColumn.Name = "dRCMaintCostPerHourDataGridViewTextBoxColumn";
            this.dRCMaintCostPerHourDataGridViewTextBoxColumn.ReadOnly = true;
            this.dRCMaintHoursPerYearDataGridViewTextBoxColumn.DataPropertyName = "dRCMaintHoursPerYear";
            this.dRCMaintHoursPerYearDataGridViewTextBoxColumn.HeaderText = "dRCMaintHoursPerYear";
            this.dRCMaintHoursPerYearDataGridViewTextBoxColumn.Name = "dRCMaintHoursPerYearDataGridViewTextBoxColumn";
            this.dRCMaintHoursPerYearDataGridViewTextBoxColumn.ReadOnly = true;
            this.dRCMaintLostProductivityCostDataGridViewTextBoxColumn.DataPropertyName = "dRCMaintLostProductivityCost";
            this.dRCMaintLostProductivityCostDataGridViewTextBoxColumn.HeaderText = "dRCMaintLostProductivityCost";
            this.dRCMaintLostProductivityCostDataGridViewTextBoxColumn.Name = "dRCMaintLostProductivityCostDataGridViewTextBoxColumn";
            this.dRCMaintLostProductivityCostDataGridViewTextBoxColumn.ReadOnly = true;
            this.dESCostPerKilowattDataGridViewTextBoxColumn.DataPropertyName = "dESCostPerKilowatt";
            this.dESCostPerKilowattDataGridViewTextBoxColumn.HeaderText = "dESCostPerKilowatt";
            this.dESCostPerKilowattDataGridViewTextBoxColumn.Name = "dESCostPerKilowattDataGridViewTextBoxColumn";
            this.dESCostPerKilowattDataGridViewTextBoxColumn.ReadOnly = true;
            this.iESHoursPerDayDataGridViewTextBoxColumn.DataPropertyName = "iESHoursPerDay";
            this.iESHoursPerDayDataGridViewTextBoxColumn.HeaderText = "iESHoursPerDay";
            this.iESHoursPerDayDataGridViewTextBoxColumn.Name = "iESHoursPerDayDataGridViewTextBoxColumn";
            this.iESHoursPerDayDataGridViewTextBoxColumn.ReadOnly = true;
            this.iESDaysPerWeekDataGridViewTextBoxColumn.DataPropertyName = "iESDaysPerWeek";
            this.iESDaysPerWeekDataGridViewTextBoxColumn.HeaderText = "iESDaysPerWeek";
            this.iESDaysPerWeekDataGridViewTextBoxColumn.Name = "iESDaysPerWeekDataGridViewTextBoxColumn";
            this.iESDaysPerWeekDataGridViewTextBoxColumn.ReadOnly = true;
            this.iESWeeksPerYearDataGridViewTextBoxColumn.DataPropertyName = "iESWeeksPerYear";
            this.iESWeeksPerYearDataGridViewTextBoxColumn.HeaderText = "iESWeeksPerYear";
            this.iESWeeksPerYearDataGridViewTextBoxColumn.Name = "iESWeeksPerYearDataGridViewTextBoxColumn";
            this.iESWeeksPerYearDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSpeedRatioUpDownDataGridViewTextBoxColumn.DataPropertyName = "sSpeedRatioUpDown";
            this.sSpeedRatioUpDownDataGridViewTextBoxColumn.HeaderText = "sSpeedRatioUpDown";
            this.sSpeedRatioUpDownDataGridViewTextBoxColumn.Name = "sSpeedRatioUpDownDataGridViewTextBoxColumn";
            this.sSpeedRatioUpDownDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMaxRimSpeedFPMDataGridViewTextBoxColumn.DataPropertyName = "dMaxRimSpeedFPM";
            this.dMaxRimSpeedFPMDataGridViewTextBoxColumn.HeaderText = "dMaxRimSpeedFPM";
            this.dMaxRimSpeedFPMDataGridViewTextBoxColumn.Name = "dMaxRimSpeedFPMDataGridViewTextBoxColumn";
            this.dMaxRimSpeedFPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMotorRPMPeakDataGridViewTextBoxColumn.DataPropertyName = "dMotorRPMPeak";
            this.dMotorRPMPeakDataGridViewTextBoxColumn.HeaderText = "dMotorRPMPeak";
            this.dMotorRPMPeakDataGridViewTextBoxColumn.Name = "dMotorRPMPeakDataGridViewTextBoxColumn";
            this.dMotorRPMPeakDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRHPPeakDataGridViewTextBoxColumn.DataPropertyName = "dDRHPPeak";
            this.dDRHPPeakDataGridViewTextBoxColumn.HeaderText = "dDRHPPeak";
            this.dDRHPPeakDataGridViewTextBoxColumn.Name = "dDRHPPeakDataGridViewTextBoxColumn";
            this.dDRHPPeakDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMotorInertiaDataGridViewTextBoxColumn.DataPropertyName = "dMotorInertia";
            this.dMotorInertiaDataGridViewTextBoxColumn.HeaderText = "dMotorInertia";
            this.dMotorInertiaDataGridViewTextBoxColumn.Name = "dMotorInertiaDataGridViewTextBoxColumn";
            this.dMotorInertiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dGBInertiaDataGridViewTextBoxColumn.DataPropertyName = "dGBInertia";
            this.dGBInertiaDataGridViewTextBoxColumn.HeaderText = "dGBInertia";
            this.dGBInertiaDataGridViewTextBoxColumn.Name = "dGBInertiaDataGridViewTextBoxColumn";
            this.dGBInertiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dLoadInertiaDataGridViewTextBoxColumn.DataPropertyName = "dLoadInertia";
            this.dLoadInertiaDataGridViewTextBoxColumn.HeaderText = "dLoadInertia";
            this.dLoadInertiaDataGridViewTextBoxColumn.Name = "dLoadInertiaDataGridViewTextBoxColumn";
            this.dLoadInertiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dVelLoopBWDataGridViewTextBoxColumn.DataPropertyName = "dVelLoopBW";
            this.dVelLoopBWDataGridViewTextBoxColumn.HeaderText = "dVelLoopBW";
            this.dVelLoopBWDataGridViewTextBoxColumn.Name = "dVelLoopBWDataGridViewTextBoxColumn";
            this.dVelLoopBWDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDrPulleyCatNumberDataGridViewTextBoxColumn.DataPropertyName = "iDrPulleyCatNumber";
            this.iDrPulleyCatNumberDataGridViewTextBoxColumn.HeaderText = "iDrPulleyCatNumber";
            this.iDrPulleyCatNumberDataGridViewTextBoxColumn.Name = "iDrPulleyCatNumberDataGridViewTextBoxColumn";
            this.iDrPulleyCatNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDnPulleyCatNumberDataGridViewTextBoxColumn.DataPropertyName = "iDnPulleyCatNumber";
            this.iDnPulleyCatNumberDataGridViewTextBoxColumn.HeaderText = "iDnPulleyCatNumber";
            this.iDnPulleyCatNumberDataGridViewTextBoxColumn.Name = "iDnPulleyCatNumberDataGridViewTextBoxColumn";
            this.iDnPulleyCatNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMotorEfficiencyDataGridViewTextBoxColumn.DataPropertyName = "dMotorEfficiency";
            this.dMotorEfficiencyDataGridViewTextBoxColumn.HeaderText = "dMotorEfficiency";
            this.dMotorEfficiencyDataGridViewTextBoxColumn.Name = "dMotorEfficiencyDataGridViewTextBoxColumn";
            this.dMotorEfficiencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.dGBEfficiencyDataGridViewTextBoxColumn.DataPropertyName = "dGBEfficiency";
            this.dGBEfficiencyDataGridViewTextBoxColumn.HeaderText = "dGBEfficiency";
            this.dGBEfficiencyDataGridViewTextBoxColumn.Name = "dGBEfficiencyDataGridViewTextBoxColumn";
            this.dGBEfficiencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.sHasPowerBandsDataGridViewCheckBoxColumn.DataPropertyName = "sHasPowerBands";
            this.sHasPowerBandsDataGridViewCheckBoxColumn.HeaderText = "sHasPowerBands";
            this.sHasPowerBandsDataGridViewCheckBoxColumn.Name = "sHasPowerBandsDataGridViewCheckBoxColumn";
            this.sHasPowerBandsDataGridViewCheckBoxColumn.ReadOnly = true;
            this.sHasSinglesDataGridViewCheckBoxColumn1.DataPropertyName = "sHasSingles";
            this.sHasSinglesDataGridViewCheckBoxColumn1.HeaderText = "sHasSingles";
            this.sHasSinglesDataGridViewCheckBoxColumn1.Name = "sHasSinglesDataGridViewCheckBoxColumn1";
            this.sHasSinglesDataGridViewCheckBoxColumn1.ReadOnly = true;
            // dataGridSolutionsBatch
            this.dataGridSolutionsBatch.AllowUserToAddRows = false;
            this.dataGridSolutionsBatch.AutoGenerateColumns = false;
            this.dataGridSolutionsBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSolutionsBatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sNickNameDataGridViewTextBoxColumn,
            this.sTabNameDataGridViewTextBoxColumn,
            this.iProblemNumberDataGridViewTextBoxColumn2,
            this.iSolutionNumberDataGridViewTextBoxColumn,
            this.sProductLineDataGridViewTextBoxColumn1,
            this.sCrossSectionDataGridViewTextBoxColumn1,
            this.sProductMarketDataGridViewTextBoxColumn1,
            this.bIsSynchDataGridViewCheckBoxColumn,
            this.sSelectedBeltOneDataGridViewTextBoxColumn,
            this.sSelectedBeltTwoDataGridViewTextBoxColumn,
            this.sSelectedDRPulleyDataGridViewTextBoxColumn,
            this.sSelectedDNPulleyDataGridViewTextBoxColumn,
            this.sSelectedDRBushingDataGridViewTextBoxColumn,
            this.sSelectedDNBushingDataGridViewTextBoxColumn,
            this.iNumberOfStrandsDataGridViewTextBoxColumn1,
            this.iNumberofBeltsOneDataGridViewTextBoxColumn,
            this.iNumberOfBeltsTwoDataGridViewTextBoxColumn,
            this.dNEMADiameterDataGridViewTextBoxColumn,
            this.dBeltWidthDataGridViewTextBoxColumn,
            this.dTotalPriceDataGridViewTextBoxColumn,
            this.dTotalOEMPriceDataGridViewTextBoxColumn,
            this.dEnergyUsedNormalDataGridViewTextBoxColumn,
            this.dEnergyUsedHighDataGridViewTextBoxColumn,
            this.dEnergySavingsNormalDataGridViewTextBoxColumn,
            this.dEnergySavingsHighDataGridViewTextBoxColumn,
            this.dMotorHighEfficiencyDataGridViewTextBoxColumn,
            this.dMotorNormalEfficiencyDataGridViewTextBoxColumn,
            this.dEnergySavingsDollarsNormalDataGridViewTextBoxColumn,
            this.dEnergySavingsDollarsHighDataGridViewTextBoxColumn,
            this.dRollerChainSavingsDataGridViewTextBoxColumn,
            this.dDNRPMDataGridViewTextBoxColumn,
            this.dDriveSpeedRatioDataGridViewTextBoxColumn,
            this.dActualCenterDistanceDataGridViewTextBoxColumn,
            this.dInstallCenterDistanceDataGridViewTextBoxColumn,
            this.dTakeUpCenterDistanceDataGridViewTextBoxColumn,
            this.dInstallAllowanceDataGridViewTextBoxColumn,
            this.dTakeUpAllowanceDataGridViewTextBoxColumn,
            this.dActualHPDataGridViewTextBoxColumn,
            this.dAdjustedDriveHPDataGridViewTextBoxColumn,
            this.dSFUsedDataGridViewTextBoxColumn,
            this.dSFAddedSpeedupDataGridViewTextBoxColumn,
            this.dSFAddedLowspeedDataGridViewTextBoxColumn,
            this.dOverDesignRatioDataGridViewTextBoxColumn,
            this.dNewMinStaticBeltPullDataGridViewTextBoxColumn,
            this.dNewMaxStaticBeltPullDataGridViewTextBoxColumn,
            this.dUsedMinStaticBeltPullDataGridViewTextBoxColumn,
            this.dUsedMaxStaticBeltPullDataGridViewTextBoxColumn,
            this.dStaticTensionDataGridViewTextBoxColumn,
            this.dNewMinInstallTensionDataGridViewTextBoxColumn,
            this.dNewMaxInstallTensionDataGridViewTextBoxColumn,
            this.dUsedMinInstallTensionDataGridViewTextBoxColumn,
            this.dUsedMaxInstallTensionDataGridViewTextBoxColumn,
            this.dNewMinInstDeflForceDataGridViewTextBoxColumn,
            this.dNewMaxInstDeflForceDataGridViewTextBoxColumn,
            this.dUsedMinInstDeflForceDataGridViewTextBoxColumn,
            this.dUsedMaxInstDeflForceDataGridViewTextBoxColumn,
            this.dDeflectionDistanceDataGridViewTextBoxColumn,
            this.dBeltPullDataGridViewTextBoxColumn,
            this.dBeltSpeedDataGridViewTextBoxColumn,
            this.dBeltRPMDataGridViewTextBoxColumn,
            this.dNewMinPBMultDataGridViewTextBoxColumn,
            this.dNewMaxPBMultDataGridViewTextBoxColumn,
            this.dUsedMinPBMultDataGridViewTextBoxColumn,
            this.dUsedMaxPBMultDataGridViewTextBoxColumn,
            this.dNoiseDataGridViewTextBoxColumn,
            this.dNoiseFrequencyDataGridViewTextBoxColumn,
            this.dNoiseQualityDataGridViewTextBoxColumn,
            this.iSTM1NewMinNewtonsDataGridViewTextBoxColumn,
            this.iSTM1NewMaxNewtonsDataGridViewTextBoxColumn,
            this.iSTM1NewMinHzDataGridViewTextBoxColumn,
            this.iSTM1NewMaxHzDataGridViewTextBoxColumn,
            this.iSTM1UsedMinNewtonsDataGridViewTextBoxColumn,
            this.iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn,
            this.iSTM1UsedMinHzDataGridViewTextBoxColumn,
            this.iSTM1UsedMaxHzDataGridViewTextBoxColumn,
            this.iSTM1SDataGridViewTextBoxColumn,
            this.iSTM2NewMinNewtonsDataGridViewTextBoxColumn,
            this.iSTM2NewMaxNewtonsDataGridViewTextBoxColumn,
            this.iSTM2NewMinHzDataGridViewTextBoxColumn,
            this.iSTM2NewMaxHzDataGridViewTextBoxColumn,
            this.iSTM2UsedMinNewtonsDataGridViewTextBoxColumn,
            this.iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn,
            this.iSTM2UsedMinHzDataGridViewTextBoxColumn,
            this.iSTM2UsedMaxHzDataGridViewTextBoxColumn,
            this.iSTM2SDataGridViewTextBoxColumn,
            this.dSTM1MDataGridViewTextBoxColumn,
            this.dSTM1WDataGridViewTextBoxColumn,
            this.dSTM2MDataGridViewTextBoxColumn,
            this.dSTM2WDataGridViewTextBoxColumn,
            this.dEstimatedBeltLengthDataGridViewTextBoxColumn,
            this.dBeltLengthDataGridViewTextBoxColumn,
            this.dDRddiaDataGridViewTextBoxColumn,
            this.dDRpdiaDataGridViewTextBoxColumn,
            this.dDRodiaDataGridViewTextBoxColumn,
            this.dDNddiaDataGridViewTextBoxColumn,
            this.dDNpdiaDataGridViewTextBoxColumn,
            this.dDNodiaDataGridViewTextBoxColumn,
            this.dDminusdDataGridViewTextBoxColumn,
            this.dDplusdDataGridViewTextBoxColumn,
            this.dDRsizeDataGridViewTextBoxColumn,
            this.dDNsizeDataGridViewTextBoxColumn,
            this.dDRRimSpeedDataGridViewTextBoxColumn,
            this.dDNRimSpeedDataGridViewTextBoxColumn,
            this.uiCriticalFlagsDataGridViewTextBoxColumn,
            this.uiDriveProblemFlagsDataGridViewTextBoxColumn,
            this.uiDriveNotesDataGridViewTextBoxColumn,
            this.uiDRProblemFlagsDataGridViewTextBoxColumn,
            this.uiDRNotesDataGridViewTextBoxColumn,
            this.uiDNProblemFlagsDataGridViewTextBoxColumn,
            this.uiDNNotesDataGridViewTextBoxColumn,
            this.bDRBadBushDataGridViewCheckBoxColumn,
            this.bDNBadBushDataGridViewCheckBoxColumn,
            this.dMGBInertiaDataGridViewTextBoxColumn,
            this.dLoadInertiaDataGridViewTextBoxColumn1,
            this.dBeltStiffnessDataGridViewTextBoxColumn,
            this.dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn,
            this.dResonantFrequencyDataGridViewTextBoxColumn,
            this.dVelLoopToFreqDataGridViewTextBoxColumn});
            this.dataGridSolutionsBatch.DataSource = this.driveSolutionsBindingSource;
            this.dataGridSolutionsBatch.Location = new System.Drawing.Point(20, 645);
            this.dataGridSolutionsBatch.Name = "dataGridSolutionsBatch";
            this.dataGridSolutionsBatch.ReadOnly = true;
            this.dataGridSolutionsBatch.Size = new System.Drawing.Size(1160, 175);
            this.sNickNameDataGridViewTextBoxColumn.DataPropertyName = "sNickName";
            this.sNickNameDataGridViewTextBoxColumn.HeaderText = "sNickName";
            this.sNickNameDataGridViewTextBoxColumn.Name = "sNickNameDataGridViewTextBoxColumn";
            this.sNickNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.sTabNameDataGridViewTextBoxColumn.DataPropertyName = "sTabName";
            this.sTabNameDataGridViewTextBoxColumn.HeaderText = "sTabName";
            this.sTabNameDataGridViewTextBoxColumn.Name = "sTabNameDataGridViewTextBoxColumn";
            this.sTabNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.iProblemNumberDataGridViewTextBoxColumn2.DataPropertyName = "iProblemNumber";
            this.iProblemNumberDataGridViewTextBoxColumn2.HeaderText = "iProblemNumber";
            this.iProblemNumberDataGridViewTextBoxColumn2.Name = "iProblemNumberDataGridViewTextBoxColumn2";
            this.iProblemNumberDataGridViewTextBoxColumn2.ReadOnly = true;
            this.iSolutionNumberDataGridViewTextBoxColumn.DataPropertyName = "iSolutionNumber";
            this.iSolutionNumberDataGridViewTextBoxColumn.HeaderText = "iSolutionNumber";
            this.iSolutionNumberDataGridViewTextBoxColumn.Name = "iSolutionNumberDataGridViewTextBoxColumn";
            this.iSolutionNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.sProductLineDataGridViewTextBoxColumn1.DataPropertyName = "sProductLine";
            this.sProductLineDataGridViewTextBoxColumn1.HeaderText = "sProductLine";
            this.sProductLineDataGridViewTextBoxColumn1.Name = "sProductLineDataGridViewTextBoxColumn1";
            this.sProductLineDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sCrossSectionDataGridViewTextBoxColumn1.DataPropertyName = "sCrossSection";
            this.sCrossSectionDataGridViewTextBoxColumn1.HeaderText = "sCrossSection";
            this.sCrossSectionDataGridViewTextBoxColumn1.Name = "sCrossSectionDataGridViewTextBoxColumn1";
            this.sCrossSectionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sProductMarketDataGridViewTextBoxColumn1.DataPropertyName = "sProductMarket";
            this.sProductMarketDataGridViewTextBoxColumn1.HeaderText = "sProductMarket";
            this.sProductMarketDataGridViewTextBoxColumn1.Name = "sProductMarketDataGridViewTextBoxColumn1";
            this.sProductMarketDataGridViewTextBoxColumn1.ReadOnly = true;
            this.bIsSynchDataGridViewCheckBoxColumn.DataPropertyName = "bIsSynch";
            this.bIsSynchDataGridViewCheckBoxColumn.HeaderText = "bIsSynch";
            this.bIsSynchDataGridViewCheckBoxColumn.Name = "bIsSynchDataGridViewCheckBoxColumn";
            this.bIsSynchDataGridViewCheckBoxColumn.ReadOnly = true;
            this.sSelectedBeltOneDataGridViewTextBoxColumn.DataPropertyName = "sSelectedBeltOne";
            this.sSelectedBeltOneDataGridViewTextBoxColumn.HeaderText = "sSelectedBeltOne";
            this.sSelectedBeltOneDataGridViewTextBoxColumn.Name = "sSelectedBeltOneDataGridViewTextBoxColumn";
            this.sSelectedBeltOneDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSelectedBeltTwoDataGridViewTextBoxColumn.DataPropertyName = "sSelectedBeltTwo";
            this.sSelectedBeltTwoDataGridViewTextBoxColumn.HeaderText = "sSelectedBeltTwo";
            this.sSelectedBeltTwoDataGridViewTextBoxColumn.Name = "sSelectedBeltTwoDataGridViewTextBoxColumn";
            this.sSelectedBeltTwoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSelectedDRPulleyDataGridViewTextBoxColumn.DataPropertyName = "sSelectedDRPulley";
            this.sSelectedDRPulleyDataGridViewTextBoxColumn.HeaderText = "sSelectedDRPulley";
            this.sSelectedDRPulleyDataGridViewTextBoxColumn.Name = "sSelectedDRPulleyDataGridViewTextBoxColumn";
            this.sSelectedDRPulleyDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSelectedDNPulleyDataGridViewTextBoxColumn.DataPropertyName = "sSelectedDNPulley";
            this.sSelectedDNPulleyDataGridViewTextBoxColumn.HeaderText = "sSelectedDNPulley";
            this.sSelectedDNPulleyDataGridViewTextBoxColumn.Name = "sSelectedDNPulleyDataGridViewTextBoxColumn";
            this.sSelectedDNPulleyDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSelectedDRBushingDataGridViewTextBoxColumn.DataPropertyName = "sSelectedDRBushing";
            this.sSelectedDRBushingDataGridViewTextBoxColumn.HeaderText = "sSelectedDRBushing";
            this.sSelectedDRBushingDataGridViewTextBoxColumn.Name = "sSelectedDRBushingDataGridViewTextBoxColumn";
            this.sSelectedDRBushingDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSelectedDNBushingDataGridViewTextBoxColumn.DataPropertyName = "sSelectedDNBushing";
            this.sSelectedDNBushingDataGridViewTextBoxColumn.HeaderText = "sSelectedDNBushing";
            this.sSelectedDNBushingDataGridViewTextBoxColumn.Name = "sSelectedDNBushingDataGridViewTextBoxColumn";
            this.sSelectedDNBushingDataGridViewTextBoxColumn.ReadOnly = true;
            this.iNumberOfStrandsDataGridViewTextBoxColumn1.DataPropertyName = "iNumberOfStrands";
            this.iNumberOfStrandsDataGridViewTextBoxColumn1.HeaderText = "iNumberOfStrands";
            this.iNumberOfStrandsDataGridViewTextBoxColumn1.Name = "iNumberOfStrandsDataGridViewTextBoxColumn1";
            this.iNumberOfStrandsDataGridViewTextBoxColumn1.ReadOnly = true;
            this.iNumberofBeltsOneDataGridViewTextBoxColumn.DataPropertyName = "iNumberofBeltsOne";
            this.iNumberofBeltsOneDataGridViewTextBoxColumn.HeaderText = "iNumberofBeltsOne";
            this.iNumberofBeltsOneDataGridViewTextBoxColumn.Name = "iNumberofBeltsOneDataGridViewTextBoxColumn";
            this.iNumberofBeltsOneDataGridViewTextBoxColumn.ReadOnly = true;
            this.iNumberOfBeltsTwoDataGridViewTextBoxColumn.DataPropertyName = "iNumberOfBeltsTwo";
            this.iNumberOfBeltsTwoDataGridViewTextBoxColumn.HeaderText = "iNumberOfBeltsTwo";
            this.iNumberOfBeltsTwoDataGridViewTextBoxColumn.Name = "iNumberOfBeltsTwoDataGridViewTextBoxColumn";
            this.iNumberOfBeltsTwoDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNEMADiameterDataGridViewTextBoxColumn.DataPropertyName = "dNEMADiameter";
            this.dNEMADiameterDataGridViewTextBoxColumn.HeaderText = "dNEMADiameter";
            this.dNEMADiameterDataGridViewTextBoxColumn.Name = "dNEMADiameterDataGridViewTextBoxColumn";
            this.dNEMADiameterDataGridViewTextBoxColumn.ReadOnly = true;
            this.dBeltWidthDataGridViewTextBoxColumn.DataPropertyName = "dBeltWidth";
            this.dBeltWidthDataGridViewTextBoxColumn.HeaderText = "dBeltWidth";
            this.dBeltWidthDataGridViewTextBoxColumn.Name = "dBeltWidthDataGridViewTextBoxColumn";
            this.dBeltWidthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dTotalPriceDataGridViewTextBoxColumn.DataPropertyName = "dTotalPrice";
            this.dTotalPriceDataGridViewTextBoxColumn.HeaderText = "dTotalPrice";
            this.dTotalPriceDataGridViewTextBoxColumn.Name = "dTotalPriceDataGridViewTextBoxColumn";
            this.dTotalPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dTotalOEMPriceDataGridViewTextBoxColumn.DataPropertyName = "dTotalOEMPrice";
            this.dTotalOEMPriceDataGridViewTextBoxColumn.HeaderText = "dTotalOEMPrice";
            this.dTotalOEMPriceDataGridViewTextBoxColumn.Name = "dTotalOEMPriceDataGridViewTextBoxColumn";
            this.dTotalOEMPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEnergyUsedNormalDataGridViewTextBoxColumn.DataPropertyName = "dEnergyUsedNormal";
            this.dEnergyUsedNormalDataGridViewTextBoxColumn.HeaderText = "dEnergyUsedNormal";
            this.dEnergyUsedNormalDataGridViewTextBoxColumn.Name = "dEnergyUsedNormalDataGridViewTextBoxColumn";
            this.dEnergyUsedNormalDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEnergyUsedHighDataGridViewTextBoxColumn.DataPropertyName = "dEnergyUsedHigh";
            this.dEnergyUsedHighDataGridViewTextBoxColumn.HeaderText = "dEnergyUsedHigh";
            this.dEnergyUsedHighDataGridViewTextBoxColumn.Name = "dEnergyUsedHighDataGridViewTextBoxColumn";
            this.dEnergyUsedHighDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEnergySavingsNormalDataGridViewTextBoxColumn.DataPropertyName = "dEnergySavingsNormal";
            this.dEnergySavingsNormalDataGridViewTextBoxColumn.HeaderText = "dEnergySavingsNormal";
            this.dEnergySavingsNormalDataGridViewTextBoxColumn.Name = "dEnergySavingsNormalDataGridViewTextBoxColumn";
            this.dEnergySavingsNormalDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEnergySavingsHighDataGridViewTextBoxColumn.DataPropertyName = "dEnergySavingsHigh";
            this.dEnergySavingsHighDataGridViewTextBoxColumn.HeaderText = "dEnergySavingsHigh";
            this.dEnergySavingsHighDataGridViewTextBoxColumn.Name = "dEnergySavingsHighDataGridViewTextBoxColumn";
            this.dEnergySavingsHighDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMotorHighEfficiencyDataGridViewTextBoxColumn.DataPropertyName = "dMotorHighEfficiency";
            this.dMotorHighEfficiencyDataGridViewTextBoxColumn.HeaderText = "dMotorHighEfficiency";
            this.dMotorHighEfficiencyDataGridViewTextBoxColumn.Name = "dMotorHighEfficiencyDataGridViewTextBoxColumn";
            this.dMotorHighEfficiencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMotorNormalEfficiencyDataGridViewTextBoxColumn.DataPropertyName = "dMotorNormalEfficiency";
            this.dMotorNormalEfficiencyDataGridViewTextBoxColumn.HeaderText = "dMotorNormalEfficiency";
            this.dMotorNormalEfficiencyDataGridViewTextBoxColumn.Name = "dMotorNormalEfficiencyDataGridViewTextBoxColumn";
            this.dMotorNormalEfficiencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEnergySavingsDollarsNormalDataGridViewTextBoxColumn.DataPropertyName = "dEnergySavingsDollarsNormal";
            this.dEnergySavingsDollarsNormalDataGridViewTextBoxColumn.HeaderText = "dEnergySavingsDollarsNormal";
            this.dEnergySavingsDollarsNormalDataGridViewTextBoxColumn.Name = "dEnergySavingsDollarsNormalDataGridViewTextBoxColumn";
            this.dEnergySavingsDollarsNormalDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEnergySavingsDollarsHighDataGridViewTextBoxColumn.DataPropertyName = "dEnergySavingsDollarsHigh";
            this.dEnergySavingsDollarsHighDataGridViewTextBoxColumn.HeaderText = "dEnergySavingsDollarsHigh";
            this.dEnergySavingsDollarsHighDataGridViewTextBoxColumn.Name = "dEnergySavingsDollarsHighDataGridViewTextBoxColumn";
            this.dEnergySavingsDollarsHighDataGridViewTextBoxColumn.ReadOnly = true;
            this.dRollerChainSavingsDataGridViewTextBoxColumn.DataPropertyName = "dRollerChainSavings";
            this.dRollerChainSavingsDataGridViewTextBoxColumn.HeaderText = "dRollerChainSavings";
            this.dRollerChainSavingsDataGridViewTextBoxColumn.Name = "dRollerChainSavingsDataGridViewTextBoxColumn";
            this.dRollerChainSavingsDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNRPMDataGridViewTextBoxColumn.DataPropertyName = "dDNRPM";
            this.dDNRPMDataGridViewTextBoxColumn.HeaderText = "dDNRPM";
            this.dDNRPMDataGridViewTextBoxColumn.Name = "dDNRPMDataGridViewTextBoxColumn";
            this.dDNRPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDriveSpeedRatioDataGridViewTextBoxColumn.DataPropertyName = "dDriveSpeedRatio";
            this.dDriveSpeedRatioDataGridViewTextBoxColumn.HeaderText = "dDriveSpeedRatio";
            this.dDriveSpeedRatioDataGridViewTextBoxColumn.Name = "dDriveSpeedRatioDataGridViewTextBoxColumn";
            this.dDriveSpeedRatioDataGridViewTextBoxColumn.ReadOnly = true;
            this.dActualCenterDistanceDataGridViewTextBoxColumn.DataPropertyName = "dActualCenterDistance";
            this.dActualCenterDistanceDataGridViewTextBoxColumn.HeaderText = "dActualCenterDistance";
            this.dActualCenterDistanceDataGridViewTextBoxColumn.Name = "dActualCenterDistanceDataGridViewTextBoxColumn";
            this.dActualCenterDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dInstallCenterDistanceDataGridViewTextBoxColumn.DataPropertyName = "dInstallCenterDistance";
            this.dInstallCenterDistanceDataGridViewTextBoxColumn.HeaderText = "dInstallCenterDistance";
            this.dInstallCenterDistanceDataGridViewTextBoxColumn.Name = "dInstallCenterDistanceDataGridViewTextBoxColumn";
            this.dInstallCenterDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dTakeUpCenterDistanceDataGridViewTextBoxColumn.DataPropertyName = "dTakeUpCenterDistance";
            this.dTakeUpCenterDistanceDataGridViewTextBoxColumn.HeaderText = "dTakeUpCenterDistance";
            this.dTakeUpCenterDistanceDataGridViewTextBoxColumn.Name = "dTakeUpCenterDistanceDataGridViewTextBoxColumn";
            this.dTakeUpCenterDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dInstallAllowanceDataGridViewTextBoxColumn.DataPropertyName = "dInstallAllowance";
            this.dInstallAllowanceDataGridViewTextBoxColumn.HeaderText = "dInstallAllowance";
            this.dInstallAllowanceDataGridViewTextBoxColumn.Name = "dInstallAllowanceDataGridViewTextBoxColumn";
            this.dInstallAllowanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dTakeUpAllowanceDataGridViewTextBoxColumn.DataPropertyName = "dTakeUpAllowance";
            this.dTakeUpAllowanceDataGridViewTextBoxColumn.HeaderText = "dTakeUpAllowance";
            this.dTakeUpAllowanceDataGridViewTextBoxColumn.Name = "dTakeUpAllowanceDataGridViewTextBoxColumn";
            this.dTakeUpAllowanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dActualHPDataGridViewTextBoxColumn.DataPropertyName = "dActualHP";
            this.dActualHPDataGridViewTextBoxColumn.HeaderText = "dActualHP";
            this.dActualHPDataGridViewTextBoxColumn.Name = "dActualHPDataGridViewTextBoxColumn";
            this.dActualHPDataGridViewTextBoxColumn.ReadOnly = true;
            this.dAdjustedDriveHPDataGridViewTextBoxColumn.DataPropertyName = "dAdjustedDriveHP";
            this.dAdjustedDriveHPDataGridViewTextBoxColumn.HeaderText = "dAdjustedDriveHP";
            this.dAdjustedDriveHPDataGridViewTextBoxColumn.Name = "dAdjustedDriveHPDataGridViewTextBoxColumn";
            this.dAdjustedDriveHPDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSFUsedDataGridViewTextBoxColumn.DataPropertyName = "dSFUsed";
            this.dSFUsedDataGridViewTextBoxColumn.HeaderText = "dSFUsed";
            this.dSFUsedDataGridViewTextBoxColumn.Name = "dSFUsedDataGridViewTextBoxColumn";
            this.dSFUsedDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSFAddedSpeedupDataGridViewTextBoxColumn.DataPropertyName = "dSFAddedSpeedup";
            this.dSFAddedSpeedupDataGridViewTextBoxColumn.HeaderText = "dSFAddedSpeedup";
            this.dSFAddedSpeedupDataGridViewTextBoxColumn.Name = "dSFAddedSpeedupDataGridViewTextBoxColumn";
            this.dSFAddedSpeedupDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSFAddedLowspeedDataGridViewTextBoxColumn.DataPropertyName = "dSFAddedLowspeed";
            this.dSFAddedLowspeedDataGridViewTextBoxColumn.HeaderText = "dSFAddedLowspeed";
            this.dSFAddedLowspeedDataGridViewTextBoxColumn.Name = "dSFAddedLowspeedDataGridViewTextBoxColumn";
            this.dSFAddedLowspeedDataGridViewTextBoxColumn.ReadOnly = true;
            this.dOverDesignRatioDataGridViewTextBoxColumn.DataPropertyName = "dOverDesignRatio";
            this.dOverDesignRatioDataGridViewTextBoxColumn.HeaderText = "dOverDesignRatio";
            this.dOverDesignRatioDataGridViewTextBoxColumn.Name = "dOverDesignRatioDataGridViewTextBoxColumn";
            this.dOverDesignRatioDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMinStaticBeltPullDataGridViewTextBoxColumn.DataPropertyName = "dNewMinStaticBeltPull";
            this.dNewMinStaticBeltPullDataGridViewTextBoxColumn.HeaderText = "dNewMinStaticBeltPull";
            this.dNewMinStaticBeltPullDataGridViewTextBoxColumn.Name = "dNewMinStaticBeltPullDataGridViewTextBoxColumn";
            this.dNewMinStaticBeltPullDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMaxStaticBeltPullDataGridViewTextBoxColumn.DataPropertyName = "dNewMaxStaticBeltPull";
            this.dNewMaxStaticBeltPullDataGridViewTextBoxColumn.HeaderText = "dNewMaxStaticBeltPull";
            this.dNewMaxStaticBeltPullDataGridViewTextBoxColumn.Name = "dNewMaxStaticBeltPullDataGridViewTextBoxColumn";
            this.dNewMaxStaticBeltPullDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMinStaticBeltPullDataGridViewTextBoxColumn.DataPropertyName = "dUsedMinStaticBeltPull";
            this.dUsedMinStaticBeltPullDataGridViewTextBoxColumn.HeaderText = "dUsedMinStaticBeltPull";
            this.dUsedMinStaticBeltPullDataGridViewTextBoxColumn.Name = "dUsedMinStaticBeltPullDataGridViewTextBoxColumn";
            this.dUsedMinStaticBeltPullDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMaxStaticBeltPullDataGridViewTextBoxColumn.DataPropertyName = "dUsedMaxStaticBeltPull";
            this.dUsedMaxStaticBeltPullDataGridViewTextBoxColumn.HeaderText = "dUsedMaxStaticBeltPull";
            this.dUsedMaxStaticBeltPullDataGridViewTextBoxColumn.Name = "dUsedMaxStaticBeltPullDataGridViewTextBoxColumn";
            this.dUsedMaxStaticBeltPullDataGridViewTextBoxColumn.ReadOnly = true;
            this.dStaticTensionDataGridViewTextBoxColumn.DataPropertyName = "dStaticTension";
            this.dStaticTensionDataGridViewTextBoxColumn.HeaderText = "dStaticTension";
            this.dStaticTensionDataGridViewTextBoxColumn.Name = "dStaticTensionDataGridViewTextBoxColumn";
            this.dStaticTensionDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMinInstallTensionDataGridViewTextBoxColumn.DataPropertyName = "dNewMinInstallTension";
            this.dNewMinInstallTensionDataGridViewTextBoxColumn.HeaderText = "dNewMinInstallTension";
            this.dNewMinInstallTensionDataGridViewTextBoxColumn.Name = "dNewMinInstallTensionDataGridViewTextBoxColumn";
            this.dNewMinInstallTensionDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMaxInstallTensionDataGridViewTextBoxColumn.DataPropertyName = "dNewMaxInstallTension";
            this.dNewMaxInstallTensionDataGridViewTextBoxColumn.HeaderText = "dNewMaxInstallTension";
            this.dNewMaxInstallTensionDataGridViewTextBoxColumn.Name = "dNewMaxInstallTensionDataGridViewTextBoxColumn";
            this.dNewMaxInstallTensionDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMinInstallTensionDataGridViewTextBoxColumn.DataPropertyName = "dUsedMinInstallTension";
            this.dUsedMinInstallTensionDataGridViewTextBoxColumn.HeaderText = "dUsedMinInstallTension";
            this.dUsedMinInstallTensionDataGridViewTextBoxColumn.Name = "dUsedMinInstallTensionDataGridViewTextBoxColumn";
            this.dUsedMinInstallTensionDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMaxInstallTensionDataGridViewTextBoxColumn.DataPropertyName = "dUsedMaxInstallTension";
            this.dUsedMaxInstallTensionDataGridViewTextBoxColumn.HeaderText = "dUsedMaxInstallTension";
            this.dUsedMaxInstallTensionDataGridViewTextBoxColumn.Name = "dUsedMaxInstallTensionDataGridViewTextBoxColumn";
            this.dUsedMaxInstallTensionDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMinInstDeflForceDataGridViewTextBoxColumn.DataPropertyName = "dNewMinInstDeflForce";
            this.dNewMinInstDeflForceDataGridViewTextBoxColumn.HeaderText = "dNewMinInstDeflForce";
            this.dNewMinInstDeflForceDataGridViewTextBoxColumn.Name = "dNewMinInstDeflForceDataGridViewTextBoxColumn";
            this.dNewMinInstDeflForceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMaxInstDeflForceDataGridViewTextBoxColumn.DataPropertyName = "dNewMaxInstDeflForce";
            this.dNewMaxInstDeflForceDataGridViewTextBoxColumn.HeaderText = "dNewMaxInstDeflForce";
            this.dNewMaxInstDeflForceDataGridViewTextBoxColumn.Name = "dNewMaxInstDeflForceDataGridViewTextBoxColumn";
            this.dNewMaxInstDeflForceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMinInstDeflForceDataGridViewTextBoxColumn.DataPropertyName = "dUsedMinInstDeflForce";
            this.dUsedMinInstDeflForceDataGridViewTextBoxColumn.HeaderText = "dUsedMinInstDeflForce";
            this.dUsedMinInstDeflForceDataGridViewTextBoxColumn.Name = "dUsedMinInstDeflForceDataGridViewTextBoxColumn";
            this.dUsedMinInstDeflForceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMaxInstDeflForceDataGridViewTextBoxColumn.DataPropertyName = "dUsedMaxInstDeflForce";
            this.dUsedMaxInstDeflForceDataGridViewTextBoxColumn.HeaderText = "dUsedMaxInstDeflForce";
            this.dUsedMaxInstDeflForceDataGridViewTextBoxColumn.Name = "dUsedMaxInstDeflForceDataGridViewTextBoxColumn";
            this.dUsedMaxInstDeflForceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDeflectionDistanceDataGridViewTextBoxColumn.DataPropertyName = "dDeflectionDistance";
            this.dDeflectionDistanceDataGridViewTextBoxColumn.HeaderText = "dDeflectionDistance";
            this.dDeflectionDistanceDataGridViewTextBoxColumn.Name = "dDeflectionDistanceDataGridViewTextBoxColumn";
            this.dDeflectionDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dBeltPullDataGridViewTextBoxColumn.DataPropertyName = "dBeltPull";
            this.dBeltPullDataGridViewTextBoxColumn.HeaderText = "dBeltPull";
            this.dBeltPullDataGridViewTextBoxColumn.Name = "dBeltPullDataGridViewTextBoxColumn";
            this.dBeltPullDataGridViewTextBoxColumn.ReadOnly = true;
            this.dBeltSpeedDataGridViewTextBoxColumn.DataPropertyName = "dBeltSpeed";
            this.dBeltSpeedDataGridViewTextBoxColumn.HeaderText = "dBeltSpeed";
            this.dBeltSpeedDataGridViewTextBoxColumn.Name = "dBeltSpeedDataGridViewTextBoxColumn";
            this.dBeltSpeedDataGridViewTextBoxColumn.ReadOnly = true;
            this.dBeltRPMDataGridViewTextBoxColumn.DataPropertyName = "dBeltRPM";
            this.dBeltRPMDataGridViewTextBoxColumn.HeaderText = "dBeltRPM";
            this.dBeltRPMDataGridViewTextBoxColumn.Name = "dBeltRPMDataGridViewTextBoxColumn";
            this.dBeltRPMDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMinPBMultDataGridViewTextBoxColumn.DataPropertyName = "dNewMinPBMult";
            this.dNewMinPBMultDataGridViewTextBoxColumn.HeaderText = "dNewMinPBMult";
            this.dNewMinPBMultDataGridViewTextBoxColumn.Name = "dNewMinPBMultDataGridViewTextBoxColumn";
            this.dNewMinPBMultDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNewMaxPBMultDataGridViewTextBoxColumn.DataPropertyName = "dNewMaxPBMult";
            this.dNewMaxPBMultDataGridViewTextBoxColumn.HeaderText = "dNewMaxPBMult";
            this.dNewMaxPBMultDataGridViewTextBoxColumn.Name = "dNewMaxPBMultDataGridViewTextBoxColumn";
            this.dNewMaxPBMultDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMinPBMultDataGridViewTextBoxColumn.DataPropertyName = "dUsedMinPBMult";
            this.dUsedMinPBMultDataGridViewTextBoxColumn.HeaderText = "dUsedMinPBMult";
            this.dUsedMinPBMultDataGridViewTextBoxColumn.Name = "dUsedMinPBMultDataGridViewTextBoxColumn";
            this.dUsedMinPBMultDataGridViewTextBoxColumn.ReadOnly = true;
            this.dUsedMaxPBMultDataGridViewTextBoxColumn.DataPropertyName = "dUsedMaxPBMult";
            this.dUsedMaxPBMultDataGridViewTextBoxColumn.HeaderText = "dUsedMaxPBMult";
            this.dUsedMaxPBMultDataGridViewTextBoxColumn.Name = "dUsedMaxPBMultDataGridViewTextBoxColumn";
            this.dUsedMaxPBMultDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNoiseDataGridViewTextBoxColumn.DataPropertyName = "dNoise";
            this.dNoiseDataGridViewTextBoxColumn.HeaderText = "dNoise";
            this.dNoiseDataGridViewTextBoxColumn.Name = "dNoiseDataGridViewTextBoxColumn";
            this.dNoiseDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNoiseFrequencyDataGridViewTextBoxColumn.DataPropertyName = "dNoiseFrequency";
            this.dNoiseFrequencyDataGridViewTextBoxColumn.HeaderText = "dNoiseFrequency";
            this.dNoiseFrequencyDataGridViewTextBoxColumn.Name = "dNoiseFrequencyDataGridViewTextBoxColumn";
            this.dNoiseFrequencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.dNoiseQualityDataGridViewTextBoxColumn.DataPropertyName = "dNoiseQuality";
            this.dNoiseQualityDataGridViewTextBoxColumn.HeaderText = "dNoiseQuality";
            this.dNoiseQualityDataGridViewTextBoxColumn.Name = "dNoiseQualityDataGridViewTextBoxColumn";
            this.dNoiseQualityDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1NewMinNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM1NewMinNewtons";
            this.iSTM1NewMinNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM1NewMinNewtons";
            this.iSTM1NewMinNewtonsDataGridViewTextBoxColumn.Name = "iSTM1NewMinNewtonsDataGridViewTextBoxColumn";
            this.iSTM1NewMinNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1NewMaxNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM1NewMaxNewtons";
            this.iSTM1NewMaxNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM1NewMaxNewtons";
            this.iSTM1NewMaxNewtonsDataGridViewTextBoxColumn.Name = "iSTM1NewMaxNewtonsDataGridViewTextBoxColumn";
            this.iSTM1NewMaxNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1NewMinHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM1NewMinHz";
            this.iSTM1NewMinHzDataGridViewTextBoxColumn.HeaderText = "iSTM1NewMinHz";
            this.iSTM1NewMinHzDataGridViewTextBoxColumn.Name = "iSTM1NewMinHzDataGridViewTextBoxColumn";
            this.iSTM1NewMinHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1NewMaxHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM1NewMaxHz";
            this.iSTM1NewMaxHzDataGridViewTextBoxColumn.HeaderText = "iSTM1NewMaxHz";
            this.iSTM1NewMaxHzDataGridViewTextBoxColumn.Name = "iSTM1NewMaxHzDataGridViewTextBoxColumn";
            this.iSTM1NewMaxHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1UsedMinNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM1UsedMinNewtons";
            this.iSTM1UsedMinNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM1UsedMinNewtons";
            this.iSTM1UsedMinNewtonsDataGridViewTextBoxColumn.Name = "iSTM1UsedMinNewtonsDataGridViewTextBoxColumn";
            this.iSTM1UsedMinNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM1UsedMaxNewtons";
            this.iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM1UsedMaxNewtons";
            this.iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn.Name = "iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn";
            this.iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1UsedMinHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM1UsedMinHz";
            this.iSTM1UsedMinHzDataGridViewTextBoxColumn.HeaderText = "iSTM1UsedMinHz";
            this.iSTM1UsedMinHzDataGridViewTextBoxColumn.Name = "iSTM1UsedMinHzDataGridViewTextBoxColumn";
            this.iSTM1UsedMinHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1UsedMaxHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM1UsedMaxHz";
            this.iSTM1UsedMaxHzDataGridViewTextBoxColumn.HeaderText = "iSTM1UsedMaxHz";
            this.iSTM1UsedMaxHzDataGridViewTextBoxColumn.Name = "iSTM1UsedMaxHzDataGridViewTextBoxColumn";
            this.iSTM1UsedMaxHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM1SDataGridViewTextBoxColumn.DataPropertyName = "iSTM1S";
            this.iSTM1SDataGridViewTextBoxColumn.HeaderText = "iSTM1S";
            this.iSTM1SDataGridViewTextBoxColumn.Name = "iSTM1SDataGridViewTextBoxColumn";
            this.iSTM1SDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2NewMinNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM2NewMinNewtons";
            this.iSTM2NewMinNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM2NewMinNewtons";
            this.iSTM2NewMinNewtonsDataGridViewTextBoxColumn.Name = "iSTM2NewMinNewtonsDataGridViewTextBoxColumn";
            this.iSTM2NewMinNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2NewMaxNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM2NewMaxNewtons";
            this.iSTM2NewMaxNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM2NewMaxNewtons";
            this.iSTM2NewMaxNewtonsDataGridViewTextBoxColumn.Name = "iSTM2NewMaxNewtonsDataGridViewTextBoxColumn";
            this.iSTM2NewMaxNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2NewMinHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM2NewMinHz";
            this.iSTM2NewMinHzDataGridViewTextBoxColumn.HeaderText = "iSTM2NewMinHz";
            this.iSTM2NewMinHzDataGridViewTextBoxColumn.Name = "iSTM2NewMinHzDataGridViewTextBoxColumn";
            this.iSTM2NewMinHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2NewMaxHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM2NewMaxHz";
            this.iSTM2NewMaxHzDataGridViewTextBoxColumn.HeaderText = "iSTM2NewMaxHz";
            this.iSTM2NewMaxHzDataGridViewTextBoxColumn.Name = "iSTM2NewMaxHzDataGridViewTextBoxColumn";
            this.iSTM2NewMaxHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2UsedMinNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM2UsedMinNewtons";
            this.iSTM2UsedMinNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM2UsedMinNewtons";
            this.iSTM2UsedMinNewtonsDataGridViewTextBoxColumn.Name = "iSTM2UsedMinNewtonsDataGridViewTextBoxColumn";
            this.iSTM2UsedMinNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn.DataPropertyName = "iSTM2UsedMaxNewtons";
            this.iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn.HeaderText = "iSTM2UsedMaxNewtons";
            this.iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn.Name = "iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn";
            this.iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2UsedMinHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM2UsedMinHz";
            this.iSTM2UsedMinHzDataGridViewTextBoxColumn.HeaderText = "iSTM2UsedMinHz";
            this.iSTM2UsedMinHzDataGridViewTextBoxColumn.Name = "iSTM2UsedMinHzDataGridViewTextBoxColumn";
            this.iSTM2UsedMinHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2UsedMaxHzDataGridViewTextBoxColumn.DataPropertyName = "iSTM2UsedMaxHz";
            this.iSTM2UsedMaxHzDataGridViewTextBoxColumn.HeaderText = "iSTM2UsedMaxHz";
            this.iSTM2UsedMaxHzDataGridViewTextBoxColumn.Name = "iSTM2UsedMaxHzDataGridViewTextBoxColumn";
            this.iSTM2UsedMaxHzDataGridViewTextBoxColumn.ReadOnly = true;
            this.iSTM2SDataGridViewTextBoxColumn.DataPropertyName = "iSTM2S";
            this.iSTM2SDataGridViewTextBoxColumn.HeaderText = "iSTM2S";
            this.iSTM2SDataGridViewTextBoxColumn.Name = "iSTM2SDataGridViewTextBoxColumn";
            this.iSTM2SDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSTM1MDataGridViewTextBoxColumn.DataPropertyName = "dSTM1M";
            this.dSTM1MDataGridViewTextBoxColumn.HeaderText = "dSTM1M";
            this.dSTM1MDataGridViewTextBoxColumn.Name = "dSTM1MDataGridViewTextBoxColumn";
            this.dSTM1MDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSTM1WDataGridViewTextBoxColumn.DataPropertyName = "dSTM1W";
            this.dSTM1WDataGridViewTextBoxColumn.HeaderText = "dSTM1W";
            this.dSTM1WDataGridViewTextBoxColumn.Name = "dSTM1WDataGridViewTextBoxColumn";
            this.dSTM1WDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSTM2MDataGridViewTextBoxColumn.DataPropertyName = "dSTM2M";
            this.dSTM2MDataGridViewTextBoxColumn.HeaderText = "dSTM2M";
            this.dSTM2MDataGridViewTextBoxColumn.Name = "dSTM2MDataGridViewTextBoxColumn";
            this.dSTM2MDataGridViewTextBoxColumn.ReadOnly = true;
            this.dSTM2WDataGridViewTextBoxColumn.DataPropertyName = "dSTM2W";
            this.dSTM2WDataGridViewTextBoxColumn.HeaderText = "dSTM2W";
            this.dSTM2WDataGridViewTextBoxColumn.Name = "dSTM2WDataGridViewTextBoxColumn";
            this.dSTM2WDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEstimatedBeltLengthDataGridViewTextBoxColumn.DataPropertyName = "dEstimatedBeltLength";
            this.dEstimatedBeltLengthDataGridViewTextBoxColumn.HeaderText = "dEstimatedBeltLength";
            this.dEstimatedBeltLengthDataGridViewTextBoxColumn.Name = "dEstimatedBeltLengthDataGridViewTextBoxColumn";
            this.dEstimatedBeltLengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dBeltLengthDataGridViewTextBoxColumn.DataPropertyName = "dBeltLength";
            this.dBeltLengthDataGridViewTextBoxColumn.HeaderText = "dBeltLength";
            this.dBeltLengthDataGridViewTextBoxColumn.Name = "dBeltLengthDataGridViewTextBoxColumn";
            this.dBeltLengthDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRddiaDataGridViewTextBoxColumn.DataPropertyName = "dDRddia";
            this.dDRddiaDataGridViewTextBoxColumn.HeaderText = "dDRddia";
            this.dDRddiaDataGridViewTextBoxColumn.Name = "dDRddiaDataGridViewTextBoxColumn";
            this.dDRddiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRpdiaDataGridViewTextBoxColumn.DataPropertyName = "dDRpdia";
            this.dDRpdiaDataGridViewTextBoxColumn.HeaderText = "dDRpdia";
            this.dDRpdiaDataGridViewTextBoxColumn.Name = "dDRpdiaDataGridViewTextBoxColumn";
            this.dDRpdiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRodiaDataGridViewTextBoxColumn.DataPropertyName = "dDRodia";
            this.dDRodiaDataGridViewTextBoxColumn.HeaderText = "dDRodia";
            this.dDRodiaDataGridViewTextBoxColumn.Name = "dDRodiaDataGridViewTextBoxColumn";
            this.dDRodiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNddiaDataGridViewTextBoxColumn.DataPropertyName = "dDNddia";
            this.dDNddiaDataGridViewTextBoxColumn.HeaderText = "dDNddia";
            this.dDNddiaDataGridViewTextBoxColumn.Name = "dDNddiaDataGridViewTextBoxColumn";
            this.dDNddiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNpdiaDataGridViewTextBoxColumn.DataPropertyName = "dDNpdia";
            this.dDNpdiaDataGridViewTextBoxColumn.HeaderText = "dDNpdia";
            this.dDNpdiaDataGridViewTextBoxColumn.Name = "dDNpdiaDataGridViewTextBoxColumn";
            this.dDNpdiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNodiaDataGridViewTextBoxColumn.DataPropertyName = "dDNodia";
            this.dDNodiaDataGridViewTextBoxColumn.HeaderText = "dDNodia";
            this.dDNodiaDataGridViewTextBoxColumn.Name = "dDNodiaDataGridViewTextBoxColumn";
            this.dDNodiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDminusdDataGridViewTextBoxColumn.DataPropertyName = "dDminusd";
            this.dDminusdDataGridViewTextBoxColumn.HeaderText = "dDminusd";
            this.dDminusdDataGridViewTextBoxColumn.Name = "dDminusdDataGridViewTextBoxColumn";
            this.dDminusdDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDplusdDataGridViewTextBoxColumn.DataPropertyName = "dDplusd";
            this.dDplusdDataGridViewTextBoxColumn.HeaderText = "dDplusd";
            this.dDplusdDataGridViewTextBoxColumn.Name = "dDplusdDataGridViewTextBoxColumn";
            this.dDplusdDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRsizeDataGridViewTextBoxColumn.DataPropertyName = "dDRsize";
            this.dDRsizeDataGridViewTextBoxColumn.HeaderText = "dDRsize";
            this.dDRsizeDataGridViewTextBoxColumn.Name = "dDRsizeDataGridViewTextBoxColumn";
            this.dDRsizeDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNsizeDataGridViewTextBoxColumn.DataPropertyName = "dDNsize";
            this.dDNsizeDataGridViewTextBoxColumn.HeaderText = "dDNsize";
            this.dDNsizeDataGridViewTextBoxColumn.Name = "dDNsizeDataGridViewTextBoxColumn";
            this.dDNsizeDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDRRimSpeedDataGridViewTextBoxColumn.DataPropertyName = "dDRRimSpeed";
            this.dDRRimSpeedDataGridViewTextBoxColumn.HeaderText = "dDRRimSpeed";
            this.dDRRimSpeedDataGridViewTextBoxColumn.Name = "dDRRimSpeedDataGridViewTextBoxColumn";
            this.dDRRimSpeedDataGridViewTextBoxColumn.ReadOnly = true;
            this.dDNRimSpeedDataGridViewTextBoxColumn.DataPropertyName = "dDNRimSpeed";
            this.dDNRimSpeedDataGridViewTextBoxColumn.HeaderText = "dDNRimSpeed";
            this.dDNRimSpeedDataGridViewTextBoxColumn.Name = "dDNRimSpeedDataGridViewTextBoxColumn";
            this.dDNRimSpeedDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiCriticalFlagsDataGridViewTextBoxColumn.DataPropertyName = "uiCriticalFlags";
            this.uiCriticalFlagsDataGridViewTextBoxColumn.HeaderText = "uiCriticalFlags";
            this.uiCriticalFlagsDataGridViewTextBoxColumn.Name = "uiCriticalFlagsDataGridViewTextBoxColumn";
            this.uiCriticalFlagsDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiDriveProblemFlagsDataGridViewTextBoxColumn.DataPropertyName = "uiDriveProblemFlags";
            this.uiDriveProblemFlagsDataGridViewTextBoxColumn.HeaderText = "uiDriveProblemFlags";
            this.uiDriveProblemFlagsDataGridViewTextBoxColumn.Name = "uiDriveProblemFlagsDataGridViewTextBoxColumn";
            this.uiDriveProblemFlagsDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiDriveNotesDataGridViewTextBoxColumn.DataPropertyName = "uiDriveNotes";
            this.uiDriveNotesDataGridViewTextBoxColumn.HeaderText = "uiDriveNotes";
            this.uiDriveNotesDataGridViewTextBoxColumn.Name = "uiDriveNotesDataGridViewTextBoxColumn";
            this.uiDriveNotesDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiDRProblemFlagsDataGridViewTextBoxColumn.DataPropertyName = "uiDRProblemFlags";
            this.uiDRProblemFlagsDataGridViewTextBoxColumn.HeaderText = "uiDRProblemFlags";
            this.uiDRProblemFlagsDataGridViewTextBoxColumn.Name = "uiDRProblemFlagsDataGridViewTextBoxColumn";
            this.uiDRProblemFlagsDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiDRNotesDataGridViewTextBoxColumn.DataPropertyName = "uiDRNotes";
            this.uiDRNotesDataGridViewTextBoxColumn.HeaderText = "uiDRNotes";
            this.uiDRNotesDataGridViewTextBoxColumn.Name = "uiDRNotesDataGridViewTextBoxColumn";
            this.uiDRNotesDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiDNProblemFlagsDataGridViewTextBoxColumn.DataPropertyName = "uiDNProblemFlags";
            this.uiDNProblemFlagsDataGridViewTextBoxColumn.HeaderText = "uiDNProblemFlags";
            this.uiDNProblemFlagsDataGridViewTextBoxColumn.Name = "uiDNProblemFlagsDataGridViewTextBoxColumn";
            this.uiDNProblemFlagsDataGridViewTextBoxColumn.ReadOnly = true;
            this.uiDNNotesDataGridViewTextBoxColumn.DataPropertyName = "uiDNNotes";
            this.uiDNNotesDataGridViewTextBoxColumn.HeaderText = "uiDNNotes";
            this.uiDNNotesDataGridViewTextBoxColumn.Name = "uiDNNotesDataGridViewTextBoxColumn";
            this.uiDNNotesDataGridViewTextBoxColumn.ReadOnly = true;
            this.bDRBadBushDataGridViewCheckBoxColumn.DataPropertyName = "bDRBadBush";
            this.bDRBadBushDataGridViewCheckBoxColumn.HeaderText = "bDRBadBush";
            this.bDRBadBushDataGridViewCheckBoxColumn.Name = "bDRBadBushDataGridViewCheckBoxColumn";
            this.bDRBadBushDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bDNBadBushDataGridViewCheckBoxColumn.DataPropertyName = "bDNBadBush";
            this.bDNBadBushDataGridViewCheckBoxColumn.HeaderText = "bDNBadBush";
            this.bDNBadBushDataGridViewCheckBoxColumn.Name = "bDNBadBushDataGridViewCheckBoxColumn";
            this.bDNBadBushDataGridViewCheckBoxColumn.ReadOnly = true;
            this.dMGBInertiaDataGridViewTextBoxColumn.DataPropertyName = "dMGBInertia";
            this.dMGBInertiaDataGridViewTextBoxColumn.HeaderText = "dMGBInertia";
            this.dMGBInertiaDataGridViewTextBoxColumn.Name = "dMGBInertiaDataGridViewTextBoxColumn";
            this.dMGBInertiaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dLoadInertiaDataGridViewTextBoxColumn1.DataPropertyName = "dLoadInertia";
            this.dLoadInertiaDataGridViewTextBoxColumn1.HeaderText = "dLoadInertia";
            this.dLoadInertiaDataGridViewTextBoxColumn1.Name = "dLoadInertiaDataGridViewTextBoxColumn1";
            this.dLoadInertiaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.dBeltStiffnessDataGridViewTextBoxColumn.DataPropertyName = "dBeltStiffness";
            this.dBeltStiffnessDataGridViewTextBoxColumn.HeaderText = "dBeltStiffness";
            this.dBeltStiffnessDataGridViewTextBoxColumn.Name = "dBeltStiffnessDataGridViewTextBoxColumn";
            this.dBeltStiffnessDataGridViewTextBoxColumn.ReadOnly = true;
            this.dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn.DataPropertyName = "dCorrectedTorsionalStiffness";
            this.dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn.HeaderText = "dCorrectedTorsionalStiffness";
            this.dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn.Name = "dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn";
            this.dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn.ReadOnly = true;
            this.dResonantFrequencyDataGridViewTextBoxColumn.DataPropertyName = "dResonantFrequency";
            this.dResonantFrequencyDataGridViewTextBoxColumn.HeaderText = "dResonantFrequency";
            this.dResonantFrequencyDataGridViewTextBoxColumn.Name = "dResonantFrequencyDataGridViewTextBoxColumn";
            this.dResonantFrequencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.dVelLoopToFreqDataGridViewTextBoxColumn.DataPropertyName = "dVelLoopToFreq";
            this.dVelLoopToFreqDataGridViewTextBoxColumn.HeaderText = "dVelLoopToFreq";
            this.dVelLoopToFreqDataGridViewTextBoxColumn.Name = "dVelLoopToFreqDataGridViewTextBoxColumn";
            this.dVelLoopToFreqDataGridViewTextBoxColumn.ReadOnly = true;
            // dataGridPLBatchs
            this.dataGridPLBatchs.AllowUserToAddRows = false;
            this.dataGridPLBatchs.AutoGenerateColumns = false;
            this.dataGridPLBatchs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPLBatchs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iProblemNumberDataGridViewTextBoxColumn,
            this.sProductLineDataGridViewTextBoxColumn,
            this.sCrossSectionDataGridViewTextBoxColumn,
            this.sProductMarketDataGridViewTextBoxColumn,
            this.sHasPowerBandDataGridViewCheckBoxColumn,
            this.sHasSinglesDataGridViewCheckBoxColumn});
            this.dataGridPLBatchs.DataSource = this.dTProductLineBindingSource;
            this.dataGridPLBatchs.Location = new System.Drawing.Point(20, 265);
            this.dataGridPLBatchs.Name = "dataGridPLBatchs";
            this.dataGridPLBatchs.ReadOnly = true;
            this.dataGridPLBatchs.Size = new System.Drawing.Size(550, 130);
            this.iProblemNumberDataGridViewTextBoxColumn.DataPropertyName = "iProblemNumber";
            this.iProblemNumberDataGridViewTextBoxColumn.HeaderText = "iProblemNumber";
            this.iProblemNumberDataGridViewTextBoxColumn.Name = "iProblemNumberDataGridViewTextBoxColumn";
            this.iProblemNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.sProductLineDataGridViewTextBoxColumn.DataPropertyName = "sProductLine";
            this.sProductLineDataGridViewTextBoxColumn.HeaderText = "sProductLine";
            this.sProductLineDataGridViewTextBoxColumn.Name = "sProductLineDataGridViewTextBoxColumn";
            this.sProductLineDataGridViewTextBoxColumn.ReadOnly = true;
            this.sCrossSectionDataGridViewTextBoxColumn.DataPropertyName = "sCrossSection";
            this.sCrossSectionDataGridViewTextBoxColumn.HeaderText = "sCrossSection";
            this.sCrossSectionDataGridViewTextBoxColumn.Name = "sCrossSectionDataGridViewTextBoxColumn";
            this.sCrossSectionDataGridViewTextBoxColumn.ReadOnly = true;
            this.sProductMarketDataGridViewTextBoxColumn.DataPropertyName = "sProductMarket";
            this.sProductMarketDataGridViewTextBoxColumn.HeaderText = "sProductMarket";
            this.sProductMarketDataGridViewTextBoxColumn.Name = "sProductMarketDataGridViewTextBoxColumn";
            this.sProductMarketDataGridViewTextBoxColumn.ReadOnly = true;
            this.sHasPowerBandDataGridViewCheckBoxColumn.DataPropertyName = "sHasPowerBand";
            this.sHasPowerBandDataGridViewCheckBoxColumn.HeaderText = "sHasPowerBand";
            this.sHasPowerBandDataGridViewCheckBoxColumn.Name = "sHasPowerBandDataGridViewCheckBoxColumn";
            this.sHasPowerBandDataGridViewCheckBoxColumn.ReadOnly = true;
            this.sHasSinglesDataGridViewCheckBoxColumn.DataPropertyName = "sHasSingles";
            this.sHasSinglesDataGridViewCheckBoxColumn.HeaderText = "sHasSingles";
            this.sHasSinglesDataGridViewCheckBoxColumn.Name = "sHasSinglesDataGridViewCheckBoxColumn";
            this.sHasSinglesDataGridViewCheckBoxColumn.ReadOnly = true;
            // labelInstallCode
            this.labelInstallCode.Location = new System.Drawing.Point(20, 33);
            this.labelInstallCode.Name = "labelInstallCode";
            this.labelInstallCode.Size = new System.Drawing.Size(120, 18);
            // textBoxCurrentInstallCode
            this.textBoxCurrentInstallCode.Location = new System.Drawing.Point(140, 30);
            this.textBoxCurrentInstallCode.Name = "textBoxCurrentInstallCode";
            this.textBoxCurrentInstallCode.Size = new System.Drawing.Size(150, 20);
            // labelSiteCode
            this.labelSiteCode.Location = new System.Drawing.Point(20, 57);
            this.labelSiteCode.Name = "labelSiteCode";
            this.labelSiteCode.Size = new System.Drawing.Size(120, 18);
            // textBoxCurrentSiteCode
            this.textBoxCurrentSiteCode.Location = new System.Drawing.Point(140, 54);
            this.textBoxCurrentSiteCode.Name = "textBoxCurrentSiteCode";
            this.textBoxCurrentSiteCode.Size = new System.Drawing.Size(150, 20);
            // labelEmail
            this.labelEmail.Location = new System.Drawing.Point(20, 81);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(120, 18);
            // textBoxCurrentCustomer
            this.textBoxCurrentCustomer.Location = new System.Drawing.Point(140, 78);
            this.textBoxCurrentCustomer.Name = "textBoxCurrentCustomer";
            this.textBoxCurrentCustomer.Size = new System.Drawing.Size(150, 20);
            // labelUserStatus
            this.labelUserStatus.Location = new System.Drawing.Point(20, 105);
            this.labelUserStatus.Name = "labelUserStatus";
            this.labelUserStatus.Size = new System.Drawing.Size(120, 18);
            // textBoxUserType
            this.textBoxUserType.Location = new System.Drawing.Point(140, 102);
            this.textBoxUserType.Name = "textBoxUserType";
            this.textBoxUserType.Size = new System.Drawing.Size(150, 20);
            // labelStatus
            this.labelStatus.Location = new System.Drawing.Point(20, 129);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(120, 18);
            // textBoxOpStatus
            this.textBoxOpStatus.Location = new System.Drawing.Point(140, 126);
            this.textBoxOpStatus.Name = "textBoxOpStatus";
            this.textBoxOpStatus.Size = new System.Drawing.Size(150, 20);
            // labelAPIStatus
            this.labelAPIStatus.Location = new System.Drawing.Point(300, 33);
            this.labelAPIStatus.Name = "labelAPIStatus";
            this.labelAPIStatus.Size = new System.Drawing.Size(110, 18);
            // textBoxAPIStatus
            this.textBoxAPIStatus.Location = new System.Drawing.Point(410, 30);
            this.textBoxAPIStatus.Name = "textBoxAPIStatus";
            this.textBoxAPIStatus.Size = new System.Drawing.Size(150, 20);
            // labelAPIVersion
            this.labelAPIVersion.Location = new System.Drawing.Point(300, 57);
            this.labelAPIVersion.Name = "labelAPIVersion";
            this.labelAPIVersion.Size = new System.Drawing.Size(110, 18);
            // textBoxAPIVersion
            this.textBoxAPIVersion.Location = new System.Drawing.Point(410, 54);
            this.textBoxAPIVersion.Name = "textBoxAPIVersion";
            this.textBoxAPIVersion.Size = new System.Drawing.Size(150, 20);
            // labelAPIExpiration
            this.labelAPIExpiration.Location = new System.Drawing.Point(300, 81);
            this.labelAPIExpiration.Name = "labelAPIExpiration";
            this.labelAPIExpiration.Size = new System.Drawing.Size(110, 18);
            // textBoxAPIExpiration
            this.textBoxAPIExpiration.Location = new System.Drawing.Point(410, 78);
            this.textBoxAPIExpiration.Name = "textBoxAPIExpiration";
            this.textBoxAPIExpiration.Size = new System.Drawing.Size(150, 20);
            // labelDBStatus
            this.labelDBStatus.Location = new System.Drawing.Point(300, 105);
            this.labelDBStatus.Name = "labelDBStatus";
            this.labelDBStatus.Size = new System.Drawing.Size(110, 18);
            // textBoxDBStatus
            this.textBoxDBStatus.Location = new System.Drawing.Point(410, 102);
            this.textBoxDBStatus.Name = "textBoxDBStatus";
            this.textBoxDBStatus.Size = new System.Drawing.Size(150, 20);
            // labelDBVersion
            this.labelDBVersion.Location = new System.Drawing.Point(300, 129);
            this.labelDBVersion.Name = "labelDBVersion";
            this.labelDBVersion.Size = new System.Drawing.Size(110, 18);
            // textBoxDBVersion
            this.textBoxDBVersion.Location = new System.Drawing.Point(410, 126);
            this.textBoxDBVersion.Name = "textBoxDBVersion";
            this.textBoxDBVersion.Size = new System.Drawing.Size(150, 20);
            // labelDBExpiration
            this.labelDBExpiration.Location = new System.Drawing.Point(300, 153);
            this.labelDBExpiration.Name = "labelDBExpiration";
            this.labelDBExpiration.Size = new System.Drawing.Size(110, 18);
            // textBoxDBExpiration
            this.textBoxDBExpiration.Location = new System.Drawing.Point(410, 150);
            this.textBoxDBExpiration.Name = "textBoxDBExpiration";
            this.textBoxDBExpiration.Size = new System.Drawing.Size(150, 20);
            // labelLastAPIResponse
            this.labelLastAPIResponse.Location = new System.Drawing.Point(20, 153);
            this.labelLastAPIResponse.Name = "labelLastAPIResponse";
            this.labelLastAPIResponse.Size = new System.Drawing.Size(120, 18);
            // textBoxAPIResponse
            this.textBoxAPIResponse.Location = new System.Drawing.Point(140, 150);
            this.textBoxAPIResponse.Name = "textBoxAPIResponse";
            this.textBoxAPIResponse.Size = new System.Drawing.Size(130, 20);
            // radioButtonProdServer
            this.radioButtonProdServer.Location = new System.Drawing.Point(20, 185);
            this.radioButtonProdServer.Name = "radioButtonProdServer";
            this.radioButtonProdServer.Size = new System.Drawing.Size(150, 20);
            // radioButtonUseDevServer
            this.radioButtonUseDevServer.Location = new System.Drawing.Point(20, 185);
            this.radioButtonUseDevServer.Name = "radioButtonUseDevServer";
            this.radioButtonUseDevServer.Size = new System.Drawing.Size(150, 20);
            // radioButtonUseDebugServer
            this.radioButtonUseDebugServer.Location = new System.Drawing.Point(20, 185);
            this.radioButtonUseDebugServer.Name = "radioButtonUseDebugServer";
            this.radioButtonUseDebugServer.Size = new System.Drawing.Size(140, 20);
            // labelURL
            this.labelURL.Location = new System.Drawing.Point(170, 188);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(40, 18);
            // textBoxURL
            this.textBoxURL.Location = new System.Drawing.Point(210, 185);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(150, 20);
            // labelPort
            this.labelPort.Location = new System.Drawing.Point(370, 188);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(40, 18);
            // textBoxPortAddress
            this.textBoxPortAddress.Location = new System.Drawing.Point(410, 185);
            this.textBoxPortAddress.Name = "textBoxPortAddress";
            this.textBoxPortAddress.Size = new System.Drawing.Size(60, 20);
            // buttonImportandRunSpreadsheet
            this.buttonImportandRunSpreadsheet.Location = new System.Drawing.Point(600, 30);
            this.buttonImportandRunSpreadsheet.Name = "buttonImportandRunSpreadsheet";
            this.buttonImportandRunSpreadsheet.Size = new System.Drawing.Size(280, 26);
            // buttonDownloadFullSpreadsheet
            this.buttonDownloadFullSpreadsheet.Location = new System.Drawing.Point(600, 60);
            this.buttonDownloadFullSpreadsheet.Name = "buttonDownloadFullSpreadsheet";
            this.buttonDownloadFullSpreadsheet.Size = new System.Drawing.Size(280, 26);
            // buttonCompareSpreadsheet
            this.buttonCompareSpreadsheet.Location = new System.Drawing.Point(600, 90);
            this.buttonCompareSpreadsheet.Name = "buttonCompareSpreadsheet";
            this.buttonCompareSpreadsheet.Size = new System.Drawing.Size(280, 26);
            // buttonExportCompareResults
            this.buttonExportCompareResults.Location = new System.Drawing.Point(600, 120);
            this.buttonExportCompareResults.Name = "buttonExportCompareResults";
            this.buttonExportCompareResults.Size = new System.Drawing.Size(280, 26);
            // buttonViewResultsInDF
            this.buttonViewResultsInDF.Location = new System.Drawing.Point(890, 30);
            this.buttonViewResultsInDF.Name = "buttonViewResultsInDF";
            this.buttonViewResultsInDF.Size = new System.Drawing.Size(280, 26);
            // buttonPrintSummaries
            this.buttonPrintSummaries.Location = new System.Drawing.Point(890, 60);
            this.buttonPrintSummaries.Name = "buttonPrintSummaries";
            this.buttonPrintSummaries.Size = new System.Drawing.Size(280, 26);
            // buttonPrintSelectedDrives
            this.buttonPrintSelectedDrives.Location = new System.Drawing.Point(890, 90);
            this.buttonPrintSelectedDrives.Name = "buttonPrintSelectedDrives";
            this.buttonPrintSelectedDrives.Size = new System.Drawing.Size(280, 26);
            // buttonCancelBatch
            this.buttonCancelBatch.Location = new System.Drawing.Point(890, 120);
            this.buttonCancelBatch.Name = "buttonCancelBatch";
            this.buttonCancelBatch.Size = new System.Drawing.Size(280, 26);
            // labelBatchStatus
            this.labelBatchStatus.Location = new System.Drawing.Point(600, 158);
            this.labelBatchStatus.Name = "labelBatchStatus";
            this.labelBatchStatus.Size = new System.Drawing.Size(120, 18);
            // textBoxBatchStatus
            this.textBoxBatchStatus.Location = new System.Drawing.Point(720, 155);
            this.textBoxBatchStatus.Name = "textBoxBatchStatus";
            this.textBoxBatchStatus.Size = new System.Drawing.Size(450, 20);
            // labelSS1
            this.labelSS1.Location = new System.Drawing.Point(600, 243);
            this.labelSS1.Name = "labelSS1";
            this.labelSS1.Size = new System.Drawing.Size(160, 18);
            // textBoxInportedSSName
            this.textBoxInportedSSName.Location = new System.Drawing.Point(760, 240);
            this.textBoxInportedSSName.Name = "textBoxInportedSSName";
            this.textBoxInportedSSName.Size = new System.Drawing.Size(400, 20);
            // labelSS2
            this.labelSS2.Location = new System.Drawing.Point(600, 267);
            this.labelSS2.Name = "labelSS2";
            this.labelSS2.Size = new System.Drawing.Size(160, 18);
            // textBoxExportedSSName
            this.textBoxExportedSSName.Location = new System.Drawing.Point(760, 264);
            this.textBoxExportedSSName.Name = "textBoxExportedSSName";
            this.textBoxExportedSSName.Size = new System.Drawing.Size(400, 20);
            // labelNoSolns
            this.labelNoSolns.Location = new System.Drawing.Point(600, 291);
            this.labelNoSolns.Name = "labelNoSolns";
            this.labelNoSolns.Size = new System.Drawing.Size(160, 18);
            // textBoxNoSolsFound
            this.textBoxNoSolsFound.Location = new System.Drawing.Point(760, 288);
            this.textBoxNoSolsFound.Name = "textBoxNoSolsFound";
            this.textBoxNoSolsFound.Size = new System.Drawing.Size(80, 20);
            // labelCompareResults
            this.labelCompareResults.Location = new System.Drawing.Point(600, 315);
            this.labelCompareResults.Name = "labelCompareResults";
            this.labelCompareResults.Size = new System.Drawing.Size(200, 18);
            // labelNoPLsMatched
            this.labelNoPLsMatched.Location = new System.Drawing.Point(600, 339);
            this.labelNoPLsMatched.Name = "labelNoPLsMatched";
            this.labelNoPLsMatched.Size = new System.Drawing.Size(160, 18);
            // textBoxPLsMatched
            this.textBoxPLsMatched.Location = new System.Drawing.Point(760, 336);
            this.textBoxPLsMatched.Name = "textBoxPLsMatched";
            this.textBoxPLsMatched.Size = new System.Drawing.Size(80, 20);
            // labelNoPlsNotMtached
            this.labelNoPlsNotMtached.Location = new System.Drawing.Point(600, 363);
            this.labelNoPlsNotMtached.Name = "labelNoPlsNotMtached";
            this.labelNoPlsNotMtached.Size = new System.Drawing.Size(160, 18);
            // textBoxPLsNotMatched
            this.textBoxPLsNotMatched.Location = new System.Drawing.Point(760, 360);
            this.textBoxPLsNotMatched.Name = "textBoxPLsNotMatched";
            this.textBoxPLsNotMatched.Size = new System.Drawing.Size(80, 20);
            // labelNoDifferences
            this.labelNoDifferences.Location = new System.Drawing.Point(890, 339);
            this.labelNoDifferences.Name = "labelNoDifferences";
            this.labelNoDifferences.Size = new System.Drawing.Size(180, 18);
            // textBoxNoOfDifferences
            this.textBoxNoOfDifferences.Location = new System.Drawing.Point(1070, 336);
            this.textBoxNoOfDifferences.Name = "textBoxNoOfDifferences";
            this.textBoxNoOfDifferences.Size = new System.Drawing.Size(80, 20);
            // labelNoPLs
            this.labelNoPLs.Location = new System.Drawing.Point(20, 243);
            this.labelNoPLs.Name = "labelNoPLs";
            this.labelNoPLs.Size = new System.Drawing.Size(220, 18);
            // textBoxNoProdLines
            this.textBoxNoProdLines.Location = new System.Drawing.Point(240, 240);
            this.textBoxNoProdLines.Name = "textBoxNoProdLines";
            this.textBoxNoProdLines.Size = new System.Drawing.Size(60, 20);
            // label4
            this.label4.Location = new System.Drawing.Point(20, 400);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(560, 18);
            this.textBoxAPIResponse.ReadOnly = true;
            this.radioButtonUseDebugServer.Checked = true;
            this.label4.Text = "Batch problems (upper grid) and their solutions (lower grid)";
            // groupBoxUserInfoStatus
            this.groupBoxUserInfoStatus.Location = new System.Drawing.Point(10, 10);
            this.groupBoxUserInfoStatus.Name = "groupBoxUserInfoStatus";
            this.groupBoxUserInfoStatus.Size = new System.Drawing.Size(570, 205);
            // groupBoxBatchProcessing
            this.groupBoxBatchProcessing.Location = new System.Drawing.Point(580, 10);
            this.groupBoxBatchProcessing.Name = "groupBoxBatchProcessing";
            this.groupBoxBatchProcessing.Size = new System.Drawing.Size(610, 205);
            // groupBoxProductLines
            this.groupBoxProductLines.Location = new System.Drawing.Point(10, 220);
            this.groupBoxProductLines.Name = "groupBoxProductLines";
            this.groupBoxProductLines.Size = new System.Drawing.Size(570, 180);
            // groupBoxBatchRunResults
            this.groupBoxBatchRunResults.Location = new System.Drawing.Point(580, 220);
            this.groupBoxBatchRunResults.Name = "groupBoxBatchRunResults";
            this.groupBoxBatchRunResults.Size = new System.Drawing.Size(610, 180);
            // groupBox1
            this.groupBox1.Location = new System.Drawing.Point(10, 420);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1180, 200);
            // groupBox2
            this.groupBox2.Location = new System.Drawing.Point(10, 625);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1180, 200);
            this.groupBoxProductLines.Text = "Product Lines";
            this.groupBox1.Text = "Problems";
            this.groupBox2.Text = "Solutions";
            this.buttonImportandRunSpreadsheet.Click += new System.EventHandler(this.buttonImportandRunSpreadsheet_Click);
            this.buttonCompareSpreadsheet.Click += new System.EventHandler(this.buttonCompareSpreadsheet_Click);
            this.buttonExportCompareResults.Click += new System.EventHandler(this.buttonExportCompareResults_Click);
            this.buttonCancelBatch.Click += new System.EventHandler(this.buttonCancelBatch_Click);
            this.buttonDownloadFullSpreadsheet.Click += new System.EventHandler(this.buttonDownloadFullSpreadsheet_Click);
            this.buttonViewResultsInDF.Click += new System.EventHandler(this.buttonViewResultsInDF_Click);
            this.buttonPrintSummaries.Click += new System.EventHandler(this.buttonPrintSummaries_Click);
            this.buttonPrintSelectedDrives.Click += new System.EventHandler(this.buttonPrintSelectedDrives_Click);
            this.radioButtonProdServer.CheckedChanged += new System.EventHandler(this.radioButtonProdServer_CheckedChanged);
            this.radioButtonUseDevServer.CheckedChanged += new System.EventHandler(this.radioButtonUseDevServer_CheckedChanged);
            this.radioButtonUseDebugServer.CheckedChanged += new System.EventHandler(this.radioButtonUseDebugServer_CheckedChanged);
            this.radioButtonProdServer.Text = "Production Server";
            this.radioButtonUseDevServer.Text = "Development Server";
            this.radioButtonUseDebugServer.Text = "Debug Server";
            this.labelURL.Text = "URL";
            this.labelPort.Text = "Port";
            this.buttonPrintSelectedDrives.Enabled = false;
            this.buttonPrintSummaries.Enabled = false;
            this.buttonViewResultsInDF.Enabled = false;
            // BatchProcessor
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 830);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelInstallCode,
            this.textBoxCurrentInstallCode,
            this.labelSiteCode,
            this.textBoxCurrentSiteCode,
            this.labelEmail,
            this.textBoxCurrentCustomer,
            this.labelUserStatus,
            this.textBoxUserType,
            this.labelStatus,
            this.textBoxOpStatus,
            this.labelAPIStatus,
            this.textBoxAPIStatus,
            this.labelAPIVersion,
            this.textBoxAPIVersion,
            this.labelAPIExpiration,
            this.textBoxAPIExpiration,
            this.labelDBStatus,
            this.textBoxDBStatus,
            this.labelDBVersion,
            this.textBoxDBVersion,
            this.labelDBExpiration,
            this.textBoxDBExpiration,
            this.labelLastAPIResponse,
            this.textBoxAPIResponse,
            this.radioButtonProdServer,
            this.radioButtonUseDevServer,
            this.radioButtonUseDebugServer,
            this.labelURL,
            this.textBoxURL,
            this.labelPort,
            this.textBoxPortAddress,
            this.buttonImportandRunSpreadsheet,
            this.buttonDownloadFullSpreadsheet,
            this.buttonCompareSpreadsheet,
            this.buttonExportCompareResults,
            this.buttonViewResultsInDF,
            this.buttonPrintSummaries,
            this.buttonPrintSelectedDrives,
            this.buttonCancelBatch,
            this.labelBatchStatus,
            this.textBoxBatchStatus,
            this.labelSS1,
            this.textBoxInportedSSName,
            this.labelSS2,
            this.textBoxExportedSSName,
            this.labelNoSolns,
            this.textBoxNoSolsFound,
            this.labelCompareResults,
            this.labelNoPLsMatched,
            this.textBoxPLsMatched,
            this.labelNoPlsNotMtached,
            this.textBoxPLsNotMatched,
            this.labelNoDifferences,
            this.textBoxNoOfDifferences,
            this.labelNoPLs,
            this.textBoxNoProdLines,
            this.label4,
            this.dataGridPLBatchs,
            this.dataGridProblemBatch,
            this.dataGridSolutionsBatch,
            this.groupBoxUserInfoStatus,
            this.groupBoxBatchProcessing,
            this.groupBoxProductLines,
            this.groupBoxBatchRunResults,
            this.groupBox1,
            this.groupBox2});
            this.Name = "BatchProcessor";
            ((System.ComponentModel.ISupportInitialize)(this.dSProblemSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPLBatchs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridProblemBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSolutionsBatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
