using System;
using System.IO;
using System.Linq;
using Midelor.DF;
using Midelor.DF.Files;
using Midelor.DF.Notes;
using Midelor.Shared;
using Midelor.WWDFService;
using DFPro.Tests.Engine;
using Xunit;

namespace DFPro.Tests.DF
{
	public class DFTests
	{
		class FailingStream : MemoryStream
		{
			public override void Write(byte[] buffer, int offset, int count) { throw new IOException("disk full"); }
		}

		// The shipped catalogue in a new folder, loaded through the program's accessor and BeltDB.
		static BeltDB LoadCatalogue()
		{
			string db = EngineTests.Catalogue("UPDATE DBInfo SET ExpireDate='2030-01-01';");
			Assert.True(DFDataBaseAccessor.InitDB(db, "4.0207", "test", false, false, false, false, "4.2.7.0"));
			var belts = new BeltDB();
			Assert.Equal(ProductMarkets.NorthAmerica, belts.Read(new DFDataBaseAccessor(), false, "North America", true, UserFlags.None));
			return belts;
		}

		// 5 hp at 1750 rpm, ratio 2 (+-2 %), centre distance 18-24", on Super V B belts.
		static DrivePropertyManager Drive(BeltDB belts)
		{
			var dpm = new DrivePropertyManager(new DriveProblemBase());
			dpm.PowerValueNominal = 5;
			dpm.SetSpeedRatio(2, false, 2);
			dpm.SetCDValues(18, 21, 24);
			dpm.DesiredCrossSections.Add(belts.FindCrossSect("Super V", "B"));
			return dpm;
		}

		static DSProblemSolution Solve(DrivePropertyManager dpm)
		{
			var ps = new DSProblemSolution();
			dpm.AddProblemRow(ps.DriveProblems, ps.ProblemProductLines, DesignTypeFlags.NewDesign);
			new DFDataBaseAccessor().ProcessProblem(ps);
			return ps;
		}

		static string[] Summary(DSProblemSolution ps)
		{
			return ps.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().Select(s => s.CatalogHeaderRowBySelectedBeltOne.sPartNumber + " x" +
				s.iNumberofBeltsOne + " " + s.CatalogHeaderRowBySelectedDRPulley.sPartNumber + "/" + s.CatalogHeaderRowBySelectedDNPulley.sPartNumber +
				" CD " + s.dActualCenterDistance.ToString("0.00") + " hp " + s.dActualHP.ToString("0.00")).ToArray();
		}

		[Fact]
		public void DriveIsSolvedSavedAndOpenedAgainWithTheSameResults()
		{
			var dpm = Drive(LoadCatalogue());
			var ps = Solve(dpm);
			var row = ps.DriveProblems[0];
			Assert.Equal(5, row.dDRHP, 6);                       // hp, as the engine works
			Assert.Equal(1UL | 1UL << 10, row.uiProblemFlags & 0xFFFF);   // NewDesign, BushDontCare: no pulley or bushing bits among the design bits
			string[] first = Summary(ps);
			Assert.Contains("B61 x2 2B50Q/2B100Q CD 19.56 hp 6.18", first);

			var survey = new Survey();
			survey.AddDrive(dpm.DriveProblem);
			string file = Path.Combine(Path.GetTempPath(), "dfpro-" + Guid.NewGuid().ToString("N") + ".df3srvz");
			Assert.True(FileManager.Save(survey, file, false));
			Survey opened = FileManager.ReadSurvey(file, false);
			Assert.True(FileManager.Save(opened, file, true));         // the file opened is free again
			opened = FileManager.ReadSurvey(file, false);
			Assert.Equal(first, Summary(Solve(new DrivePropertyManager(opened.GetDrive(0)))));
		}
		[Fact]
		public void SolutionFlagsGiveTheirNotes()
		{
			// The engine's output bits (004 Flags.cs) read back as 002's notes; the power-band
			// marker and the price flag print nothing.
			var s = new DSProblemSolution().DriveSolutions.NewDriveSolutionsRow();
			s.uiCriticalFlags = Midelor.DataMgmt.CIF.PRED_RIM_SPEED_EXCEEDS_6500;
			s.uiDriveNotes = 1UL << (int)Midelor.DataMgmt.Defines.drbNCMatchedBeltsRequired | (ulong)DriveNoteFlag.IsPowerBand;
			s.uiDriveProblemFlags = 1UL << (int)Midelor.DataMgmt.Defines.dbbTakeupCCNotAchievable | 1UL << (int)Midelor.DataMgmt.Defines.dbbFACTORY_USED_POST_DATE;
			s.uiDRNotes = Midelor.DataMgmt.Nf.NOTE_PULLEY_OVER_50;
			var notes = new NoteList(s);
			Assert.Equal(new Enum[] { DriveCriticalFlag.Over6500, DriveNoteFlag.MatchedBelts, DriveNonCriticalFlag.NoTakeup, DrNonCriticalFlag.Heavy },
				Enumerable.Range(0, notes.Count).Select(i => notes[i].NoteID).ToArray());
			Assert.True(notes[0].isCriticalNote);
			Assert.False(notes[1].isCriticalNote);
			Assert.Equal(4, notes.GetNoteStrings().Where(t => !string.IsNullOrEmpty(t)).Distinct().Count());
		}

		[Fact]
		public void FileFormatErrorPaths()
		{
			string dir = Path.Combine(Path.GetTempPath(), "dfpro-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			var survey = new Survey();
			survey.AddDrive(new DriveProblemBase());

			// A write that fails is not taken for a save (FileManager.Save then sets no file name).
			Assert.ThrowsAny<Exception>(() => survey.Save(new FailingStream()));
			Assert.True(survey.Modified);

			// A file that is no survey reads as none.
			File.WriteAllText(Path.Combine(dir, "junk.df2go"), "not a survey");
			Assert.Null(Survey.Deserialize(Path.Combine(dir, "junk.df2go")));
		}
	}
}
