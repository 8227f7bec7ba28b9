using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.DF.Notes;
using Midelor.DFUI;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.WWDFService;
using SourceGrid2.Cells.Real;
using ColumnHeader = SourceGrid2.Cells.Real.ColumnHeader;
using DFPro.Tests.Engine;
using Xunit;

// The program keeps its settings, user and catalogue in Program's statics, which several test classes set:
// they must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DFPro.Tests.Report
{
	public class ReportTests : IDisposable
	{
		static string catalogue;

		// Program's statics as the test found them, given back afterwards for the other test classes.
		readonly string appPath = Program.AppPath;
		readonly DisplaySettings settings = Program.ProgramSettings;
		readonly Midelor.Shared.Users.clsUser user = Program.CurrentUser;
		readonly BeltDB beltData = Program.BeltData;

		public void Dispose()
		{
			Program.AppPath = appPath;
			Program.ProgramSettings = settings;
			Program.CurrentUser = user;
			Program.BeltData = beltData;
		}

		// The program's settings, user and catalogue as Program sets them at start; set again for each test, as other
		// test classes set the same statics.
		internal static void StartProgram(UserFlags level)
		{
			if (catalogue == null)
			{
				catalogue = EngineTests.Catalogue("UPDATE DBInfo SET ExpireDate='2030-01-01';");
			}
			Program.AppPath = catalogue + "\\";
			// Other tests leave the engine on their own catalogues: the program opens this one again.
			typeof(Program).GetField("isDBInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			Program.ProgramSettings = new DisplaySettings();
			Program.ProgramSettings.ProductMarket = ProductMarkets.NorthAmerica;
			Program.ProgramSettings.MaxUserType = level;
			Program.ProgramSettings.UserType = level;
			Program.CurrentUser = new Midelor.Shared.Users.clsUser();
			Program.LoadBeltDB(ProductMarkets.NorthAmerica);
		}

		// 5 hp at 1750 rpm, ratio 2 (+-2 %), centre distance 18-24", on Super V B belts, designed by the program.
		internal static DrivePropertyManager Design(out DSProblemSolution solutions)
		{
			var dpm = new DrivePropertyManager(new DriveProblemBase());
			dpm.PowerValueNominal = 5;
			dpm.SetSpeedRatio(2, false, 2);
			dpm.SetCDValues(18, 21, 24);
			dpm.DesiredCrossSections.Add(Program.BeltData.FindCrossSect("Super V", "B"));
			solutions = Program.ProcessProblem(dpm, DesignTypeFlags.NewDesign);
			return dpm;
		}

		// Waits for the report the window is generating on its own thread (it reads Program's statics).
		static void Settle(DriveDetail detail)
		{
			FieldInfo generating = typeof(DriveDetail).GetField("bGeneratingDocument", BindingFlags.NonPublic | BindingFlags.Instance);
			while ((bool)generating.GetValue(detail))
				Application.DoEvents();
		}

		static string PdfText(string pdf)
		{
			var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
			string text = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Assert.Equal(0, p.ExitCode);
			return text;
		}

		[Fact]
		public void DesignedDriveIsListedAndItsReportExportedAsPdf()
		{
			StartProgram(UserFlags.Standard | UserFlags.UserShiske);
			var dpm = Design(out DSProblemSolution ds);
			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			var visible = ds.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().Where(r => SolutionSummary.IsSolutionVisible(r, false)).ToList();
			Assert.NotEmpty(visible);

			using (var summary = new SolutionSummary(ds, dpm.DriveProblem, survey, false))
			{
				Assert.Equal(visible.Select(r => r.iSolutionNumber).OrderBy(n => n), summary.ListedSolutions.OrderBy(n => n));
				var row = visible.First(r => r.CatalogHeaderRowBySelectedBeltOne.sPartNumber == "B61");
				int gridRow = summary.ListedSolutions.IndexOf(row.iSolutionNumber) + 1;
				// Driven rpm at one decimal; relative cost against the cheapest V-belt drive.
				Assert.Equal(row.dDNRPM.ToString("#,##0.0"), summary.SolutionGrid[gridRow, (int)SolutionGridColumn.dNRPM].DisplayText);
				Assert.Equal(visible.Min(r => r.dTotalPrice) / row.dTotalPrice, 1.0 / (double)summary.SolutionGrid[gridRow, (int)SolutionGridColumn.RelCost].Value, 6);

				// The delta column sorts by the distance from the target speed, either side.
				var grid = summary.SolutionGrid;
				int col = (int)SolutionGridColumn.deltaRPM;
				grid.SortRangeRows(col, true, ((ColumnHeader)grid[0, col]).SortComparer);
				var deltas = Enumerable.Range(1, grid.RowsCount - 1).Select(r => Math.Abs((double)grid[r, col].Value)).ToList();
				Assert.Equal(deltas.OrderBy(d => d), deltas);
				Assert.Equal(row.dDNRPM - dpm.DriveProblem.DrivenRPM, (double)grid[summary.ListedSolutions.IndexOf(row.iSolutionNumber) + 1, col].Value, 6);

				summary.Show();
				DriveDetail detail = summary.ShowSolution(row.iSolutionNumber);
				string pdf = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".pdf");
				detail.PDFit(pdf);
				Settle(detail);
				string text = PdfText(pdf);
				Assert.Contains("B61", text);
				Assert.Contains(row.CatalogHeaderRowBySelectedDRPulley.sPartNumber, text);
				Assert.Contains(row.CatalogHeaderRowBySelectedDNPulley.sPartNumber, text);
				// A file that can't be written is reported.
				bool reported = false;
				using (DFPro.Tests.Files.DriveWindow.OnOpen<ErrorForm>(f => { reported = true; f.Close(); }))
					detail.PDFit(Path.Combine(Path.GetTempPath(), "no-such-" + Guid.NewGuid().ToString("N"), "r.pdf"));
				Assert.True(reported);
				// Print chosen while the report is being rebuilt waits for the new one.
				var price = (System.Windows.Forms.CheckBox)typeof(DriveDetail).GetField("chkShowDrivePrice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(detail);
				price.Checked = !price.Checked;
				bool asked = false;
				using (DFPro.Tests.Files.DriveWindow.OnOpen<Form>(f => { if (f.GetType().Name == "DialogForm") { asked = true; f.Close(); } }))
					typeof(DriveDetail).GetMethod("printToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detail, new object[] { null, EventArgs.Empty });
				Assert.True(asked);

				// The report of all listed solutions is laid out even when the drive's notes leave less than a row.
				for (int i = 0; i < 60; i++)
					dpm.Notes.Add(new DriveNote("Checked on site", "2026-01-01"));
				summary.GetType().GetMethod("btnPrintPreview_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(summary, new object[] { summary, EventArgs.Empty });
				DriveDetail all = Application.OpenForms.OfType<DriveDetail>().Last();
				FieldInfo generating = typeof(DriveDetail).GetField("bGeneratingDocument", BindingFlags.NonPublic | BindingFlags.Instance);
				Stopwatch laidOut = Stopwatch.StartNew();
				while ((bool)generating.GetValue(all) && laidOut.Elapsed.TotalSeconds < 60)
					Application.DoEvents();
				Assert.False((bool)generating.GetValue(all));
				summary.btnCloseAll();
				Assert.True(detail.IsDisposed);
			}
		}

		[Fact]
		public void LongerBeltIsDesignedAndJoinsTheList()
		{
			StartProgram(UserFlags.Standard);
			var dpm = Design(out DSProblemSolution ds);
			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			using (var summary = new SolutionSummary(ds, dpm.DriveProblem, survey, false))
			{
				summary.Show();
				var row = ds.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().First(r => r.iNumberofBeltsOne == 2 && r.CatalogHeaderRowBySelectedBeltOne.sPartNumber == "B61");
				DriveDetail detail = summary.ShowSolution(row.iSolutionNumber);
				var longer = (Button)typeof(DriveDetail).GetField("btnLongerBelt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(detail);
				Assert.True(longer.Enabled);
				longer.PerformClick();
				Settle(detail);
				// The same pulleys on the next catalogue length: a new solution, shown and listed.
				var added = ds.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().Single(r => r.iSolutionNumber == detail.SolutionNumber);
				Assert.NotEqual(row.iSolutionNumber, added.iSolutionNumber);
				Assert.True(added.dBeltLength > row.dBeltLength);
				Assert.Equal(row.CatalogHeaderRowBySelectedDRPulley.sPartNumber, added.CatalogHeaderRowBySelectedDRPulley.sPartNumber);
				Assert.True(added.dActualCenterDistance > row.dActualCenterDistance);
				Assert.Contains(added.iSolutionNumber, summary.ListedSolutions);
			}
		}

		[Fact]
		public void WiderAndNarrowerBeltsAreDesignedWithTheirOwnRatings()
		{
			StartProgram(UserFlags.Standard | UserFlags.Engineering_CostPricingManagement);   // steps of one strand
			var dpm = Design(out DSProblemSolution ds);
			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			using (var summary = new SolutionSummary(ds, dpm.DriveProblem, survey, false))
			{
				summary.Show();
				var row = ds.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().First(r => r.iNumberOfStrands == 3 && r.CatalogHeaderRowBySelectedBeltOne.sPartNumber == "B61");
				foreach (var step in new[] { Tuple.Create("btnWiderBelt", 4), Tuple.Create("btnNarrowerBelt", 2) })
				{
					DriveDetail detail = summary.ShowSolution(row.iSolutionNumber);
					Settle(detail);
					Field<Button>(detail, step.Item1).PerformClick();
					Settle(detail);
					// The engine keeps the asked strand count on the same belt and pulleys, rated per strand.
					var added = ds.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().Single(r => r.iSolutionNumber == detail.SolutionNumber);
					Assert.Equal(step.Item2, added.iNumberOfStrands);
					Assert.Equal("B61", added.CatalogHeaderRowBySelectedBeltOne.sPartNumber);
					Assert.Equal(row.dActualHP * step.Item2 / 3, added.dActualHP, 6);
				}
			}
		}

		[Fact]
		public void SavedLabelPictureIsTheLabel()
		{
			StartProgram(UserFlags.Standard);
			Program.AppInfo = new Midelor.AppInfo.BuildInfo();   // as Startup sets it
			var dpm = Design(out DSProblemSolution ds);
			string jpg = Path.Combine(Path.GetTempPath(), "label-" + Guid.NewGuid().ToString("N") + ".JPG");
			using (var label = new DFCustomerLabel(ds.DriveSolutions[0], dpm.DriveProblem.DisplayUnits, "Fan 5"))
			using (var save = new Timer { Interval = 300 })
			{
				label.Show();
				Application.DoEvents();
				// The save dialog answered with the file name.
				save.Tick += delegate {
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != label).ToList())
					{
						f.Controls.OfType<ComboBox>().First(c => c.Text == "Fan 5 Label").Text = jpg;
						f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
					}
				};
				save.Start();
				typeof(Midelor.WinControls.DriveInfoLabel).GetMethod("printToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { null, EventArgs.Empty });
				// The QR code stands in the picture where it stands in the label's client area.
				var qr = Field<PictureBox>(label, "QRCodePicBox");
				var at = label.PointToClient(qr.PointToScreen(System.Drawing.Point.Empty));
				using (var picture = new System.Drawing.Bitmap(jpg))
				using (var code = new System.Drawing.Bitmap(qr.Image))
				{
					Assert.Equal(label.ClientSize, picture.Size);
					double diff = 0;
					for (int x = 0; x < code.Width; x++)
						for (int y = 0; y < code.Height; y++)
							diff += Math.Abs(picture.GetPixel(at.X + x, at.Y + y).GetBrightness() - code.GetPixel(x, y).GetBrightness());
					Assert.True(diff / (code.Width * code.Height) < 0.1);
				}
			}
		}

		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		[Fact]
		public void DetailOpenedOutsideTheListClosesOnCloseAll()
		{
			StartProgram(UserFlags.Standard);
			var dpm = Design(out DSProblemSolution ds);
			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			// As a batch opens it: the engine's first solution (number 0), with no solution list owning the window.
			var detail = new DriveDetail(dpm.DriveProblem, survey, null, ds, 0);
			detail.Show();
			Settle(detail);
			var closeAll = Field<Button>(detail, "btnPreviousPage");
			Assert.Equal(SharedResources.CloseAll, closeAll.Text);
			closeAll.PerformClick();
			Assert.True(detail.IsDisposed);
		}

		[Fact]
		public void ReportInAnImageLanguageIsExportedAsAPicture()
		{
			StartProgram(UserFlags.Standard);
			var dpm = Design(out DSProblemSolution ds);
			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			var detail = new DriveDetail(dpm.DriveProblem, survey, null, ds, 0);
			detail.Show();
			string pdf = Path.Combine(Path.GetTempPath(), "language-" + Guid.NewGuid().ToString("N") + ".pdf");
			detail.PDFit(pdf);
			Assert.Contains(ds.DriveSolutions[0].CatalogHeaderRowBySelectedDRPulley.sPartNumber, PdfText(pdf));
			// Russian, as the language menu offers it once its resources are installed: a language the setting names.
			MenuItem russian = Field<MenuItem>(detail, "menuItemLanguages").MenuItems.Add("Russian");
			russian.Tag = new System.Globalization.CultureInfo("ru");
			typeof(DriveDetail).GetMethod("LanguageMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detail, new object[] { russian, EventArgs.Empty });
			detail.PDFit(pdf);
			Assert.Equal("", PdfText(pdf).Trim());          // the page is a picture
			detail.Close();
		}

		[Fact]
		public void PeakDesignIsReportedAtItsPeakSpeed()
		{
			StartProgram(UserFlags.Standard | UserFlags.RptPrivate);
			// Mechatronics: 40 N·m at 1750 rpm, 60 N·m peak at 1200 rpm, load inertia 2 lb·in·s², on PowerGrip GT 8MGT.
			var dpm = new DrivePropertyManager(new DriveProblemBase());
			dpm.UseMechatronics = true;
			dpm.PowerUnits = LoadUnitType.Nm;
			dpm.PowerValueNominal = 40;
			dpm.HPPeak = new Load(60, LoadUnitType.Nm);
			dpm.MotorRPMPeak = 1200;
			dpm.LoadInertia = new Inertia(2, InertiaUnitType.lbinss);
			dpm.SetSpeedRatio(2, false, 4);
			dpm.SetCDValues(12, 16, 20);
			dpm.DesiredCrossSections.Add(Program.BeltData.FindCrossSect("PowerGrip GT", "8MGT"));
			var ds = Program.ProcessProblem(dpm, DesignTypeFlags.NewDesign);
			var peak = ds.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().First(r => (r.uiDriveNotes & (1UL << 35)) != 0);
			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			using (var summary = new SolutionSummary(ds, dpm.DriveProblem, survey, false))
			{
				summary.Show();
				DriveDetail detail = summary.ShowSolution(peak.iSolutionNumber);
				string pdf = Path.Combine(Path.GetTempPath(), "peak-" + Guid.NewGuid().ToString("N") + ".pdf");
				detail.PDFit(pdf);
				string text = PdfText(pdf);
				Assert.Contains("1750 / 1200", text);                     // rated / peak speed of the driver
				Assert.Contains(dpm.LoadInertia.ToString(dpm.DriveProblem.DisplayUnits.InertiaUnits, 6), text);
				// The motor's power is taken at the peak speed: 40 N·m at 1200 rpm, in kW.
				Assert.Equal(40 * 1200 * Math.PI / 30000, dpm.DriveProblem.myDEN.mtrpwr, 3);
				summary.btnCloseAll();
			}
		}

		[Fact]
		public void EnergySavingsOfTheSyncDriveAreReported()
		{
			StartProgram(UserFlags.Standard);
			// 10 hp at 1750 rpm, ratio 2, centre distance 12-20", on PowerGrip GT 8MGT and Super V B.
			var dpm = new DrivePropertyManager(new DriveProblemBase());
			dpm.PowerValueNominal = 10;
			dpm.SetSpeedRatio(2, false, 4);
			dpm.SetCDValues(12, 16, 20);
			dpm.DesiredCrossSections.Add(Program.BeltData.FindCrossSect("PowerGrip GT", "8MGT"));
			dpm.DesiredCrossSections.Add(Program.BeltData.FindCrossSect("Super V", "B"));
			var ds = Program.ProcessProblem(dpm, DesignTypeFlags.NewDesign);
			var sync = ds.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().First(r => r.bIsSynch);
			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			using (var wizard = new EnergySavingsWizard(dpm.DriveProblem, survey, ds, sync.iSolutionNumber, sync, dpm.DriveProblem.DisplayUnits))
			{
				// $0.12 a kWh; the V-belts replaced once a year in 2 hours at $50 an hour.
				Field<TextBox>(wizard, "txtPowerCost").Text = "0.12";
				Field<TextBox>(wizard, "txtLaborRate").Text = "50";
				Field<TextBox>(wizard, "txtReplacementFreq").Text = "1";
				Field<TextBox>(wizard, "txtHoursToReplace").Text = "2";
				wizard.Show();
				var open = Application.OpenForms.OfType<DriveDetail>().ToList();
				Field<Button>(wizard, "btnPrint").PerformClick();
				DriveDetail report = Application.OpenForms.OfType<DriveDetail>().Except(open).Single();
				string pdf = Path.Combine(Path.GetTempPath(), "savings-" + Guid.NewGuid().ToString("N") + ".pdf");
				report.PDFit(pdf);
				string text = PdfText(pdf);
				Assert.Contains(sync.CatalogHeaderRowBySelectedBeltOne.sPartNumber, text);
				Assert.Contains(wizard.VSolution.CatalogHeaderRowBySelectedBeltOne.sPartNumber, text);
				// The V-drive's parts and first year's belts cost more than the sync drive: it pays back at once, in the
				// wizard as in the report.
				string payback = string.Format(SharedResources.nMonths, "0");
				Assert.Contains(payback, Field<Label>(wizard, "lblResults").Text);
				Assert.Contains(payback, text);
				report.Close();
			}
		}

		[Fact]
		public void TickedBeltSectionReachesTheDrive()
		{
			StartProgram(UserFlags.UserShiske);
			var dpm = new DrivePropertyManager(new DriveProblemBase());
			using (var belts = new BeltSelection())
			{
				belts.SetDriveMgr(dpm);
				belts.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
				var tree = (Midelor.Controls.TriStateTreeView)typeof(BeltSelection).GetField("treeProdLines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(belts);
				TreeNode b = tree.Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>()).First(pl => pl.Text == "Super V").Nodes.Cast<TreeNode>().First(n => n.Text == "B");
				// A click on the box, which selects no node under Mono.
				typeof(Midelor.Controls.TriStateTreeView).GetMethod("SetChecked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(tree, new object[] { b, Midelor.Controls.TriStateTreeView.CheckState.Checked, TreeViewAction.ByMouse });
				Assert.Equal("B", Assert.Single(dpm.DesiredCrossSections).Name);
			}
		}

		[Fact]
		public void ClickOnTheDrawnMarkExpandsATickedRootTicksItsSectionsAndClearUnticksThem()
		{
			StartProgram(UserFlags.UserShiske);
			var dpm = new DrivePropertyManager(new DriveProblemBase());
			using (var form = new Form())
			{
				var belts = new BeltSelection();
				form.Controls.Add(belts);
				belts.SetDriveMgr(dpm);
				belts.PopulateBeltLines(true, true, true, true, SelectionMode.MultiExtended);
				form.Show();
				var tree = Field<Midelor.Controls.TriStateTreeView>(belts, "treeProdLines");
				TreeNode root = tree.Nodes.Cast<TreeNode>().First(r => r.Text == "V-belt");
				Action<int> click = dx => {
					foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
						typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, root.Bounds.Left + dx, root.Bounds.Top + 8, 0) });
				};
				// The middle of the + drawn left of the box, then the box.
				var shot = new System.Drawing.Bitmap(tree.Width, tree.Height);
				tree.DrawToBitmap(shot, tree.ClientRectangle);
				Assert.True(shot.GetPixel(root.Bounds.Left - 29, root.Bounds.Top + 8).GetBrightness() < 0.5f);
				click(-29);
				Assert.True(root.IsExpanded);
				click(-8);
				Assert.Contains(dpm.DesiredCrossSections, c => c.Name == "B");
				var sections = root.Nodes.Cast<TreeNode>().SelectMany(pl => pl.Nodes.Cast<TreeNode>()).ToList();
				Assert.All(sections, n => Assert.Equal(Midelor.Controls.TriStateTreeView.CheckState.Checked, tree.GetChecked(n)));
				belts.ClearControl();
				Assert.All(sections, n => Assert.NotEqual(Midelor.Controls.TriStateTreeView.CheckState.Checked, tree.GetChecked(n)));
			}
		}

		[Fact]
		public void SolutionsAreListedByTheUsersLevel()
		{
			StartProgram(UserFlags.UserShiske);               // the lowest level: switch 5 of the one-day key
			var s = new DSProblemSolution().DriveSolutions.NewDriveSolutionsRow();
			s.sSelectedDRPulley = "2B50Q";
			s.sSelectedDNPulley = "Special Order";
			s.uiCriticalFlags = 0;
			s.uiDriveProblemFlags = 1UL << 1;                 // a non-critical note: a standard user sees it
			Assert.True(SolutionSummary.IsSolutionVisible(s, false));
			Assert.False(SolutionSummary.IsSolutionVisible(s, true));   // a batch never takes a special-order pulley
			s.uiCriticalFlags = 1UL << 3;                     // a critical note needs ShowCriticalNotes
			Assert.False(SolutionSummary.IsSolutionVisible(s, false));
			s.uiCriticalFlags = 2;                            // the PA note: PA levels only
			Assert.False(SolutionSummary.IsSolutionVisible(s, false));
			Program.ProgramSettings.MaxUserType = UserFlags.UserShiske | UserFlags.AllUnlocked;   // switch 3
			Program.ProgramSettings.UserType = UserFlags.UserShiske | UserFlags.AllUnlocked;
			Assert.True(SolutionSummary.IsSolutionVisible(s, false));
		}

		[Fact]
		public void ReportPaperIsLetterOrA4()
		{
			var a4 = new PaperSize("A4", 827, 1169);
			var letter = new PaperSize("Letter", 850, 1100);
			var report = new Probe { paperSize = a4 };
			Assert.True(report.IsA4Paper);
			report.paperSize = letter;
			Assert.False(report.IsA4Paper);
			report.Measure();
			Assert.Equal(1.0f, report.Scale, 3);                  // the column layouts are drawn for Letter's 770 usable units
			report.paperSize = a4;
			report.Measure();
			Assert.True(report.Scale < 1.0f);
		}

		class Probe : ReportBase
		{
			public float Scale;

			public override void GenerateDocument() { }

			public void Measure()
			{
				Initialize();
				Scale = paperScaleFactor;
			}
		}
	}
}
