using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using DrasaRel.Models;
using Midelor.DF;
using Midelor.DFUI;
using Midelor.Shared;
using Midelor.WWDFService;
using Mono.Data.Sqlite;
using Xunit;

namespace DFPro.Tests.Batch
{
	public class BatchTests
	{
		static readonly object ProgramLock = new object();
		static bool programReady;

		// The program's settings and catalogue as Program sets them at start, for a user level that may run batches.
		internal static void StartProgram()
		{
			lock (ProgramLock)
			{
				if (programReady)
					return;
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(dir, "004_Midelor", "catalogue", "WWDFDB.sql")))
					dir = Path.GetDirectoryName(dir);
				string db = Path.Combine(Path.GetTempPath(), "dfpro-" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(db);
				using (var con = new SqliteConnection("Data Source=" + Path.Combine(db, "WWDFDB.DFX")))
				{
					con.Open();
					var cmd = con.CreateCommand();
					cmd.CommandText = File.ReadAllText(Path.Combine(dir, "004_Midelor", "catalogue", "WWDFDB.sql")) + "UPDATE DBInfo SET ExpireDate='2030-01-01';";
					cmd.ExecuteNonQuery();
				}
				Program.AppPath = db + "\\";
				Program.ProgramSettings = new DisplaySettings();
				Program.ProgramSettings.ProductMarket = ProductMarkets.NorthAmerica;
				Program.ProgramSettings.MaxUserType = UserFlags.User | UserFlags.TENDAT;
				Program.ProgramSettings.UserType = UserFlags.User | UserFlags.TENDAT;
				Program.LoadBeltDB(ProductMarkets.NorthAmerica);
				programReady = true;
			}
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

		[Fact]
		public void PowerTestResultsComeOutInItsColumnOrder()
		{
			StartProgram();
			var test = new BatchPowerTest(null, new Survey(), null);
			test.IsForPowerTest = true;
			test.ReadBatchFromExcel(Workbook(875, 900, 850));
			test.AutoSelectSolutions();
			string results = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");
			Assert.True(test.SaveBatchFileExcel(test.Survey, results));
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
