/*
 * Builds throwaway SQLite catalogues from the shipped SQL script, optionally altered by extra SQL,
 * and checks the drive engine and the database accessor against them. Catalogue writes the
 * database file, Load reads it into a DFMainDB without the accessor's date checks, and Solve feeds
 * one drive problem row and one product line into Equations.ProcessProblemSet. Find then picks a
 * solution by its belt and pulley part numbers. Catalogue is internal so other test classes reuse
 * it, and each call without a db argument writes a new folder, so tests never share a database.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Midelor.DataMgmt;
using Midelor.WWDFService;
using Mono.Data.Sqlite;
using Xunit;

namespace DFPro.Tests.Engine
{
	public class EngineTests
	{
		// Builds a catalogue from the shipped script in db (a new folder when null), then runs extra SQL on it.
		internal static string Catalogue(string extraSql = null, object value = null, string db = null)
		{
			// Walks up from the test binary's folder until one holds the catalogue script; if no
			// ancestor does, GetDirectoryName ends at null and Path.Combine throws.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "004_Midelor", "catalogue", "WWDFDB.sql")))
				dir = Path.GetDirectoryName(dir);
			db = db ?? Path.Combine(Path.GetTempPath(), "dfpro-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(db);
			using (var con = new SqliteConnection("Data Source=" + Path.Combine(db, "WWDFDB.DFX")))
			{
				con.Open();
				var cmd = con.CreateCommand();
				// Script and extra SQL run as one command, so the extra statements act on the
				// fully built tables; a null extraSql leaves the catalogue as shipped.
				cmd.CommandText = File.ReadAllText(Path.Combine(dir, "004_Midelor", "catalogue", "WWDFDB.sql")) + (extraSql ?? "");
				// Binds the single value the extra SQL refers to as @v, as in the DELETE and
				// UPDATE catalogues built below.
				cmd.Parameters.AddWithValue("@v", value);
				cmd.ExecuteNonQuery();
			}
			return db;
		}

		// The catalogue loaded without InitDB, so that no expiry check depends on today's date.
		static DFMainDB Load(string dir)
		{
			var db = new DFMainDB();
			using (var con = new SqliteConnection("Data Source=" + Path.Combine(dir, "WWDFDB.DFX")))
			{
				con.Open();
				db.ReadInfo(con);
				// Serialize returns the read status; anything other than ReadEverything means a
				// table failed to load, and the test stops here.
				Assert.Equal("ReadEverything", db.Serialize(con, dir, true));
			}
			return db;
		}

		// 5 hp at 1750 rpm, ratio 2 (+-2 %), centre distance between cdMin and cdMax.
		static DSProblemSolution Solve(DFMainDB db, ulong flags, double cdMin, double cdMax, string pl, string xs)
		{
			var ps = new DSProblemSolution();
			var dp = ps.DriveProblems.NewDriveProblemsRow();
			dp.iProblemNumber = 1;
			dp.uiProblemFlags = flags;
			dp.dDRHP = 5; dp.dDRRPM = 1750; dp.dMotorRPM = 1750;
			// A 2 % band around ratio 2: 2 × 0.98 = 1.96 and 2 × 1.02 = 2.04.
			dp.dSpeedRatio = 2; dp.dMinSpeedRatio = 1.96; dp.dMaxSpeedRatio = 2.04;
			dp.dMinCenterDistance = cdMin; dp.dMaxCenterDistance = cdMax;
			dp.dVBSF = 1.2; dp.dSBSF = 1.2; dp.dGearBoxRatio = 1; dp.dGBEfficiency = 1;
			ps.DriveProblems.AddDriveProblemsRow(dp);
			ps.ProblemProductLines.AddProblemProductLinesRow(dp, pl, xs, "North America");
			new Equations().ProcessProblemSet(ps, db);
			return ps;
		}

		/// <summary>
		/// Bit 10, which FlagIntIsBitIndexUlongIsMask shows equals DF_Problem_Flags.BUSH_AUTO;
		/// callers pass it as the whole flag word.
		/// </summary>
		const ulong BushDontCare = 1UL << 10;

		static DSProblemSolution.DriveSolutionsRow Find(DSProblemSolution ps, string belt, string dr, string dn)
		{
			return ps.DriveSolutions.Cast<DSProblemSolution.DriveSolutionsRow>().FirstOrDefault(s => s.CatalogHeaderRowBySelectedBeltOne.sPartNumber == belt &&
				s.CatalogHeaderRowBySelectedDRPulley.sPartNumber == dr && s.CatalogHeaderRowBySelectedDNPulley.sPartNumber == dn);
		}

		[Fact]
		public void VBeltDriveIsSolvedWithTwoB61Belts()
		{
			var ps = Solve(Load(Catalogue()), BushDontCare, 18, 24, "Super V", "B");
			var s = Find(ps, "B61", "2B50Q", "2B100Q");
			Assert.NotNull(s);
			Assert.Equal(2, s.iNumberofBeltsOne);
			// Checked to two decimal places, matching the rounded values in the drive summary
			// strings.
			Assert.Equal(19.56, s.dActualCenterDistance, 2);
			Assert.Equal(6.18, s.dActualHP, 2);
		}

		[Fact]
		public void SynchronousDriveIsSolvedWithOneBelt()
		{
			var ps = Solve(Load(Catalogue()), BushDontCare, 12, 20, "PowerGrip GT", "8MGT");
			var s = Find(ps, "8MGT-1200-50", "P30-8MGT-50T", "P60-8MGT-50T");
			Assert.NotNull(s);
			Assert.True(s.bIsSynch);
			Assert.Equal(1, s.iNumberofBeltsOne);
			Assert.Equal(16.47, s.dActualCenterDistance, 2);
			Assert.Equal(0UL, s.uiCriticalFlags);
		}

		[Fact]
		public void StaticTensionCarriesTheLoadAndSyncBeltWeighsAsCatalogued()
		{
			var db = Load(Catalogue());
			Assert.InRange(Find(Solve(db, BushDontCare, 18, 24, "Super V", "B"), "B61", "2B50Q", "2B100Q").dStaticTension, 20, 60);
			var ps = Solve(db, BushDontCare, 12, 20, "PowerGrip GT", "8MGT");
			Assert.Equal(0.24, ps.CatalogHeader.FindBysProductNumber(Find(ps, "8MGT-1200-50", "P30-8MGT-50T", "P60-8MGT-50T").sSelectedBeltOne).dTotalWeight, 2);
		}

		[Fact]
		public void DesignThatThrowsIsNotKept()
		{
			// Without take-up rows CalculateInstallTU reads past the table and throws.
			var ps = Solve(Load(Catalogue("DELETE FROM EngConst_Belt_InstTU WHERE Name=@v;", "BENG_B")), BushDontCare, 18, 24, "Super V", "B");
			// The design whose take-up calculation throws is dropped rather than kept half filled,
			// leaving the solution table empty.
			Assert.Equal(0, ps.DriveSolutions.Count);
		}

		[Fact]
		public void NoBushingChoiceGivesNoSolution()
		{
			// Flags 0 leave the bushing bit out, and the engine then returns no solutions for the
			// same drive.
			Assert.Equal(0, Solve(Load(Catalogue()), 0, 18, 24, "Super V", "B").DriveSolutions.Count);
		}

		[Fact]
		public void FlagIntIsBitIndexUlongIsMask()
		{
			// An int argument is a bit index and a ulong is a mask: index 10 gives 1024, the note
			// mask then adds bit 1, and clearing index 10 leaves 2.
			ulong f = 0;
			Util.SetFlag(ref f, 10);
			Assert.Equal(1UL << 10, f);
			Assert.True(Util.TestFlag(f, (ulong)DF_Problem_Flags.BUSH_AUTO));
			Assert.False(Util.TestFlag(f, (int)DFProblemFlags.Fixed));   // bit 36, a known belt width: not set
			Assert.False(Util.TestFlag(f, DF_Values.DF_FIXED_CENTER));    // 0 mask: never set
			Util.SetFlag(ref f, Nf.NOTE_NON_STOCK_PULLEY);
			Util.ClearFlag(ref f, 10);
			Assert.Equal(2UL, f);
		}

		static int Init(string dir)
		{
			// InitDB's own return value is ignored; the outcome is read back through
			// GetServiceStatus.
			DFDataBaseAccessor.InitDB(dir, "4.0207", "test", false, false, false, false, "4.2.7.0");
			return new DFDataBaseAccessor().GetServiceStatus();
		}

		static string Expiring(DateTime d)
		{
			// Invariant year-month-day formatting keeps the stored ExpireDate independent of the
			// machine's culture.
			return Catalogue("UPDATE DBInfo SET ExpireDate=@v;", d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
		}

		[Fact]
		public void InitDBStatusCodes()
		{
			// A far expiry gives status 0 and a full read; expiry 5, 15 and 25 days out gives 10,
			// 20 and 30, yesterday gives -75, and both fixed dates below are expected to give -88.
			Assert.Equal(0, Init(Expiring(new DateTime(2030, 1, 1))));
			Assert.Equal("ReadEverything", new DFDataBaseAccessor().GetDBReadStatus());
			Assert.Equal(10, Init(Expiring(DateTime.Today.AddDays(5))));
			Assert.Equal(20, Init(Expiring(DateTime.Today.AddDays(15))));
			Assert.Equal(30, Init(Expiring(DateTime.Today.AddDays(25))));
			Assert.Equal(-75, Init(Expiring(DateTime.Today.AddDays(-1))));
			Assert.Equal(-88, Init(Expiring(new DateTime(2030, 6, 1))));
			Assert.Equal(-88, Init(Expiring(new DateTime(2008, 12, 31))));
			// A folder with no catalogue file at all.
			Assert.Equal(-98, Init(Path.Combine(Path.GetTempPath(), "dfpro-none")));
			// Each damaged catalogue drops or alters one table to reach its own code; the read
			// status afterwards names the table that failed.
			Assert.Equal(-97, Init(Catalogue("DROP TABLE DBInfo;")));
			Assert.Equal(-78, Init(Catalogue("UPDATE DBInfo SET DBVersion=@v;", "0.50")));
			Assert.Equal(-95, Init(Catalogue("DROP TABLE EngConst_K;")));
			Assert.Equal(-96, Init(Catalogue("DROP TABLE BoldParts;")));
			Assert.Contains("BoldParts", new DFDataBaseAccessor().GetDBReadStatus());
		}
	}
}
