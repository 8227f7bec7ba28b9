/*
 * Runs end-to-end tests of the BatchProcessor form against a local WebAPIService process. The
 * process is started once for the test class as an xunit class fixture: the fixture picks a free
 * loopback port, starts the executable under mono, waits for its first output line, points the
 * batch settings at that port, and restores the settings on dispose. Each test opens the form and
 * drives it by clicking controls read from private fields through reflection. A WinForms timer
 * from Answer fills each file dialog and dismisses each message box, while Pump spins the message
 * loop until a condition holds. Workbooks come from the form's own download handler, are edited
 * with ClosedXML, and the files the form writes are read back and checked.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Midelor.DFUI;
using Xunit;

namespace DFPro.Tests.Batch
{
	/// <summary>
	/// The DrasaRel WebAPI stand-in (stubs/WebAPIService) on a free loopback port, and the BatchProcessor's server
	/// settings (WebAPI_URL, WebAPI_Port) pointed at it while the tests run.
	/// </summary>
	public sealed class WebAPIService : IDisposable
	{
		/// <summary>
		/// Launched with --until-stdin-closes, so Dispose closes its standard input first and kills
		/// it only if it has not exited within 5 seconds.
		/// </summary>
		readonly Process process;
		/// <summary>
		/// Settings.Default of the SELNEDEX.Properties namespace, fetched by reflection from the
		/// assembly that holds BatchProcessor; values set here live in memory until Reload in
		/// Dispose re-reads the stored ones.
		/// </summary>
		readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(BatchProcessor).Assembly.GetType("SELNEDEX.Properties.Settings").GetProperty("Default").GetValue(null);

		public WebAPIService()
		{
			// Walks up from the test output directory to the folder holding DFPro.sln, so the
			// executable path can be built from the solution root.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "DFPro.sln")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			string exe = Path.Combine(dir, "stubs", "WebAPIService", "bin", "Debug", "WebAPIService.exe");
			Assert.True(File.Exists(exe), exe + " is not built");
			// Port 0 makes the OS choose a free port; the listener is stopped at once so the
			// server process can bind that same port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// The executable path is quoted so a path with spaces stays one argument; redirecting
			// stdin and stdout requires UseShellExecute to be false.
			process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " --until-stdin-closes")
				{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
			// Blocks until the server prints its first line, so the settings are pointed at it
			// only once it is up; a null line means its output closed and fails the fixture.
			Assert.NotNull(process.StandardOutput.ReadLine());
			// The URL ends with a colon because the port is kept in its own setting.
			settings["WebAPI_URL"] = "http://127.0.0.1:";
			settings["WebAPI_Port"] = port.ToString();
		}

		public void Dispose()
		{
			settings.Reload();
			process.StandardInput.Close();
			if (!process.WaitForExit(5000))
				process.Kill();
			process.Dispose();
		}
	}

	public class BatchProcessorTests : IClassFixture<WebAPIService>
	{
		/// <summary>
		/// Text of every message box that Answer dismissed during this test, in order; xunit builds
		/// a new test class instance per test, so the list starts empty each time.
		/// </summary>
		readonly List<string> messages = new List<string>();

		internal static T Get<T>(object o, string name)
		{
			// GetField returns null for an unknown name, so a renamed field surfaces as a
			// NullReferenceException here.
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		static void Pump(Func<bool> done)
		{
			// Application.DoEvents keeps timers, dialogs and form updates running on this thread;
			// after 120 seconds the loop gives up, and the final check of done still lets a late
			// success pass.
			DateTime end = DateTime.Now.AddSeconds(120);
			while (!done() && DateTime.Now < end)
				Application.DoEvents();
			Assert.True(done(), "timed out");
		}

		/// <summary>Answers each file dialog with the next file name, and answers OK to (and records) each message box.</summary>
		internal static Timer Answer(List<string> messages, params string[] files)
		{
			// File names are handed out in order, one for each file dialog that appears.
			Queue<string> names = new Queue<string>(files);
			// A WinForms timer ticks on the UI thread only while a message loop runs, that is
			// during Pump or inside a modal dialog's own loop.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate {
				// Snapshot the open forms, because clicking a button closes forms and changes
				// Application.OpenForms.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList())
				{
					if (f.GetType().Name.Contains("MessageBox"))
					{
						// Records the text of every control plus the caption, then clicks OK; a
						// box without an OK button makes First throw.
						messages.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + " " + f.Text);
						f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
					}
					else if (f.GetType().Name == "DialogForm" && names.Count > 0)
					{
						// The dialog is walked recursively because the file-name box is nested
						// inside child controls.
						List<Control> all = new List<Control>();
						Action<Control> walk = null;
						walk = c => { all.Add(c); foreach (Control k in c.Controls) walk(k); };
						walk(f);
						// The exact type ComboBox with DropDown style picks the editable file-name
						// box and excludes subclasses.
						all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = names.Dequeue();
						// after this tick, so that a prompt it raises (overwrite?) is answered by the next ones
						f.BeginInvoke((Action)all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "&Open" || b.Text == "&Save").PerformClick);
					}
				}
			};
			t.Start();
			// The caller disposes the returned timer with using, which ends the answering.
			return t;
		}

		static BatchProcessor Open()
		{
			// The country list is filled only once per process, when it is still null.
			BatchTests.StartProgram();
			if (Midelor.Shared.Region.NationList.Nations == null)
				Program.InitializeCountries();
			BatchProcessor form = new BatchProcessor();
			form.Show();
			// A text in either the product line count or the operation status box means the status
			// request at form load has finished.
			Pump(() => Get<TextBox>(form, "textBoxNoProdLines").Text.Length > 0 || Get<TextBox>(form, "textBoxOpStatus").Text.Length > 0);
			return form;
		}

		// the sample workbook with a second drive (10 hp, its minimum driven speed left blank) added to it
		string TwoDriveSample(BatchProcessor form)
		{
			// A unique temp name so tests do not share or overwrite workbooks.
			string sample = Path.Combine(Path.GetTempPath(), "bp-" + Guid.NewGuid().ToString("N") + ".xlsx");
			using (Answer(messages, sample))
				form.GetType().GetMethod("buttonDownloadFullSpreadsheet_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
			using (XLWorkbook wb = new XLWorkbook(sample))
			{
				IXLWorksheet ws = wb.Worksheet("Batch Problem Data");
				// Row 2 holds the sample problem; copying it to row 3 before editing gives a
				// second problem that differs only in the cells set below, which are located by
				// header name.
				ws.Row(2).CopyTo(ws.Row(3));
				IXLRow header = ws.Row(1);
				ws.Cell(3, header.CellsUsed().First(c => c.GetString() == "iProblemNumber").Address.ColumnNumber).Value = "2";
				ws.Cell(3, header.CellsUsed().First(c => c.GetString() == "dDRHP").Address.ColumnNumber).Value = "10";
				ws.Cell(3, header.CellsUsed().First(c => c.GetString() == "dDNMinRPM").Address.ColumnNumber).Value = "";
				wb.Save();
			}
			return sample;
		}

		// status from the stand-in, the sample workbook, imported and processed, its output compared with a changed copy
		[Fact]
		public void TwoDriveWorkbookIsProcessedThroughTheWebAPI()
		{
			BatchProcessor form = Open();
			Assert.Equal("StatusRequest OK", Get<TextBox>(form, "textBoxOpStatus").Text);
			Assert.Equal("All Product Lines", Get<TextBox>(form, "textBoxUserType").Text);
			Assert.Equal("6", Get<TextBox>(form, "textBoxNoProdLines").Text);

			string sample = TwoDriveSample(form);
			string output = Path.ChangeExtension(sample, ".out.xlsx");
			// The first name answers the open dialog for the input and the second the save dialog
			// for the results.
			using (Answer(messages, sample, output))
				Get<Button>(form, "buttonImportandRunSpreadsheet").PerformClick();
			// Stops when results can be viewed or when any message box appeared; Assert.Empty then
			// turns an error box into a failure.
			Pump(() => Get<Button>(form, "buttonViewResultsInDF").Enabled || messages.Count > 0);
			Assert.Empty(messages);
			using (XLWorkbook wb = new XLWorkbook(output))
			{
				Assert.True(wb.Worksheets.Contains("Batch Problem Data"));
				IXLWorksheet summary = wb.Worksheet("Summary Drive Solutions");
				List<IXLRow> rows = summary.RowsUsed().Skip(1).ToList();
				// Both problem numbers, 1 and 2, must appear among the solution rows.
				Assert.Equal(new[] { 1.0, 2.0 }, rows.Select(r => r.Cell(1).GetDouble()).Distinct().OrderBy(n => n));
				// the cheapest solution of each problem has the cost ratio 1; the larger drive needs more belts or a bigger section
				Assert.All(new[] { 1.0, 2.0 }, n => Assert.Equal(1.0, rows.Where(r => r.Cell(1).GetDouble() == n).Min(r => r.Cell(14).GetDouble()), 6));
				Assert.All(rows, r => Assert.InRange(r.Cell(10).GetDouble(), 850, 900));
				foreach (string sheet in new[] { "Detailed Drive Solutions", "Belts Used", "Pulleys Used", "Bushings Used" })
					Assert.True(wb.Worksheet(sheet).RowsUsed().Count() > 1, sheet);
			}
			// the solutions grid: each value under its own header
			DataGridView grid = Get<DataGridView>(form, "dataGridSolutionsBatch");
			// Each grid cell of the first row must equal the bound row's value under that column's
			// DataPropertyName, so no column shows another column's data.
			Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.Equal(((System.Data.DataRowView)grid.Rows[0].DataBoundItem)[c.DataPropertyName], grid.Rows[0].Cells[c.Index].Value));
			// the results in the program: the solution list of the first problem
			Get<Button>(form, "buttonViewResultsInDF").PerformClick();
			SolutionSummary list = Application.OpenForms.OfType<SolutionSummary>().Single(f => f.Visible);
			Assert.StartsWith("Design Flex Pro", list.Text);
			list.Close();

			string copy = Path.ChangeExtension(sample, ".copy.xlsx"), export = Path.ChangeExtension(sample, ".compare.xlsx");
			using (XLWorkbook wb = new XLWorkbook(output))
			{
				// Changing a single cell in the copy makes the comparison report exactly one
				// difference.
				wb.Worksheet("Summary Drive Solutions").Cell(2, 10).Value = 1;
				wb.SaveAs(copy);
			}
			using (Answer(messages, output, copy))
				Get<Button>(form, "buttonCompareSpreadsheet").PerformClick();
			Assert.Equal(new[] { "0", "1" }, new[] { Get<TextBox>(form, "textBoxPLsNotMatched").Text, Get<TextBox>(form, "textBoxNoOfDifferences").Text });
			Assert.NotEqual("0", Get<TextBox>(form, "textBoxPLsMatched").Text);
			using (Answer(messages, export))
				Get<Button>(form, "buttonExportCompareResults").PerformClick();
			using (XLWorkbook wb = new XLWorkbook(export))
				Assert.Equal("ddNRPM", wb.Worksheet("Compare Results").Cell(2, 3).GetString());
			form.Close();
		}

		// cancelled while a problem is posted: the run stops after that problem and writes nothing
		[Fact]
		public void CancelledRunWritesNoWorkbook()
		{
			BatchProcessor form = Open();
			string sample = TwoDriveSample(form), output = Path.ChangeExtension(sample, ".out.xlsx");
			// Ticks every 10 ms and clicks Cancel as soon as the status shows a problem being
			// processed; it stops itself first so it clicks only once.
			using (Timer cancel = new Timer { Interval = 10 })
			{
				cancel.Tick += delegate {
					if (!Get<TextBox>(form, "textBoxBatchStatus").Text.StartsWith("Processing Problem"))
						return;
					cancel.Stop();
					Get<Button>(form, "buttonCancelBatch").PerformClick();
				};
				cancel.Start();
				using (Answer(messages, sample, output))
					Get<Button>(form, "buttonImportandRunSpreadsheet").PerformClick();
				// The batch status box is hidden when the run ends, cancelled or not.
				Pump(() => !Get<TextBox>(form, "textBoxBatchStatus").Visible);
			}
			Assert.False(File.Exists(output));
			Assert.False(Get<Button>(form, "buttonViewResultsInDF").Enabled);
			form.Close();
		}

		// a row whose speed ratio is out of range is reported and not posted; with no problem left nothing is written
		[Fact]
		public void MalformedRowIsReportedAndNotProcessed()
		{
			BatchProcessor form = Open();
			string input = Path.Combine(Path.GetTempPath(), "bp-" + Guid.NewGuid().ToString("N") + ".xlsx");
			string output = Path.ChangeExtension(input, ".out.xlsx");
			using (Answer(messages, input))
				form.GetType().GetMethod("buttonDownloadFullSpreadsheet_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
			using (XLWorkbook wb = new XLWorkbook(input))
			{
				IXLWorksheet ws = wb.Worksheet("Batch Problem Data");
				// A speed ratio of 20 in the only problem row, so no valid problem remains.
				ws.Cell(2, ws.Row(1).CellsUsed().First(c => c.GetString() == "dSpeedRatio").Address.ColumnNumber).Value = "20";
				wb.Save();
			}
			using (Answer(messages, input, output))
				Get<Button>(form, "buttonImportandRunSpreadsheet").PerformClick();
			// Two boxes are expected: the per-row mismatch, then the run-level error.
			Pump(() => messages.Count >= 2);
			Assert.Contains("Data Mismatch Error in Problem # 1 :: Problem Ignored", messages[0]);
			Assert.Contains("Error running spreadsheet problems", messages[1]);
			Assert.False(File.Exists(output));
			form.Close();
		}
	}
}
