/*
 * Runs Program's start-up steps against a fresh temporary folder for each test: loading and saving
 * settings, carrying settings and users over from an earlier version folder, checking catalogue
 * expiry, applying site keys and switching the UI language. xUnit creates a new instance for each
 * test, so the field initializers snapshot Program's static paths, its settings and two private
 * static fields before the constructor body redirects the root config path. Dispose writes every
 * snapshot back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Midelor.DFUI;
using Midelor.Shared;
using Midelor.Shared.Security;
using Midelor.Shared.Users;
using DFPro.Tests.Engine;
using DFPro.Tests.Files;
using Xunit;

namespace DFPro.Tests.App
{
	/// <summary>
	/// The program's start path (Program's settings, catalogue status and registration) on temporary folders. Program's
	/// static state is put back afterwards, because other tests start from it.
	/// </summary>
	public class StartPathTests : IDisposable
	{
		/// <summary>
		/// These private static fields are reached through reflection so that tests can force and
		/// read the database-ready flag and put the permissions back.
		/// </summary>
		static readonly FieldInfo DbReady = typeof(Program).GetField("isDBInitialized", BindingFlags.NonPublic | BindingFlags.Static);
		static readonly FieldInfo Permissions = typeof(Program).GetField("userPermissions", BindingFlags.NonPublic | BindingFlags.Static);
		/// <summary>
		/// A hyphen-free GUID keeps each instance's folder apart from other instances and from
		/// earlier runs.
		/// </summary>
		readonly string tmp = Path.Combine(Path.GetTempPath(), "dfpro-start-" + Guid.NewGuid().ToString("N"));
		readonly string appPath = Program.AppPath, userPath = Program.UserConfigPath, rootPath = Program.RootUserConfigPath;
		readonly DisplaySettings settings = Program.ProgramSettings;
		readonly object dbReady = DbReady.GetValue(null), permissions = Permissions.GetValue(null);

		public StartPathTests()
		{
			// Only the root path is redirected here; each test sets UserConfigPath, and AppPath
			// where it needs one, before loading settings.
			Program.RootUserConfigPath = Path.Combine(tmp, "root") + Path.DirectorySeparatorChar;
		}

		public void Dispose()
		{
			Program.AppPath = appPath;
			Program.UserConfigPath = userPath;
			Program.RootUserConfigPath = rootPath;
			Program.ProgramSettings = settings;
			DbReady.SetValue(null, dbReady);
			Permissions.SetValue(null, permissions);
		}

		/// <summary>
		/// Returns tmp/DFPro/&lt;version&gt;/ with a trailing separator, because the code under
		/// test appends file names such as "DFPro.Config" directly.
		/// </summary>
		string VersionFolder(string version)
		{
			string dir = Path.Combine(tmp, "DFPro", version);
			Directory.CreateDirectory(dir);
			return dir + Path.DirectorySeparatorChar;
		}

		[Fact]
		public void FirstStartWritesDefaultsThatTheNextStartReads()
		{
			Program.UserConfigPath = VersionFolder("2.0.0.0");
			// Loading from an empty folder is expected to write the defaults file and to create
			// the root folder. The default unit schemes list US customary first and SI second.
			Program.LoadProgramSettings();

			Assert.True(File.Exists(Program.UserConfigPath + "DFPro.Config"));
			Assert.True(Directory.Exists(Program.RootUserConfigPath));
			Assert.Equal(SharedResources.UnitScheme_USCustomary, Program.ProgramSettings.UnitSchemes.Schemes[0].Name);
			Assert.Equal(SharedResources.UnitScheme_SI, Program.ProgramSettings.UnitSchemes.Schemes[1].Name);

			Program.ProgramSettings.SiteCode = "SITE42";
			Program.SaveProgramSettings();
			// Clearing the settings before reloading makes the second load read the file just
			// saved rather than the object in memory.
			Program.ProgramSettings = null;
			Program.LoadProgramSettings();
			Assert.Equal("SITE42", Program.ProgramSettings.SiteCode);
		}

		[Fact]
		public void NewVersionTakesTheSettingsAndUsersOfTheLastVersionInstalled()
		{
			Program.UserConfigPath = VersionFolder("1.0.0.0");
			Program.LoadProgramSettings();
			Program.ProgramSettings.SiteCode = "OLDSITE";
			Program.SaveProgramSettings();
			var users = new clsUserCollection();
			users.Add(new clsUser { UserID = "Old User" });
			users.SaveUsers(Program.UserConfigPath + "Main.dfu");

			Program.UserConfigPath = VersionFolder("2.0.0.0");
			Program.LoadProgramSettings();

			Assert.Equal("OLDSITE", Program.ProgramSettings.SiteCode);
			Assert.True(File.Exists(Program.UserConfigPath + "DFPro.Config"));
			Assert.Equal("Old User", new clsUserCollection(Program.RootUserConfigPath + "Main.dfu").Item(0).UserID);
		}

		[Fact]
		public void CatalogueExpiringWithinAMonthIsFlaggedButStillOpens()
		{
			Program.UserConfigPath = VersionFolder("2.0.0.0");
			Program.LoadProgramSettings();
			// Builds a catalogue under tmp/app whose expiry date is 25 days from today, formatted
			// as yyyy-MM-dd, which is inside the month the test name refers to.
			string db = EngineTests.Catalogue("UPDATE DBInfo SET ExpireDate=@v;", DateTime.Today.AddDays(25).ToString("yyyy-MM-dd"), Path.Combine(tmp, "app"));
			Program.AppPath = db + "\\";
			// Both flags are reset first, so the assertions show that GetDataBaseAccessor set them
			// itself and that the catalogue still opened despite the near expiry.
			Program.expiresSoon = false;
			DbReady.SetValue(null, false);

			Program.GetDataBaseAccessor();

			Assert.True(Program.expiresSoon);
			Assert.Equal(30, Program.daysToExpire);
			Assert.True((bool)DbReady.GetValue(null));
		}

		/// <summary>
		/// Builds a key for a fixed install number. It carries one switch, numbered by level, and
		/// is valid until a day from now.
		/// </summary>
		static Security SiteKey(int level)
		{
			var sec = new Security();
			sec.InstallCode = sec.GenerateInstallCode(12345, false);
			sec.Switches.Add(new Switch { SwitchNo = level, Value = 1 });
			sec.SiteKey = sec.GenerateSiteKey(sec.InstallCode, DateTime.Now.AddDays(1), false, false);
			return sec;
		}

		[Fact]
		public void SiteKeySwitchesSetTheUserLevelAndReopenTheCatalogue()
		{
			Program.UserConfigPath = VersionFolder("2.0.0.0");
			Program.LoadProgramSettings();

			// The program's own one-day key for a new install (switch 5): the lowest level.
			DbReady.SetValue(null, true);
			// The ready flag is set to true first, so reading false afterwards shows that saving a
			// key makes the catalogue be reopened.
			Program.SaveRegistrationInfo(SiteKey(5));
			Assert.True(Program.ProgramSettings.CheckUserLevel(UserFlags.StandardUser));
			Assert.False(Program.IsPALevelUser);
			Assert.False(Program.ProgramSettings.CheckUserLevel(UserFlags.UseListCost));
			Assert.False((bool)DbReady.GetValue(null));

			// Switch 3 unlocks all (PA), which the version tag shows.
			Program.SaveRegistrationInfo(SiteKey(3));
			Assert.True(Program.IsPALevelUser);
			Assert.True(Program.ProgramSettings.CheckUserLevel(UserFlags.SimulinkExcel));
			Assert.False(Program.IsBrateTiaVersion);
			Assert.Equal("PA ", Program.UserString());
		}

		[Fact]
		public void LanguageMenuOffersGermanWhichRelabelsTheWindowUntilEnglishIsChosen()
		{
			// The UI culture is saved because the language clicks are expected to change it, and
			// finally puts it back for the other tests.
			System.Globalization.CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
			using (DriveWindow w = new DriveWindow())
			try
			{
				// The satellite folders lie beside the program (here the tests' folder).
				Program.AppPath = AppDomain.CurrentDomain.BaseDirectory;
				w.Call("LoadLanguageResources");
				Menu languages = w.Get<MenuItem>("mnuItemLanguages");
				// The menu offers the languages in this order, so MenuItems[1] below is German and
				// MenuItems[0] is English.
				Assert.Equal(new[] { "English", "Deutsch" }, languages.MenuItems.Cast<MenuItem>().Select(m => m.Text));

				w.Call("LanguageMenuItem_Click", languages.MenuItems[1], EventArgs.Empty);
				Assert.Equal("Datei", w.Get<MenuItem>("menuFile").Text);
				Assert.Equal("Auslegen", w.Get<Button>("btnDesign").Text);
				// Besides the menu and button captions, the default drive name is translated as
				// well.
				Assert.Equal("Entwurf 1", w.Form.driveMgr.DriveID);
				Assert.Equal("Hinweise", SharedResources.Notes);                 // the solution list's headers
				Assert.Equal("Invalid design input", SharedResources.InvalidDesignInput);   // untranslated: English

				// The menu is rebuilt in the new language.
				w.Call("LanguageMenuItem_Click", languages.MenuItems[0], EventArgs.Empty);
				Assert.Equal("File", w.Get<MenuItem>("menuFile").Text);
				Assert.Equal("Design 1", w.Form.driveMgr.DriveID);
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = ui;
			}
		}
	}
}
