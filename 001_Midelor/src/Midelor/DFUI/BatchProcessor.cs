/*
 * Sets up a Windows Forms window that holds three data grids, rows of status text boxes, three
 * server-choice radio buttons and several action buttons, together with the request, response,
 * contact, survey and product-line state that its event code shares. The class is declared
 * partial, so the constructor here calls InitializeComponent, SetLanguage, ClearAllTextBoxes and
 * InitUser without defining them. The constructor fixes the start-up order: controls first, then
 * text and language set-up, then a local WebAPIRequest given one new drive-problem row, then the
 * title bar caption, and InitUser last. Every control field is null until something assigns it, so
 * no control may be touched before InitializeComponent returns.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.CSharp;
using System.Xml.Serialization;
using System.Net.Http;

namespace Midelor.DFUI
{
	/// <summary>
	/// Summary description for Batch Processor.
	/// </summary>
	public partial class BatchProcessor : System.Windows.Forms.Form
	{
        /// <summary>
        /// Starts false for every new window, so a freshly opened form never begins with this set;
        /// being an instance field, two open BatchProcessor windows each keep their own value.
        /// </summary>
        private bool bcancelbatch = false;

        /// <summary>
        /// Three separate request slots that all start null; the constructor assigns none of them,
        /// so any code reading their ProblemSolutionSet must first store a request here or it gets
        /// a NullReferenceException.
        /// </summary>
        private DrasaRel.Models.WebAPIRequest submitRequest;
        private DrasaRel.Models.WebAPIRequest returnrequest;
        private DrasaRel.Models.WebAPIRequest problemsRequest;
        /// <summary>
        /// Null until some call stores a response here; HttpResponseMessage implements IDisposable,
        /// so each value kept in this slot holds a disposable object.
        /// </summary>
        private HttpResponseMessage httpresponse;
        /// <summary>
        /// Null at construction; nothing in the constructor fills it, so readers must handle the
        /// null case until it is assigned.
        /// </summary>
        private Midelor.Shared.Contact contactInfo;
        /// <summary>
        /// Starts false; like the other plain fields it is reset only when a new window is created,
        /// not between operations.
        /// </summary>
        private bool returnstatus = false;
        /// <summary>
        /// Empty until the server answers the status request with its product lines.
        /// </summary>
        private Midelor.WWDFService.DSProblemSolution.ProblemProductLinesDataTable myproducts = new Midelor.WWDFService.DSProblemSolution().ProblemProductLines;
        /// <summary>
        /// Null until assigned; the constructor does not create a survey.
        /// </summary>
        private Midelor.DF.Survey mySurvey;
        /// <summary>
        /// Read once when the instance is created, because field initializers run before the
        /// constructor body, so it holds whatever Midelor.Shared.SharedResources.RelCost2 returns
        /// at that moment, even before SetLanguage is called.
        /// </summary>
        private string sortoption = Midelor.Shared.SharedResources.RelCost2;
        /// <summary>
        /// Public compile-time constant, so other classes can read it as
        /// BatchProcessor.RoundingTolerance; C# copies a const value into each caller's compiled
        /// code, so changing it requires rebuilding those callers too.
        /// </summary>
        public const double RoundingTolerance = 0.0001;

        /// <summary>
        /// Container used by the Windows Forms designer pattern to hold components that need
        /// disposing along with the form; it is null until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label4;
        /// <summary>
        /// Binding sources sit between the grids and their data; each is a separate object and
        /// starts null like every control field.
        /// </summary>
        private BindingSource dTProductLineBindingSource;
        private BindingSource driveProblemsBindingSource;
        private BindingSource driveSolutionsBindingSource;
        /// <summary>
        /// Strongly typed ADO.NET DataSet field; it is a separate reference from the
        /// ProblemSolutionSet of any WebAPIRequest and from the dataset created to fill myproducts.
        /// </summary>
        private Midelor.WWDFService.DSProblemSolution dSProblemSolution;
        /// <summary>
        /// Grid whose column fields follow; a DataGridView shows one row per bound record and one
        /// column per column object added to it.
        /// </summary>
        private DataGridView dataGridProblemBatch;
        /// <summary>
        /// The trailing 1 here, and the 2 on the matching solution-grid name, exist only because
        /// field names in one class must be unique; each is its own column object and setting one
        /// leaves the others unchanged.
        /// </summary>
        private DataGridViewTextBoxColumn iProblemNumberDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn uiProblemFlagsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiConditionFlagsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sProblemIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sCustomerIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sDescriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sProblemNotesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sGearBoxMfgDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sGearBoxModelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dGearBoxRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dGearBoxTorqueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMotorRPMDataGridViewTextBoxColumn;
        /// <summary>
        /// Check box column: its cells show a tick box per row instead of text, unlike the text box
        /// columns declared around it.
        /// </summary>
        private DataGridViewCheckBoxColumn bUseNEMADataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn sNEMAFrameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNEMAShaftLengthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSBSFDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dLSSBSFDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dVBSFDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRHPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRRPMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSpeedRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMinSpeedRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMaxSpeedRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dCenterSpeedRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNCenterRPMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNMinRPMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNMaxRPMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNRPMVariationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNShaftSizeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNMaxDiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNMaxWidthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNShaftLengthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRShaftSizeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRMaxWidthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRMaxDiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRShaftLengthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dCenterDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMinCenterDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMaxCenterDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dCenterCenterDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dCenterDistanceVariationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sKnownBeltVSFlagDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sKnownBeltProductLineDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sKnownBeltCrossSectionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sKnownBeltProductMarketDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dKnownBeltLengthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dKnownBeltWidthOrRibsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sKnownBeltPartNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sKnownDRTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dKnownDRDiaOrTeethDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dKnownDRWidthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sKnownDNTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dKnownDNDiaOrTeethDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dKnownDNWidthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dRCMaintCostPerHourDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dRCMaintHoursPerYearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dRCMaintLostProductivityCostDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dESCostPerKilowattDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iESHoursPerDayDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iESDaysPerWeekDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iESWeeksPerYearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSpeedRatioUpDownDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMaxRimSpeedFPMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMotorRPMPeakDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRHPPeakDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMotorInertiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dGBInertiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dLoadInertiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dVelLoopBWDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iDrPulleyCatNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iDnPulleyCatNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMotorEfficiencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dGBEfficiencyDataGridViewTextBoxColumn;
        /// <summary>
        /// Two check box columns close the run of problem-grid columns;
        /// sHasSinglesDataGridViewCheckBoxColumn1 is a different field from
        /// sHasSinglesDataGridViewCheckBoxColumn declared further down.
        /// </summary>
        private DataGridViewCheckBoxColumn sHasPowerBandsDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn sHasSinglesDataGridViewCheckBoxColumn1;
        /// <summary>
        /// Second grid; the column fields declared after it, down to the last inertia and frequency
        /// columns, follow the same one-object-per-column rule as the first grid.
        /// </summary>
        private DataGridView dataGridSolutionsBatch;
        private DataGridViewTextBoxColumn sNickNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sTabNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iProblemNumberDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn iSolutionNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sProductLineDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn sCrossSectionDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn sProductMarketDataGridViewTextBoxColumn1;
        /// <summary>
        /// Check box column in this grid, so its cells hold tick values rather than text.
        /// </summary>
        private DataGridViewCheckBoxColumn bIsSynchDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn sSelectedBeltOneDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSelectedBeltTwoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSelectedDRPulleyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSelectedDNPulleyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSelectedDRBushingDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSelectedDNBushingDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iNumberOfStrandsDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNumberofBeltsOneDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iNumberOfBeltsTwoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNEMADiameterDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dBeltWidthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dTotalPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dTotalOEMPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dEnergyUsedNormalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dEnergyUsedHighDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dEnergySavingsNormalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dEnergySavingsHighDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMotorHighEfficiencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dMotorNormalEfficiencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dEnergySavingsDollarsNormalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dEnergySavingsDollarsHighDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dRollerChainSavingsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNRPMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDriveSpeedRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dActualCenterDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dInstallCenterDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dTakeUpCenterDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dInstallAllowanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dTakeUpAllowanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dActualHPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dAdjustedDriveHPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSFUsedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSFAddedSpeedupDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSFAddedLowspeedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dOverDesignRatioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMinStaticBeltPullDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMaxStaticBeltPullDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMinStaticBeltPullDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMaxStaticBeltPullDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dStaticTensionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMinInstallTensionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMaxInstallTensionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMinInstallTensionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMaxInstallTensionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMinInstDeflForceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMaxInstDeflForceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMinInstDeflForceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMaxInstDeflForceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDeflectionDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dBeltPullDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dBeltSpeedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dBeltRPMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMinPBMultDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNewMaxPBMultDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMinPBMultDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dUsedMaxPBMultDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNoiseDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNoiseFrequencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dNoiseQualityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1NewMinNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1NewMaxNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1NewMinHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1NewMaxHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1UsedMinNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1UsedMaxNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1UsedMinHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1UsedMaxHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM1SDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2NewMinNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2NewMaxNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2NewMinHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2NewMaxHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2UsedMinNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2UsedMaxNewtonsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2UsedMinHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2UsedMaxHzDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSTM2SDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSTM1MDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSTM1WDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSTM2MDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dSTM2WDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dEstimatedBeltLengthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dBeltLengthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRddiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRpdiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRodiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNddiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNpdiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNodiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDminusdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDplusdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRsizeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNsizeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDRRimSpeedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dDNRimSpeedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiCriticalFlagsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiDriveProblemFlagsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiDriveNotesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiDRProblemFlagsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiDRNotesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiDNProblemFlagsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uiDNNotesDataGridViewTextBoxColumn;
        /// <summary>
        /// Pair of check box columns; each row gets two independent tick boxes.
        /// </summary>
        private DataGridViewCheckBoxColumn bDRBadBushDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn bDNBadBushDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn dMGBInertiaDataGridViewTextBoxColumn;
        /// <summary>
        /// Separate field from dLoadInertiaDataGridViewTextBoxColumn above; the suffix 1 only keeps
        /// the two names apart.
        /// </summary>
        private DataGridViewTextBoxColumn dLoadInertiaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dBeltStiffnessDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dCorrectedTorsionalStiffnessDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dResonantFrequencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dVelLoopToFreqDataGridViewTextBoxColumn;
        /// <summary>
        /// Group boxes only gather controls visually; a radio button placed inside a group box is
        /// exclusive only with the other radio buttons in that same container.
        /// </summary>
        private GroupBox groupBoxBatchRunResults;
        private GroupBox groupBoxBatchProcessing;
        /// <summary>
        /// Buttons do nothing on their own; a click runs whatever handler is attached to its Click
        /// event.
        /// </summary>
        private Button buttonCompareSpreadsheet;
        private Button buttonExportCompareResults;
        private Label labelSS1;
        /// <summary>
        /// Text box names such as textBoxInportedSSName are used exactly as spelled in this class,
        /// so any code referring to them must match that spelling.
        /// </summary>
        private TextBox textBoxInportedSSName;
        private Button buttonImportandRunSpreadsheet;
        /// <summary>
        /// Each of these result text boxes is paired on screen with the label declared after it;
        /// the label only shows fixed text while the text box carries the value.
        /// </summary>
        private TextBox textBoxNoOfDifferences;
        private Label labelNoDifferences;
        private TextBox textBoxPLsNotMatched;
        private Label labelNoPlsNotMtached;
        private TextBox textBoxPLsMatched;
        private Label labelNoPLsMatched;
        private Label labelCompareResults;
        /// <summary>
        /// Start of the status text boxes and their labels; all are private, so only this class can
        /// read or write them.
        /// </summary>
        private TextBox textBoxAPIExpiration;
        private Label labelAPIExpiration;
        private TextBox textBoxOpStatus;
        private Label labelDBExpiration;
        private Label labelStatus;
        private Label labelDBVersion;
        private Label labelAPIVersion;
        private Label labelDBStatus;
        private Label labelAPIStatus;
        private TextBox textBoxDBExpiration;
        private TextBox textBoxDBVersion;
        private TextBox textBoxAPIVersion;
        private TextBox textBoxDBStatus;
        private TextBox textBoxAPIStatus;
        /// <summary>
        /// User and site text boxes; textBoxCurrentInstallCode is the one the constructor blanks
        /// directly after the controls are built.
        /// </summary>
        private TextBox textBoxUserType;
        private TextBox textBoxCurrentSiteCode;
        private TextBox textBoxCurrentCustomer;
        private TextBox textBoxCurrentInstallCode;
        /// <summary>
        /// The only public control field in this class, so code outside the form can read or
        /// replace its text; any such write must happen on the UI thread, as with every Windows
        /// Forms control.
        /// </summary>
        public TextBox textBoxAPIResponse;
        private Label labelLastAPIResponse;
        private Label labelUserStatus;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Third grid, with six column fields declared just after it; its problem-number column is
        /// the one without a numeric suffix.
        /// </summary>
        private DataGridView dataGridPLBatchs;
        private DataGridViewTextBoxColumn iProblemNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sProductLineDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sCrossSectionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sProductMarketDataGridViewTextBoxColumn;
        /// <summary>
        /// Two check box columns in this grid; their names differ from the similar ones declared
        /// for the first grid by the letter s and the suffix 1.
        /// </summary>
        private DataGridViewCheckBoxColumn sHasPowerBandDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn sHasSinglesDataGridViewCheckBoxColumn;
        private TextBox textBoxNoProdLines;
        private Label labelNoPLs;
        /// <summary>
        /// These two strings are ordinary fields placed among the control declarations; they start
        /// as empty strings rather than null, so string methods can be called on them before any
        /// assignment.
        /// </summary>
        private string returnreason = "";
        private string surveytitle = "";
        private Button buttonDownloadFullSpreadsheet;
        private GroupBox groupBoxProductLines;
        private GroupBox groupBoxUserInfoStatus;
        private Label labelBatchStatus;
        private TextBox textBoxBatchStatus;
        /// <summary>
        /// Button declared beside the batch status text box and label; what it does depends
        /// entirely on the handler attached to its Click event.
        /// </summary>
        private Button buttonCancelBatch;
        private Label labelInstallCode;
        private Label labelEmail;
        private Label labelSiteCode;
        private Label labelSS2;
        private TextBox textBoxExportedSSName;
        private TextBox textBoxNoSolsFound;
        private Label labelNoSolns;
        /// <summary>
        /// Port and URL labels and text boxes; the text boxes hold whatever the user or code types,
        /// with no parsing or checking in the fields themselves.
        /// </summary>
        private Label labelPort;
        private Label labelURL;
        private TextBox textBoxPortAddress;
        private TextBox textBoxURL;
        /// <summary>
        /// Three radio buttons; if they share one container, checking one unchecks the other two
        /// automatically, so at most one can be checked at a time.
        /// </summary>
        private RadioButton radioButtonUseDebugServer;
        private RadioButton radioButtonUseDevServer;
        private RadioButton radioButtonProdServer;
        /// <summary>
        /// Print and view buttons closing the control list; like the others, they stay null until
        /// assigned.
        /// </summary>
        private Button buttonPrintSelectedDrives;
        private Button buttonPrintSummaries;
        private Button buttonViewResultsInDF;

        /// <summary>
        /// Every field initializer, including sortoption and the product-line table, has already
        /// run when this body starts, so those values exist before any control does.
        /// </summary>
        public BatchProcessor()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            //  Reset textbox for processing
            textBoxCurrentInstallCode.Text = "";

            // Runs after the install code text box has been blanked and before ClearAllTextBoxes,
            // so it sees the controls already created by InitializeComponent.
            SetLanguage();
            // Called after SetLanguage; swapping these two calls changes which one acts last on
            // the text boxes.
            ClearAllTextBoxes();
            // The next line dereferences ProblemSolutionSet.DriveProblems on this new object, so
            // that property chain must be non-null straight after construction or the constructor
            // throws and the window is never shown.
            DrasaRel.Models.WebAPIRequest newrequest = new DrasaRel.Models.WebAPIRequest();//Here to get the table defs
            // NewDriveProblemsRow builds a row with the table's columns and their default values,
            // but the row is detached and not yet part of the table.
            Midelor.WWDFService.DSProblemSolution.DriveProblemsRow newdriveproblemrow = newrequest.ProblemSolutionSet.DriveProblems.NewDriveProblemsRow();
            // Adding the row puts it in the table with RowState Added; column rules such as
            // disallowed nulls are checked here, so a required column with no default would throw
            // and stop the constructor.
            newrequest.ProblemSolutionSet.DriveProblems.AddDriveProblemsRow(newdriveproblemrow);
            // Assigned after SetLanguage, so this literal replaces any caption set before it; only
            // code run later, such as InitUser, could change it again.
            this.Text = "Midelor DP WebAPI Design Flex Demonstration Program - Version 1.01";
            // Called last, once the controls, language, text boxes and title are all in place, so
            // it can rely on every control field having been assigned.
            InitUser();
        }
    }


}
