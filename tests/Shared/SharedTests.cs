/*
 * Tests for the shared library: unit conversion and display schemes, pricing schemes, persisted
 * settings and users, recent file lists, install code and site key checks, resource texts, enum
 * converters and service factors. Each test builds its own objects. The file tests write to a
 * fresh temp path, reload it into a new object and delete the file before asserting, so every
 * check runs on the reloaded copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Midelor.Shared;
using Midelor.Shared.Pricing;
using Midelor.Shared.Security;
using Midelor.Shared.SF;
using Midelor.Shared.Units;
using Midelor.Shared.Users;
using Xunit;

namespace DFPro.Tests.Shared
{
	public class SharedTests
	{
		/// <summary>
		/// The GUID in "N" format is 32 hex digits without hyphens, so concurrent tests get
		/// distinct paths. Nothing is created here.
		/// </summary>
		static string TempFile()
		{
			return Path.Combine(Path.GetTempPath(), "dfpro-shared-" + Guid.NewGuid().ToString("N"));
		}

		// unit conversion and unit schemes
		[Fact]
		public void PowerConvertsBetweenHpPsAndKw()
		{
			Assert.Equal(1.01387, PowerConverter.Convert(1, PowerUnitType.hp, PowerUnitType.ps), 4);
			// The expected value is the reciprocal of the hp-to-ps ratio: 1 / 1.01387 ≈ 0.98632.
			// The extra 1750 argument is expected to leave that ratio unchanged.
			Assert.Equal(0.98632, LoadConverter.Convert(1, 1750, LoadUnitType.ps, LoadUnitType.hp), 4);
			Assert.Equal(1.0, LoadConverter.Convert(LoadConverter.Convert(1, LoadUnitType.hp, LoadUnitType.ps), LoadUnitType.ps, LoadUnitType.hp), 6);
			// 10 hp gives 7.457 kW, about 0.7457 kW per hp.
			Assert.Equal(7.457, PowerConverter.Convert(10, PowerUnitType.hp, PowerUnitType.kw), 3);
		}

		[Fact]
		public void MetricSchemeShowsInchValuesInMillimetres()
		{
			UnitScheme metric = new UnitScheme(true, "m");
			Assert.Equal(LengthUnitType.mm, metric.CDUnits);
			// 10 in × 25.4 = 254 mm. StartsWith keeps the check independent of decimals or a unit
			// suffix.
			Assert.StartsWith("254", metric.FormatCD(10));
			// A non-metric scheme keeps inches, so 10 stays 10.
			Assert.StartsWith("10", new UnitScheme(false, "us").FormatCD(10));
		}

		// program settings saved and loaded
		[Fact]
		public void DisplaySettingsRoundTripWithPricingSchemes()
		{
			DisplaySettings ds = new DisplaySettings();
			PricingScheme scheme = new PricingScheme("Test");
			scheme.Belts.Add("AX", new PricingFactor(0.5, 0.3));
			scheme.Settings.Add("CurrentList", true);
			ds.PricingSchemes.Schemes.Add(scheme);
			string file = TempFile();
			// Disposing the writer flushes and closes the file before it is reopened for reading.
			using (StreamWriter w = new StreamWriter(file))
				ds.Serialize(w);
			DisplaySettings back;
			using (FileStream fs = new FileStream(file, FileMode.Open))
				back = DisplaySettings.Deserialize(fs);
			File.Delete(file);
			PricingScheme read = back.PricingSchemes.Schemes.Single(s => s.Name == "Test");
			Assert.Equal(0.5, read.Belts["AX"].VendorDiscount);
			Assert.Equal(0.3, read.Belts["AX"].CustomerMarkup);
			// The current scheme must be the very instance found by name, not just an equal copy.
			Assert.Same(read, back.PricingSchemes.CurrentScheme);
			// ProxyInfo is expected to exist after loading even though the test never set it.
			Assert.NotNull(back.ProxyInfo);
		}

		// pricing schemes
		[Fact]
		public void PricingSchemeCollectionSelectsByNameAndClonesDeep()
		{
			PricingSchemeCollection c = new PricingSchemeCollection();
			c.Schemes.Add(new PricingScheme("A"));
			c.Schemes.Add(new PricingScheme("B"));
			c.SetCurrentScheme("B");
			Assert.Equal(1, c.CurrentSchemeIndex);
			// An unknown name leaves the previous selection in place.
			c.SetCurrentScheme("none");
			Assert.Equal("B", c.CurrentScheme.Name);
			c.CurrentScheme.Belts.Add("AX", new PricingFactor(0.9, 0.1));
			PricingSchemeCollection copy = c.Clone();
			// Changing the copy's factor must not reach the original, so factors are copied, not
			// shared.
			copy.CurrentScheme.Belts["AX"].VendorDiscount = 0.1;
			Assert.Equal(0.9, c.CurrentScheme.Belts["AX"].VendorDiscount);
		}

		// users saved and loaded (main.dfu)
		[Fact]
		public void UsersSurviveTheEncryptedUsersFile()
		{
			clsUserCollection users = new clsUserCollection();
			clsUser user = new clsUser();
			user.UserID = "Ann Lee";
			user.ContactInfo.FirstName = "Ann";
			user.ProxyInfo = new ProxyInfo(true, true, "proxy.local", 8080, "", "ann", "pw", true);
			user.RecentFiles.Add(new RecentFile("DFPro", "/tmp/a.dfp"));
			users.Add(user);
			string file = TempFile();
			users.SaveUsers(file);
			// The saved text must not contain the first name in readable form.
			Assert.DoesNotContain("Ann", File.ReadAllText(file));
			clsUserCollection back = new clsUserCollection(file);
			File.Delete(file);
			clsUser read = back.Item(0);
			Assert.Equal("Ann Lee", read.UserID);
			Assert.Equal("Ann", read.ContactInfo.FirstName);
			Assert.True(read.ProxyInfo.ProxyIsSet());
			Assert.Equal(8080, read.ProxyInfo.ProxyPort);
			Assert.Equal("pw", read.ProxyInfo.ProxyPassword);
			// Recent files are looked up by program name.
			Assert.Equal("/tmp/a.dfp", read.RecentFiles["DFPro"][0].Filename);
		}

		// recent files
		[Fact]
		public void RecentFilesAreKeptPerProgram()
		{
			RecentFileCollection files = new RecentFileCollection();
			// Seven adds followed by a cap of five leaves 6,5,4,3,2. Re-adding 3 then moves it to
			// the front without duplicating it, giving the expected order.
			for (int i = 0; i < 7; i++)
				files.Add(new RecentFile("DFPro", "/d/" + i + ".dfp"));
			files.Add(new RecentFile("Survey", "/s/1.dfs"));
			files.Add(new RecentFile("DFPro", "/d/3.dfp"));
			Assert.Equal(new[] { "/d/3.dfp", "/d/6.dfp", "/d/5.dfp", "/d/4.dfp", "/d/2.dfp" },
				files["DFPro"].Select(f => f.Filename).ToArray());
			Assert.Equal("/s/1.dfs", files["Survey"].Single().Filename);
		}

		// site key and install code rules
		[Fact]
		public void FirstRunCodesCarrySerialSwitchAndOneDayKey()
		{
			Security sec = new Security();
			sec.InstallCode = sec.GenerateInstallCode(false);
			Assert.NotEqual(0, sec.GetSerialNumber("C:\\"));
			Assert.True(sec.CheckInstallCode());
			sec.Switches.Add(new Switch { SwitchNo = 5, Value = 1 });
			// The key expires one day ahead, which the Validator reports as one day from today's
			// install date.
			sec.SiteKey = sec.GenerateSiteKey(sec.InstallCode, DateTime.Now.AddDays(1), false, false);
			Assert.Equal(new[] { 5 }, sec.GetSwitchesFromSiteCode(sec.SiteKey).Select(s => s.SwitchNo).ToArray());
			Validator v = new Validator(sec.InstallCode, sec.SiteKey);
			Assert.Equal(DateTime.Today, v.InstallDate.Date);
			Assert.Equal(1, v.ExpirationDays);
			Assert.Equal(Security.SecErr.SecErrOK, sec.CheckSiteKey(false, false));
		}

		[Fact]
		public void SiteKeyIsRefusedWhenTamperedExpiredOrForAnotherMachine()
		{
			Security sec = new Security();
			// The install code is dated ten days back. A key that expired yesterday must be
			// reported as expired.
			sec.InstallCode = sec.GenerateInstallCode(DateTime.Now.AddDays(-10), 12345, false);
			sec.Switches.Add(new Switch { SwitchNo = 3, Value = 1 });
			string key = sec.GenerateSiteKey(sec.InstallCode, DateTime.Now.AddDays(-1), false, false);
			sec.SiteKey = key;
			Assert.Equal(Security.SecErr.SecErrExpired, sec.CheckSiteKey(false, false));
			// The fourth character is replaced with a different letter. Any such change is
			// expected to make the key unrecognised rather than merely expired.
			char c = key[3] == 'M' ? 'N' : 'M';
			sec.SiteKey = key.Substring(0, 3) + c + key.Substring(4);
			Assert.Equal(Security.SecErr.SecErrNoKey, sec.CheckSiteKey(false, false));
			// A value other than the 12345 the code was built from must fail.
			Assert.False(sec.CheckInstallCode(54321));
		}

		// localized texts
		[Fact]
		public void EveryResourceGetterHasText()
		{
			// Every public static string resource is read through reflection, and any that returns
			// null is collected by name.
			var empty = typeof(SharedResources).GetProperties(BindingFlags.Public | BindingFlags.Static)
				.Where(p => p.PropertyType == typeof(string) && p.GetValue(null) == null).Select(p => p.Name).ToList();
			Assert.Empty(empty);
			Assert.Equal("Design 7", string.Format(SharedResources.Design_n, 7));
			Assert.NotNull(SharedResources.MIDELOR_Legacy_Medium_Black);
		}

		[Fact]
		public void EnumConverterShowsLabelsOfItsListOnly()
		{
			TypeConverter conv = TypeDescriptor.GetConverter(typeof(LengthUnitType));
			// Only "in" and "mm" are offered as standard values, yet "ft" still parses. Parsing
			// therefore accepts members outside the list.
			Assert.Equal(new[] { "in", "mm" }, conv.GetStandardValues().Cast<string>().ToArray());
			Assert.Equal("mm", conv.ConvertToString(LengthUnitType.mm));
			Assert.Equal(LengthUnitType.ft, conv.ConvertFrom("ft"));
			// An undefined value falls back to the enum type name and number in parentheses.
			Assert.Equal("(TorsionalStiffnessUnitType_9)", SharedResources.GetEnumString((TorsionalStiffnessUnitType)9));
		}

		// service factors
		[Fact]
		public void ServiceFactorComesFromTheTableCellOrTheManualValue()
		{
			ServiceFactorTable t = new ServiceFactorTable();
			t.DRCharacteristics = ServiceFactorTable.DRCharacteristicsType.HighTorque;
			t.TypeOfService = ServiceFactorTable.DriveServiceType.Continuous;
			t.TypeOfLoad = ServiceFactorTable.LoadType.HeavyShock;
			Assert.Equal(ServiceFactorTable.VBelt_ServiceFactor[5][5], t.VBeltSF());
			// A TableSF of -1 stands for no table value, so SF falls back to the manual 1.7.
			ServiceFactor sf = new ServiceFactor(1.7) { TableSF = -1 };
			Assert.Equal(1.7, sf.SF);
			sf.TableSF = t.SyncBeltSF();
			Assert.Equal(t.SyncBeltSF(), sf.SF);
			// Manual selection overrides an available table value.
			sf.ManualSelection = true;
			Assert.Equal(1.7, sf.SF);
		}
	}
}
