/*
 * Exercises the shared WinForms controls and dialogs one at a time, outside the main program. Each
 * test builds a form or control, shows it, and drives it as a user would: it sets controls read
 * from private fields with Get, calls private handlers with Call, or sends a mouse-down through
 * reflection. It then checks the model object the form edited. Message boxes raised on the way are
 * dismissed by the AnswerBoxes timer, which ticks inside the box's own modal loop. Tests that
 * change process-wide state, such as the current culture or NationList.Nations, put it back in a
 * finally block.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Region;
using Midelor.Shared.Security;
using Midelor.Shared.SF;
using Midelor.Shared.Users;
using Midelor.WinControls;
using Xunit;

namespace DFPro.Tests.Controls
{
	public class ControlsTests
	{
		static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		static object Call(object o, string name, params object[] args)
		{
			// The overload is chosen from the runtime types of the arguments, so every argument
			// must be non-null and of the declared parameter type.
			return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
				args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
		}

		/// <summary>Clicks the named button of every message box that opens while the test runs.</summary>
		static System.Windows.Forms.Timer AnswerBoxes(string button)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
			t.Tick += delegate {
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.GetType().Name.Contains("MessageBox"))
						foreach (Button b in f.Controls.OfType<Button>())
							if (b.Text.Replace("&", "") == button) { b.PerformClick(); break; }
			};
			t.Start();
			return t;
		}

		static clsUser User(string id)
		{
			// Only UserID is set; the contact data stays at its defaults.
			clsUser u = new clsUser();
			u.UserID = id;
			return u;
		}

		// user list, login and editing
		[Fact]
		public void MovingTheSelectionKeepsTheDefaultUserAndLoginSetsCurrent()
		{
			clsUserCollection users = new clsUserCollection();
			users.Add(User("Ann"));
			users.Add(User("Bob"));
			users.SetDefault(users.Item(0));
			using (FrmUserMain f = new FrmUserMain(users, users.Item(0), false))
			{
				f.Show();
				ListBox list = Get<ListBox>(f, "lstUsers");
				// Index 2 selects the second user, as the login check below shows; moving away and
				// back must leave the default on the first user.
				list.SelectedIndex = 2;
				list.SelectedIndex = 0;
				Assert.Equal(0, users.DefaultIndex);
				Assert.True(users.Item(0).DefaultUser);
				list.SelectedIndex = 2;
				Get<Button>(f, "cmdSelectUser").PerformClick();
				Assert.Equal("Bob", users.CurrentUser.UserID);
			}
			// Removing a user listed above them keeps the default and the current user.
			users.Add(User("Cy"));
			// The third user becomes default and the first is removed, so default and current must
			// follow their users rather than their list positions.
			users.SetDefault(users.Item(2));
			users.Remove(0);
			Assert.Equal("Cy", users.DefaultUser.UserID);
			Assert.Equal("Bob", users.CurrentUser.UserID);
		}

		[Fact]
		public void UserEditSavesTheChosenCountry()
		{
			ProductMarketConverter pmc = new ProductMarketConverter();
			// With Europe and Texrope hidden, North America is the only market the user form can
			// offer; the filter is cleared in finally.
			pmc.HideValue(ProductMarkets.Europe);
			pmc.HideValue(ProductMarkets.Texrope);
			// The global country list is saved here so the finally block can restore it.
			System.Collections.Generic.List<Nation> nations = NationList.Nations;
			// As Program.InitializeCountries fills it from the catalogue.
			// Niger comes first, and its name is part of Nigeria's entry.
			NationList.Nations = new[] { new Nation("US", "United States", "United States", "North America"), new Nation("NE", "Niger", "Niger", "Europe"), new Nation("NG", "Nigeria", "Nigeria", "Europe") }
				.Select(n => { n.StateList = new System.Collections.Generic.List<State>(); return n; }).ToList();
			try
			{
				clsUser u = User("Ann");
				foreach (string field in new[] { "FirstName", "LastName", "EmailAddress", "Company", "PhoneNum", "Address1", "City", "ZipCode" })
					typeof(Contact).GetProperty(field).SetValue(u.ContactInfo, "x");
				using (FrmUserEdit f = new FrmUserEdit(null, false) { Usr = u })
				{
					f.Show();
					Midelor.WinControls.EnumPickerCombo market = Get<Midelor.WinControls.EnumPickerCombo>(f, "cboProductMarket");
					Assert.Equal(1, market.Items.Count);
					Assert.True(market.Items.Contains((int)ProductMarkets.NorthAmerica) && market.Items.Contains("North America"));
					ComboBox country = Get<ComboBox>(f, "cboCountry");
					country.SelectedItem = country.Items.Cast<string>().Single(c => c.StartsWith("Nigeria"));
					Get<Button>(f, "cmdSave").PerformClick();
					Assert.Equal(DialogResult.OK, f.DialogResult);
					Assert.Equal("NG", u.ContactInfo.Country.CountryCode);
				}
			}
			finally { pmc.ClearFilter(); NationList.Nations = nations; }
		}

		// unit schemes
		[Fact]
		public void UnitSchemeSavedUnderTypedNameAndEmptyNameRefused()
		{
			UnitSchemeCollection usc = new UnitSchemeCollection();
			usc.Schemes.Add(new UnitScheme(false, "US"));
			using (UnitSchemeMgmt f = new UnitSchemeMgmt(usc, null, ProductMarkets.Europe))
			using (System.Windows.Forms.Timer t = AnswerBoxes("OK"))
			{
				f.Show();
				// Opening for the Europe market gives a scheme whose centre distance unit is mm.
				Assert.True(f.Scheme.CDUnits == Midelor.Shared.Units.LengthUnitType.mm);
				ComboBox combo = Get<ComboBox>(f, "cboSelectedScheme");
				// An empty scheme name is saved here; the collection still holding one scheme
				// shows it was refused, and the OK answer closes the box that comes with it.
				combo.SelectedIndex = -1;
				combo.Text = "";
				Get<Button>(f, "cmdSave").PerformClick();
				Assert.Single(f.unitschemecollection.Schemes);
				combo.Text = "Shop";
				// Setting Text does not raise SelectionChangeCommitted, so the handler is called
				// directly to take the typed name.
				Call(f, "cboSelectedScheme_SelectionChangeCommitted", combo, EventArgs.Empty);
				Get<Button>(f, "cmdSave").PerformClick();
				Assert.Equal("Shop", f.unitschemecollection.Schemes.Last().Name);
				Assert.Contains("Shop", combo.Items.Cast<object>());
				// The caller's collection is unchanged while the form's own collection gained the
				// scheme, so the form edits a separate collection.
				Assert.Single(usc.Schemes);
			}
		}

		// service factors
		[Fact]
		public void GridClickPicksLoadServiceAndCharacteristic()
		{
			using (ServiceFactorGridForm f = new ServiceFactorGridForm(new ServiceFactorTable(), false))
			{
				f.Show();
				SourceGrid.Grid g = Get<SourceGrid.Grid>(f, "grdSF");
				// x is 3 pixels past the right edge of the fourth column, and y is 3 pixels into
				// the tenth row after rows 0 to 8, which is the cell whose pick the asserts below
				// check.
				int x = g.Columns[0].Width + g.Columns[1].Width + g.Columns[2].Width + g.Columns[3].Width + 3;
				int y = Enumerable.Range(0, 4 + 5).Sum(r => g.Rows[r].Height) + 3;
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
				Get<Button>(f, "btnOK").PerformClick();
				Assert.Equal(ServiceFactorTable.DRCharacteristicsType.HighTorque, f.SFTable.DRCharacteristics);
				Assert.Equal(ServiceFactorTable.DriveServiceType.Intermittent, f.SFTable.TypeOfService);
				Assert.Equal(ServiceFactorTable.LoadType.HeavyShock, f.SFTable.TypeOfLoad);
			}
		}

		[Fact]
		public void ServiceFactorFormShowsTableFactorsAndHeavyShockTip()
		{
			ServiceFactorTable table = new ServiceFactorTable { TypeOfLoad = ServiceFactorTable.LoadType.HeavyShock };
			using (ServiceFactorFrm f = new ServiceFactorFrm(table))
			{
				f.Show();
				// On opening, the V-belt factor equals the one the table computes for its
				// settings.
				Assert.Equal(table.VBeltSF(), f.VB_SF.SF);
				Assert.Equal(ServiceFactorTable.LoadType.HeavyShock, f.SFTable.TypeOfLoad);
				ToolTipCombo loads = Get<ToolTipCombo>(f, "comboBox3");
				// The tooltip at index 5 of the load list carries the first part of the heavy
				// shock description, the text before its '|'.
				Assert.Contains(SharedResources.ServiceFactor_HeavyShockLoadsDescription.Split('|')[0].Trim(), loads.ToolTipStrings[5]);
				loads.SelectedIndex = 0;
				// Choosing load index 0 sets the V-belt factor to the table entry
				// VBelt_ServiceFactor[0][1].
				Assert.Equal(ServiceFactorTable.VBelt_ServiceFactor[0][1], f.VB_SF.SF);
			}
		}

		// recent files
		[Fact]
		public void RecentFilesMenuListsExistingFilesAndRaisesClick()
		{
			string file = Path.GetTempFileName();
			RecentFileCollection coll = new RecentFileCollection();
			coll.Add(new RecentFile("DF", file));
			// This second entry names a file that does not exist, so only the first one is listed.
			coll.Add(new RecentFile("DF", file + ".gone"));
			RecentFilesToolStripMenuItem menu = new RecentFilesToolStripMenuItem();
			object clicked = null;
			menu.RecentFileClick += (s, e) => clicked = s;
			menu.LoadRecentFiles(coll, "DF");
			Assert.Single(menu.DropDownItems.Cast<ToolStripItem>());
			menu.DropDownItems[0].PerformClick();
			// The event sender is the RecentFile itself, whose Filename is the temp file.
			Assert.Equal(file, ((RecentFile)clicked).Filename);
			File.Delete(file);
		}

		// proxy settings
		[Fact]
		public void ProxySettingsOkWritesProxyFields()
		{
			ProxyInfo info = new ProxyInfo(false, false, "", 0, "", "", "", false);
			using (ProxySettings f = new ProxySettings())
			{
				f.ShowProxySettings(ref info);
				Get<CheckBox>(f, "chkNoInternet").Checked = false;
				Get<CheckBox>(f, "chkUseProxy").Checked = true;
				Get<TextBox>(f, "txtProxyAddress").Text = "proxy.local";
				Get<TextBox>(f, "txtProxyPort").Text = "8080";
				Assert.False(Get<Button>(f, "cmdOK").Enabled);
				Assert.True(Get<TextBox>(f, "txtProxyPassword").UseSystemPasswordChar);
				// The handler is called directly because the OK button is disabled at this point.
				Call(f, "cmdOK_Click", f, EventArgs.Empty);
				Assert.True(info.UseProxy && info.UseInternet);
				Assert.Equal("proxy.local", info.ProxyHost);
				Assert.Equal(8080, info.ProxyPort);
			}
		}

		// site code form
		[Fact]
		public void SiteCodeFormReportsOnlyUserEditsAndWritesCodesBack()
		{
			Security sec = new Security();
			sec.InstallCode = "ABC";
			// With an empty site key the form opens with no change flags set and the update button
			// disabled.
			sec.SiteKey = "";
			ProxyInfo info = new ProxyInfo(false, false, "", 0, "", "", "", false);
			using (SiteCodeForm f = new SiteCodeForm())
			{
				f.ShowSiteCodeForm("DF", "Ann", "ann@x", sec, info);
				Assert.False(f.InstallCodeChanged || f.SiteCodeChanged || f.UserNameChanged || f.EmailChanged);
				Assert.False(Get<Button>(f, "btnUpdateSiteCode").Enabled);
				Get<TextBox>(f, "txtSiteCode").Text = "k1";
				Assert.True(f.SiteCodeChanged);
				f.Close();
				// Closing the form writes the codes back, with the typed site code upper-cased
				// from "k1" to "K1".
				Assert.Equal("K1", sec.SiteKey);
				Assert.Equal("ann@x", sec.EmailAddress);
			}
		}

		// RTF viewer: print pages under Mono
		[Fact]
		public void RtfViewerLoadsDataAndPrintsAllPages()
		{
			// 200 lines separated by \par, long enough to span more than one page.
			string body = string.Join("\\par ", Enumerable.Range(1, 200).Select(i => "line " + i));
			byte[] rtf = Encoding.ASCII.GetBytes("{\\rtf1\\ansi " + body + "}");
			using (RtfViewerForm f = new RtfViewerForm(rtf, "Licence"))
			{
				f.Show();
				RichTextBoxPrintable box = Get<RichTextBoxPrintable>(f, "rtfBox");
				Assert.Contains("line 200", box.Text);
				Assert.True(Get<ToolStripMenuItem>(f, "mnuSave").Visible);
				PrintDocument doc = Get<PrintDocument>(box, "prtDoc");
				int pages = 0;
				doc.PrintPage += (s, e) => pages++;
				// PreviewPrintController renders the pages to images, so no printer is needed.
				doc.PrintController = new PreviewPrintController();
				doc.Print();
				Assert.InRange(pages, 2, 50);
			}
		}

		// numeric entry
		[Fact]
		public void NumericTextBoxRules()
		{
			CultureInfo old = Thread.CurrentThread.CurrentCulture;
			// en-US is set so the parsing results below do not depend on the machine culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				NumericTextBox box = new NumericTextBox { IntegerInput = true };
				box.Text = "12x";
				Assert.True(box.HasError);
				box.Text = "12";
				Assert.Equal(12, box.TextAsInt);
				box.IntegerInput = false;
				// Even under en-US the comma is read as a decimal point here, giving 1.5.
				box.Text = "1,5";
				Assert.Equal(1.5, box.TextAsDouble);
				box.AllowNegative = false;
				box.Text = "-2";
				// With negatives disallowed, "-2" reads as NaN rather than a number.
				Assert.True(double.IsNaN(box.TextAsDouble));
				box.EnableCalculation = true;
				box.Text = "2*3.5+1";
				// With calculation enabled the text is evaluated: 2*3.5+1 is 8.
				Assert.Equal(8.0, box.TextAsDouble);
			}
			finally { Thread.CurrentThread.CurrentCulture = old; }
		}

		// scale panel
		[Fact]
		public void ScalePanelPhysYInvertsScaleYForBothOrientations()
		{
			ScalePanel p = new ScalePanel();
			// The scaled range runs from -10 to 90 in x and from -20 to 30 in y.
			p.ScaleIt(-10, -20, 90, 30);
			foreach (SP_YOrientation o in new[] { SP_YOrientation.SouthIsPositive, SP_YOrientation.NorthIsPositive })
			{
				p.YOrientation = o;
				// Converting to scale units and back must return 37 and 12 unchanged in either Y
				// orientation.
				Assert.Equal(37.0, p.PhysY(p.ScaleY(37)), 6);
				Assert.Equal(12.0, p.PhysX(p.ScaleX(12)), 6);
			}
		}

		// list editor
		class Item { public string Name { get; set; } }
		/// <summary>
		/// A collection that starts with one item named "a".
		/// </summary>
		class Items : CollectionBase { public Items() { List.Add(new Item { Name = "a" }); } }

		[Fact]
		public void ObjectListManagerNewThenSaveAppends()
		{
			Items items = new Items();
			object first = ((IList)items)[0];
			using (ObjectListManager f = new ObjectListManager(items, first, ObjectListManager.ObjectListManagerButtons.All, ObjectListManager.ObjectListManagerType.ListBox))
			{
				f.Show();
				Get<Button>(f, "btnNew").PerformClick();
				Get<Button>(f, "btnSave").PerformClick();
				Assert.Equal(2, items.Count);
				// New followed by Save appends a second item and keeps the first item at index 0
				// as the same object.
				Assert.Same(first, ((IList)items)[0]);
			}
		}

		// progress window
		[Fact]
		public void ProgressWindowTakesTheCallsRightAfterShow()
		{
			ProgBarController.Show("Loading", 1, 5);
			// The window is a private static field, read by reflection.
			Form bar = (Form)typeof(ProgBarController).GetField("m_ProgBar", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			ProgBarController.Increment("step");
			// The increment made right after Show must already reach the bar, moving it from 0 to
			// 1.
			Assert.Equal(1, bar.Controls.OfType<ProgressBar>().Single().Value);
			ProgBarController.Close();
			Assert.True(bar.IsDisposed);
		}
	}
}
