using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DrasaRel.Models;
using Midelor.DF;
using Midelor.DFUI;
using Midelor.Shared;
using Midelor.WWDFService;
using DFPro.Tests.Engine;
using Xunit;

namespace DFPro.Tests.Batch
{
	public class BatchTests
	{
		// The program as it starts, for a user level that may run batches.
		internal static void StartProgram()
		{
			DFPro.Tests.Report.ReportTests.StartProgram(UserFlags.User | UserFlags.TENDAT);
		}

		// A batch input workbook as the input form lays it out: Info sheet and a Vbelt sheet, one drive per row
		// (5 hp at 1750 rpm on Super V B belts, centre distance 18-24"), with blank rows where given.
		static string Workbook(params double[] outputSpeeds)
		{
			string path = Path.Combine(Path.GetTempPath(), "batch-" + Guid.NewGuid().ToString("N") + ".xlsx");
			string[] columns = { "Drive #", "Drive Id", "Market", "Product Type", "Product Line", "Belt Section", "Motor Speed", "Motor Power", "Service Factor", "Output Speed", "CD Min", "CD Max" };
			using (var wb = new XLWorkbook())
			{
				var info = wb.Worksheets.Add("Info");
				info.Cell(1, 1).Value = "Survey Name";
				info.Cell(1, 2).Value = "Plant 7";
				var ws = wb.Worksheets.Add("Vbelt");
				for (int c = 0; c < columns.Length; c++)
					ws.Cell(1, c + 1).Value = columns[c];
				for (int r = 0; r < outputSpeeds.Length; r++)
				{
					if (outputSpeeds[r] == 0)
						continue;
					ws.Cell(r + 2, 1).Value = r + 1;
					ws.Cell(r + 2, 2).Value = "Fan" + (r + 1);
					ws.Cell(r + 2, 3).Value = "North America";
					ws.Cell(r + 2, 4).Value = "V Belt";
					ws.Cell(r + 2, 5).Value = "Super V";
					ws.Cell(r + 2, 6).Value = "B";
					ws.Cell(r + 2, 7).Value = 1750;
					ws.Cell(r + 2, 8).Value = 5;
					ws.Cell(r + 2, 9).Value = 1.2;
					ws.Cell(r + 2, 10).Value = outputSpeeds[r];
					ws.Cell(r + 2, 11).Value = 18;
					ws.Cell(r + 2, 12).Value = 24;
				}
				wb.SaveAs(path);
			}
			return path;
		}

		[Fact]
		public void ThreeDriveWorkbookIsDesignedAndItsResultsReadBack()
		{
			StartProgram();
			var batch = new Midelor.DFUI.Batch(null, new Survey(), null);
			batch.ReadBatchFromExcel(Workbook(875, 900, 850));
			Assert.Equal(3, batch.Survey.DriveList.Count);
			Assert.Equal("Plant 7", batch.Survey.Name);
			Assert.Equal("3 Fan3", batch.Survey.DriveList[2].DriveID);

			batch.AutoSelectSolutions();
			foreach (DriveProblemBase drive in batch.Survey.DriveList)
			{
				// The selection is the cheapest solution without flags and with stock pulleys.
				var usable = drive.DSProblemSolution.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>()
					.Where(s => s.uiCriticalFlags == 0 && !s.sSelectedDRPulley.Contains("None") && !s.sSelectedDNPulley.Contains("None")).ToList();
				Assert.NotEmpty(usable);
				Assert.Equal(usable.Min(s => s.dTotalPrice), usable.Single(s => s.iSolutionNumber == drive.SelectedSolutions[0]).dTotalPrice);
			}

			string results = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");
			Assert.True(batch.SaveBatchFileExcel(batch.Survey, results));
			using (var wb = new XLWorkbook(results))
			{
				var ws = wb.Worksheet("Results");
				Assert.Equal(4, ws.LastRowUsed().RowNumber());
				int belt = ws.Row(1).CellsUsed().First(c => c.GetString() == "Belt Part#").Address.ColumnNumber;
				int speed = ws.Row(1).CellsUsed().First(c => c.GetString() == "Output Speed").Address.ColumnNumber;
				for (int r = 2; r <= 4; r++)
				{
					Assert.Matches("B[0-9]+$", ws.Cell(r, belt).GetString());
					Assert.InRange(ws.Cell(r, speed).GetDouble(), 800, 950);
				}
			}
		}

		// The Power Test button of the panel that the main window's Batch Processor menu opens (TENDAT holds its SimulinkExcel gate)
		[Fact]
		public void PowerTestResultsComeOutInItsColumnOrder()
		{
			string results = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");
			using (var w = new DFPro.Tests.Files.DriveWindow())
			{
				StartProgram();
				w.Call("menuBatch_Click");
				using (BatchProcessorTests.Answer(new List<string>(), Workbook(875, 900, 850), results))
					BatchProcessorTests.Get<Button>(w.Form.Controls.OfType<BatchCtrlFrm>().Single(), "btnPowerTest").PerformClick();
			}
			using (var wb = new XLWorkbook(results))
			{
				var ws = wb.Worksheet("Results");
				Assert.Equal(new[] { "Test #", "Total Solutions", "Product line", "Belt Part#" }, Enumerable.Range(1, 4).Select(c => ws.Cell(1, c).GetString()));
				for (int r = 2; r <= 4; r++)
				{
					Assert.True(ws.Cell(r, 2).GetDouble() > 0);
					Assert.Matches("B[0-9]+$", ws.Cell(r, 4).GetString());
				}
			}
		}

		[Fact]
		public void RowsWithoutMotorPowerAreSkippedAndDrivesNumberedInOrder()
		{
			StartProgram();
			var batch = new Midelor.DFUI.Batch(null, new Survey(), null);
			batch.ReadBatchFromExcel(Workbook(875, 0, 850));
			Assert.Equal(new[] { "1 Fan1", "3 Fan3" }, batch.Survey.DriveList.Select(d => d.DriveID));
			Assert.Equal(new[] { 0, 1 }, batch.Survey.DriveList.Select(d => d.ProblemNumber));

			// A row without its belt type and line falls back on the Info sheet's belt, given by type alone.
			string path = Workbook(875);
			using (var wb = new XLWorkbook(path))
			{
				wb.Worksheet("Info").Cell(14, 1).Value = "ProductType 1:";
				wb.Worksheet("Info").Cell(14, 2).Value = "Synchronous";
				wb.Worksheet("Info").Cell(15, 1).Value = "ProductLine 1:";
				wb.Worksheet("Info").Cell(16, 1).Value = "CrossSection 1:";
				wb.Worksheet("Vbelt").Range("D2:E2").Clear();
				wb.Save();
			}
			batch = new Midelor.DFUI.Batch(null, new Survey(), null);
			using (DFPro.Tests.Files.DriveWindow.Answer("OK"))
				batch.ReadBatchFromExcel(path);
			Assert.Equal(new[] { "1 Fan1" }, batch.Survey.DriveList.Select(d => d.DriveID));
		}

		// As the Batch menu opens it: File > New through the wizard, the workbook filled in as in Excel, then open,
		// auto-select, next drive, save to Excel, to PDFs and to an .sdf in a solutions_ folder, open the .sdf.
		[Fact]
		public void BatchPanelRunsAWorkbookMadeByTheWizard()
		{
			StartProgram();
			var messages = new List<string>();
			string dir = Path.Combine(Path.GetTempPath(), "batch-" + Guid.NewGuid().ToString("N"));
			string form = Path.Combine(dir, "plant7.xlsx"), folder = Path.Combine(dir, "solutions_plant7");
			Directory.CreateDirectory(dir);
			var host = new Form();
			host.Show();
			var survey = new Survey();
			var batch = new Midelor.DFUI.Batch(host, survey, null);
			var panel = new BatchCtrlFrm(host, batch, new BatchPowerTest(host, survey, null), null);
			Action<string, string[]> click = (name, files) => {
				using (BatchProcessorTests.Answer(messages, files))
				{
					object item = BatchProcessorTests.Get<object>(panel, name);
					if (item is Button)
						((Button)item).PerformClick();
					else
						((ToolStripItem)item).PerformClick();
				}
			};
			using (var wizard = new Timer { Interval = 100 })
			{
				wizard.Tick += delegate {
					BatchInputWizard w = Application.OpenForms.OfType<BatchInputWizard>().FirstOrDefault(f => f.Visible);
					if (w == null)
						return;
					wizard.Stop();
					w.Controls.OfType<Button>().First(b => b.Text == "Create...").PerformClick();
				};
				wizard.Start();
				click("NewBatchInputForm", new[] { form });
			}
			using (var wb = new XLWorkbook(form))
			{
				Assert.Equal(XLWorksheetVisibility.Hidden, wb.Worksheet("WorkSheetData").Visibility);
				Assert.True(wb.DefinedNames.Contains("Super_V"));
				var info = wb.Worksheet("Info");
				info.Cell("B1").Value = "Plant 7";
				info.Cell("B4").Value = "Ann Lee";
				info.Cell("B5").Value = "Acme Mills";
				info.Cell("B22").Value = "V Belt";
				info.Cell("B23").Value = "Super V";
				var ws = wb.Worksheet("Vbelt");
				Func<string, IXLCell>[] row = new Func<string, IXLCell>[3];
				for (int r = 0; r < 3; r++)
				{
					int n = r + 2;
					row[r] = h => ws.Cell(n, ws.Row(1).CellsUsed().First(c => c.GetString() == h).Address.ColumnNumber);
					row[r]("Drive #").Value = r + 1;
					row[r]("Drive Id").Value = "Fan" + (r + 1);
					row[r]("Product Line").Value = "Super V";
					row[r]("Belt Section").Value = "B";
					row[r]("Motor Speed").Value = 1750;
					row[r]("Motor Power").Value = 5;
					row[r]("Service Factor").Value = 1.2;
					row[r]("Output Speed").Value = 875;
					row[r]("CD Min").Value = 18;
					row[r]("CD Max").Value = 24;
				}
				row[0]("CD Nominal").Value = 21;
				row[1]("DriveR OD").Value = 5.35;
				row[2]("Gear Box Speed Ratio").Value = 2;
				row[2]("Output Speed").Value = 437.5;
				wb.Save();
			}

			click("OpenExcelBatchFile", new[] { form });
			survey = batch.Survey;
			Assert.Equal(new[] { "Plant 7", "Ann", "Lee", "Acme Mills", "V Belt", "Super V" },
				new[] { survey.Name, survey.ContactInfo.FirstName, survey.ContactInfo.LastName, survey.ContactInfo.Company, survey.DesiredSurveyBelts[0][0], survey.DesiredSurveyBelts[0][1] });
			Assert.All(survey.DriveList, d => Assert.NotEmpty(d.DSProblemSolution.DriveSolutions));
			// CD 18-21-24 is 21 +/-14.3 %; the DriveR OD is the sheave's outside diameter; the gear box halves the motor speed
			Assert.Equal(new[] { 100.0 / 7, 100.0 / 7 }, new[] { survey.DriveList[0].CDTolPos, survey.DriveList[0].CDTolNeg });
			Assert.All(survey.DriveList[1].DSProblemSolution.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>(), s => Assert.Equal(5.35, s.dDRodia, 3));
			Assert.Equal(new[] { 875.0, 2.0 }, new[] { survey.DriveList[2].DriverRPM, survey.DriveList[2].SpeedRatio });

			click("autoSelectMenuItem", new string[0]);
			Assert.All(survey.DriveList, d => Assert.NotEmpty(d.SelectedSolutions));
			int changes = 0;
			panel.CurrDriveChanged += delegate { changes++; };
			click("Next", new string[0]);
			Assert.Equal("2", BatchProcessorTests.Get<TextBox>(panel, "DriveSelectionText").Text);
			Assert.Equal(1, changes);

			click("SaveExcel", new[] { Path.Combine(dir, "results.xlsx") });
			using (var wb = new XLWorkbook(Path.Combine(dir, "results.xlsx")))
			{
				// a TENDAT user's batch runs in Test mode: its column order, the auto-selected belt in column 4
				Assert.Equal(4, wb.Worksheet("Results").LastRowUsed().RowNumber());
				Assert.All(new[] { 2, 3, 4 }, r => Assert.Matches("B[0-9]+$", wb.Worksheet("Results").Cell(r, 4).GetString()));
			}
			click("pDFsToolStripMenuItem", new string[0]);
			Assert.Equal(new[] { "1 Fan1.pdf", "2 Fan2.pdf", "3 Fan3.pdf" }, Directory.GetFiles(folder, "*.pdf").Select(Path.GetFileName).OrderBy(f => f));
			// the panel's .sdf items are disabled in its design: their handlers' calls
			Assert.True(batch.SaveBatchFileSDF());
			using (BatchProcessorTests.Answer(messages, Path.Combine(folder, "plant7.sdf")))
				batch.OpenBatchFromSDF();
			Assert.NotSame(survey, batch.Survey);
			Assert.Equal(new[] { "1 Fan1", "2 Fan2", "3 Fan3" }, batch.Survey.DriveList.Select(d => d.DriveID));

			Assert.Single(messages);
			foreach (Form f in Application.OpenForms.OfType<SolutionSummary>().ToList())
				f.Close();
			host.Close();
		}

		// One line of a Partner Batch input file: 1.2 service factor, 1750 rpm motor, CD 18-24, driven speed +/-3 %.
		static string PartnerLine(int vSheave, int sync, double hp, double rpm, string sort)
		{
			return string.Join("\t", new object[] { vSheave, sync, 1.2, hp, 1750, 1.125, rpm, 1.4375, 18, 24, 0, "", "", "", "", rpm * 0.97, rpm * 1.03, 0, "", "", 0, "", "", sort });
		}

		// Runs Partner Batch as its menu does, for a user level that shows the menu, on the given lines.
		static string[] RunPartnerBatch(List<string> messages, params string[] lines)
		{
			StartProgram();
			string input = Path.Combine(Path.GetTempPath(), "partner-" + Guid.NewGuid().ToString("N") + ".txt");
			string output = Path.ChangeExtension(input, ".out.txt");
			File.WriteAllLines(input, lines);
			UserFlags level = Program.ProgramSettings.UserType;
			Program.ProgramSettings.UserType = Program.ProgramSettings.MaxUserType = level | UserFlags.BrateTiaBatchMode;
			try
			{
				using (var host = new Form())
				using (BatchProcessorTests.Answer(messages, input, output))
					new Midelor.DFUI.Batch(host, new Survey(), null).UseSOLNERABatch();
			}
			finally
			{
				Program.ProgramSettings.MaxUserType = Program.ProgramSettings.UserType = level;
			}
			return File.ReadAllLines(output);
		}

		// Partner Batch: a V-belt drive by cost, a synchronous one (sync flag) by speed, a V-sheave one picked by the user
		[Fact]
		public void PartnerBatchWritesOneLinePerDrive()
		{
			string picked = null;
			using (var pick = new Timer { Interval = 100 })
			{
				// the user ticks the first listed solution of the V-sheave drive and closes the list
				pick.Tick += delegate {
					SolutionSummary list = Application.OpenForms.OfType<SolutionSummary>().FirstOrDefault(f => f.Visible);
					if (list == null)
						return;
					pick.Stop();
					SourceGrid2.Grid g = list.SolutionGrid;
					Point at = (from x in Enumerable.Range(0, g.Width) from y in Enumerable.Range(0, g.Height) select new Point(x, y))
						.First(p => g.PositionAtPoint(p).Row == 1 && g.PositionAtPoint(p).Column == (int)SolutionGridColumn.Selected);
					typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
					picked = g[1, (int)SolutionGridColumn.DriveR].Value.ToString();
					list.Close();
				};
				pick.Start();
				string[] lines = RunPartnerBatch(new List<string>(), PartnerLine(0, 0, 5, 875, "Cost"), PartnerLine(0, 1, 5, 875, "RPM"), PartnerLine(1, 0, 5, 875, "Cost"));
				Assert.Equal(3, lines.Length);
				string[][] fields = lines.Select(l => l.Split('\t')).ToArray();
				Assert.All(fields, f => Assert.Equal(47, f.Length));
				Assert.Matches("^B[0-9]+$", fields[0][16]);
				// parts one each, belts by their number
				Assert.Equal(new[] { 3, 7, 11, 15 }.Sum(i => double.Parse(fields[0][i])) + double.Parse(fields[0][19]) * double.Parse(fields[0][20]), double.Parse(fields[0][43]), 6);
				Assert.Contains("8MGT", fields[1][16]);
				Assert.Equal(picked, fields[2][0]);
			}
		}

		// A record out of range gets an error line; a line that cannot be read ends the run, keeping the lines written.
		[Fact]
		public void PartnerBatchReportsABadRecordAndStopsAtAnUnreadableLine()
		{
			var messages = new List<string>();
			string[] lines = RunPartnerBatch(messages, PartnerLine(0, 0, 0, 875, "Cost"), "", PartnerLine(0, 0, 5, 875, "Cost"));
			Assert.Equal(new[] { "Error Processing Record\t" + SharedResources.InvalidMotorPower + "\t" }, lines);
			Assert.Single(messages);
		}

		[Fact]
		public void EncryptedHeaderReadsBack()
		{
			var header = new WebAPIHeader { InstallCode = "IC-1", SiteCode = "S-2", Email = "a@b.c", APIReq = "StatusRequest" };
			var read = new WebAPIHeader();
			read.DecryptHeader(header.EncryptHeader());
			Assert.Equal(new[] { "IC-1", "S-2", "a@b.c", "StatusRequest" }, new[] { read.InstallCode, read.SiteCode, read.Email, read.APIReq });
		}
	}
}
