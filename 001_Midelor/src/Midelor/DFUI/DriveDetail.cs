/*
 * Previews, prints and exports a report for a belt drive design in one of three modes fixed by the
 * constructor: one solution, a list of solutions, or an energy savings comparison of two
 * solutions. createReport builds the report object and runs its GenerateDocument on a background
 * thread. bGeneratingDocument is set in createReport and cleared in rpt_AfterGenerateDocument,
 * which hands the finished document to the preview on the UI thread; printing, PDF export and the
 * next createReport wait on that flag. In single mode, the belt buttons recompute the drive
 * through ChangeBelt, which may add a new row to the shared dsSolutions and tell the owning
 * summary form. Display options go through RefreshPreview, which does nothing while bLoading is
 * set during DriveDetail_Load.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Globalization;
using ClosedXML.Excel;
using Midelor.Controls;
using Midelor.DF;
using Midelor.DF.Files;
using Midelor.DF.Notes;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.WinControls;
using Midelor.WWDFService;
using ALVIRIO.PrintPreview;
using ALVIRIO.Reporting;
using SimpleMAPIdotNET;
using SELNEDEX;

namespace Midelor.DFUI
{
	public partial class DriveDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Report mode, set only by the constructors. PrintSingle, PrintSolutionList and
		/// PrintEnergySavings test it, and createReport uses it to choose the DriveReport
		/// constructor.
		/// </summary>
		enum ReportType
		{
			SingleDrive    = 0,
			SolutionList   = 1,
			EnergySavings  = 2
		}

		#region Fields
		/// <summary>
		/// The report most recently started by createReport; PdfIt reads its paper choice after
		/// generation has finished.
		/// </summary>
		private ReportBase rpt;
		private DriveProblemBase dpProblem;
		/// <summary>
		/// Second drive, given only by the energy savings constructor and passed with dpProblem to
		/// the energy savings report.
		/// </summary>
		private DriveProblemBase vDrive;
		private Survey driveSurvey;
		private NoteList notes;
		private DSProblemSolution dsSolutions;
		protected System.Windows.Forms.Form frmNotes;
		/// <summary>
		/// Check boxes for the drive conditions, held in the same order as the indexes of
		/// Problem.NoteArray; CreateNoteList fills it and chkNote_CheckStateChanged copies it back.
		/// </summary>
		protected System.Collections.ArrayList chkNoteArray;
		private string summaryText;
		/// <summary>
		/// Sort settings and solution counts copied unchanged into the list report each time it is
		/// rebuilt.
		/// </summary>
		public int sortColumn;
		public int VSolnCount;
		public int SyncSolnCount;
		/// <summary>
		/// The two solution rows handed to the energy savings report; only the energy savings
		/// constructor sets them.
		/// </summary>
		private DSProblemSolution.DriveSolutionsRow syncEnergySolution;
		private DSProblemSolution.DriveSolutionsRow vEnergySolution;
		/// <summary>
		/// Candidate belts worked out by SetNextBeltSizesEnabled on every createReport and used by
		/// the four belt change actions.
		/// </summary>
		private Midelor.DF.BeltLen myShorterBelt;
		private Midelor.DF.BeltLen myLongerBelt;
		private Midelor.DF.BeltWidth myNarrowerBelt;
		private Midelor.DF.BeltWidth myWiderBelt;
		/// <summary>
		/// Label shown in the window title in single mode; by default "Drive #" followed by the
		/// solution number.
		/// </summary>
		private string myDriveID;
		/// <summary>
		/// Stays null unless the problem has DisplayUnits, and both units handlers do nothing while
		/// it is null.
		/// </summary>
		private UnitScheme rptUnits;
		private ReportType myReportType;
		/// <summary>
		/// True from the start of createReport until rpt_AfterGenerateDocument runs; while it is
		/// true the preview may have no document.
		/// </summary>
		private bool bGeneratingDocument;
		/// <summary>
		/// Both are set by chkSelectNotes_CheckedChanged; createReport uses filteredNotes instead
		/// of the solution's own notes only while notesSuppressed is true.
		/// </summary>
		private bool notesSuppressed;
		private NoteList filteredNotes;
		#endregion

		#region Properties
		private bool PrintSingle
		{
			get
			{
				return (myReportType == ReportType.SingleDrive);
			}
		}

		private bool PrintEnergySavings
		{
			get
			{
				return (myReportType == ReportType.EnergySavings);
			}
		}

		private bool PrintSolutionList
		{
			get
			{
				return (myReportType == ReportType.SolutionList);
			}
		}

		public DriveProblemBase Problem
		{
			get { return dpProblem; }
			set { dpProblem = value; }
		}
		public DSProblemSolution Solutions
		{
			get { return dsSolutions; }
			set { dsSolutions = value; }
		}

		public Survey DriveSurvey
		{
			get { return driveSurvey; }
			set { driveSurvey = value; }
		}

		public NoteList Notes
		{
			get { return notes; }
			set { notes = value; }
		}
		#endregion

		/// <summary>
		/// Read and write access to the selected solution number; the form changes its own copy
		/// when ChangeBelt switches to another solution.
		/// </summary>
		public int SolutionNumber
		{
			get { return solutionNumber; }
			set { solutionNumber = value; }
		}

		// constructor
		public DriveDetail(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes, DSProblemSolution Solutions, int SolutionNumber)
			: this(Problem, DriveSurvey, Notes, Solutions, SolutionNumber, "Drive #" +  SolutionNumber.ToString()) { }

		/// <summary>
		/// -1 means there is no single selected solution, as in list mode.
		/// </summary>
		int solutionNumber = -1;
		/// <summary>
		/// Filled only by the list constructor; DriveDetail_Load hides the print label button when
		/// it holds more than one number.
		/// </summary>
		List<int> solutionNumbers = new List<int>();
		/// <summary>
		/// Notes added through this form; removing a note drops it from this list too.
		/// </summary>
		System.Collections.Generic.List<Midelor.DF.DriveNote> addedNotes = new System.Collections.Generic.List<Midelor.DF.DriveNote>();
		/// <summary>
		/// The preview control is created with the form and gets its document from
		/// rpt_AfterGenerateDocument.
		/// </summary>
		[NonSerialized]
        private ALVIRIO.PrintPreview.ALVIRIOPreviewControl Preview = new ALVIRIO.PrintPreview.ALVIRIOPreviewControl();
		public bool sortAscending = true;
        /// <summary>
        /// Starts true, so check box events raised while the form is being built do not regenerate
        /// the report.
        /// </summary>
        private bool bLoading = true;
		/// <summary>
		/// True means no warning is pending; SetNextBeltSizesEnabled sets it to false when the
		/// known width differs from the solution width.
		/// </summary>
		private bool bWidthWarningShown = true;
		/// <summary>
		/// Cultures offered in the language menu; LoadLanguageResources fills it.
		/// </summary>
		protected System.Collections.Generic.List<CultureInfo> cultures = new System.Collections.Generic.List<CultureInfo>();


		/// <summary>
		/// Single drive constructor. The first constructor chains to it with the title label, for
		/// example "Drive #3" for solution 3.
		/// </summary>
		public DriveDetail(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes, DSProblemSolution Solutions, int SolutionNumber, string ID)
		{
			dpProblem = Problem;
			if (Util.IsNotNull(dpProblem.DisplayUnits)) { rptUnits = dpProblem.DisplayUnits; }
			driveSurvey    = DriveSurvey;
			notes          = Notes;
			dsSolutions    = Solutions;
			solutionNumber = SolutionNumber;
			myReportType   = ReportType.SingleDrive;
			myDriveID      = ID;
			InitializeComponent();
		}

		// constructor
		public DriveDetail(DriveProblemBase Problem, DriveProblemBase vdrive, Survey DriveSurvey, DSProblemSolution Solutions, int SolutionNumber, DSProblemSolution.DriveSolutionsRow SyncSolution, DSProblemSolution.DriveSolutionsRow vSolution)
		{
			// Energy savings constructor: there is no note list in this mode, and the report
			// compares syncEnergySolution with vEnergySolution.
			dpProblem = Problem;
			vDrive = vdrive;
			if (Util.IsNotNull(dpProblem.DisplayUnits)) { rptUnits = dpProblem.DisplayUnits; }
			driveSurvey    = DriveSurvey;
			notes          = null;
			dsSolutions    = Solutions;
			solutionNumber = SolutionNumber;
			myReportType   = ReportType.EnergySavings;
			syncEnergySolution = SyncSolution;
			vEnergySolution = vSolution;
			// DriveDetail_Load replaces this list before the note check boxes are built.
			chkNoteArray = new System.Collections.ArrayList();
			InitializeComponent();
		}

		// constructor
		public DriveDetail(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes, DSProblemSolution Solutions, List<int> SolutionNumbers, string SummaryText)
		{
			// List constructor: exactly one number gives the single drive mode, and any other
			// count gives the list mode with solutionNumber set to -1.
			dpProblem        = Problem;
			if (Util.IsNotNull(dpProblem.DisplayUnits)) { rptUnits = dpProblem.DisplayUnits; }
			driveSurvey      = DriveSurvey;
			notes            = Notes;
			dsSolutions      = Solutions;
			summaryText      = SummaryText;
			if (SolutionNumbers.Count == 1)
			{
				myReportType   = ReportType.SingleDrive;
				solutionNumbers  = SolutionNumbers;
				solutionNumber = SolutionNumbers[0];
			} else
			{
				myReportType   = ReportType.SolutionList;
				solutionNumber = -1;
				solutionNumbers  = SolutionNumbers;
			}
			InitializeComponent();
		}

		public void DriveDetail_Load(object sender, System.EventArgs e)
		{
            // Keeps RefreshPreview and the resize handler from acting while the controls are being
            // set up.
            bLoading = true;
			// Restores the saved form size and then shrinks the form so that it fits on the
			// screen.
			this.Size = Program.ProgramSettings.DriveDetailFormSize;
			FormTools.CropFormToScreenLimits(this);

            this.panelNotes.Dock = DockStyle.Top;
			this.panelNotes.BorderStyle = BorderStyle.FixedSingle;
			this.panelNotes.Height = 300;

            // A fresh array makes CreateNoteList build the check boxes rather than only renaming
            // existing ones.
            this.chkNoteArray = new ArrayList();
			
			CreateNoteList();
			// The notes tab is moved into its own fixed dialog, which buttonDriveConditions_Click
			// shows on demand.
			frmNotes = new System.Windows.Forms.Form();
			frmNotes.FormBorderStyle = FormBorderStyle.FixedDialog;
			// The controls are moved first, then the now-empty tab is taken off this form.
			MoveControls(tabNotes, frmNotes, 0, 0);
			this.Controls.Remove(tabNotes);

			this.menuContactInfo.Text = Shared.SharedResources.DriveDetail_ContactInfo;
			this.btnContactInfo.Text = Shared.SharedResources.DriveDetail_ContactInfo;
			this.menuItem1.Text = "-";
			this.menuItemLanguages.Text = Shared.SharedResources.Language;
			this.menuMailIt.Text = Shared.SharedResources.DriveDetail_SendMail;
			this.menuPdfIt.Text = Shared.SharedResources.DriveDetail_PrintToFile;
            this.btnPrintToFile.Text = Shared.SharedResources.DriveDetail_PrintToFile;
			this.chkSelectNotes.Text = Shared.SharedResources.DriveDetail_SelectNotes;
			this.chkShowDrivePrice.Text = Shared.SharedResources.DriveDetail_ShowDrivePrice;
			this.chkTensionDetails.Text = Shared.SharedResources.DriveDetail_ShowTensionDetails;
			this.chkShowNoise.Text = Shared.SharedResources.DriveDetail_ShowNoise;

			this.fileMenuItem.Text = Shared.SharedResources.File;
			this.saveMenuItem.Text = Shared.SharedResources.Save;
			this.printMenuItem.Text = Shared.SharedResources.Print;
			this.closeMenuItem.Text = Shared.SharedResources.Close;
			this.btnClose.Text = Shared.SharedResources.Close;
			this.viewMenuItem.Text = Shared.SharedResources.View;
			this.refreshMenuItem.Text = Shared.SharedResources.DriveDetail_Refresh;
			this.navigationMenuItem.Text = Shared.SharedResources.DriveDetail_Navigation;
			this.optionsMenuItem.Text = Shared.SharedResources.Options;
			this.unitsOfMeasureMenuItem.Text = Shared.SharedResources.DriveDetail_UnitsOfMeasure;
			this.menuPrintLabel.Visible = false;
            this.button1.Text = Shared.SharedResources.Print;
            this.btnEnergySav.Text = Shared.SharedResources.EnergySavings_this;
            this.btnLongerBelt.Text = Shared.SharedResources.DriveDetail_LongerBelt;
			this.nextLongerBeltMenuItem.Text = Shared.SharedResources.DriveDetail_LongerBelt;
            this.btnNarrowerBelt.Text = Shared.SharedResources.DriveDetail_NarrowerBelt;
			this.nextNarrowerBeltMenuItem.Text = Shared.SharedResources.DriveDetail_NarrowerBelt;
            this.btnNextPage.Text = Shared.SharedResources.DriveDetail_Next;
			// Labels are printed per solution, so the button is hidden when several solutions are
			// listed.
			if (this.solutionNumbers.Count > 1)
			PrintLabel.Visible = false;
            this.PrintLabel.Text ="Print Label";

			// The back button text depends on the mode: "Selected" when the problem has the
			// multi-conveyor flag, "Close all" in single mode, otherwise "Previous".
			if (this.solutionNumber >= 0)
			{
				try
				{
					// If no problem row matches, PRow is null, the flag test throws, and the empty
					// catch leaves the button text as it is.
					DSProblemSolution.DriveProblemsRow PRow = this.FindProblemBySolutionNumber(this.solutionNumber);
					if ((PRow.uiProblemFlags & (ulong)DesignDoctorFlags_uiProblemFlags2.MultiConveyorExists) != 0UL) { btnPreviousPage.Text = Shared.SharedResources.Selected; }
					else if (this.PrintSingle) { btnPreviousPage.Text = Shared.SharedResources.CloseAll; } else { btnPreviousPage.Text = Shared.SharedResources.DriveDetail_Prev; }
				}
				catch { }
			}
			else
			{
				btnPreviousPage.Text = Shared.SharedResources.DriveDetail_Prev;
			}
            this.btnShorterBelt.Text = Shared.SharedResources.DriveDetail_ShorterBelt;
            this.nextShorterBeltMenuItem.Text = Shared.SharedResources.DriveDetail_ShorterBelt;
            this.btnUnitScheme.Text = Shared.SharedResources.DriveDetail_UnitsOfMeasure;
            this.btnWiderBelt.Text = Shared.SharedResources.DriveDetail_WiderBelt;
            this.nextWiderBeltMenuItem.Text = Shared.SharedResources.DriveDetail_WiderBelt;
            this.zoomFullPageMenuItem.Text = Shared.SharedResources.Zoom + " " + Shared.SharedResources.ZoomFullPage;
            this.zoom100MenuItem.Text = Shared.SharedResources.Zoom + "100%";
			this.zoom200MenuItem.Text = Shared.SharedResources.Zoom + "200%";
			this.zoom50MenuItem.Text = Shared.SharedResources.Zoom + "50%";
            this.zoom75MenuItem.Text = Shared.SharedResources.Zoom + "75%";

			// Window title: the drive ID followed by the report kind, and in single mode also
			// myDriveID.
			if      (this.PrintSolutionList) { Text = this.Problem.DriveID + ", " + Shared.SharedResources.DriveSolutions; }
			else if (this.PrintSingle)       { Text = this.Problem.DriveID + ", " + Shared.SharedResources.DriveDetail + ", " + this.myDriveID; }
			else if (this.PrintEnergySavings){ Text = this.Problem.DriveID + ", " + Shared.SharedResources.EnergySavingsReport_Title; }

			// In single mode the price option is shown unless the solution has the flag that hides
			// the drive price; PA level users always see it.
			this.chkShowDrivePrice.Visible = (this.PrintSingle && ((FindSolutionBySolutionNumber(this.solutionNumber).uiDriveProblemFlags & (ulong)SolutionFlags.DontShowDrivePrice) == 0UL || (Program.IsPALevelUser)));
			this.chkTensionDetails.Visible = this.PrintSingle && Program.IsPALevelUser;
			this.chkTensionDetails.Checked = true;
			// The noise option needs a synchronous solution in the Industrial market. The energy
			// savings option needs a synchronous solution and either the Industrial market or a PA
			// level user. Each check box is checked whenever it is visible.
			bool bSync = this.PrintSingle && (this.FindSolutionBySolutionNumber(this.solutionNumber).bIsSynch) && Program.ProgramSettings.ProductMarket == ProductMarkets.Industrial;
			bool ESav = this.PrintSingle && (this.FindSolutionBySolutionNumber(this.solutionNumber).bIsSynch) && (Program.ProgramSettings.ProductMarket == ProductMarkets.Industrial || Program.IsPALevelUser);
			this.chkShowNoise.Visible = bSync;	this.chkShowNoise.Checked = bSync;
			this.chkShowES.Visible = ESav;		this.chkShowES.Checked = ESav;
			this.chkSelectNotes.Visible = this.PrintSingle && Program.IsPALevelUser;
			// The order matters: index 0 means auto zoom, and the mouse wheel handler steps
			// through the list by index.
			this.cmboZoom.Items.Add(Shared.SharedResources.ZoomFullPage);
			this.cmboZoom.Items.Add("400%");
			this.cmboZoom.Items.Add("300%");
			this.cmboZoom.Items.Add("200%");
			this.cmboZoom.Items.Add("150%");
			this.cmboZoom.Items.Add("100%");
			this.cmboZoom.Items.Add("75%");
			this.cmboZoom.Items.Add("50%");
			this.cmboZoom.Items.Add("25%");
			// Index 5 is the "100%" entry.
			this.cmboZoom.SelectedIndex = 5;
			this.LoadLanguageResources();

            // The first report is started before the preview control is added to the form.
            createReport(false);

			Preview.AutoZoom = false;
            Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            Preview.Location = new System.Drawing.Point(124, 0);
            Preview.Name = "Preview";
            Preview.Size = new System.Drawing.Size(510, 686);
            Preview.TabIndex = 1;
            Preview.Zoom = 0.75D;
            Preview.ScrollMouseWheel += new MouseEventHandler(Preview_ScrollMouseWheel);
			this.Controls.Add(this.Preview);
			Preview.UseAntiAlias = true;
            Preview.Focus();
            // Copies the problem's notes and condition flags into the notes controls before
            // loading ends.
            UpdateControlsNotes();
			// end of load
			bLoading = false;
		}

		/// <summary>
		/// Moves every child of src into dest and shifts it by the given offset. A control that is
		/// not docked is moved itself; for a docked control its children are moved instead.
		/// </summary>
		private void MoveControls(System.Windows.Forms.Control src, Control dest, int shiftX, int shiftY)
		{
			// Adding a control to dest removes it from src.Controls, so the loop counts down to
			// keep the remaining indexes valid.
			for (int i = src.Controls.Count - 1; i >= 0; i--)
			{
				Control c = src.Controls[i];
				if (shiftX != 0 || shiftY != 0)
					if (c.Dock == DockStyle.None)
						c.Location = new Point(c.Location.X + shiftX, c.Location.Y + shiftY);
					else
						foreach (Control cSub in c.Controls)
							cSub.Location = new Point(cSub.Location.X + shiftX, cSub.Location.Y + shiftY);
				dest.Controls.Add(c);
			}
		}

		/// <summary>
		/// Prints the current preview document straight to its printer, without showing a dialog.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			// Print report with default settings
			try
			{
				// The completion handler reaches the UI thread through Invoke, so the wait has to
				// keep handling messages with DoEvents or the flag would never clear.
				while (bGeneratingDocument) { Application.DoEvents(); }
				// Mono's preview leaves its own (preview) controller on the document: print to the queue.
				Preview.Document.PrintController = new StandardPrintController();
				Preview.Document.Print();
			}
			catch (System.Exception ex) { FormTools.ShowError(ex); }
		}

        /// <summary>
        /// Shows the print dialog and prints the preview document if the user confirms.
        /// </summary>
        private void PrintUsingDialog()
        {
            // The preview has no document while a report is being built.
            while (bGeneratingDocument) { Application.DoEvents(); }
            PrintDialog dlg = new PrintDialog();
            // The dialog edits the document's own PrinterSettings object, so the chosen printer
            // and options apply to the print below.
            dlg.PrinterSettings = Preview.Document.PrinterSettings;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Preview.Document.PrintController = new StandardPrintController();
                    Preview.Document.Print();
                }
                catch (Exception ex) { FormTools.ShowError(ex); }
            }
        }

		// Determine if preview needs to be generated and generate if needed
		private void RefreshPreview(bool bdopopup)
		{
			// Entry point for every option change. While the form is loading the change is
			// ignored, because DriveDetail_Load builds the first report itself.
			if (!bLoading) 
			{
				createReport(bdopopup);
			}
		}

		/// <summary>
		/// Linear search that returns the first row with that solution number, or null. Most
		/// callers here read fields of the result directly, so they rely on solutionNumber being
		/// present.
		/// </summary>
		private DSProblemSolution.DriveSolutionsRow FindSolutionBySolutionNumber(int solutionNum)
		{
			foreach(DSProblemSolution.DriveSolutionsRow rows in this.dsSolutions.DriveSolutions)
			{
				if (rows.iSolutionNumber == solutionNum) { return rows; }
			}
			return null;
		}


		/// <summary>
		/// Finds the first solution row with the number, then the problem row that has the same
		/// iProblemNumber; returns null if either step finds nothing.
		/// </summary>
		private DSProblemSolution.DriveProblemsRow FindProblemBySolutionNumber(int solutionNum)
		{
			foreach(DSProblemSolution.DriveSolutionsRow rows in this.dsSolutions.DriveSolutions)
			{
				if (rows.iSolutionNumber == solutionNum) 
				{
					foreach (DSProblemSolution.DriveProblemsRow rows2 in this.dsSolutions.DriveProblems)
					{
						if (rows.iProblemNumber == rows2.iProblemNumber) { return rows2; }
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the report for the current mode and starts generating it on a new thread; when
		/// bdopopup is true it may also show the over design ratio warning.
		/// </summary>
		private void createReport(bool bdopopup)
		{
			// Stays 0 except in single mode without filtered notes, so the ratio warning can only
			// appear on that path.
			double modelodr = 0;
			// A generation still running would clear the flag for this one when it ends.
			while (bGeneratingDocument) { Application.DoEvents(); }
			// Only rpt_AfterGenerateDocument clears this flag, so it stays true until the new
			// document reaches the preview.
			bGeneratingDocument = true;

			// Belt candidates and button states are recomputed for the current solutionNumber on
			// each build, so they stay correct after ChangeBelt.
			this.SetNextBeltSizesEnabled();
			try
			{
				// check printer settings for PDF
				if (Preview.Document.PrinterSettings.PrinterName.Length == 0)
				{
					// With no printer name set, a PDF printer name is put in so the document still
					// has a target printer.
					Preview.Document.PrinterSettings.PrinterName = "Microsoft Print to PDF";
				}

				System.Threading.Thread rptGenThr;

				if (PrintSolutionList)
				{
					// The notes of every listed solution are merged: the first row creates the
					// list, and each later row adds its notes to it.
					NoteList all = null;

					foreach (int solutionNumber in solutionNumbers)
					{
						DSProblemSolution.DriveSolutionsRow solRow = this.FindSolutionBySolutionNumber(solutionNumber);
						if (all == null) all = new NoteList(solRow);
						else             all.AddNotes(solRow);
					}

					DriveReport dr = new DriveReport(dpProblem, driveSurvey, all, dsSolutions, solutionNumbers.ToArray());
					dr.sortColumn     = this.sortColumn;
					dr.sortAscending  = this.sortAscending;
					dr.VSolnCount     = this.VSolnCount;
					dr.SyncSolnCount  = this.SyncSolnCount;
					rpt               = dr;
				}
				else if (PrintSingle)
				{

					NoteList nl = null;
					// While the user has chosen to suppress notes, the filtered list from the
					// notes dialog replaces the notes built from the solution's flags.
					if(notesSuppressed && filteredNotes != null)
                        nl = filteredNotes;
					else
                    {
						DSProblemSolution.DriveSolutionsRow drsRow = this.FindSolutionBySolutionNumber(solutionNumber);
						// Kept for the over design ratio warning after the report thread has
						// started.
						modelodr = drsRow.dOverDesignRatio;
						nl = new NoteList((DriveCriticalFlag)drsRow.uiCriticalFlags, (DriveNonCriticalFlag)drsRow.uiDriveProblemFlags,
                                          (DriveNoteFlag)drsRow.uiDriveNotes, (DrCriticalFlag)drsRow.uiDRProblemFlags,
                                          (DrNonCriticalFlag)drsRow.uiDRNotes, (DnCriticalFlag)drsRow.uiDNProblemFlags,
                                          (DnNonCriticalFlag)drsRow.uiDNNotes);
					}
					rpt = new DriveReport(this.dpProblem, this.driveSurvey, nl, dsSolutions, solutionNumber, 
										  chkShowDrivePrice.Checked, chkShowNoise.Checked, chkShowES.Checked, notesSuppressed, chkTensionDetails.Checked);
				}
				else if (PrintEnergySavings)
				{ 
					rpt = new DriveReport(this.dpProblem, this.vDrive, driveSurvey, syncEnergySolution, vEnergySolution); 
				}
				
				// The paper size is read before the preview document is cleared on the next line.
				rpt.paperSize = Preview.Document.DefaultPageSettings.PaperSize;
				if (Util.IsNotNull(rptUnits)) { rpt.DisplayUnits = rptUnits; }
				Preview.Document = null;

				// GenerateDocument runs on its own thread, and the report raises
				// AfterGenerateDocument when it finishes.
				rptGenThr         = new Thread(new ThreadStart(rpt.GenerateDocument));
				// The report thread takes the language chosen in the language menu, so the
				// report's text follows that choice.
				if (Util.IsNotNull(GetDisplayLanguage())) { rptGenThr.CurrentUICulture = GetDisplayLanguage(); }
				// The handler is attached before Start so that a report which finishes quickly
				// still reaches the preview.
				rpt.AfterGenerateDocument += new ReportBase.AfterGenerateDocumentHandler(this.rpt_AfterGenerateDocument);
				rptGenThr.Start();
				
				if (bdopopup)
                {
                    // Example: an over design ratio of 1.8 shows the warning, while 1.75 itself
                    // does not.
                    if (modelodr > 1.75)
                        System.Windows.Forms.MessageBox.Show(Shared.SharedResources.ODROver175);
                }
			}
			catch (System.Exception ex) { FormTools.ShowError(ex); }
		}

		/// <summary>
		/// Returns the culture of the first checked language menu item, or the current thread's UI
		/// culture if no item is checked.
		/// </summary>
		private CultureInfo GetDisplayLanguage()
		{
			CultureInfo ret = Thread.CurrentThread.CurrentUICulture;
			foreach (MenuItem item in menuItemLanguages.MenuItems)
			{
				if (item.Checked) { ret = (CultureInfo)item.Tag; break; }
			}
			return ret;
		}

		/// <summary>
		/// When auto zoom is on, this sets a fixed zoom of 0.75; otherwise it turns auto zoom on.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if (Preview.AutoZoom) { Preview.Zoom = 0.75; } 
			else                  { Preview.AutoZoom = true; }
		}

		/// <summary>
		/// In single mode, finds the catalog belts next to the solution's belt in length and in
		/// width, and enables the matching buttons. In the other modes it hides the belt and energy
		/// savings buttons.
		/// </summary>
		private void SetNextBeltSizesEnabled()
		{
			// set next belt sizes
			if (PrintSingle)
			{
				DSProblemSolution.DriveSolutionsRow drsRow = FindSolutionBySolutionNumber(solutionNumber);
				// Candidate lengths come from the catalog for the solution's product line and
				// cross section.
				List<Midelor.DF.BeltLen> beltLengths = Program.BeltData.GetBeltLengths(drsRow.sProductLine, drsRow.sCrossSection);
				Midelor.DF.BeltLen currentBelt = new BeltLen();
				Midelor.DF.BeltLen SolutionBelt = new BeltLen("", drsRow.dBeltLength);
				Midelor.DF.BeltLen nextBelt = new BeltLen();

				// Keeps the longest belt that is shorter than the solution and the shortest that
				// is longer, with a zero length meaning no longer belt found yet. Example, with
				// the starting lengths at zero: catalog lengths 40, 45, 50 and 55 and a solution
				// length of 48 give 45 as shorter and 50 as longer.
				foreach (Midelor.DF.BeltLen bl in beltLengths)
				{
					if  (bl.Len.IsSmallerThan(SolutionBelt.Len) && bl.Len.IsGreaterThan(currentBelt.Len)) { currentBelt = bl; }
					else if (bl.Len.IsGreaterThan(SolutionBelt.Len) && (bl.Len.IsSmallerThan(nextBelt.Len) || nextBelt.Len.Value == 0)) { nextBelt = bl; }
					else if (!bl.Len.IsGreaterThan(SolutionBelt.Len) && !bl.Len.IsSmallerThan(SolutionBelt.Len)) { SolutionBelt = bl; }
				}
				this.myShorterBelt = currentBelt;
				this.myLongerBelt = nextBelt;

				// Widths are looked up for the belt description found above, which stays empty
				// when no catalog length matched.
				List<Midelor.DF.BeltWidth> beltWidths = Program.BeltData.GetBeltWidths(drsRow.sProductLine, drsRow.sCrossSection, SolutionBelt.Description);
				Midelor.DF.BeltWidth nextnarrow = new BeltWidth();
				// The 999 inch width is an upper bound that any real wider belt will beat; a wider
				// belt still equal to it means none was found.
				Midelor.Shared.Units.Length minwidth = new Length(999, LengthUnitType.inch);
				Midelor.DF.BeltWidth nextwide = new BeltWidth("", minwidth);
				Midelor.Shared.Units.Length w = new Length();
				// For synchronous belts the width is the belt width. For other belts the strand
				// count is used, handled as a width in inches.
				Midelor.Shared.Units.Length solnwidth = new Length((drsRow.bIsSynch) ? drsRow.dBeltWidth : drsRow.iNumberOfStrands, LengthUnitType.inch);

				if (Util.IsNotNull(beltWidths))
					foreach (Midelor.DF.BeltWidth bw in beltWidths)
					{
						w = new Length(bw.Width.ConvertTo(LengthUnitType.inch), LengthUnitType.inch);
						// Every width is compared in inches. Example: widths of 1, 2 and 3 inches
						// around a 2 inch solution give 1 as narrower and 3 as wider.
						if (w.IsSmallerThan(solnwidth) && w.IsGreaterThan(nextnarrow.Width)) { nextnarrow = bw; } 
						else
							if (w.IsGreaterThan(solnwidth) && w.IsSmallerThan(nextwide.Width)) { nextwide = bw; }
					}
				this.myNarrowerBelt = nextnarrow;
				this.myWiderBelt = nextwide;

                // For users with this level, a non-synchronous solution outside the product line
                // named here steps by one strand instead. Example: 3 strands give 2 and 4, and the
                // narrower step happens only if a narrower catalog width was found.
                if (Program.ProgramSettings.CheckUserLevel(UserFlags.Engineering_CostPricingManagement) && !drsRow.bIsSynch && !drsRow.sProductLine.Contains("Micro-V"))
                {
                    if (this.myNarrowerBelt.Width.Value > 0)  this.myNarrowerBelt = new BeltWidth("", new Length(solnwidth.Value - 1, LengthUnitType.inch));
                    this.myWiderBelt = new BeltWidth("", new Length(solnwidth.Value + 1, LengthUnitType.inch));
                }

				// A button is enabled only when its candidate has a positive size, or, for wider,
				// when a width below the 999 inch bound was found; the user level on this line
				// also enables wider.
				btnShorterBelt.Enabled = myShorterBelt.Len.Value > 0;
				btnLongerBelt.Enabled = myLongerBelt.Len.Value > 0;
				btnNarrowerBelt.Enabled = myNarrowerBelt.Width.Value > 0;
				btnWiderBelt.Enabled = myWiderBelt.Width.Value < minwidth.Value || Program.ProgramSettings.CheckUserLevel(UserFlags.Engineering_CostPricingManagement);

				// When the problem fixes a belt width, a difference of 0.001 or more from the
				// solution's width (or strand count) arms the one-time warning in
				// rpt_AfterGenerateDocument.
				if (dpProblem.KnownBeltWidth.Width.Value > 0)
				{
					if   (drsRow.bIsSynch) { bWidthWarningShown = Math.Abs(dpProblem.KnownBeltWidth.Width.Value - drsRow.dBeltWidth) < 0.001; }
					if (!drsRow.bIsSynch) { bWidthWarningShown = Math.Abs(dpProblem.KnownBeltWidth.Width.Value - drsRow.iNumberOfStrands) < 0.001; }
				}
				// Which users see the energy savings button depends on the program version; in the
				// usual case it needs a synchronous single solution and the energy savings
				// setting.
				if (Program.IsBrateTiaVersion) { btnEnergySav.Visible = Program.IsPALevelUser;}
				else { btnEnergySav.Visible = drsRow.bIsSynch && this.PrintSingle && Program.ProgramSettings.ShowEnergySavings;}
			} else
			{
				btnShorterBelt.Visible = false;
				btnLongerBelt.Visible = false;
				btnNarrowerBelt.Visible = false;
				btnWiderBelt.Visible = false;
				btnEnergySav.Visible = false;
			}
		}

		private void btnShorterBelt_Click(object sender, System.EventArgs e)
		{
			this.ShorterBelt();
		}

		private void btnLongerBelt_Click(object sender, System.EventArgs e)
		{
			this.LongerBelt();
		}

		private void btnNarrowerBelt_Click(object sender, System.EventArgs e)
		{
			this.NarrowerBelt();
		}

		private void btnWiderBelt_Click(object sender, System.EventArgs e)
		{
			this.WiderBelt();
		}

		/// <summary>
		/// Changes only the length and keeps the current width (or strand count).
		/// </summary>
		private void ShorterBelt()
		{
			DSProblemSolution.DriveSolutionsRow drsRow = FindSolutionBySolutionNumber(solutionNumber);
			double width = (drsRow.bIsSynch) ? drsRow.dBeltWidth : drsRow.iNumberOfStrands;
			ChangeBelt(myShorterBelt, width);
		}

		private void LongerBelt()
		{
			DSProblemSolution.DriveSolutionsRow drsRow = FindSolutionBySolutionNumber(solutionNumber);
			double width = (drsRow.bIsSynch) ? drsRow.dBeltWidth : drsRow.iNumberOfStrands;
			ChangeBelt(myLongerBelt, width);
		}

		/// <summary>
		/// Changes only the width and keeps the current belt length.
		/// </summary>
		private void NarrowerBelt()
		{
			ChangeBelt(FindSolutionBySolutionNumber(solutionNumber).dBeltLength, myNarrowerBelt);
		}

		private void WiderBelt()
		{
			ChangeBelt(FindSolutionBySolutionNumber(solutionNumber).dBeltLength, myWiderBelt);
		}

		/// <summary>
		/// These overloads wrap plain numbers in the belt types; the length or width is also used
		/// as the description text.
		/// </summary>
		private void ChangeBelt(double newLength, Midelor.DF.BeltWidth newWidth)
		{
			ChangeBelt(new BeltLen(newLength.ToString(), newLength), newWidth);
		}

		private void ChangeBelt(Midelor.DF.BeltLen newLength, double newWidth)
		{
			ChangeBelt(newLength, new BeltWidth(newWidth.ToString(), new Length(newWidth, LengthUnitType.inch)));
		}

		// recompute the drive with the given belt and show the resulting solution
		private void ChangeBelt(Midelor.DF.BeltLen newLength, Midelor.DF.BeltWidth newWidth)
		{
			// Recomputes the drive with the given belt and pulleys held fixed. If it gives exactly
			// one solution, it either switches to a matching existing row or adds the new row,
			// then refreshes the preview.
			Cursor.Current = Cursors.WaitCursor;
			DSProblemSolution.DriveSolutionsRow currentRow = FindSolutionBySolutionNumber(solutionNumber);

			// Works on a copy, so the displayed problem keeps its own known-size settings.
			DriveProblemBase newProblem = new DriveProblemBase(Problem);
			newProblem.KnownBeltLength = newLength;
			// A length counts as user-fixed only when it differs from the current one by more than
			// 0.2. Example: 50.0 to 50.1 leaves the flag unset, while 50.0 to 53.0 sets it.
			if (Math.Abs(currentRow.dBeltLength - newLength.Len.Value) > 0.2) { newProblem.hasKnownBeltLength = true; }
			newProblem.KnownBeltWidth = newWidth;
			if (Math.Abs(currentRow.dBeltWidth - newWidth.Width.Value) > 0.1) { newProblem.hasKnownBeltWidth = true; }
			// Belt, cross section and both pulley sizes are fixed, so that only the belt size can
			// change in the new solution.
			newProblem.KnownBelt = true;
			newProblem.KnownXSect = Program.BeltData.FindCrossSect(currentRow.sProductLine, currentRow.sCrossSection);
			newProblem.KnownDrSize = true;
			newProblem.KnownDnSize = true;

			// keep the pulley sizes of the current solution
			if (!Problem.KnownDrSize)
			{
				// Pulley sizes the problem did not already fix are taken from the current
				// solution: the size value for synchronous belts, and the pitch diameter in inches
				// for other belts.
				if (newProblem.KnownXSect.ProdLine.Type == BeltType.Sync) { newProblem.DRSize = new Diameter((int)currentRow.dDRsize); }
				else { newProblem.DRSize = new Diameter(new Length(currentRow.dDRpdia, LengthUnitType.inch), DiameterType.pitch); }
			}
			if (!Problem.KnownDnSize)
			{
				if (newProblem.KnownXSect.ProdLine.Type == BeltType.Sync) { newProblem.DNSize = new Diameter((int)currentRow.dDNsize); }
				else { newProblem.DNSize = new Diameter(new Length(currentRow.dDNpdia, LengthUnitType.inch), DiameterType.pitch); }
			}

			// Both synchronous and standard designs are allowed; no change is applied unless the
			// run gives exactly one solution.
			DSProblemSolution newSolutions = Program.ProcessProblem(new DrivePropertyManager(newProblem), Problem.BushingsToConsider, DesignTypeFlags.Synchronous | DesignTypeFlags.Standard);
			if (newSolutions.DriveSolutions.Count == 1)
			{
				DSProblemSolution.DriveSolutionsRow newRow = newSolutions.DriveSolutions[0];

				// special order parts get their part number appended
				if (newRow.sSelectedBeltOne.ToUpper().Contains("SPECIAL ORDER"))
				{
					// A special order belt gets the catalog part number added to its name, and the
					// same text goes into the belt row and the catalog header so they stay equal.
					DSProblemSolution.CatalogHeaderRow beltHeader = newRow.CatalogHeaderRowBySelectedBeltOne;
					if (Util.IsNotNull(beltHeader))
					{
						DSProblemSolution.BeltsTableRow beltRow = beltHeader.BeltsTableRow;
						string partNumber = newRow.sSelectedBeltOne + beltHeader.sPartNumber;
						newRow.sSelectedBeltOne = partNumber;
						beltRow.sProductNumber = partNumber;
						beltHeader.sProductNumber = partNumber;
					}
				}
				if (newRow.sSelectedDRPulley.ToUpper().Contains("SPECIAL ORDER"))
				{
					DSProblemSolution.CatalogHeaderRow drHeader = newRow.CatalogHeaderRowBySelectedDRPulley;
					if (Util.IsNotNull(drHeader))
					{
						DSProblemSolution.PulleysTableRow pulleyRow = drHeader.PulleysTableRow;
						string partNumber = newRow.sSelectedDRPulley + drHeader.sPartNumber;
						// When both pulleys have the same name, the driven name is renamed
						// together with the drive name, and the driven check below is then
						// skipped.
						if (newRow.sSelectedDNPulley == newRow.sSelectedDRPulley) { newRow.sSelectedDNPulley = partNumber; }
						newRow.sSelectedDRPulley = partNumber;
						pulleyRow.sProductNumber = partNumber;
						drHeader.sProductNumber = partNumber;
					}
				}
				if (newRow.sSelectedDNPulley != newRow.sSelectedDRPulley && newRow.sSelectedDNPulley.ToUpper().Contains("SPECIAL ORDER"))
				{
					DSProblemSolution.CatalogHeaderRow dnHeader = newRow.CatalogHeaderRowBySelectedDNPulley;
					if (Util.IsNotNull(dnHeader))
					{
						DSProblemSolution.PulleysTableRow pulleyRow = dnHeader.PulleysTableRow;
						string partNumber = newRow.sSelectedDNPulley + dnHeader.sPartNumber;
						newRow.sSelectedDNPulley = partNumber;
						pulleyRow.sProductNumber = partNumber;
						dnHeader.sProductNumber = partNumber;
					}
				}
				// The edits are committed before the row is compared and imported into
				// dsSolutions.
				newSolutions.AcceptChanges();

				// look for the same drive among the existing solutions
				bool bFound = false;
				// The largest solution number seen so far, used to number a new row.
				int maxSolutionNumber = 0;
				for (int i = 0; i < dsSolutions.DriveSolutions.Count; i++)
				{
					DSProblemSolution.DriveSolutionsRow row = dsSolutions.DriveSolutions[i];
					// The maximum is only used when no match is found, and then every row has been
					// counted, skipped ones too. Example: existing solution numbers 1 to 7 give the
					// new row number 8.
					if (row.iSolutionNumber > maxSolutionNumber) { maxSolutionNumber = row.iSolutionNumber; }
					// Two rows are the same drive when they have the same belts, belt counts,
					// strand count and pulleys. Any two pulleys that are both "none" or special
					// order count as the same.
					if (row.sSelectedBeltOne.Equals(newRow.sSelectedBeltOne) && row.iNumberofBeltsOne == newRow.iNumberofBeltsOne &&
						row.sSelectedBeltTwo.Equals(newRow.sSelectedBeltTwo) && row.iNumberOfBeltsTwo == newRow.iNumberOfBeltsTwo &&
						row.iNumberOfStrands == newRow.iNumberOfStrands &&
						(row.sSelectedDRPulley.Equals(newRow.sSelectedDRPulley) || (IsNoneOrSpecialOrder(row.sSelectedDRPulley) && IsNoneOrSpecialOrder(newRow.sSelectedDRPulley))) &&
						(row.sSelectedDNPulley.Equals(newRow.sSelectedDNPulley) || (IsNoneOrSpecialOrder(row.sSelectedDNPulley) && IsNoneOrSpecialOrder(newRow.sSelectedDNPulley))))
					{
						// Pulleys matched only because they are special order or "none" also need
						// equal datum diameters; otherwise the search goes on.
						if ((IsNoneOrSpecialOrder(row.sSelectedDRPulley) && row.dDRddia != newRow.dDRddia) ||
							(IsNoneOrSpecialOrder(row.sSelectedDNPulley) && row.dDNddia != newRow.dDNddia)) { continue; }
						solutionNumber = row.iSolutionNumber;
						bFound = true;
						break;
					}
				}

				if (!bFound)
				{
					// The new row joins the current problem and takes the next free solution
					// number.
					newRow.iProblemNumber = currentRow.iProblemNumber;
					newRow.iSolutionNumber = maxSolutionNumber + 1;
					// ImportRow adds a copy, so the row added to dsSolutions is the last row of
					// the table, not newRow.
					dsSolutions.DriveSolutions.ImportRow(newRow);
					DSProblemSolution.DriveSolutionsRow addedRow = dsSolutions.DriveSolutions[dsSolutions.DriveSolutions.Count - 1];
					dsSolutions.AcceptChanges();

					// bring along the catalog rows the new solution refers to
					if (addedRow.CatalogHeaderRowBySelectedBeltOne == null) { dsSolutions.CatalogHeader.ImportRow(newRow.CatalogHeaderRowBySelectedBeltOne); }
					// For each belt, pulley and bushing, a missing catalog header is imported
					// first, and then its detail row if the source has one. The lookups on
					// addedRow assume the header is present after the import.
					if (addedRow.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow == null && newRow.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow != null)
					{ dsSolutions.BeltsTable.ImportRow(newRow.CatalogHeaderRowBySelectedBeltOne.BeltsTableRow); }
					if (addedRow.CatalogHeaderRowBySelectedBelt2 == null) { dsSolutions.CatalogHeader.ImportRow(newRow.CatalogHeaderRowBySelectedBelt2); }
					if (addedRow.CatalogHeaderRowBySelectedBelt2.BeltsTableRow == null && newRow.CatalogHeaderRowBySelectedBelt2.BeltsTableRow != null)
					{ dsSolutions.BeltsTable.ImportRow(newRow.CatalogHeaderRowBySelectedBelt2.BeltsTableRow); }
					if (addedRow.CatalogHeaderRowBySelectedDRPulley == null) { dsSolutions.CatalogHeader.ImportRow(newRow.CatalogHeaderRowBySelectedDRPulley); }
					if (addedRow.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow == null && newRow.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow != null)
					{ dsSolutions.PulleysTable.ImportRow(newRow.CatalogHeaderRowBySelectedDRPulley.PulleysTableRow); }
					if (addedRow.CatalogHeaderRowBySelectedDNPulley == null) { dsSolutions.CatalogHeader.ImportRow(newRow.CatalogHeaderRowBySelectedDNPulley); }
					if (addedRow.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow == null && newRow.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow != null)
					{ dsSolutions.PulleysTable.ImportRow(newRow.CatalogHeaderRowBySelectedDNPulley.PulleysTableRow); }
					if (addedRow.CatalogHeaderRowBySelectedDRBushing == null) { dsSolutions.CatalogHeader.ImportRow(newRow.CatalogHeaderRowBySelectedDRBushing); }
					if (addedRow.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow == null && newRow.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow != null)
					{ dsSolutions.BushingsTable.ImportRow(newRow.CatalogHeaderRowBySelectedDRBushing.BushingsTableRow); }
					if (addedRow.CatalogHeaderRowBySelectedDNBushing == null) { dsSolutions.CatalogHeader.ImportRow(newRow.CatalogHeaderRowBySelectedDNBushing); }
					if (addedRow.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow == null && newRow.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow != null)
					{ dsSolutions.BushingsTable.ImportRow(newRow.CatalogHeaderRowBySelectedDNBushing.BushingsTableRow); }
					// Commits the imported catalog rows with the new solution.
					dsSolutions.AcceptChanges();

					// The new solution's flags are added to the shared note list so the owner's
					// reports can show them.
					notes.AddNotes((DriveCriticalFlag)addedRow.uiCriticalFlags);
					notes.AddNotes((DnNonCriticalFlag)addedRow.uiDNNotes);
					notes.AddNotes((DnCriticalFlag)addedRow.uiDNProblemFlags);
					notes.AddNotes((DriveNoteFlag)addedRow.uiDriveNotes);
					notes.AddNotes((DriveNonCriticalFlag)addedRow.uiDriveProblemFlags);
					notes.AddNotes((DrNonCriticalFlag)addedRow.uiDRNotes);
					notes.AddNotes((DrCriticalFlag)addedRow.uiDRProblemFlags);

					solutionNumber = addedRow.iSolutionNumber;
					// The owning summary form, if any, is told about the new row.
					SolutionSummary summary = this.Owner as SolutionSummary;
					if (Util.IsNotNull(summary)) { summary.OnAddSolutionRow(this, new DataTableNewRowEventArgs(addedRow)); }
				}
				// Unchecking also clears any note filter, because the filter belonged to the
				// previous solution.
				chkSelectNotes.Checked = false;
				// True allows the over design ratio warning for the new solution.
				RefreshPreview(true);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Index 0 turns on auto zoom. Any other entry is read as a percentage, for example "150%"
		/// gives a zoom of 1.5, and text that cannot be parsed is replaced by the current zoom.
		/// </summary>
		private void cmboZoom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmboZoom.SelectedIndex == 0) { Preview.AutoZoom = true; } else
			{
				double temp;
				if (Double.TryParse(cmboZoom.Text.TrimEnd('%'), out temp)) { Preview.Zoom = temp * 0.01; } 
				else { cmboZoom.Text = ((int)(Preview.Zoom * 100)).ToString() + "%"; }
			}
		}

		private void chkShowDrivePrice_CheckedChanged(object sender, System.EventArgs e)
		{
			this.RefreshPreview(false);
		}

		private void chkShowNoise_CheckedChanged(object sender, System.EventArgs e)
		{
			this.RefreshPreview(false);
		}

		/// <summary>
		/// Opens the unit scheme dialog. On OK it keeps the chosen scheme for this report, saves
		/// the edited collection to the settings and rebuilds the report.
		/// </summary>
		private void btnUnitScheme_Click(object sender, System.EventArgs e)
		{
			if (Util.IsNotNull(rptUnits))
			{
				UnitSchemeMgmt umgmt = new UnitSchemeMgmt(Program.ProgramSettings.UnitSchemes, rptUnits);
				if (FormTools.ShowDialog(umgmt, this) == DialogResult.OK)
				{
					this.rptUnits = umgmt.Scheme;
					Program.ProgramSettings.UnitSchemes = new UnitSchemeCollection(umgmt.unitschemecollection);
					this.RefreshPreview(false);
				}
			}
		}

		// invoked when the active report doc gets generated
		protected void rpt_AfterGenerateDocument(ALVIRIOPrintDocument document)
		{
			// Raised on the report thread; the preview is changed on the UI thread.
			if (Preview.InvokeRequired) { Preview.Invoke(new ReportBase.AfterGenerateDocumentHandler(rpt_AfterGenerateDocument), document); return; }
			// The document is shown before the flag is cleared, so a waiting caller sees a preview
			// that already holds the new document.
			Preview.Document = document;
			Preview.InvalidatePreview();
			SetNavigationButtons();
			bGeneratingDocument = false;
			// The excessive width note is shown at most once for each arming, and only if the
			// single solution has that note flag.
			if (!bWidthWarningShown)
			{
				if (PrintSingle && ((FindSolutionBySolutionNumber(solutionNumber).uiDriveNotes & (ulong)DriveNoteFlag.ExcessiveBeltWidth) != 0))
				{
					MessageBox.Show(Shared.SharedResources.GetEnumString(DriveNoteFlag.ExcessiveBeltWidth));
				}
				bWidthWarningShown = true;
			}
		}

		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void printToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.PrintUsingDialog();
		}

		private void zoomFullPageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			cmboZoom.SelectedIndex = 0;
		}

		/// <summary>
		/// Each zoom menu item keeps its percentage text in Tag; writing it into the combo text
		/// applies it through the combo handler.
		/// </summary>
		private void zoomToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			cmboZoom.Text = ((MenuItem)sender).Tag.ToString();
		}

		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RefreshPreview(false);
		}

		private void nextShorterBeltToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.ShorterBelt();
		}

		private void nextLongerBeltToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.LongerBelt();
		}

		private void nextNarrowerBeltToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.NarrowerBelt();
		}

		private void nextWiderBeltToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.WiderBelt();
		}

		private void unitsOfMeasureToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (Util.IsNotNull(rptUnits))
			{
				UnitSchemeMgmt umgmt = new UnitSchemeMgmt(Program.ProgramSettings.UnitSchemes, rptUnits);
				if (FormTools.ShowDialog(umgmt, this) == DialogResult.OK)
				{
					this.rptUnits = umgmt.Scheme;
					Program.ProgramSettings.UnitSchemes = new UnitSchemeCollection(umgmt.unitschemecollection);
					this.RefreshPreview(false);
				}
			}
		}

		/// <summary>
		/// Makes the clicked language the only checked one, then rebuilds the report in that
		/// language.
		/// </summary>
		private void LanguageMenuItem_Click(object sender, System.EventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			foreach (object o in item.Parent.MenuItems) { ((MenuItem)o).Checked = false; }
			item.Checked = true;
			RefreshPreview(false);
		}

        /// <summary>
        /// Fills the language menu from the installed languages, or with English only when the
        /// languages setting is off; the item for the current UI culture starts checked.
        /// </summary>
        private void LoadLanguageResources()
        {
			this.menuItemLanguages.MenuItems.Clear();
			if (Program.ProgramSettings.ShowLanguages) { cultures = Program.ProgramSettings.GetAvailableLanguages(Program.AppPath); }
			else { cultures.Clear(); cultures.Add(new CultureInfo("en")); }
				foreach (CultureInfo ci in cultures)
				{
					MenuItem mi = menuItemLanguages.MenuItems.Add(ci.DisplayName);
					mi.Tag = ci;
					mi.RadioCheck = true;
					mi.Checked = ci.Equals(CultureInfo.CurrentUICulture);
					mi.Click += new System.EventHandler(LanguageMenuItem_Click);
				}
        }

		private void menuContactInfo_Click(object sender, System.EventArgs e)
		{
			EditContact();
		}

		/// <summary>
		/// Edits the survey's contact info; on OK the edited title becomes the problem's drive ID
		/// and the report is rebuilt. Returns whether the user confirmed.
		/// </summary>
		private bool EditContact()
		{
			ContactEdit ce = new ContactEdit();
			ce.SetLanguage();
			ce.AppTitle = Problem.DriveID;
			ce.ContactInfo = driveSurvey.ContactInfo;
			ce.ContactsFile = Program.DataPath + "Contacts.dfu";
			if (FormTools.ShowDialog(ce, this) == DialogResult.OK)
			{
				Problem.DriveID = ce.AppTitle;
				this.RefreshPreview(false);
				return true;
			}
			return false;
		}

		private void chkSelectNotes_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking builds the notes from the solution flags, lets the user suppress some, and
			// rebuilds only if any were suppressed. Otherwise it unchecks itself, which runs the
			// else branch and clears the filter without a rebuild.
			if (chkSelectNotes.Checked)
			{
				DSProblemSolution.DriveSolutionsRow drsRow = this.FindSolutionBySolutionNumber(this.solutionNumber);
				filteredNotes = new NoteList((DriveCriticalFlag)drsRow.uiCriticalFlags, (DriveNonCriticalFlag)drsRow.uiDriveProblemFlags, (DriveNoteFlag)drsRow.uiDriveNotes, (DrCriticalFlag)drsRow.uiDRProblemFlags, (DrNonCriticalFlag)drsRow.uiDRNotes, (DnCriticalFlag)drsRow.uiDNProblemFlags, (DnNonCriticalFlag)drsRow.uiDNNotes);
				NoteFilter nf = new NoteFilter(filteredNotes);
				FormTools.ShowDialog(nf, this);
				filteredNotes = nf.Notes;
				notesSuppressed = nf.AnyNotesSuppressed;
				if (notesSuppressed) { RefreshPreview(false); }
				else { chkSelectNotes.Checked = false; }
			}
			else
			{
				// Unchecking drops the filter, and the report is rebuilt only if notes had been
				// suppressed.
				filteredNotes = null;
				if (notesSuppressed) { notesSuppressed = false; RefreshPreview(false); }
			}
		}

		private void saveMenuItem_Click(object sender, EventArgs e)
		{
			// The displayed solution is stored on the problem before the survey is saved, so the
			// saved file holds it.
			this.dpProblem.DisplayedSolution = solutionNumber;
			FileManager.SaveAs(this.driveSurvey, Program.ProgramSettings.CompressWhenSaving);
			this.RefreshPreview(false);
		}

		private void DriveDetail_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the form clears the displayed solution again.
			dpProblem.DisplayedSolution = -1;
		}

		private void btnPreviousPage_Click(object sender, EventArgs e)
		{
			// In single mode this button closes the window and asks the owning summary form to
			// close the others. In the other modes it goes back one page.
			if (PrintSingle)
			{
				this.dpProblem.DisplayedSolution = -1;
				(this.Owner as SolutionSummary)?.btnCloseAll();
				this.Close();
			}
			else
			{
				// Page 0 is the first page, so there is nothing before it.
				if (Preview.StartPage < 1) return;
				Preview.StartPage--;
				this.SetNavigationButtons();
			}
		}

		private void btnNextPage_Click(object sender, EventArgs e)
		{
			// StartPage counts from 0, so the last page is PageCount - 1.
			if (Preview.Document.PageCount <= Preview.StartPage + 1) return;
			Preview.StartPage++;
			this.SetNavigationButtons();
		}

		private void SetNavigationButtons()
		{
			// When called off the UI thread, this method re-runs itself on the UI thread.
			if (btnNextPage.InvokeRequired) { SetNavButtons res = new SetNavButtons(SetNavigationButtons); btnNextPage.Invoke(res); return; }
			// In single mode the back button stays enabled and visible even on one page, because
			// there it closes the window.
			btnNextPage.Enabled = Preview.Document.PageCount > Preview.StartPage + 1;
			btnPreviousPage.Enabled = Preview.StartPage > 0 || PrintSingle;
			btnNextPage.Visible = Preview.Document.PageCount > 1;
			btnPreviousPage.Visible = Preview.Document.PageCount > 1 || Preview.StartPage > 0 || PrintSingle;
		}

		/// <summary>
		/// Delegate used by SetNavigationButtons to run itself again on the UI thread.
		/// </summary>
		private delegate void SetNavButtons();

		/// <summary>
		/// Opens the energy savings wizard for the current solution, then rebuilds the report in
		/// case the wizard changed anything.
		/// </summary>
		private void btnEnergySav_Click(object sender, EventArgs e)
		{
            FormTools.ShowDialog(new EnergySavingsWizard(this.dpProblem, driveSurvey, dsSolutions, solutionNumber,
							 FindSolutionBySolutionNumber(solutionNumber), rptUnits), this, Modality.Modal);
			RefreshPreview(false);
		}

		/// <summary>
		/// Writes the report to a PDF in the temp folder and opens the send form with it; if
		/// writing fails, nothing is sent.
		/// </summary>
		private void menuMailIt_Click(object sender, EventArgs e)
		{
			string temPath = System.IO.Path.GetTempPath() + "\\" + "DriveDesign" + ".pdf";
			if (!PdfIt(temPath)) return;
			SendForm sf = new SendForm(temPath);
			FormTools.ShowDialog(sf, this);
		}

		/// <summary>
		/// Saves the report: filter 1 writes a PDF, and any other filter saves the page now shown
		/// in the preview as a JPEG.
		/// </summary>
		private void menuPdfIt_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlgSaveFile = new SaveFileDialog();
			dlgSaveFile.FileName    = (driveSurvey.Name.Length > 0) ? driveSurvey.Name : "Drive Design";
			dlgSaveFile.Filter      = Shared.SharedResources.SaveToFileFilter;
            dlgSaveFile.FilterIndex = 1;
			dlgSaveFile.InitialDirectory = FileManager.DocumentFolder;
			if (dlgSaveFile.ShowDialog() == DialogResult.OK)
			{
				if (dlgSaveFile.FilterIndex == 1) { PdfIt(dlgSaveFile.FileName); } else
				{
					// The page shown in the preview, drawn at one pixel per page unit.
					PrintPage page = Preview.Document.Pages[Preview.StartPage];
					// Image size equals the page dimensions, and the white fill gives the JPEG a
					// background where the page draws nothing.
					Bitmap bm = new Bitmap(page.Dimensions.Width, page.Dimensions.Height, PixelFormat.Format24bppRgb);
					using (Graphics g = Graphics.FromImage(bm)) { g.Clear(Color.White); page.Render(g); }
					bm.Save(dlgSaveFile.FileName, ImageFormat.Jpeg);
				}
			}
		}

		/// <summary>
		/// Public entry point for writing the report to a PDF; the success result is discarded.
		/// </summary>
		public void PDFit (string fileName)
		{
			PdfIt (fileName);
		}

		/// <summary>
		/// Writes the current report to a PDF, regenerating it with another paper size when the
		/// report asks for it. Returns false if writing failed.
		/// </summary>
		private bool PdfIt (string fileName)
		{
			bool bImgPdf = false, bWritten = true;
			string strLanguages = SELNEDEX.Properties.Settings.Default.PdfAsImage_Languages;
			// The setting lists the UI languages whose PDF is written as images; this list is used
			// when the setting is empty.
			if (string.IsNullOrEmpty(strLanguages)) { strLanguages = "ru, cs, zh, zh-cn"; }
			// Matching is a case-insensitive prefix test, so "zh" also matches "zh-TW". Both comma
			// and semicolon separate the codes.
			foreach (string code in strLanguages.Split(new char[] { ',', ';' }))
				if (GetDisplayLanguage().Name.ToLower().StartsWith(code.ToLower().Trim())) { bImgPdf = true; break; }

			// The report being generated decides the paper, so its generation must end first.
			while (this.bGeneratingDocument) { Application.DoEvents(); }
			// Is read after generation has finished, so it belongs to the report now shown.
			bool bA4paper = rpt.IsA4Paper;
			// backup paper size
			PaperSize ps = Preview.Document.DefaultPageSettings.PaperSize;
            if (bA4paper)
			{
				PaperSize pA4 = new PaperSize();
				pA4.RawKind = (int)PaperKind.Letter;
				Preview.Document.DefaultPageSettings.PaperSize = pA4;
				this.createReport(false);
			}
			while (this.bGeneratingDocument) { Application.DoEvents(); }
			// Any other extension is replaced, for example "design.jpg" becomes "design.pdf" in
			// the same folder.
			if (Path.GetExtension(fileName).ToLower() != ".pdf") { fileName = Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(fileName) + ".pdf"; }
			
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The PDF is written under en-US and the previous culture is restored afterwards. An
			// exception from the write is shown, and the restore is still reached.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
			try { Preview.Document.PDFit(fileName, bImgPdf); }catch(Exception ex) { FormTools.ShowError(ex); bWritten = false; }
			Thread.CurrentThread.CurrentCulture = culture;
			// Restores the saved paper size and regenerates, so the preview returns to its earlier
			// layout.
			if (bA4paper)
			{
				Preview.Document.DefaultPageSettings.PaperSize = ps;
				this.createReport(false);
			}
			return bWritten;
        }

		/// <summary>
		/// Saves the form size for the next open, but only outside loading and only in the normal
		/// window state, so a maximized size is not stored.
		/// </summary>
		private void DriveDetail_Resize(object sender, System.EventArgs e)
		{
			if (!bLoading)
				if (this.WindowState == FormWindowState.Normal)
					Program.ProgramSettings.DriveDetailFormSize = this.Size;
		}

		/// <summary>
		/// Case-insensitive test: matches "none" exactly, or any text containing "special order".
		/// </summary>
		private bool IsNoneOrSpecialOrder(string value) { return (value.ToUpper().Contains("SPECIAL ORDER") || value.ToUpper() == "NONE"); }

		private void btnContactInfo_Click(object sender, EventArgs e)
		{
			EditContact();
		}

		/// <summary>
		/// Both option changes rebuild the report, except while the form is loading.
		/// </summary>
		private void chkShowES_CheckedChanged(object sender, EventArgs e)
		{
			if (!bLoading) RefreshPreview(false);
		}

		private void chkTensionDetails_CheckedChanged(object sender, EventArgs e)
		{
			if (!bLoading) RefreshPreview(false);
		}

		/// <summary>
		/// Opens the customer label dialog for the current solution in the problem's display units.
		/// </summary>
		private void menuPrintLabel_Click(object sender, EventArgs e)
		{
			FormTools.ShowDialog(new DFCustomerLabel(this.FindSolutionBySolutionNumber(this.solutionNumber), this.Problem.DisplayUnits, Problem.DriveID), this, false, null, Color.White, Modality.Modal);
		}

		/// <summary>
		/// Refreshes the notes controls from the problem, sizes the notes dialog, shows it modally,
		/// and rebuilds the report afterwards so edits to the notes show up.
		/// </summary>
		private void buttonDriveConditions_Click(object sender, EventArgs e)
		{
            UpdateControlsNotes();
			LoadNotes();

			frmNotes.StartPosition = FormStartPosition.CenterParent;
			panelNotes.AutoScrollPosition = new Point(0, 0);
			panelNotes.Height = 500;
			panelNotes.Width = 300;
			frmNotes.Height = 520;
			frmNotes.Width = 320;
			Midelor.Shared.FormTools.ShowDialogWithParentBackgroundColor(frmNotes, this, true, Modality.Modal);
		    RefreshPreview(false);
        }

		/// <summary>
		/// Ctrl with the wheel steps through the zoom list, and the plain wheel scrolls the
		/// preview.
		/// </summary>
		private void Preview_ScrollMouseWheel(object sender, MouseEventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{ // Zoom In / Out
				// From auto zoom, the first Ctrl wheel step jumps to the last entry, 25%.
				if (cmboZoom.SelectedIndex == 0) { cmboZoom.SelectedIndex = this.cmboZoom.Items.Count - 1; return; }
				int i = cmboZoom.SelectedIndex;
				// Wheel down moves toward the end of the list (smaller zoom), and wheel up moves
				// toward 400%; both stop at the ends.
				if (e.Delta < 0)
				{
					i++;
					if (i >= this.cmboZoom.Items.Count ){ i = this.cmboZoom.Items.Count - 1;}
				}
				else
				{
					i--;
					if (i < 1) { i = 1; } // 1, because index 0 is AutoZoom
				}
				cmboZoom.SelectedIndex = i;
				return;
			}
			// Scroll
			Preview.ScrollVertical(e.Delta);
		}

		/// <summary>
		/// Shows the user notes text, or the "none entered" text when it is empty, and sets each
		/// check box from the flag with the same index.
		/// </summary>
		private void UpdateControlsNotes()
		{
			if (Problem.UserNotes().Length == 0) { txtNotes.Text = Shared.SharedResources.NoneEntered; }
			else { txtNotes.Text = Problem.UserNotes(); }

			// Problem.NoteArray must have at least as many entries as there are check boxes.
			for (int i = 0; i < chkNoteArray.Count; i++)
			{
				((CheckBox)chkNoteArray[i]).Checked = Problem.NoteArray[i];
			}
		}

		/// <summary>
		/// Fills the list in the order of Problem.Notes, so a list index is also an index into
		/// Problem.Notes.
		/// </summary>
		private void LoadNotes()
		{
			lstUserNotes.BeginUpdate();
			lstUserNotes.Items.Clear();
			lstUserNotes.Items.AddRange(Problem.Notes.ToArray());
			lstUserNotes.EndUpdate();
		}

		/// <summary>
		/// Sorts by text comparison of the date strings under the current culture, so the order
		/// depends on how the dates are written.
		/// </summary>
		private void SortNotesByDate()
		{
			Problem.Notes.Sort(delegate(Midelor.DF.DriveNote note1, Midelor.DF.DriveNote note2) { return string.Compare(note1.NoteDate, note2.NoteDate); });
		}

		/// <summary>
		/// Adds a note from the dialog, re-sorts and reloads the list, selects the new note, and
		/// enables edit and remove once any note exists.
		/// </summary>
		private void btnAddNote_Click(object sender, EventArgs e)
		{
			DriveInfoNote dlg = new DriveInfoNote();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Midelor.DF.DriveNote note = dlg.DriveNote;
				addedNotes.Add(note);
				dpProblem.Notes.Add(note);
				SortNotesByDate();
				LoadNotes();
				lstUserNotes.SelectedItem = note;
			}
			btnEditNote.Enabled = Problem.Notes.Count > 0;
			btnRemoveNote.Enabled = Problem.Notes.Count > 0;
		}

		/// <summary>
		/// The selected list index is used directly on Problem.Notes, which relies on LoadNotes
		/// keeping both in the same order.
		/// </summary>
		private void btnEditNote_Click(object sender, EventArgs e)
		{
			if (lstUserNotes.SelectedIndex == -1) return;
			DriveInfoNote dlg = new DriveInfoNote();
			int index = lstUserNotes.SelectedIndex;
			dlg.DriveNote = Problem.Notes[index];
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Problem returns dpProblem, so both assignments set the same note's text.
				dpProblem.Notes[index].Note = dlg.DriveNoteText;
				Problem.Notes[index].Note = dlg.DriveNoteText;
				SortNotesByDate();
				LoadNotes();
				lstUserNotes.SelectedItem = dlg.DriveNote;
			}
		}

		/// <summary>
		/// Removes the selected note, reloads the list, selects the first note if any remain, and
		/// disables edit and remove when the list is empty.
		/// </summary>
		private void btnRemoveNote_Click(object sender, EventArgs e)
		{
			Midelor.DF.DriveNote note = lstUserNotes.SelectedItem as Midelor.DF.DriveNote;
			addedNotes.Remove(note);
			dpProblem.Notes.Remove(note);
			Problem.Notes.Remove(note);
			SortNotesByDate();
			LoadNotes();
			lstUserNotes.SelectedIndex = (Problem.Notes.Count > 0) ? 0 : -1;
			btnEditNote.Enabled = Problem.Notes.Count > 0;
			btnRemoveNote.Enabled = Problem.Notes.Count > 0;
		}

		/// <summary>
		/// Any change copies every check box back to the flag with the same index.
		/// </summary>
		private void chkNote_CheckStateChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < chkNoteArray.Count; i++)
			{
				dpProblem.NoteArray[i] = ((CheckBox)chkNoteArray[i]).Checked;
				Problem.NoteArray[i] = ((CheckBox)chkNoteArray[i]).Checked;
			}
		}

		/// <summary>
		/// Sets the note texts from the resources. On the first call it also builds the 16
		/// condition check boxes and wires them; on later calls it only updates their texts.
		/// </summary>
		private void CreateNoteList()
		{
			label29.Text = Shared.SharedResources.DriveNotes;
			label30.Text = Shared.SharedResources.AdditionalConditions;
			string[] noteItems = new string[]
			{
				Shared.SharedResources.NoteItems_WornBelt,
				Shared.SharedResources.NoteItems_WornSprockets,
				Shared.SharedResources.NoteItems_WornChain,
				Shared.SharedResources.NoteItems_BeltHot,
				Shared.SharedResources.NoteItems_Misaligned,
				Shared.SharedResources.NoteItems_Overtensioned,
				Shared.SharedResources.NoteItems_Undertensioned,
				Shared.SharedResources.NoteItems_Slipping,
				Shared.SharedResources.NoteItems_Vibrating,
				Shared.SharedResources.NoteItems_WeakStructure,
				Shared.SharedResources.NoteItems_AbrasiveEnvironment,
				Shared.SharedResources.NoteItems_ColdEnvironment,
				Shared.SharedResources.NoteItems_HotEnvironment,
				Shared.SharedResources.NoteItems_OilyEnvironment,
				Shared.SharedResources.NoteItems_WetEnvironment,
				Shared.SharedResources.NoteItems_NeedsAttention
			};

			// check boxes exist already: only update their texts
			if (chkNoteArray.Count > 0)
			{
				// On later calls the existing check boxes are only relabeled, for example after a
				// language change.
				for (int i = 0; i < noteItems.Length; i++) { ((CheckBox)chkNoteArray[i]).Text = noteItems[i]; }
				return;
			}

			// the designer check box is the first one, the others are stacked below it
			CheckBox previous = chkNote;
			CheckBox current = chkNote;
			for (int i = 0; i < noteItems.Length; i++)
			{
				// The designer check box is used for the first item; each later one is created
				// with the same size, just below the previous one.
				if (Util.IsNull(current))
				{
					current = new CheckBox();
					current.Size = previous.Size;
					current.Location = new Point(previous.Left, previous.Bottom);
				}
				// Each box starts from the problem's flag with the same index, which ties
				// NoteArray order to the order of noteItems.
				current.Checked = Problem.NoteArray[i];
				current.Text = noteItems[i];
				current.CheckStateChanged += new System.EventHandler(chkNote_CheckStateChanged);
				chkNoteArray.Add(current);
				previous = current;
				current = null;
			}
			// All boxes, including the designer one, are added to the notes panel in list order.
			foreach (CheckBox cb in chkNoteArray) { panelNotes.Controls.Add(cb); }
		}
	}
}
