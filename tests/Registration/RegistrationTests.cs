/*
 * Runs a local registration service process on a free loopback port, seeds its data directory with
 * release, licence, change-log and contact files, and points the program's two service address
 * settings at it for the life of one shared xUnit class fixture. The tests drive the program's
 * registration, update, proxy, licence viewer, catalogue expiry and mail paths against that
 * process. Windows Forms timers poll for the dialogs those paths open and answer them. Point
 * redirects the registration address during a test, to port 9 or to a port just closed, so the
 * service cannot be reached, and the test then points it back. Program statics and settings are
 * saved first and restored in finally blocks or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.DFUI;
using Midelor.Shared;
using Midelor.Shared.Region;
using Midelor.Shared.Security;
using Midelor.Shared.Update;
using Midelor.Shared.Users;
using Midelor.Shared.Users.Registration;
using Midelor.WinControls;
using Midelor.WWDFService;
using SimpleMAPIdotNET;
using DFPro.Tests.Engine;
using Xunit;
using Settings = Midelor.Shared.Properties.Settings;

namespace DFPro.Tests.Registration
{
	/// <summary>
	/// The registration service stand-in (stubs/RegistrationService) run on a free loopback port with its own data,
	/// and the program's service address settings pointed at it while the tests run.
	/// </summary>
	public sealed class RegistrationService : IDisposable
	{
		public const string Program = "DFPro";
		/// <summary>
		/// A GUID in "N" format (32 hex digits, no dashes) gives each fixture its own temp
		/// directory. Dispose deletes the whole tree.
		/// </summary>
		public readonly string Data = Path.Combine(Path.GetTempPath(), "dfpro-reg-" + Guid.NewGuid().ToString("N"));
		public readonly int Port;
		readonly Process process;
		/// <summary>
		/// The settings' values from before the constructor overwrote them; Dispose writes them
		/// back.
		/// </summary>
		readonly string oldAddress, oldDordaNo;

		public RegistrationService()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Climbs from the test binaries to the directory holding DFPro.sln. TrimEnd makes
			// GetDirectoryName drop the last directory rather than only the trailing separator. If
			// no ancestor has the file, GetDirectoryName returns null at the root and Path.Combine
			// throws.
			while (!File.Exists(Path.Combine(dir, "DFPro.sln")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			// The Debug build of the stub must exist beforehand; the assert fails with the missing
			// path as its message.
			string exe = Path.Combine(dir, "stubs", "RegistrationService", "bin", "Debug", "RegistrationService.exe");
			Assert.True(File.Exists(exe), exe + " is not built");
			Directory.CreateDirectory(Data);
			File.WriteAllText(Path.Combine(Data, "releases.xml"), "<releases>" +
				"<release program='DFPro' version='2.0.0.0' required='false' license='old.rtf' />" +
				"<release program='DFPro' version='2.1.0.0' required='true' license='license.rtf' changelog='changes.rtf' /></releases>");
			File.WriteAllText(Path.Combine(Data, "license.rtf"), @"{\rtf1\ansi Licence 2.1: use on one machine.\par}");
			File.WriteAllText(Path.Combine(Data, "changes.rtf"), @"{\rtf1\ansi 2.1: sync belts added.\par}");
			// The single contact the e-mail lookup test expects to match; its first name and
			// company are asserted there.
			File.WriteAllText(Path.Combine(Data, "contacts.xml"), "<contacts><contact FirstName=\"Ann\" LastName=\"Lee\" " +
				"RegistrationEmailAddress=\"ann@example.com\" DisplayEmailAddress=\"ann@example.com\" Company=\"Acme\" Title=\"\" " +
				"PhoneNum=\"555\" FaxNum=\"\" Address1=\"1 Main St\" Address2=\"\" City=\"Denver\" ZipCode=\"80202\" CountryCode=\"US\" " +
				"CountryMarket=\"North America\" DateModified=\"2026-01-01T00:00:00\"/></contacts>");

			// Binding port 0 lets the OS pick a free port. The listener is stopped so the child
			// process can bind the same number.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// Runs the stub under mono with the port, the data directory and a flag. Standard
			// input is redirected so that closing it in Dispose can end the process.
			process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + Data + "\" --until-stdin-closes")
				{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
			// Blocks until the child writes its first line, which is taken as its sign that it is
			// listening. Null means it exited before writing anything.
			Assert.NotNull(process.StandardOutput.ReadLine());

			// Saved before Point and the next line overwrite them.
			oldAddress = Settings.Default.Midelor_Shared_wsregistration_WSRegistration;
			oldDordaNo = Settings.Default.Midelor_Shared_DordaNo_Design_Flex_Software_Interaction;
			Point("wsregistration.asmx");
			Settings.Default["Midelor_Shared_DordaNo_Design_Flex_Software_Interaction"] = "http://127.0.0.1:" + Port + "/gatessoftware.cfc";
		}

		/// <summary>Points the registration service address at a path of the stand-in (or, with port, elsewhere).</summary>
		public void Point(string path, int port = 0)
		{
			// A port of 0 means the fixture's own port. For example, Point("wsregistration.asmx",
			// 9) sends registration calls to loopback port 9.
			Settings.Default["Midelor_Shared_wsregistration_WSRegistration"] = "http://127.0.0.1:" + (port == 0 ? Port : port) + "/" + path;
		}

		public void Dispose()
		{
			// Settings go back before the process stops, so nothing later in the run uses the
			// stub's address.
			Settings.Default["Midelor_Shared_wsregistration_WSRegistration"] = oldAddress;
			Settings.Default["Midelor_Shared_DordaNo_Design_Flex_Software_Interaction"] = oldDordaNo;
			// Closing stdin asks the stub to exit. It gets 5 seconds before being killed. The data
			// directory is deleted only after the process is gone and no longer holds its files.
			process.StandardInput.Close();
			if (!process.WaitForExit(5000))
				process.Kill();
			process.Dispose();
			Directory.Delete(Data, true);
		}
	}

	/// <summary>
	/// xUnit builds one RegistrationService for all tests in this class, passes it to each test
	/// instance, and disposes it after the last test.
	/// </summary>
	public class RegistrationTests : IClassFixture<RegistrationService>
	{
		readonly RegistrationService service;

		public RegistrationTests(RegistrationService service)
		{
			this.service = service;
		}

		/// <summary>
		/// Reads a private instance field by name. GetField on the runtime type does not return
		/// private fields declared in base classes, so the name must belong to the concrete class.
		/// A wrong name gives a NullReferenceException, and a wrong T gives an
		/// InvalidCastException.
		/// </summary>
		static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>Runs the action once on the first dialog of type T (for Form, one whose type is named so) that the test's click opens.</summary>
		static Timer OnDialog<T>(Action<T> action, string name = "MessageBox") where T : Form
		{
			// A Windows Forms timer ticks on the UI thread, and only while a message loop pumps,
			// such as the modal loop of the dialog the test's call opens. The timer stops before
			// running the action, so the action runs at most once.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate {
				// For T = Form the type-name filter applies, with "MessageBox" as the default. For
				// a specific T the name parameter is ignored.
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (typeof(T) != typeof(Form) || x.GetType().Name.Contains(name)));
				if (f != null) { t.Stop(); action(f); }
			};
			t.Start();
			return t;
		}

		/// <summary>Answers each message box the test's call shows with OK or Yes, noting its caption.</summary>
		static Timer AnswerMessages(List<string> captions)
		{
			// seen.Add returns false for a form already handled, so a box still visible on a later
			// tick is not counted or clicked again.
			HashSet<Form> seen = new HashSet<Form>();
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate {
				// ToList takes a snapshot first, because clicking closes forms and changes
				// OpenForms while it is being enumerated.
				foreach (Form f in Application.OpenForms.OfType<Form>().Where(x => x.Visible && x.GetType().Name.Contains("MessageBox") && seen.Add(x)).ToList())
				{
					captions.Add(f.Text);
					// Mnemonic ampersands are stripped before comparing. First throws inside the
					// tick if a box has neither an OK nor a Yes button.
					f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
				}
			};
			t.Start();
			return t;
		}

		/// <summary>The codes UpdateRegistration makes on a first run: new install code, switch 5, key for one day.</summary>
		static Security FirstRunCodes()
		{
			// Each call builds a fresh Security, so a test can keep its own codes and compare them
			// after the forms have run.
			Security sec = new Security();
			sec.InstallCode = sec.GenerateInstallCode(false);
			sec.Switches.Add(new Midelor.Shared.Security.Switch { SwitchNo = 5, Value = 1 });
			sec.SiteKey = sec.GenerateSiteKey(sec.InstallCode, DateTime.Now.AddDays(1), false, false);
			return sec;
		}

		// first start: online registration check, refused
		[Fact]
		public void OnlineRegistrationIsRefusedAndTheFirstRunKeyStays()
		{
			Security sec = FirstRunCodes();
			ProxyInfo pInfo = new ProxyInfo();
			IWebProxy proxy = pInfo.ToWebProxy();
			// All four connection checks must pass against the stub; otherwise the refusals
			// asserted below would not show that the service answered.
			Assert.True(pInfo.InternetWorks && pInfo.DNSWorks && pInfo.WebServiceWorks && pInfo.WebDownloadWorks);
			clsUser user = new clsUser { UserID = "Bo" };
			user.ContactInfo.RegistrationEmailAddress = "bo@example.com";
			UpdateInfo info = new Updater().DoTheFIUpdate(RegistrationService.Program, "bo@example.com", user.UserToXML(),
				sec.InstallCode, "NorthAmerica", new Version(2, 1, 0, 0), proxy);
			// Program.UpdateRegistration takes the service's codes only when the site code is longer than 6 characters.
			Assert.True(info.SiteCode.Length <= 6);
			Assert.False(info.NewVersionAvailable);
			Assert.Equal(UpdateAction.Continue, info.Action);
			// the old registration service refuses too, and names the current version
			Assert.False(RegistrationTools.Register(RegistrationService.Program, 2.0, "bo@example.com", "Bo", "", "", "", "", "", "", "", "US", "", proxy));
			// IsConnected being true shows the false result from Register came from the service,
			// not from a failed connection.
			Assert.True(RegistrationTools.IsConnected);
			Assert.False(RegistrationTools.IsRegistered("bo@example.com", RegistrationService.Program, 2.0, proxy));
			Assert.Equal(2.1, RegistrationTools.GetLatestVersion(RegistrationService.Program, proxy));
		}

		// update check: a newer required version, declined
		[Fact]
		public void UpdateCheckFindsTheRequiredNewerVersionAndDecliningItQuits()
		{
			Updater upd = new Updater();
			IWebProxy proxy = new ProxyInfo().ToWebProxy();
			// 2.1 equals the newest release, so no update is found. An unknown program has no
			// release. 2.0.5 is older than 2.1, whose release is marked required.
			Assert.False(upd.PerformUpdateAvailabilityCheck(RegistrationService.Program, new Version(2, 1, 0, 0), proxy));
			Assert.False(upd.PerformUpdateAvailabilityCheck("Other", new Version(1, 0), proxy));
			Assert.True(upd.PerformUpdateAvailabilityCheck(RegistrationService.Program, new Version(2, 0, 5, 0), proxy));
			Assert.True(upd.RequiredUpdate);
			bool shown = false;
			upd.UpdateScreenDisplayed += delegate { shown = true; };
			// Answers the update dialog with No. A required update that is declined yields Quit
			// rather than Continue.
			using (Timer t = OnDialog<Form>(f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick()))
				Assert.Equal(UpdateAction.Quit, upd.PerformUpdateConfirmation(RegistrationService.Program, proxy));
			Assert.True(shown);
		}

		// FrmUserEdit: a new user's e-mail is looked up
		[Fact]
		public void NewUserEmailLookupFillsTheRegisteredContact()
		{
			// NationList.Nations is a static list. It is replaced with two nations with empty
			// state lists and put back in finally.
			System.Collections.Generic.List<Nation> nations = NationList.Nations;
			NationList.Nations = new[] { new Nation("US", "United States", "United States", "North America"), new Nation("DE", "Germany", "Deutschland", "Europe") }
				.Select(n => { n.StateList = new System.Collections.Generic.List<State>(); return n; }).ToList();
			try
			{
				// One address has no contact; the other matches the seeded contact in a different
				// letter case.
				foreach (string email in new[] { "nobody@example.com", "Ann@Example.com" })
					using (FrmUserEdit f = new FrmUserEdit(null, false))
					{
						f.Show();
						Assert.False(Get<TextBox>(f, "txtFirstName").Enabled);
						Get<TextBox>(f, "txtEmailAddress").Text = email;
						// Calls the private Leave handler by reflection, with the form as sender,
						// in place of a real focus change.
						Action leave = () => f.GetType().GetMethod("txtEmailAddress_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
						leave();
						Assert.True(Get<TextBox>(f, "txtFirstName").Enabled);
						Assert.Equal(email, f.Usr.ContactInfo.RegistrationEmailAddress, ignoreCase: true);
						Assert.Equal(email.StartsWith("Ann") ? "Ann" : "", f.Usr.ContactInfo.FirstName);
						Assert.Equal(email.StartsWith("Ann") ? "Acme" : "", Get<TextBox>(f, "txtCompany").Text);
						// Leaving the box again with the same address keeps what was typed since.
						Get<TextBox>(f, "txtFirstName").Text = "Zed";
						leave();
						Assert.Equal("Zed", Get<TextBox>(f, "txtFirstName").Text);
					}
			}
			finally { NationList.Nations = nations; }
		}

		// Tools > Registration: codes, versions, refused site code, licence refused, manual proxy
		[Fact]
		public void SiteCodeFormShowsCodesAndVersionRefusesANewSiteCodeAndTakesAManualProxy()
		{
			Security sec = FirstRunCodes();
			string installCode = sec.InstallCode, siteKey = sec.SiteKey;
			// a manual proxy already set (to a port where nothing listens), so the proxy button shows
			TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
			closed.Start();
			// The port was bound and then freed, so nothing listens there and the proxy set here
			// cannot work.
			ProxyInfo pInfo = new ProxyInfo(true, true, "127.0.0.1", ((IPEndPoint)closed.LocalEndpoint).Port, "", "", "", false);
			closed.Stop();
			using (SiteCodeForm f = new SiteCodeForm())
			{
				f.ShowSiteCodeForm(RegistrationService.Program, "Bo", "bo@example.com", sec, pInfo);
				Assert.Equal(installCode, Get<TextBox>(f, "txtInstallCode").Text);
				Assert.Equal(siteKey, Get<TextBox>(f, "txtSiteCode").Text);
				Assert.Equal(SharedResources.MessageSiteCode_ToUpdate, Get<TextBox>(f, "txtUpdate").Text);
				Assert.Contains("Current Version: 2.01", Get<Label>(f, "lblVersions").Text);
				Assert.True(Get<Button>(f, "btnGetNewVersion").Visible);

				// Clicks the first button of the message box the refused site code update shows.
				using (Timer t = OnDialog<Form>(box => box.Controls.OfType<Button>().First().PerformClick()))
					Get<Button>(f, "btnUpdateSiteCode").PerformClick();
				Assert.Equal(SharedResources.MessageSiteCode_ContactMidelor, Get<TextBox>(f, "txtUpdate").Text);
				// The refusal leaves the Security passed to the form untouched.
				Assert.Equal(installCode, sec.InstallCode);
				Assert.Equal(siteKey, sec.SiteKey);

				// Get New Version: the service refuses the licence agreement, so the licence is shown; Cancel stops there.
				string licence = null;
				using (Timer t = OnDialog<UpdateConfirmationForm>(d => { licence = d.Controls.OfType<RichTextBox>().First().Text; d.Close(); }))
					Get<Button>(f, "btnGetNewVersion").PerformClick();
				Assert.Contains("Licence 2.1: use on one machine.", licence);
				// the service gone by then: the failure is shown
				string caption = null;
				// The address stays on port 9 only for this click. It is pointed back before the
				// assert so later steps reach the service.
				service.Point("wsregistration.asmx", 9);
				using (Timer t = OnDialog<Form>(box => { caption = box.Text; box.Controls.OfType<Button>().First().PerformClick(); }))
					Get<Button>(f, "btnGetNewVersion").PerformClick();
				service.Point("wsregistration.asmx");
				Assert.Equal("Update Error", caption);

				// the manual proxy changed, tested and confirmed in the proxy dialog
				using (Timer t = OnDialog<ProxySettings>(p =>
				{
					Assert.True(Get<CheckBox>(p, "chkUseProxy").Checked);
					// Only the port is changed; the dialog already shows the proxy address and the
					// ticked Use Proxy box.
					Get<TextBox>(p, "txtProxyPort").Text = service.Port.ToString();
					Get<Button>(p, "btnTestProxy").PerformClick();
					Get<Button>(p, "cmdOK").PerformClick();
				}))
					Get<Button>(f, "btnForProxy").PerformClick();
				// The dialog updates the same ProxyInfo object the form was given, so its new
				// values can be read here.
				Assert.True(pInfo.UseProxy);
				Assert.Equal(service.Port, pInfo.ProxyPort);
				Assert.True(pInfo.WebServiceWorks && pInfo.WebDownloadWorks);
				Assert.True(Get<Button>(f, "btnForProxy").Visible);
				f.Close();
			}
		}

		// a manual proxy set in Tools > Registration, and at a first login without internet, kept in the users file
		[Fact]
		public void ManualProxyIsKeptInTheUsersFile()
		{
			using (DFPro.Tests.Files.DriveWindow w = new DFPro.Tests.Files.DriveWindow())
			{
				string file = Program.RootUserConfigPath + "Main.dfu";
				// no direct connection (the window's service address is a closed port); the proxy's test reaches the service
				Action<ProxySettings> proxy = p => {
					service.Point("wsregistration.asmx");
					Get<CheckBox>(p, "chkNoInternet").Checked = false;
					Get<CheckBox>(p, "chkUseProxy").Checked = true;
					Get<TextBox>(p, "txtProxyAddress").Text = "127.0.0.1";
					Get<TextBox>(p, "txtProxyPort").Text = service.Port.ToString();
					Get<Button>(p, "btnTestProxy").PerformClick();
					Get<Button>(p, "cmdOK").PerformClick();
				};
				using (Timer t = OnDialog<SiteCodeForm>(f => {
					Get<CheckBox>(f, "chkNoInternet").Checked = false;
					// The proxy dialog opens from inside the modal SiteCodeForm, so its timer is
					// started within the outer action.
					using (Timer p = OnDialog(proxy)) Get<Button>(f, "btnForProxy").PerformClick();
					f.Close();
				}))
					w.Call("menuChangeProxyInfo_Click");
				// Reloads the users file from disk to show the proxy was saved, not only held in
				// memory.
				Assert.Equal(service.Port, new clsUserCollection(file).DefaultUser.ProxyInfo.ProxyPort);

				clsUserCollection users = new clsUserCollection(file);
				// Second case: the saved user loses its default flag and is set to no internet.
				// The address moves to port 9, and CurrentUser is cleared, so RegisterUser shows
				// the user list and then the proxy dialog.
				users.Item(0).DefaultUser = false;
				users.Item(0).ProxyInfo = new ProxyInfo { UseInternet = false };
				users.SaveUsers(file);
				service.Point("wsregistration.asmx", 9);
				Program.CurrentUser = null;
				using (Timer t = OnDialog<FrmUserMain>(f => {
					Get<ListBox>(f, "lstUsers").SelectedIndex = 1;
					Get<Button>(f, "cmdSelectUser").PerformClick();
				}))
				using (Timer p = OnDialog(proxy))
					w.Call("RegisterUser");
				ProxyInfo kept = new clsUserCollection(file).Item(0).ProxyInfo;
				Assert.True(kept.UseInternet && kept.ProxyIsSet());
				Assert.Equal(service.Port, kept.ProxyPort);
			}
		}

		// ProxySettings: the connection test and its four flags
		[Fact]
		public void ProxyConnectionTestReportsTheFourFlags()
		{
			ProxyInfo info = new ProxyInfo();
			using (ProxySettings f = new ProxySettings())
			{
				// The dialog fills its controls from info. With default values no proxy is ticked
				// and the internet box is clear.
				f.ShowProxySettings(ref info);
				Assert.False(Get<CheckBox>(f, "chkNoInternet").Checked);
				Get<Button>(f, "btnTestProxy").PerformClick();
				Assert.Contains("Internet Connections Work", Get<Button>(f, "btnTestProxy").Text);
				Assert.True(Get<Button>(f, "cmdOK").Enabled);

				// the service gone: internet and DNS work, the service and the download do not
				TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
				closed.Start();
				int port = ((IPEndPoint)closed.LocalEndpoint).Port;
				closed.Stop();
				service.Point("wsregistration.asmx", port);
				try
				{
					Get<Button>(f, "btnTestProxy").PerformClick();
					// With no direct route to the service, the test ticks Use Proxy and asks for
					// proxy details.
					Assert.Contains("Proxy Information Required", Get<Button>(f, "btnTestProxy").Text);
					Assert.True(Get<CheckBox>(f, "chkUseProxy").Checked);
					Get<TextBox>(f, "txtProxyAddress").Text = "127.0.0.1";
					Get<TextBox>(f, "txtProxyPort").Text = port.ToString();
					// A proxy on the closed port fails, and OK stays disabled until a test
					// succeeds.
					Get<Button>(f, "btnTestProxy").PerformClick();
					Assert.Contains("Bad Proxy Information", Get<Button>(f, "btnTestProxy").Text);
					Assert.False(Get<Button>(f, "cmdOK").Enabled);
				}
				finally { service.Point("wsregistration.asmx"); }
			}
		}

		// Help > License and Help > Change Log in the RTF viewer
		[Fact]
		public void LicenceAndChangeLogFromTheServiceShowInTheRtfViewer()
		{
			Updater upd = new Updater();
			IWebProxy proxy = new ProxyInfo().ToWebProxy();
			// Each pair holds the raw RTF from the service and the plain text the viewer should
			// show after trimming.
			foreach (string[] text in new[] {
				new[] { upd.GetLicenseRaw(RegistrationService.Program, proxy), "Licence 2.1: use on one machine." },
				new[] { upd.GetUpdateDetailRaw(RegistrationService.Program, proxy), "2.1: sync belts added." } })
				using (RtfViewerForm f = new RtfViewerForm(Encoding.Default.GetBytes(text[0]), SharedResources.ChangeLog))
				{
					f.Show();
					Assert.Equal(text[1], Get<RichTextBoxPrintable>(f, "rtfBox").Text.Trim());
					Assert.True(Get<ToolStripMenuItem>(f, "mnuSave").Visible);
				}
		}

		// Help > License printed: the preview, then a real job (not a second preview)
		[Fact]
		public void LicencePrintsAfterItsPreview()
		{
			string licence = new Updater().GetLicenseRaw(RegistrationService.Program, new ProxyInfo().ToWebProxy());
			using (RtfViewerForm f = new RtfViewerForm(Encoding.Default.GetBytes(licence), SharedResources.FrmAbout_ViewLicense))
			{
				f.Show();
				RichTextBoxPrintable box = Get<RichTextBoxPrintable>(f, "rtfBox");
				PrintDocument doc = Get<PrintDocument>(box, "prtDoc");
				List<bool> pages = new List<bool>();
				// Records, for each page drawn, whether the print controller was a preview
				// controller.
				doc.PrintPage += delegate { pages.Add(doc.PrintController.IsPreview); };
				// closed once it has drawn its page (a printer queue that has just started answers late)
				using (Timer t = OnDialog<PrintPreviewDialog>(d => { for (Stopwatch w = Stopwatch.StartNew(); pages.Count == 0 && w.ElapsedMilliseconds < 10000;) Application.DoEvents(); d.Close(); }))
					box.PrintPreview();
				Func<Control, IEnumerable<Button>> buttons = null;
				// The lambda is declared as null first so its body can call itself. It yields
				// buttons at every depth of nested controls.
				buttons = c => c.Controls.OfType<Button>().Concat(c.Controls.Cast<Control>().SelectMany(x => buttons(x)));
				// The print dialog's form type is matched by the name "DialogForm", and its OK
				// button is clicked.
				using (Timer t = OnDialog<Form>(d => buttons(d).First(b => b.Text == "OK").PerformClick(), "DialogForm"))
					box.Print();
				// Exactly one preview page followed by one printed page. A second preview in place
				// of the print would give { true, true }.
				Assert.Equal(new[] { true, false }, pages);
			}
		}

		// the catalogue ten days from expiry: the update the service offers, then the warning, once although
		// the catalogue opens again after registration
		[Fact]
		public void ExpiringCatalogueOffersTheServiceUpdateThenWarnsOncePerStart()
		{
			EngineTests.Catalogue("UPDATE DBInfo SET ExpireDate=@v;", DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"), service.Data);
			string releases = Path.Combine(service.Data, "releases.xml"), old = File.ReadAllText(releases);
			// Adds a newer release that is not required, so the open offers a normal update. The
			// original file is written back in finally.
			File.WriteAllText(releases, old.Replace("</releases>", "<release program='DFPro' version='99.0.0.0' required='false' /></releases>"));
			// Private statics are read and reset by reflection; the permission level is saved so
			// the finally block can restore it.
			FieldInfo ready = typeof(Program).GetField("isDBInitialized", BindingFlags.NonPublic | BindingFlags.Static);
			FieldInfo permissions = typeof(Program).GetField("userPermissions", BindingFlags.NonPublic | BindingFlags.Static);
			object level = permissions.GetValue(null);
			string appPath = Program.AppPath, userPath = Program.UserConfigPath;
			DisplaySettings settings = Program.ProgramSettings;
			bool soon = Program.expiresSoon;
			int days = Program.daysToExpire;
			List<string> captions = new List<string>();
			try
			{
				// Both paths point at the stub's data directory, with the trailing separator the
				// program's paths carry.
				Program.AppPath = Program.UserConfigPath = service.Data + "\\";
				Program.ProgramSettings = new DisplaySettings();
				// Clearing the flag makes the next GetDataBaseAccessor open the catalogue again
				// instead of reusing the open one.
				ready.SetValue(null, false);
				Program.expiresSoon = false;
				using (Timer t = AnswerMessages(captions))
				{
					// Opens the catalogue, saves the first-run codes, then opens it again. The
					// expected captions show the expiry warning appears once across both opens.
					Program.GetDataBaseAccessor();
					Program.SaveRegistrationInfo(FirstRunCodes());
					Program.GetDataBaseAccessor();
				}
				Assert.True((bool)ready.GetValue(null));
				Assert.Equal(new[] { SharedResources.DbExpired, SharedResources.NormalProgramUpdate, SharedResources.ExpirationWarningTitle }, captions);
				Assert.Equal(10, Program.daysToExpire);
			}
			finally
			{
				File.WriteAllText(releases, old);
				Program.AppPath = appPath;
				Program.UserConfigPath = userPath;
				permissions.SetValue(null, level);
				Program.ProgramSettings = settings;
				ready.SetValue(null, false);
				Program.expiresSoon = soon;
				Program.daysToExpire = days;
			}
		}

		// File > Send mail in the report window: the report's PDF attached to a message in the outbox
		[Fact]
		public void SendMailPutsTheReportPdfInTheOutbox()
		{
			string appPath = Program.AppPath;
			DisplaySettings settings = Program.ProgramSettings;
			clsUser user = Program.CurrentUser;
			BeltDB belts = Program.BeltData;
			// With OutboxFolder set, a send writes its message into this folder; it is cleared in
			// finally.
			Mapi.OutboxFolder = Path.Combine(service.Data, "outbox");
			try
			{
				// Uses the report tests' start-up and design helpers, so Program's statics are
				// saved before and restored in finally.
				DFPro.Tests.Report.ReportTests.StartProgram(UserFlags.Standard | UserFlags.UserShiske);
				DrivePropertyManager dpm = DFPro.Tests.Report.ReportTests.Design(out DSProblemSolution solutions);
				Survey survey = new Survey();
				survey.AddDrive(dpm.DriveProblem);
				using (SolutionSummary summary = new SolutionSummary(solutions, dpm.DriveProblem, survey, false))
				{
					summary.Show();
					DriveDetail detail = summary.ShowSolution(summary.ListedSolutions[0]);
					List<string> captions = new List<string>();
					using (Timer boxes = AnswerMessages(captions))
					using (Timer t = OnDialog<SendForm>(f => { Get<TextBox>(f, "txtTo").Text = "bob@example.com"; Get<Button>(f, "btnSend").PerformClick(); }))
						typeof(DriveDetail).GetMethod("menuMailIt_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detail, new object[] { null, EventArgs.Empty });
					// Only the e-mail status box appears; any other message box would be recorded
					// here and fail the test.
					Assert.Equal(new[] { SharedResources.EmailStatus }, captions);
					summary.btnCloseAll();
				}
				// Single fails unless exactly one message was written.
				string eml = File.ReadAllText(Directory.GetFiles(Mapi.OutboxFolder, "*.eml").Single());
				Assert.Contains("To: bob@example.com", eml);
				Assert.Contains("filename=DriveDesign.pdf", eml);
				Assert.Contains("JVBERi0", eml);
			}
			finally
			{
				Mapi.OutboxFolder = null;
				Program.AppPath = appPath;
				Program.ProgramSettings = settings;
				Program.CurrentUser = user;
				Program.BeltData = belts;
			}
		}
	}
}
