/*
 * Builds a printable drive design report, either for chosen solutions in a drive solution data set
 * or as an energy-savings comparison between two solution rows. The constructors only store their
 * inputs and the display options in fields. The SolutionNumber and SolutionNumbers setters also
 * clear ShowAll and set PrintSingle, which later picks the detail or summary title. The section
 * methods lay out the page header (logo, a title shrunk to fit, a subheader) and the footer (print
 * time, page count, version and language). They record the header and footer heights in fields
 * used for page layout.
 */
#region using
using System;
using System.Drawing;
using System.Data;

using Midelor;
using Midelor.DF;
using Midelor.DF.Notes;
using Midelor.Shared;
using Midelor.WWDFService;

using ALVIRIO.Reporting;

#endregion

namespace Midelor.DFUI
{
	internal partial class DriveReport : ReportBase
	{
		#region Public Members

		#region Properties

		public Midelor.WWDFService.DSProblemSolution Solutions
		{
			get { return dsSolutions; }
			set { dsSolutions = value; }
		}

		public string SecondHeaderText
		{
			get { return secondHeaderText; }
			set { secondHeaderText = value; }
		}

		/// <summary>
		/// The getter yields a number only when exactly one solution is selected, and -1 when none
		/// or several are. The setter ignores negative values, so passing -1 leaves the selection
		/// and ShowAll as they were.
		/// </summary>
		public int SolutionNumber
		{
			get
			{
				if (Util.IsNull(aiSolutionNumbers))
				{
					return -1;
				}
				if (aiSolutionNumbers.Length == 1)
				{
					return (aiSolutionNumbers[0]);
				}
				else
				{
					return -1;
				}
			}
			set
			{
				if (value < 0)
					return;

				fShowAll = false;
				aiSolutionNumbers = new int[] { value };
				PrintSingle = (aiSolutionNumbers.Length == 1);
			}
		}

		/// <summary>
		/// The setter ignores an empty array and needs a non-null one, because it reads Length
		/// first. It stores the caller's array reference, so later changes to that array alter the
		/// selection.
		/// </summary>
		public int[] SolutionNumbers
		{
			get
			{
				return (aiSolutionNumbers);
			}
			set
			{
				if (value.Length < 1)
					return;

				fShowAll = false;
				aiSolutionNumbers = value;
				PrintSingle = (aiSolutionNumbers.Length == 1);
			}
		}

		public bool ShowAll
		{
			get { return fShowAll; }
			set { fShowAll = value; }
		}

		public bool ShowPrice
		{
			get { return showPrice; }
			set { showPrice = value; }
		}

		public bool ShowNoise
		{
			get { return showNoise; }
			set { showNoise = value; }
		}

		public ALVIRIO.PrintPreview.ALVIRIOPrintDocument Document
		{
			get { return document; }
		}
		/// <summary>
		/// Energy-savings reports and empty solution tables are never peak problems. Otherwise the
		/// selected solution is tested, falling back to solution 0 when the number is outside the
		/// row count. For example, with 3 rows and SolutionNumber 5, solution 0 is used. The result
		/// is true only when the row exists and has the fixed flag set in uiDriveNotes.
		/// </summary>
		public bool IsPeakProblem
		{
			get
			{
				if (isEnergySavings)
					return false;
				else if (dsSolutions.DriveSolutions.Count == 0)
					return false;
				else
				{
					Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow solnRow;
					if (SolutionNumber > -1 && SolutionNumber < dsSolutions.DriveSolutions.Count)
					{
						solnRow = FindSolutionBySolutionNumber(SolutionNumber);
					}
					else
					{
						solnRow = FindSolutionBySolutionNumber(0);
					}

					return Util.IsNotNull(solnRow) && TestFlag(solnRow.uiDriveNotes, 34359738368ul);
				}
			}
		}

		#endregion

		#region Public Methods

		public DriveReport()
		{
			UseSystemTime = true;
		}
		/// <summary>
		/// Chains to the nine-argument constructor with price hidden, noise shown and basic energy
		/// savings hidden. ShowTensionDetails keeps its default of false.
		/// </summary>
		public DriveReport(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes,
			Midelor.WWDFService.DSProblemSolution Solutions, int SolutionNum,
			bool NotesSuppressed)
			: this(Problem, DriveSurvey, Notes, Solutions, SolutionNum, false, true, false, NotesSuppressed)
		{
			UseSystemTime = true;
		}
		/// <summary>
		/// ShowTension is the detail window's Tension Details box.
		/// </summary>
		public DriveReport(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes,
			Midelor.WWDFService.DSProblemSolution Solutions, int SolutionNum,
			bool ShowPrice, bool ShowNoise, bool ShowBasicES,
			bool NoteSuppressed, bool ShowTension)
		{
			Util.TraceTime("DriveReport ctor start");
			Units = Problem.DisplayUnits;
			secondHeaderText = SharedResources.DesignFlexProHeader;
			// Only this constructor sets ShowTensionDetails; every other one leaves it false.
			ShowTensionDetails = ShowTension;
			dpProblem = Problem;
			driveSurvey = DriveSurvey;
			notes = Notes;
			dsSolutions = Solutions;
			// Assigning through the property means a negative SolutionNum keeps ShowAll true and
			// leaves no selection, so all solutions are reported.
			SolutionNumber = SolutionNum;
			showPrice = ShowPrice;
			showNoise = ShowNoise;
			showBasicES = ShowBasicES;
			isEnergySavings = false;
			noteSuppressed = NoteSuppressed;
			UseSystemTime = true;
			Util.TraceTime("DriveReport ctor end");
		}
		public DriveReport(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes,
			Midelor.WWDFService.DSProblemSolution Solutions, int SolutionNum,
			bool ShowPrice, bool ShowNoise, bool ShowBasicES,
			bool NoteSuppressed)
		{
			Util.TraceTime("DriveReport ctor start");
			Units = Problem.DisplayUnits;
			secondHeaderText = SharedResources.DesignFlexProHeader;
			dpProblem = Problem;
			driveSurvey = DriveSurvey;
			notes = Notes;
			dsSolutions = Solutions;
			SolutionNumber = SolutionNum;
			showPrice = ShowPrice;
			showNoise = ShowNoise;
			showBasicES = ShowBasicES;
			isEnergySavings = false;
			noteSuppressed = NoteSuppressed;
			UseSystemTime = true;
			Util.TraceTime("DriveReport ctor end");
		}
		/// <summary>
		/// This variant fixes the footer's print time to the supplied value instead of the clock at
		/// print time.
		/// </summary>
		public DriveReport(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes,
			Midelor.WWDFService.DSProblemSolution Solutions, int SolutionNum,
			bool ShowPrice, bool ShowNoise, bool ShowBasicES,
			bool NoteSuppressed, DateTime time)
		{
			Util.TraceTime("DriveReport ctor start");
			Units = Problem.DisplayUnits;
			secondHeaderText = SharedResources.DesignFlexProHeader;
			dpProblem = Problem;
			driveSurvey = DriveSurvey;
			notes = Notes;
			dsSolutions = Solutions;
			SolutionNumber = SolutionNum;
			showPrice = ShowPrice;
			showNoise = ShowNoise;
			showBasicES = ShowBasicES;
			isEnergySavings = false;
			noteSuppressed = NoteSuppressed;
			UseSystemTime = false;
			LocalPrintTime = time;
			Util.TraceTime("DriveReport ctor end");
		}
		/// <summary>
		/// Only the solution list is configurable here; price, noise and basic energy-savings
		/// options keep their field defaults. PrintSingle ends up true only for a one-element
		/// array.
		/// </summary>
		public DriveReport(DriveProblemBase Problem, Survey DriveSurvey, NoteList Notes,
			Midelor.WWDFService.DSProblemSolution Solutions, int[] SolutionNums)
		{
			Units = Problem.DisplayUnits;
			secondHeaderText = SharedResources.DesignFlexProHeader;
			dpProblem = Problem;
			driveSurvey = DriveSurvey;
			notes = Notes;
			dsSolutions = Solutions;
			SolutionNumbers = SolutionNums;
			noteSuppressed = false;
			isEnergySavings = false;
			UseSystemTime = true;
		}

		/// <summary>
		/// This energy-savings form compares two solution rows rather than reading a solution data
		/// set. dsSolutions stays unset, and IsPeakProblem returns false before touching it because
		/// isEnergySavings is true.
		/// </summary>
		public DriveReport(DriveProblemBase Problem, DriveProblemBase vdrive, Survey DriveSurvey, Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow SyncSolution, Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow vSolution)
		{
			Util.TraceTime("EnergySavingsReport ctor start");
			Units = Problem.DisplayUnits;
			secondHeaderText = SharedResources.DesignFlexProHeader;
			dpProblem = Problem;
			vDrive = vdrive;
			driveSurvey = DriveSurvey;
			notes = null;
			syncSoln = SyncSolution;
			vSoln = vSolution;
			isEnergySavings = true;
			PrintSingle = true;
			UseSystemTime = true;
			Util.TraceTime("EnergySavingsReport ctor end");
		}
		#endregion

		#region Protected Methods

		protected override void Initialize()
		{
			Util.TraceTime("DriveReport initialize start");
			base.Initialize();
			Util.TraceTime("DriveReport initialize end");
		}

		#region Sectioning
		/// <summary>
		/// Places the logo at the top-left margin and centres the title and subheader in the width
		/// to its right. Its side effect on headerHeight must run before the page body can be
		/// positioned.
		/// </summary>
		private ReportSection sectionHeader()
		{
			ReportSection ps = new ReportSection();
			Util.TraceTime("sectionHeader()");
			int px = pageMargins.Left;
			int py = pageMargins.Top;
			Util.TraceTime("new PrintGroup");
			Util.TraceTime("/new PrintGroup");
			Util.TraceTime("AddPrintObject (logo)");
			//This is the company logo
			Image imgLogo = OemBrandingResources.BrandingFileExists
				? FormTools.AutoSizeBitmap((Bitmap)OemBrandingResources.GetObject("OEMBug"), new Size(120, 50))
				: FormTools.AutoSizeBitmap((Bitmap)SharedResources.MIDELOR_Legacy_Medium_Black, new Size(120, 50));
			ps.AddPrintObject(new ALVIRIO.PrintPreview.ObjectImage(2, 5, imgLogo.Width, imgLogo.Height, imgLogo), px, py);
			// Text after the logo starts 3 units past the logo's width.
			px = imgLogo.Width + 3;
			Util.TraceTime("/AddPrintObject (logo)");
			String str1 = SharedResources.IndustrialBeltDesign;
			String str2 = PrintSingle ? SharedResources.DriveDetailReport : SharedResources.SummaryReport;
			if (isEnergySavings)
				str2 = SharedResources.EnergySavings_this;

			// Shrinks the title font one pixel at a time until the title fits or the font is only
			// 2 above the subheader size. With a subheader of 12, the title never drops below 14.
			// fntHead1 is replaced in the field, so the smaller font persists for later headers.
			while (document.MeasureString(str1 + " - " + str2, fntHead1).Width > (usablePageSize.Width - pageMargins.Right - px) && fntHead1.Size > fntHead2.Size + 2)
			{
				fntHead1 = new Font("Arial", fntHead1.Size - 1, FontStyle.Bold, GraphicsUnit.Pixel);
			}

			Util.TraceTime("AddPrintObject (headerText)");
			ps.AddPrintObject(ObjectTextNoClip(str1 + " - " + str2, 0, 0, pageSize.Width - pageMargins.Right - px, (int)document.MeasureString(str1 + " - " + str2, fntHead1).Height, fntHead1,
			TextColor, sfCenter), px, py);
			Util.TraceTime("/AddPrintObject (headerText)");
			Util.TraceTime("measureString");
			// py becomes the title height measured from the top margin. The subheader is then
			// drawn at Top + py, directly under the title.
			py = (int)document.MeasureString(str1 + " - " + str2, fntHead1).Height;
			Util.TraceTime("/measureString");
			Util.TraceTime("AddPrintObject Subheader");
			String str3 = OemBrandingResources.BrandingFileExists ? OemBrandingResources.GetString("DesignFlexWWHeader") : secondHeaderText;
			ps.AddPrintObject(new ALVIRIO.PrintPreview.ObjectText(str3,
			0, 0, pageSize.Width - pageMargins.Right - px, py, fntHead2, TextColor, sfCenter),
			px, pageMargins.Top + py);
			Util.TraceTime("/AddPrintObject Subheader");
			Util.TraceTime("measureString");
			py += (int)document.MeasureString(str3, fntHead2).Height;
			Util.TraceTime("/measureString");
			// The header reserves at least 66 units, even when both text lines are shorter.
			headerHeight = Math.Max(66, py + 5);
			Util.TraceTime("/sectionHeader()");
			return ps;
		}
		private void sectionFooterHeight()
		{
			footerHeight = (stdRowHeight + 5);
		}
		/// <summary>
		/// Draws three texts on one row at y + 5: print time on the left, page count in the centre,
		/// and version, market and language on the right. pageNum is zero-based, so it is shown
		/// plus one.
		/// </summary>
		private void sectionFooter(int pageNum, int pageCnt,
			ref ALVIRIO.PrintPreview.PrintPage page, int x, int y)
		{
			if (UseSystemTime)
			{
				strPrintTime = DateTime.Now.ToString("g",
					System.Threading.Thread.CurrentThread.CurrentCulture);
			}
			else
			{
				strPrintTime = LocalPrintTime.ToString("g",
					System.Threading.Thread.CurrentThread.CurrentCulture);
			}
			// StandardName gives the zone's standard-time name even while daylight saving is in
			// effect.
			strPrintTime += " " + TimeZone.CurrentTimeZone.StandardName;
			int my = (5 + y);
			String strLanguage =
				System.Threading.Thread.CurrentThread.CurrentUICulture.DisplayName;
			// Keeps only the text before the first parenthesis. For example, "English (United
			// States)" becomes "English " with its trailing space.
			if (strLanguage.IndexOf("(") > -1)
			{
				strLanguage = strLanguage.Substring(0,
					strLanguage.IndexOf("("));
			}
			String strPage = String.Format(SharedResources.FormatPageNumbers,
				pageNum + 1, pageCnt);
			strPage += " " + SharedResources.MidelorConfidential;
			page.AddObject(new ALVIRIO.PrintPreview.ObjectText(strPrintTime, x, my,
				usablePageSize.Width, stdRowHeight, fntContent, TextColor, sfLeft));
			page.AddObject(new ALVIRIO.PrintPreview.ObjectText(strPage, x, my,
				usablePageSize.Width, stdRowHeight, fntContent, TextColor, sfCenter));
			page.AddObject(new ALVIRIO.PrintPreview.ObjectText(
				Program.GetDFVersion() + "  " +
				SharedResources.GetEnumString(Program.ProgramSettings.ProductMarket)
				+ " " + strLanguage,
				x, my, usablePageSize.Width, stdRowHeight, fntContent,
				TextColor, sfRight));
			my += stdRowHeight;
			// This matches sectionFooterHeight, so the space reserved before and after drawing
			// agrees.
			footerHeight = (stdRowHeight + 5);
		}
		#endregion

		#endregion

		#region Data Members

		private Midelor.WWDFService.DSProblemSolution dsSolutions;
		/// <summary>
		/// syncSoln and vSoln are set only by the energy-savings constructor.
		/// </summary>
		private Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow syncSoln;
		private Midelor.WWDFService.DSProblemSolution.DriveSolutionsRow vSoln;

		/// <summary>
		/// Remains true until a non-negative SolutionNumber or a non-empty SolutionNumbers is
		/// assigned.
		/// </summary>
		private bool fShowAll = true;

		/// <summary>
		/// Null until a selection is made; SolutionNumber then reports -1.
		/// </summary>
		private int[] aiSolutionNumbers;
		public int sortColumn;
		public bool sortAscending = true;
		public int VSolnCount;
		public int SyncSolnCount;
		private bool ShowTensionDetails;
		private string secondHeaderText = SharedResources.DesignFlexProHeader;
		private bool showNoise = true;
		private bool PrintSingle = true;
		/// <summary>
		/// Used by the footer only when UseSystemTime is false.
		/// </summary>
		private System.DateTime LocalPrintTime = System.DateTime.Now;
		private bool UseSystemTime = true;
		// expanded details
		private bool showPrice = false;
		private bool isEnergySavings = false;
		private bool showBasicES = false;
		private bool noteSuppressed;

		private string mApplicableSFString = "";
		private Midelor.DF.DriveEnergyNumbers myDen = null;

		/// <summary>
		/// Heights of the report regions, in the same units as the page margins. headerHeight and
		/// footerHeight are filled by the section methods.
		/// </summary>
		private int headerHeight;
		private int footerHeight;
		private int notesHeight;
		private int contactsHeight;
		private int inputHeight;
		private int selDriveHeight;
		private int tensionHeight;
		private int solutionsHeight;
		private int drivePriceHeight;
		private int energyHeight;
		private const int drivePriceWidth = 195;
		private string strPrintTime;
		#endregion
	}
}
		#endregion
