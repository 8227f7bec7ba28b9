/*
 * Drives the real drive window through its handlers by reflection, on a throwaway catalogue, user
 * folder and settings. DriveWindow snapshots Program's static paths, settings, user, belt data,
 * context and private permissions, points them at a temporary folder, writes a users file with a
 * default user, and opens the window; Dispose closes every form and puts the snapshot back. Modal
 * dialogs are handled by OnOpen and Answer, which poll open forms on a WinForms timer while the
 * handler that opened them waits. Each test then checks the drive manager, survey, files written
 * or settings reloaded from disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.DF.Files;
using Midelor.DFUI;
using Midelor.Shared;
using Midelor.Shared.Users;
using DFPro.Tests.Engine;
using Xunit;
using Settings = Midelor.Shared.Properties.Settings;

namespace DFPro.Tests.Files
{
	/// <summary>
	/// The first drive window, opened as Startup opens it (MyApplicationContext.NewDriveForm), on temporary folders
	/// with the catalogue and a users file holding a default user. Program's static state is put back afterwards.
	/// </summary>
	sealed class DriveWindow : IDisposable
	{
		/// <summary>
		/// Private statics of Program that setup must reset and Dispose must restore, reached by
		/// reflection.
		/// </summary>
		static readonly FieldInfo DbReady = typeof(Program).GetField("isDBInitialized", BindingFlags.NonPublic | BindingFlags.Static);
		static readonly FieldInfo Permissions = typeof(Program).GetField("userPermissions", BindingFlags.NonPublic | BindingFlags.Static);
		/// <summary>
		/// Static, so the catalogue is built once and shared by every window in the run; the
		/// trailing separator matches the other folder paths set below.
		/// </summary>
		static string catalogue;
		/// <summary>
		/// Field initialisers run before the constructor body, so these capture Program's state
		/// before this window changes it; Dispose writes each one back.
		/// </summary>
		readonly string appPath = Program.AppPath, userPath = Program.UserConfigPath, rootPath = Program.RootUserConfigPath, dataPath = Program.DataPath;
		readonly string address = Settings.Default.Midelor_Shared_wsregistration_WSRegistration;
		readonly DisplaySettings settings = Program.ProgramSettings;
		readonly clsUser currentUser = Program.CurrentUser;
		readonly BeltDB belts = Program.BeltData;
		readonly MyApplicationContext context = Program.context;
		readonly object permissions = Permissions.GetValue(null);
		/// <summary>
		/// Users, contacts, settings and saved files of one window all go under this folder,
		/// removed on Dispose.
		/// </summary>
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "dfpro-win-" + Guid.NewGuid().ToString("N"));
		public DriveInput Form;

		public DriveWindow()
		{
			if (catalogue == null)
			{
				catalogue = EngineTests.Catalogue("UPDATE DBInfo SET ExpireDate='2030-01-01';") + Path.DirectorySeparatorChar;
			}
			// No registration service answers (a closed port): the online checks fail at once.
			Settings.Default["Midelor_Shared_wsregistration_WSRegistration"] = "http://127.0.0.1:9/wsregistration.asmx";
			// The catalogue folder becomes the application path, so the window's catalogue is the
			// one built above.
			Program.AppPath = catalogue;
			Program.UserConfigPath = Path.Combine(Dir, "DFPro", "1.0.0.0") + Path.DirectorySeparatorChar;
			Program.RootUserConfigPath = Path.Combine(Dir, "root") + Path.DirectorySeparatorChar;
			Program.DataPath = Dir + "\\";
			Directory.CreateDirectory(Program.UserConfigPath);
			// Clearing settings, user and the DB-ready flag before LoadProgramSettings makes the
			// window load settings from the new user folder and open the catalogue afresh instead
			// of reusing an earlier test's state.
			Program.ProgramSettings = null;
			Program.CurrentUser = null;
			Program.BeltData = new BeltDB();
			DbReady.SetValue(null, false);
			Program.LoadProgramSettings();
			clsUserCollection users = new clsUserCollection();
			// Two users are written to Main.dfu under the root config path with the first as
			// default; the tests expect the window to log that one in.
			foreach (string id in new[] { "Ann Lee", "Bob Ray" })
			{
				clsUser u = new clsUser();
				u.UserID = id;
				u.ContactInfo.RegistrationEmailAddress = id.Replace(' ', '.') + "@example.com";
				users.Add(u);
			}
			users.SetDefault(users.Item(0));
			users.SaveUsers(Program.RootUserConfigPath + "Main.dfu");
			Program.context = new MyApplicationContext();
			// Point.Empty with FormStartPosition.Manual places the window at the top-left of the
			// screen.
			Form = Program.context.NewDriveForm(Point.Empty, FormStartPosition.Manual, false);
		}

		public T Get<T>(string name)
		{
			// Reads a window field by name whether public or not; T must be the field's type or
			// the cast throws.
			return (T)typeof(DriveInput).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		public void Call(string name, params object[] args)
		{
			MethodInfo m = typeof(DriveInput).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			// Parameterless methods get null; others get the arguments given, or (null,
			// EventArgs.Empty) when none are given, fitting the usual sender-and-args handler.
			m.Invoke(Form, m.GetParameters().Length == 0 ? null : args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
		}

		/// <summary>Runs act on each form of type T that opens (modal ones included) until the returned timer is disposed.</summary>
		public static Timer OnOpen<T>(Action<T> act) where T : Form
		{
			// The timer ticks from the UI message loop, so it keeps firing inside a modal dialog's
			// loop; only visible forms are passed, and the list is copied first because act may
			// close them.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate {
				foreach (T f in Application.OpenForms.OfType<T>().Where(f => f.Visible).ToArray())
					act(f);
			};
			t.Start();
			return t;
		}

		/// <summary>Clicks the named button of each message box that opens until the returned timer is disposed.</summary>
		public static Timer Answer(string button)
		{
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate {
				// Message boxes are found by their form type's name, and ampersands are stripped
				// so a mnemonic such as &Yes still matches.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
					foreach (Button b in f.Controls.OfType<Button>().Where(b => b.Text.Replace("&", "") == button))
						b.PerformClick();
			};
			t.Start();
			return t;
		}

		public void Dispose()
		{
			// The open forms are copied before closing, since closing changes
			// Application.OpenForms; a folder still in use is left behind rather than failing the
			// test.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				f.Close();
			try { Directory.Delete(Dir, true); } catch (IOException) { }
			Settings.Default["Midelor_Shared_wsregistration_WSRegistration"] = address;
			Program.AppPath = appPath;
			Program.UserConfigPath = userPath;
			Program.RootUserConfigPath = rootPath;
			Program.DataPath = dataPath;
			Program.ProgramSettings = settings;
			Program.CurrentUser = currentUser;
			Program.BeltData = belts;
			Program.context = context;
			Permissions.SetValue(null, permissions);
			// The catalogue opens again for the permissions put back.
			DbReady.SetValue(null, false);
		}
	}

	public class DriveWindowTests
	{
		/// <summary>
		/// A blank drive with only its ID set; each test adds what it needs.
		/// </summary>
		static DriveProblemBase Drive(string id)
		{
			DriveProblemBase d = new DriveProblemBase();
			d.DriveID = id;
			return d;
		}

		[Fact]
		public void SurveyFileOpensInSurveyViewWhereNewCopyAndDeleteShowTheirDrive()
		{
			using (DriveWindow w = new DriveWindow())
			{
				Assert.Equal("Ann Lee", Program.CurrentUser.UserID);
				Survey s = new Survey();
				s.AddDrive(Drive("Fan A"));
				s.AddDrive(Drive("Fan B"));
				// a whole product line that this catalogue lacks is dropped
				s.DriveList[0].DesiredCrossSections.Add(new CrossSect { Name = "Unknown", ProdLine = new ProductLine("Gone") });
				string file = Path.Combine(w.Dir, "plant.df3srvy");
				Assert.True(FileManager.Save(s, file, true));

				// The window shows the first drive, the New menu sits on the main menu while File
				// is hidden, and the file is listed once in the default user's DFPro recent files
				// in Main.dfu.
				w.Form.ShowSurvey(FileManager.OpenSurvey(file));
				Assert.Equal("Fan A", w.Form.driveMgr.DriveID);
				Assert.Empty(w.Form.driveMgr.DriveProblem.DesiredCrossSections);
				Assert.True(w.Get<MenuItem>("mnuNew").Visible);
				Assert.Same(w.Get<MainMenu>("mainMenu1"), w.Get<MenuItem>("mnuNew").Parent);
				Assert.False(w.Get<MenuItem>("menuFile").Visible);
				Assert.Equal(file, new clsUserCollection(Program.RootUserConfigPath + "Main.dfu").Item(0).RecentFiles["DFPro"].Single().Filename);

				// The panels edit the drive shown.
				Func<object> motor = () => DriveWindow.Field<object>(w.Get<MotorControl>("motorControl1"), "driveMgr");
				w.Call("menuNewDrive_Click");
				// New drives are named by position: with two drives already, the new one is
				// Design_n filled with 3.
				Assert.Equal(string.Format(SharedResources.Design_n, 3), w.Form.driveMgr.DriveID);
				// The motor panel keeps its own driveMgr, which must follow the window's after
				// each change of drive.
				Assert.Same(w.Form.driveMgr, motor());
				w.Call("menuCopyDrive_Click");
				Assert.Equal(4, w.Form.survey.DriveList.Count);
				Assert.Same(w.Form.survey.DriveList[3], w.Form.driveMgr.DriveProblem);
				Assert.Same(w.Form.driveMgr, motor());
				// The copy's pulley sizes are its own.
				w.Form.driveMgr.DRSize.Dia.Value = 7.5;
				// The copy is the fourth drive and its source the third, so the source's diameter
				// must not follow the copy's.
				Assert.NotEqual(7.5, w.Form.survey.DriveList[2].DRSize.Dia.Value);
				// Two answering timers run during delete: one confirms with Yes, the other
				// dismisses any OK message that follows.
				using (DriveWindow.Answer("Yes"))
				using (DriveWindow.Answer("OK"))
					w.Call("menuDeleteDrive_Click");
				// With the fourth drive gone, the window shows the last remaining one, at index 2.
				Assert.Equal(3, w.Form.survey.DriveList.Count);
				Assert.Same(w.Form.survey.DriveList[2], w.Form.driveMgr.DriveProblem);
				Assert.Same(w.Form.driveMgr.DriveProblem, ((DrivePropertyManager)motor()).DriveProblem);
			}
		}

		[Fact]
		public void SurveySavedFromSurveyViewIsWrittenAndReopenedAsASurvey()
		{
			using (DriveWindow w = new DriveWindow())
			{
				w.Call("mnuNewSurvey_Click");
				// The save dialog is answered by BatchProcessorTests.Answer with a base name under
				// the test folder; the survey must land as plant.df3srvy.
				using (DFPro.Tests.Batch.BatchProcessorTests.Answer(new System.Collections.Generic.List<string>(), Path.Combine(w.Dir, "plant")))
					w.Call("menuSaveDrive_Click");
				string file = Path.Combine(w.Dir, "plant.df3srvy");
				Assert.True(File.Exists(file));
				Assert.True(FileManager.OpenSurvey(file).IsSurvey);
			}
		}

		[Fact]
		public void DriveSavedWithSolutionsOpensWithItsSummaryAndSavesOverItsFile()
		{
			using (DriveWindow w = new DriveWindow())
			{
				DrivePropertyManager dpm = new DrivePropertyManager(Drive("Fan 5"));
				dpm.PowerValueNominal = 5;
				dpm.SetSpeedRatio(2, false, 2);
				dpm.SetCDValues(18, 21, 24);
				dpm.DesiredCrossSections.Add(Program.BeltData.FindCrossSect("Super V", "B"));
				// The drive is solved before saving; after reopening, the same three solutions and
				// exactly one SolutionSummary form must be there.
				dpm.dpmDSProblemSolution = Program.ProcessProblem(dpm, DesignTypeFlags.NewDesign);
				Assert.Equal(3, dpm.dpmDSProblemSolution.DriveSolutions.Count);
				Survey s = new Survey();
				s.AddDrive(dpm.DriveProblem);
				string file = Path.Combine(w.Dir, "fan.dfp");
				Assert.True(FileManager.Save(s, file, false));

				w.Form.ShowSurvey(FileManager.OpenSurvey(file));
				Assert.Equal("Fan 5", w.Form.driveMgr.DriveID);
				Assert.Equal(3, w.Form.driveMgr.dpmDSProblemSolution.DriveSolutions.Count);
				Assert.Single(Application.OpenForms.OfType<SolutionSummary>());
				Assert.True(FileManager.Save(w.Form.survey, file, true));
				// Opened again from the recent files.
				using (DriveWindow.OnOpen<Midelor.WinControls.RecentFilesForm>(f => f.Controls.OfType<Button>().Single().PerformClick()))
					w.Call("menuRecentFiles_Click");
				// The recent files dialog's only button must reopen the saved file into the
				// window.
				Assert.Equal(file, w.Form.survey.FileName);
				Assert.Equal(3, w.Form.driveMgr.dpmDSProblemSolution.DriveSolutions.Count);
			}
		}

		[Fact]
		public void NotesAreAddedEditedAndRemovedOnce()
		{
			using (DriveWindow w = new DriveWindow())
			{
				string text = "Belt squeals";
				// The lambda reads text when each dialog opens, so changing text later changes
				// what the edit dialog receives.
				using (DriveWindow.OnOpen<DriveInfoNote>(f => {
					f.Controls.OfType<TextBox>().Single().Text = text;
					f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
				}))
				{
					w.Call("btnAddNote_Click");
					Assert.Equal("Belt squeals", w.Form.driveMgr.Notes.Single().Note);
					// Focus passing through the notes text box adds nothing.
					w.Call("DriveInput_Activated");
					TextBox box = w.Get<TextBox>("txtNotes");
					// LostFocus is raised twice by hand, and the notes must still number one.
					w.Call("Control_LostFocus", box, EventArgs.Empty);
					w.Call("Control_LostFocus", box, EventArgs.Empty);
					Assert.Single(w.Form.driveMgr.Notes);
					text = "Belt squeals, retensioned";
					// Editing works on the selected list entry, so the first note is selected
					// before the edit.
					w.Get<ListBox>("lstUserNotes").SelectedIndex = 0;
					w.Call("btnEditNote_Click");
					Assert.Equal("Belt squeals, retensioned", w.Form.driveMgr.Notes.Single().Note);
				}
				// Runs after the dialog timer is disposed and acts on the note still selected.
				w.Call("btnRemoveNote_Click");
				Assert.Empty(w.Form.driveMgr.Notes);
			}
		}

		[Fact]
		public void SettingsChangedInTheSessionAreKeptForTheNextStart()
		{
			using (DriveWindow w = new DriveWindow())
			{
				// A scheme made in Units of Measure, then SI picked in the window's scheme list.
				using (DriveWindow.OnOpen<Midelor.WinControls.UnitSchemeMgmt>(f => {
					ComboBox name = DriveWindow.Field<ComboBox>(f, "cboSelectedScheme");
					name.SelectedIndex = -1;
					name.Text = "Shop";
					f.GetType().GetMethod("cboSelectedScheme_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { name, EventArgs.Empty });
					((UnitScheme)DriveWindow.Field<PropertyGrid>(f, "pgScheme").SelectedObject).CDUnits = Midelor.Shared.Units.LengthUnitType.ft;
					DriveWindow.Field<Button>(f, "cmdSave").PerformClick();
					DriveWindow.Field<Button>(f, "cmdOK").PerformClick();
				}))
					w.Call("UnitsmenuItem_Click");
				Assert.Equal("Shop", w.Form.driveMgr.DisplayUnits.Name);
				ComboBox schemes = w.Get<ComboBox>("cboSelectedScheme");
				Assert.Equal("Shop", schemes.Text);
				// Index 1 of the window's scheme list is the one expected to be SI.
				schemes.SelectedIndex = 1;
				w.Call("cboSelectedScheme_SelectionChangeCommitted");
				Assert.Equal(SharedResources.UnitScheme_SI, w.Form.driveMgr.DisplayUnits.Name);
				// The first languages entry is the one expected to give the English culture
				// checked after reload.
				MenuItem english = w.Get<MenuItem>("mnuItemLanguages").MenuItems[0];
				w.Call("LanguageMenuItem_Click", english, EventArgs.Empty);
				using (DriveWindow.OnOpen<Options>(f => {
					((PropertyGrid)f.Controls[0]).SelectedObject.GetType().GetProperty("BackgroundImage").SetValue(Program.ProgramSettings, DisplaySettings.BackgroundImageType.None);
					f.Close();
				}))
					w.Call("menuToolsOptions_Click");
				Assert.Null(w.Form.BackgroundImage);
				// The window is closed and settings are then loaded again from the user folder, so
				// each assert below reads what outlived the session.
				w.Form.Close();
				Program.ProgramSettings = null;
				Program.LoadProgramSettings();
				Assert.Equal(SharedResources.UnitScheme_SI, Program.ProgramSettings.displayunitscheme.Name);
				Assert.Equal(Midelor.Shared.Units.LengthUnitType.ft, Program.ProgramSettings.UnitSchemes.FindScheme("Shop").CDUnits);
				Assert.Equal(new System.Globalization.CultureInfo("en").LCID, Program.ProgramSettings.CultureID);
				Assert.False(Program.ProgramSettings.CreateTraceLog);
				Assert.Equal(DisplaySettings.BackgroundImageType.None, Program.ProgramSettings.BackgroundImage);
			}
		}

		[Fact]
		public void ContactInformationIsKeptInTheContactsFileAndCancelChangesNothing()
		{
			using (DriveWindow w = new DriveWindow())
			{
				// Sets title, first name and company, then ends the dialog with the button whose
				// DialogResult is the one asked for.
				Action<ContactEdit, string, DialogResult> fill = (f, company, result) => {
					DriveWindow.Field<TextBox>(f, "txtAppTitle").Text = "Pump 2";
					DriveWindow.Field<TextBox>(f, "txtFirst").Text = "Bob";
					DriveWindow.Field<TextBox>(f, "txtCompany").Text = company;
					f.Controls.OfType<Button>().First(b => b.DialogResult == result).PerformClick();
				};
				using (DriveWindow.OnOpen<ContactEdit>(f => fill(f, "Plant Co", DialogResult.OK)))
					w.Call("menuContactInfo_Click");
				// The title field becomes the drive ID, and the company goes to the survey's
				// contact info.
				Assert.Equal("Pump 2", w.Form.driveMgr.DriveID);
				Assert.Equal("Plant Co", w.Form.survey.ContactInfo.Company);
				int saved = -1;
				using (DriveWindow.OnOpen<ContactEdit>(f => {
					saved = DriveWindow.Field<ComboBox>(f, "cboSaved").Items.Count;
					fill(f, "Other Co", DialogResult.Cancel);
				}))
					w.Call("menuContactInfo_Click");
				// The contact kept by the first OK is the single saved entry offered when the
				// dialog opens again.
				Assert.Equal(1, saved);
				// Cancel leaves both the survey and Contacts.dfu without the second company.
				Assert.Equal("Plant Co", w.Form.survey.ContactInfo.Company);
				string contacts = File.ReadAllText(Path.Combine(w.Dir, "Contacts.dfu"));
				Assert.Contains("Plant Co", contacts);
				Assert.DoesNotContain("Other Co", contacts);
			}
		}

		[Fact]
		public void ChangeUserLogsInAnotherUserAndKeepsTheDefault()
		{
			using (DriveWindow w = new DriveWindow())
			{
				using (DriveWindow.OnOpen<Midelor.WinControls.FrmUserMain>(f => {
					// Index 2 of the dialog's user list is the entry expected to be the second
					// user.
					DriveWindow.Field<ListBox>(f, "lstUsers").SelectedIndex = 2;
					DriveWindow.Field<Button>(f, "cmdSelectUser").PerformClick();
				}))
					w.Call("menuChangeUser_Click");
				// The second user is logged in while Main.dfu keeps the first as default.
				Assert.Equal("Bob Ray", Program.CurrentUser.UserID);
				Assert.Equal("Ann Lee", new clsUserCollection(Program.RootUserConfigPath + "Main.dfu").DefaultUser.UserID);
			}
		}

		[Fact]
		public void AboutAndContactUsCarryTheUserAndVersions()
		{
			using (DriveWindow w = new DriveWindow())
			{
				string about = null, title = null;
				// The About text and title are read and the form closed from the timer, so the
				// handler can return.
				using (DriveWindow.OnOpen<AboutForm>(f => { about = f.Controls.OfType<TextBox>().Single().Text; title = f.Text; f.Close(); }))
					w.Call("menuHelpAbout_Click");
				Assert.Equal("About " + Program.Name, title);
				Assert.Contains("Ann Lee", about);
				Assert.Contains(Program.GetDataBaseAccessor().GetExpireDate(), about);

				// The desktop's handler is a script here that writes down the address it gets.
				string bin = Path.Combine(w.Dir, "bin"), got = Path.Combine(w.Dir, "address");
				Directory.CreateDirectory(bin);
				File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s' \"$1\" > " + got + ".part && mv " + got + ".part " + got + "\n");
				System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
				string path = Environment.GetEnvironmentVariable("PATH");
				Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
				try
				{
					w.Call("menuHelpContactUs_Click");
					// Polls at most 50 times at 100 ms, about five seconds, for the launched
					// handler to write its file.
					for (int i = 0; i < 50 && !File.Exists(got); i++)
						System.Threading.Thread.Sleep(100);
				}
				finally { Environment.SetEnvironmentVariable("PATH", path); }
				string mail = File.ReadAllText(got);
				Assert.StartsWith("mailto:designsoftwaresupport@vendor.example?", mail);
				// The text after &body=, six characters long, unescaped, must equal the About
				// text.
				Assert.Equal(about.Trim(), Uri.UnescapeDataString(mail.Substring(mail.IndexOf("&body=") + 6)).Trim());
			}
		}

		[Fact]
		public void MissingDamagedOrCancelledFileLeavesTheWindowAsItWas()
		{
			using (DriveWindow w = new DriveWindow())
			{
				DrivePropertyManager shown = w.Form.driveMgr;
				string damaged = Path.Combine(w.Dir, "damaged.dfp");
				// A short file that is not a survey.
				File.WriteAllBytes(damaged, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
				// Each failed open reports through an error form or a message box; the timers
				// close them so ShowSurvey returns with the window unchanged.
				using (DriveWindow.OnOpen<ErrorForm>(f => f.Close()))
				using (DriveWindow.Answer("OK"))
				{
					w.Form.ShowSurvey(FileManager.OpenSurvey(Path.Combine(w.Dir, "missing.dfp")));
					w.Form.ShowSurvey(FileManager.OpenSurvey(damaged));
				}
				// The open dialog is cancelled.
				Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
				// all is declared first so the lambda can call itself, listing every nested
				// control.
				all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
				using (DriveWindow.OnOpen<Form>(f => {
					// Only the Cancel button of a form of type DialogForm is clicked; other forms
					// opened meanwhile are left alone.
					foreach (Button b in all(f).OfType<Button>().Where(b => f.GetType().Name == "DialogForm" && b.Text == "Cancel"))
						b.PerformClick();
				}))
					w.Call("menuOpenDrive_Click");
				Assert.Same(shown, w.Form.driveMgr);
				// Neither failed open nor the cancelled dialog adds a recent file.
				Assert.Empty(Program.CurrentUser.RecentFiles);
			}
		}

		[Fact]
		public void PricingTableAddedIsKept()
		{
			using (DriveWindow w = new DriveWindow())
			{
				using (DriveWindow.OnOpen<EditPricingScheme>(f => {
					// Makes a new scheme and adds one Super V row for section B with vendor
					// discount 0.5 and customer markup 0.3, kept with OK.
					f.Controls.OfType<Button>().First(b => b.Text == SharedResources.EditPricingScheme_cmdNew).PerformClick();
					DataGridView grid = f.Controls.OfType<DataGridView>().Single();
					grid.Rows.Add("B", "Super V", "0.5", "0.3");
					f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
				}))
					w.Call("menuPricing_Click");
				// Settings are loaded again and the last scheme taken, so the new one must have
				// been written and appended.
				Program.ProgramSettings = null;
				Program.LoadProgramSettings();
				Midelor.Shared.Pricing.PricingScheme added = Program.ProgramSettings.PricingSchemes.Schemes.Last();
				Assert.StartsWith(SharedResources.Pricing_NewPricingScheme, added.Name);
				Assert.Equal(0.5, added.Belts["Super V"].VendorDiscount);
				Assert.Equal(0.3, added.Belts["Super V"].CustomerMarkup);
			}
		}

		[Fact]
		public void MarketPickerAndDiagnosticsShowForTheirUserLevels()
		{
			using (DriveWindow w = new DriveWindow())
			{
				// At the starting user level the market picker is hidden.
				Assert.False(w.Get<Control>("cboProductMarket").Visible);
				// The test's own settings give the levels that have them.
				Program.ProgramSettings.MaxUserType = UserFlags.DiagPAUser;
				Program.ProgramSettings.UserType = UserFlags.DiagPAUser;
				// A roller chain drive counts as one with a known belt.
				CrossSect chain = Program.BeltData.FindCrossSect("ANSI Roller Chain", "T40");
				DriveProblemBase d = Drive("Conveyor");
				d.DesiredCrossSections.Add(chain);
				d.KnownXSect = chain;
				d.RollerChain = d.KnownBelt = true;
				Survey s = new Survey();
				s.AddDrive(d);
				w.Form.ShowSurvey(s);
				// At the diagnostic level the diagnostics box shows, and checking it sets
				// DumpDiagnostices on the drive manager.
				CheckBox diag = w.Get<CheckBox>("checkBoxDiagDump");
				Assert.True(diag.Visible);
				diag.Checked = true;
				Assert.True(w.Form.driveMgr.DumpDiagnostices);

				Midelor.WinControls.EnumPickerCombo market = w.Get<Midelor.WinControls.EnumPickerCombo>("cboProductMarket");
				Assert.True(market.Visible);
				// Committing a new market updates the current user and the default user in
				// Main.dfu, and the drive shown is replaced, so its ID differs.
				market.SetSelectedValue((int)ProductMarkets.Europe);
				string id = w.Form.driveMgr.DriveID;
				w.Call("cboProductMarket_SelectionChangeCommitted");
				Assert.Equal(ProductMarkets.Europe, Program.CurrentUser.ProductMarket);
				Assert.Equal(ProductMarkets.Europe, new clsUserCollection(Program.RootUserConfigPath + "Main.dfu").DefaultUser.ProductMarket);
				Assert.NotEqual(id, w.Form.driveMgr.DriveID);
			}
		}
	}
}
