/*
 * Acts as the startup and shared-state hub of a desktop belt-drive design program.
 * LoadProgramSettings reads the per-user settings, or takes them from the newest sibling version
 * folder, and must run before anything that reads ProgramSettings. GetDataBaseAccessor creates and
 * initialises the catalogue accessor once, then acts on its status by warning, offering an update
 * or ending the process. UpdateRegistration settles install and site codes, optionally online, and
 * SaveRegistrationInfo turns the site code into permission flags and clears isDBInitialized, so
 * the next accessor request reinitialises with those permission tags. ProcessProblem sends a drive
 * problem to the catalogue and then prices every returned solution with the current pricing
 * scheme.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Data;

using ALVIRIO.PrintPreview;

using Midelor.AppInfo;
using Midelor.Shared;
using Midelor.Shared.Security;
using Midelor.Shared.Users;
using Midelor.WWDFService;
using Midelor.DF;
using Midelor.DF.Files;
using Midelor.Shared.Pricing;
using Midelor.Shared.Region;

using Midelor.Shared.SF;
using Midelor.Shared.Extensions;

namespace Midelor.DFUI
{
    /// <summary>
    /// Every member is static process-wide state; nothing here takes a lock, so all of it is shared
    /// by whichever thread calls in.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Null until LoadProgramSettings runs; the user-level properties, LoadBeltDB, UserString
        /// and the pricing code all dereference it.
        /// </summary>
        public static Shared.DisplaySettings ProgramSettings;
        // Startup path (the application directory) (UserConfigPath is installation configuation);
        // this is used by many to find support files
        public static string AppPath = System.Windows.Forms.Application.StartupPath + "\\";
        /// <summary>
        /// Shared folder one level above the per-version folders; the users file Main.dfu lives
        /// here, and the trailing backslash lets file names be appended directly.
        /// </summary>
        public static string RootUserConfigPath = Util.GetRootApplicationDataPath("Midelor Corporation") + "\\";
        /// <summary>
        /// WinForms builds this per-user path from company, product and version, so each program
        /// version gets its own folder; the migration code in LoadProgramSettings depends on that
        /// layout.
        /// </summary>
        public static string UserConfigPath = System.Windows.Forms.Application.UserAppDataPath + Path.DirectorySeparatorChar;

        public static string DataPath = DF.Files.FileManager.DocumentFolder + "\\";
        public static AppInfo.BuildInfo AppInfo;
        public static MyApplicationContext context;
        /// <summary>
        /// Filled by LoadBeltDB through BeltDB.Read.
        /// </summary>
        public static BeltDB BeltData = new BeltDB();
        /// <summary>
        /// Becomes true on the first expiring-soon status and stays true, so a second
        /// initialisation in the same run does not repeat the warning or the update offer.
        /// </summary>
        public static bool expiresSoon = false;
        public static bool NewVersionAvailable = false;
        public static bool IsConnected = false;
        public static bool HasBoldParts = false;
        /// <summary>
        /// -1 while no expiring-soon status has been seen; otherwise holds the status value 10, 20
        /// or 30.
        /// </summary>
        public static int daysToExpire = -1;

        public static Shared.Users.clsUser CurrentUser;

        /// <summary>
        /// Created lazily by GetDataBaseAccessor and replaced with a new instance each time
        /// isDBInitialized is false.
        /// </summary>
        private static DFDataBaseAccessor myDFDBAccessor = null;
        /// <summary>
        /// Holds the result of InitDB; a false value, whether returned by InitDB or set by
        /// SaveRegistrationInfo, makes the next GetDataBaseAccessor call run the whole
        /// initialisation again.
        /// </summary>
        private static bool isDBInitialized = false;
        /// <summary>
        /// Built only by SaveRegistrationInfo and read by UserString; before registration it is
        /// zero, so no permission tags are produced.
        /// </summary>
        private static UserFlags userPermissions;

        /// <summary>
        /// Field order and types follow the Win32 MSG structure so the interop marshaller can fill
        /// it; reordering fields would corrupt the values PeekMessage writes.
        /// </summary>
        public struct PeekMsg
        {
            public IntPtr hWnd;
            public uint msg;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public System.Drawing.Point p;
        }

        /// <summary>
        /// Called with flags 0, which leaves the message in the queue, and with filter 0,0, which
        /// matches every message.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool PeekMessage(out PeekMsg msg, IntPtr hWnd, uint messageFilterMin, uint messageFilterMax, uint flags);

        // Loads an existing configuration file or create a configuration for a new installation
        private static string ConfigFile { get { return UserConfigPath + "DFPro.Config"; } }
        
        /// <summary>
        /// The steps run in order: open the current version's config; if it is missing, copy the
        /// config and users from the newest other version folder and retry; on any other failure
        /// build defaults; then rebuild the unit schemes and save.
        /// </summary>
        public static void LoadProgramSettings()
        {
            // The shared user folder (users file Main.dfu) is the installer's on Windows; a plain copy
            // of the program makes it here, or the first user is never saved.
            Directory.CreateDirectory(RootUserConfigPath);
            // Shared by both open attempts so that the single Close after the try blocks releases
            // whichever stream was opened.
            FileStream fs = null;
            try
            {
                // FileMode.Open throws FileNotFoundException when this version folder has no
                // config yet, which is the case on the first start of a new version.
                fs = new FileStream(ConfigFile, FileMode.Open);
                ProgramSettings = Shared.DisplaySettings.Deserialize(fs);
            }
            catch (FileNotFoundException) //Occurs when migrating to a newer revision
            {
                // Walks up two levels to the product folder: for a path ending in
                // Company\Product\Ver\ the first cut drops the trailing separator and the second
                // drops Ver, leaving the folder whose subfolders are the installed versions.
                string MyDates = UserConfigPath.Substring(0, UserConfigPath.LastIndexOf(Path.DirectorySeparatorChar));
                MyDates = MyDates.Substring(0, MyDates.LastIndexOf(Path.DirectorySeparatorChar));

                DirectoryInfo dir = new DirectoryInfo(MyDates);
                try
                {
                    // Throws if the product folder does not exist; the empty catch below then
                    // leaves migration undone and the retry falls through to default settings.
                    FileSystemInfo[] fSysInfos = dir.GetFileSystemInfos();
                    FileSystemInfo YongestAtTop = null;
                    foreach (FileSystemInfo fsi in fSysInfos)
                    {
                        if ((fsi.Attributes & FileAttributes.Directory) != 0)
                        {
                            // Keeps the directory with the latest creation time, but never the
                            // current version folder; with folders A, B and the newest, current C,
                            // C fails the equality test and B is chosen.
                            if (YongestAtTop == null || fsi.CreationTime > YongestAtTop.CreationTime)
                            {
                                if (!UserConfigPath.Equals(fsi.FullName + Path.DirectorySeparatorChar))
                                {
                                    YongestAtTop = fsi;
                                }
                            }
                        }
                    }
                    if (YongestAtTop != null)
                    {
                        // File.Copy does not overwrite, which holds here because the config was
                        // just found missing; a missing source config throws and skips the
                        // users-file step too.
                        File.Copy(YongestAtTop.FullName + "\\DFPro.Config", ConfigFile);                        
                        if (File.Exists(YongestAtTop.FullName + "\\Main.dfu"))
                        {
                            if (!File.Exists(RootUserConfigPath+ "Main.dfu"))
                            {
                                File.Copy(YongestAtTop.FullName + "\\Main.dfu", RootUserConfigPath + "Main.dfu");
                            }
                            else
                            {
                                // When a shared users file already exists, users from the older
                                // folder are added only if the collection's Exists test does not
                                // find them, and the merged list is written back to the shared
                                // file.
                                clsUserCollection NewUserCollection = new clsUserCollection(YongestAtTop.FullName + "\\Main.dfu");
                                clsUserCollection MainUserCollection = new clsUserCollection(RootUserConfigPath + "Main.dfu");
                                foreach (clsUser u in NewUserCollection) //Merge the legacy with newer version.
                                {
                                    if (!MainUserCollection.Exists(u))
                                    {
                                        MainUserCollection.Add(u);
                                    }
                                }
                                MainUserCollection.SaveUsers(RootUserConfigPath + "Main.dfu");
                            }
                        }
                    }
                }
                catch
                {
                   
                }
                // Second attempt reads the config copied above; if nothing was copied or it cannot
                // be read, defaults are built instead.
                try
                {
                    fs = new FileStream(ConfigFile, FileMode.Open);
                    ProgramSettings = Shared.DisplaySettings.Deserialize(fs);
                }
                catch
                {
                    // Defaults are seeded from the application folder and the two built-in unit
                    // scheme names.
                    ProgramSettings = new Shared.DisplaySettings(AppPath,
                        SharedResources.UnitScheme_USCustomary,
                        SharedResources.UnitScheme_SI);
                }
            }
            catch (System.Exception )
            {
                ProgramSettings = new Shared.DisplaySettings(AppPath,
                    SharedResources.UnitScheme_USCustomary,
                    SharedResources.UnitScheme_SI);
            }
            if (fs != null) fs.Close();
            // The two built-in names are reset from resources on every load, whatever the file
            // held.
            ProgramSettings.usunitname = SharedResources.UnitScheme_USCustomary;
            ProgramSettings.metricunitname = SharedResources.UnitScheme_SI;
            // The first two scheme entries are replaced by fresh built-ins while any later ones
            // are kept; removing index 1 before index 0 keeps the second index valid. Example:
            // [US, SI, Custom] becomes [Custom] and then [US, SI, Custom] with new US and SI
            // objects.
            if (ProgramSettings.UnitSchemes.Schemes.Count > 1)
            {
                ProgramSettings.UnitSchemes.Schemes.RemoveAt(1);
                ProgramSettings.UnitSchemes.Schemes.RemoveAt(0);
            }
            else if (ProgramSettings.UnitSchemes.Schemes.Count == 1)
            {
                ProgramSettings.UnitSchemes.Schemes.Clear();
            }
            // US customary always sits at index 0 and SI at index 1 after this; the boolean passed
            // is true only for SI.
            ProgramSettings.UnitSchemes.Schemes.Insert(0, new UnitScheme(false, SharedResources.UnitScheme_USCustomary));
            ProgramSettings.UnitSchemes.Schemes.Insert(1, new UnitScheme(true, SharedResources.UnitScheme_SI));            

            //Determine if the displayunitScheme was set in the program config
            //If not, default to the unit scheme selected in the installer it loaded in default
            //If the file didn't exist then it would automatically set to default
            if (ProgramSettings.displayunitscheme == null)   
            {
                // Only an exact en-US culture name selects US customary; every other culture,
                // including other English ones, gets SI.
                if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-US"))
                {
                    ProgramSettings.displayunitscheme = new UnitScheme(false, SharedResources.UnitScheme_USCustomary);
                }
                else
                {
                    ProgramSettings.displayunitscheme = new UnitScheme(true, SharedResources.UnitScheme_SI);
                }
            }
            else
            {
                //Hydrating all potential problems                
                if (ProgramSettings.displayunitscheme.Name == SharedResources.UnitScheme_SI)
                {
                    // When the stored display scheme carries a built-in name, CopyToMe is called
                    // on it with a freshly built scheme of that name; schemes with any other name
                    // are left as loaded.
                    UnitScheme MySch = new UnitScheme(true, SharedResources.UnitScheme_SI);
                    ProgramSettings.displayunitscheme.CopyToMe(MySch);
                }

                // Not an else branch, but the two names differ, so at most one of the two blocks
                // runs.
                if (ProgramSettings.displayunitscheme.Name == SharedResources.UnitScheme_USCustomary)
                {
                    UnitScheme MySch = new UnitScheme(false, SharedResources.UnitScheme_USCustomary);
                    ProgramSettings.displayunitscheme.CopyToMe(MySch);
                }
                
            }
            
            // Writing at once means a migrated or defaulted configuration is found by the next
            // start and migration does not run again.
            SaveProgramSettings();
        }

        /// <summary>
        /// Read from the application's appSettings on every access; a missing key gives false, and
        /// the value is compared case-insensitively with true.
        /// </summary>
        public static bool SuppressUpdateCheck
        {
            get
            {
                string s = System.Configuration.ConfigurationManager.AppSettings["SuppressUpdateCheck"];
                return (s != null && s.ToLower().Equals("true"));
            }
        }

        public static bool SkipUserRegistration
        {
            get
            {
                 // For the user level tested by IsZalviRenVersion, registration is skipped
                 // whatever the config says.
                 if(IsZalviRenVersion)
                     return true;

                string s = System.Configuration.ConfigurationManager.AppSettings["SkipUserRegistration"];
                return (s != null && s.ToLower().Equals("true")); 
            }
        }
        
        /// <summary>
        /// These three properties test ProgramSettings.CheckUserLevel with one flag each, so they
        /// need settings already loaded.
        /// </summary>
        public static bool IsPALevelUser { get { return ProgramSettings.CheckUserLevel(UserFlags.AllUnlocked); } }

        public static bool IsBrateTiaVersion 
        { 
            get { return ProgramSettings.CheckUserLevel(UserFlags.TBW_User); } 
        }

        public static bool IsZalviRenVersion
        {
            get { return ProgramSettings.CheckUserLevel(UserFlags.Midelor_MI_User); }
        }

        /// <summary>
        /// Overwrites the whole config file; a failure is shown to the user rather than thrown, so
        /// callers continue with the in-memory settings.
        /// </summary>
        public static void SaveProgramSettings()
        {
            string configFile = ConfigFile;
            try
            {
                StreamWriter sw = new StreamWriter(configFile);
                ProgramSettings.Serialize(sw);
                sw.Flush();
                sw.Close();
            }
            catch (Exception exc)
            {
                 FormTools.ShowError(exc, SharedResources.ErrSavingProgSettings);
            }
        }

        /// <summary>
        /// A branding file's AppName wins when it exists and is not empty; otherwise the resource
        /// default name is used.
        /// </summary>
        public static string Name
        {
            get
            {
                string appName = "";
                if (OemBrandingResources.BrandingFileExists)
                    appName = OemBrandingResources.GetString("AppName");
                if (appName == "")
                    appName = SharedResources.DFPro;
                return appName;
            }
        }

        /// <summary>
        /// With a branding file, the default prefix, a space and the branded ProgramPrefix are
        /// joined; without one only the default prefix is returned.
        /// </summary>
        public static string ProductPrefix
        {
            get
            {
                string productPrefix = "";
                if (OemBrandingResources.BrandingFileExists)
                    productPrefix = "DFPro " + OemBrandingResources.GetString("ProgramPrefix");
                else
                    productPrefix = "DFPro";
                return productPrefix;
            }
        }

        /// <summary>
        /// Used as the product identifier passed to the updater; a branding file replaces the
        /// default name entirely with its ProgramPrefix.
        /// </summary>
        public static string ProgramName
        {
            get
            {
                string pname = "DFPro";
                if (OemBrandingResources.BrandingFileExists)
                    pname = OemBrandingResources.GetString("ProgramPrefix");
                return pname;
            }
        }

        /// <summary>
        /// Converts the market to its invariant name for the catalogue query; GetDataBaseAccessor
        /// may run the first database initialisation here.
        /// </summary>
        public static Shared.ProductMarkets LoadBeltDB(Shared.ProductMarkets prodMarket)
        {
            string prodMarketValue = Shared.ConverterTools.GetInvariantName(prodMarket);
            bool loadMetricOnlyBelts = false;

            // Whatever the initial value, metric-only belts are requested on every call.
            loadMetricOnlyBelts = true;

            Shared.ProductMarkets dxUpdatedProdMarket = BeltData.Read(GetDataBaseAccessor(), false, prodMarketValue, loadMetricOnlyBelts, ProgramSettings.UserType);
            Shared.ProductMarketConverter pmConverter = new Shared.ProductMarketConverter();

            // Both branches return the same market value from BeltData.Read; they differ only in
            // which two market values are hidden on the new converter.
            if (ProgramSettings.CheckUserLevel(UserFlags.TBW_User) || ProgramSettings.CheckUserLevel(UserFlags.Midelor_MI_User))
            {
                pmConverter.HideValue(Shared.ProductMarkets.POWERGrip);
                pmConverter.HideValue(Shared.ProductMarkets.POWERGrip_GT2);
                
                return dxUpdatedProdMarket;
            }
            // For an application name containing this branding marker, a different pair of market
            // values is hidden.
            if (Name.Contains("TEXROPE"))
            {                
                pmConverter.HideValue(Shared.ProductMarkets.POWERGrip);
                pmConverter.HideValue(Shared.ProductMarkets.POWERGrip_HTD);                
            }
            return dxUpdatedProdMarket;
        }

        /// <summary>
        /// Repeats the full initialisation, including status dialogs, whenever isDBInitialized is
        /// false; otherwise returns the existing accessor.
        /// </summary>
        public static WWDFService.DFDataBaseAccessor GetDataBaseAccessor()
        {
            if (!isDBInitialized)
            {
                System.Diagnostics.Trace.WriteLine("Creating DFDataBaseAccessor");
                myDFDBAccessor = new WWDFService.DFDataBaseAccessor();
                System.Diagnostics.Trace.WriteLine("Starting InitDB");
                // InitDB receives the application folder without the trailing backslash that
                // AppPath carries.
                string strAppPath = AppPath.TrimEnd(new char[] { '\\' });

                var assys = AppDomain.CurrentDomain.GetAssemblies();
                // Builds Major plus a dot plus two-digit Minor and Build. Examples: 3.4.7 gives
                // 3.0407, 3.4.0 gives 3.04, 3.0.0 gives 3.00.
                System.Version bi = Midelor.AppInfo.BuildInfo.ApplicationVersion;
                string vstr = bi.Major.ToString() + ".";

                if (bi.Build > 0)
                {
                    vstr += bi.Minor.ToString("00") + bi.Build.ToString("00");
                }
                else
                {
                    if (bi.Minor == 0)
                    {
                        vstr += "00";
                    }
                    else
                    {
                        vstr += bi.Minor.ToString("00");
                    }
                }

                // Until SaveRegistrationInfo has run, userPermissions is zero and the tag string
                // passed to InitDB is empty.
                string userinfo = UserString();

                // The two booleans after the two false flags carry whether the selected market is
                // the first market value hidden in LoadBeltDB and whether the user has the level
                // tested by IsBrateTiaVersion.
                isDBInitialized = DFDataBaseAccessor.InitDB(strAppPath, vstr, userinfo, false, false, (Program.ProgramSettings.ProductMarket == Shared.ProductMarkets.POWERGrip), Program.ProgramSettings.CheckUserLevel(UserFlags.TBW_User), bi.ToString());

                // The integer status chosen here decides below whether the program closes, warns
                // or continues.
                int dbStatus1 = myDFDBAccessor.GetServiceStatus();
                
                //Set the bold var.
                HasBoldParts = myDFDBAccessor.GetUseBoldParts();

                //Database load status
                string message = "";
                bool warn = false;
                bool close = false;
                string expWarn = SharedResources.DbExpireWarning;

                // All codes grouped before the first break lead to a close message that includes
                // the status number and the accessor's read status text.
                switch (dbStatus1)
                {
                    case (int)DFService.ActionResult.DBREADEXCEPTION:       // -78      Means the invalid format and bad connection, etc.
                    case (int)DFService.ActionResult.DBGENERALERROR:        // -77
                    case -76:
                    case -74:                                               // COM code mismatch
                    // Close down                   
                    case (int)DFService.ActionResult.DBBANNED:              // -88
                    case (int)DFService.ActionResult.DBEXCEPTION:           // -99
                    case -98:
                    case -97:
                    case (int)DFService.ActionResult.DBNOTINITIALIZED:      // -96
                    case (int)DFService.ActionResult.DBNOTINSTALLED:    // -95
                    case (int)DFService.ActionResult.DBNOTCORRECTVERSION:   // -200
                        close = true;
                        message = SharedResources.DbLoadError + " // Status: " + dbStatus1.ToString() + " // " + myDFDBAccessor.GetDBReadStatus();
                        break;
                    // Expires Soon                    
                    case 10:
                    case 20:
                    case 30:
                        // The catalogue is opened again after registration; the warning and the
                        // update question come only on the first opening of a start.
                        warn = !expiresSoon && dbStatus1 <= 20;
                        // Statuses 10, 20 and 30 are days to expiry and fill the warning text.
                        // Only the first one in a run can warn, and 30 never does: status 20 on
                        // the first opening warns, the same status after re-initialisation does
                        // not.
                        expiresSoon = true;
                        daysToExpire = dbStatus1;
                        message = string.Format(expWarn, dbStatus1);
                        break;
                    // Expired
                    case (int)DFService.ActionResult.DBEXPIRED: // -75
                        // Expiry also closes the program, but only after the update offer below
                        // has been shown.
                        close = true;
                        message = SharedResources.DbExpired;
                        break;
                    // Any status not listed, including other positive values, is treated as a
                    // successful load.
                    default:  // Ok
                        break;
                }


                // The update offer appears for an expired catalogue, or for status 10 on its first
                // warning; the splash screen is closed first so the dialog is not hidden behind
                // it.
                if (dbStatus1 == (int)DFService.ActionResult.DBEXPIRED || (dbStatus1 == 10 && warn))
                {
                    Splasher.Close();
                    if (MessageBox.Show(SharedResources.YouMustUpdate, SharedResources.DbExpired, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Midelor.Shared.Update.Updater u = new Midelor.Shared.Update.Updater();
                        Midelor.Shared.ProxyInfo proxyInfo = new Midelor.Shared.ProxyInfo();
                        // The update is attempted only when a web proxy object can be built;
                        // otherwise the offer silently does nothing.
                        if ((proxyInfo.ToWebProxy() != null))
                        {
                            if (u.PerformUpdateConfirmation(ProgramName,proxyInfo.ToWebProxy()) == Midelor.Shared.Update.UpdateAction.Update)
                            {
                                u.PerformUpdateExecute(ProgramName,proxyInfo.ToWebProxy());
                            }

                        }
                    }
                }

                // Closing wins over warning; ShutProgramDown ends the process, so nothing after it
                // runs on that path.
                if (close == true)
                {
                    Splasher.Close();
                    MessageBox.Show(message, SharedResources.ProgramClosingTitle);
                    ShutProgramDown();
                }
                else if (warn == true)
                {
                    Splasher.Close();
                    MessageBox.Show(message, SharedResources.ExpirationWarningTitle);
                }

                System.Diagnostics.Trace.WriteLine("DF DB Initialized");

                //Update the ErrorForm with DF version
                Midelor.Shared.ErrorForm.versionText = "Ver. " + myDFDBAccessor.GetDFVersion() + "  " + Midelor.Shared.SharedResources.GetEnumString(Program.ProgramSettings.ProductMarket);
            }

            // Runs on every call, not just on first initialisation, so the hiding is repeated each
            // time an accessor is requested.
            Shared.ProductMarketConverter pmConverter = new Shared.ProductMarketConverter();
            if (Name.Contains("TEXROPE"))
            {
                pmConverter.HideValue(Shared.ProductMarkets.POWERGrip);
                pmConverter.HideValue(Shared.ProductMarkets.POWERGrip_HTD);                
            }
            return myDFDBAccessor;
        }

        /// <summary>
        /// Builds the space-separated permission tags passed to InitDB and appended to the version
        /// text; a flag counts only when all of its bits are set.
        /// </summary>
        public static string UserString()
        {
            string itemized = "";
            // Users with this level get TBW, plus PA when fully unlocked, and never the option or
            // Diag tags because the string is no longer empty.
            if (ProgramSettings.CheckUserLevel(UserFlags.TBW_User))
            {
                itemized+= "TBW ";
                itemized += ((userPermissions & UserFlags.AllUnlocked) == UserFlags.AllUnlocked ? "PA " : "");
            }

            // A fully unlocked user gets only PA plus possibly Diag; otherwise each option flag
            // adds its own tag. Example: DesignOptions and Dyn without AllUnlocked give 65 Dyn
            // with trailing spaces.
            if (itemized == "")
            {
                itemized += ((userPermissions & UserFlags.AllUnlocked) == UserFlags.AllUnlocked ? "PA " : "");
                if ((userPermissions & UserFlags.AllUnlocked) != UserFlags.AllUnlocked)
                    itemized += ((userPermissions & UserFlags.DesignOptions) == UserFlags.DesignOptions ? "65 " : "");
                if ((userPermissions & UserFlags.AllUnlocked) != UserFlags.AllUnlocked)
                    itemized += ((userPermissions & UserFlags.Mach) == UserFlags.Mach ? "Mch " : "");
                if ((userPermissions & UserFlags.AllUnlocked) != UserFlags.AllUnlocked)
                    itemized += ((userPermissions & UserFlags.print_ODR) == UserFlags.print_ODR ? "ODR " : "");
                if ((userPermissions & UserFlags.AllUnlocked) != UserFlags.AllUnlocked)
                    itemized += ((userPermissions & UserFlags.Dyn) == UserFlags.Dyn ? "Dyn " : "");
                // Checked regardless of the unlocked state and added with a leading space, so PA
                // with this flag yields a double space.
                if ((userPermissions & UserFlags.AdvDiag) == UserFlags.AdvDiag)
                    itemized += " Diag ";
            }

            return itemized;

        }

        /// <summary>
        /// Keeps the version text up to the last slash plus one more character, then appends the
        /// tags. Example: a/b/C12 becomes a/b/C followed by the tag string.
        /// </summary>
        public static string GetDFVersion()
        {
            string version = GetDataBaseAccessor().GetDFVersion();
            
            string itemized = UserString();

            //remove rest of version number after the MAIN / and add items
            return version.Substring(0, version.LastIndexOf('/') + 2) + itemized;
        }


        /// <summary>
        /// Delegates to the application context, which must already be set.
        /// </summary>
        public static DriveInput NewDriveForm(System.Drawing.Point location)
        {
            return context.NewDriveForm(location);
        }

        /// <summary>
        /// True when the calling thread's message queue is empty; the queue is only inspected, not
        /// drained.
        /// </summary>
        public static bool AppIdle
        {
            get

            {
                PeekMsg msg;
                return !PeekMessage(out msg, IntPtr.Zero, 0, 0, 0);
            }
        }

        private static void DoEvents(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Rebuilds the whole nation list from the catalogue's countries dataset and replaces
        /// NationList.Nations in one assignment, so readers never see a half-built list.
        /// </summary>
        public static void InitializeCountries()
        {
            List<Nation> newNations = new List<Nation>();
            // This may be the first accessor request, made before permissions are known;
            // SaveRegistrationInfo later forces a second initialisation with them.
            foreach (CountriesDataset.CountriesRow  country in GetDataBaseAccessor().GetCountries().Countries)
            {
                Nation newNation = new Nation(country.CountryCode, country.EnglishName, country.LocalName,country.Market);
                newNation.StateList = new List<State>();

                foreach (CountriesDataset.StatesRow state in country.GetStatesRows())
                {
                    State newState = new State();
                    newState.LocalName = state.LocalName;
                    newState.StateCode = state.StateCode;
                    newNation.StateList.Add(newState);
                }
                newNations.Add(newNation);
            }
            // Nations keep the dataset order; each carries its states in the order of the child
            // rows.
            NationList.Nations = newNations;
        }

        /// <summary>
        /// Settles the install and site codes, optionally refreshes them online, then always stores
        /// them through SaveRegistrationInfo and ends the process for a banned user, a required
        /// update or a quit action.
        /// </summary>
        public static void UpdateRegistration(Shared.Users.clsUser currentUser)
        {
            Shared.Update.Updater upd = new Midelor.Shared.Update.Updater();
            Shared.Update.UpdateInfo info = new Midelor.Shared.Update.UpdateInfo();
            string product = ProgramName;
            
            Security sec = new Security();            
            // A fresh install code and a one-day site key are generated when the install code is
            // shorter than 3 characters, the site code is 0, or the legacy serial number is 1000.
            if (ProgramSettings.InstallCode.Length < 3 || ProgramSettings.SiteCode == "0" || Security.GetLegacySerialNumber(ProgramSettings.InstallCode) == 1000)
            {
                // First time setup: generate a new install code
                sec.InstallCode = sec.GenerateInstallCode(false);

                // Switch 5 with value 1 is added before the site key is generated;
                // SaveRegistrationInfo later replaces Switches with those decoded from the site
                // key.
                Midelor.Shared.Security.Switch instSw = new Midelor.Shared.Security.Switch();
                instSw.SwitchNo = 5;
                instSw.Value = 1;
                sec.Switches.Add(instSw);
                sec.SiteKey = sec.GenerateSiteKey(sec.InstallCode, DateTime.Now.AddDays(1), false, false);
            }
            else
            {
                // Use existing site and install code
                sec.SiteKey = ProgramSettings.SiteCode;
                sec.InstallCode = ProgramSettings.InstallCode;
            }
                
            // An empty or null registration e-mail address skips the online exchange below.
            sec.EmailAddress = currentUser.ContactInfo.RegistrationEmailAddress;

            // When the config suppresses update checks, the local codes are kept and no connection
            // test is made.
            if (!SuppressUpdateCheck)
            {
                try
                {
                    bool origUse, useProxy, useInet;
                    System.Version v = Midelor.AppInfo.BuildInfo.ApplicationVersion;
                    // Program.CurrentUser, not the parameter, supplies the proxy settings, so it
                    // must be set; a null one throws and the empty catch skips the whole online
                    // step.
                    ProxyInfo pInfo = Program.CurrentUser.ProxyInfo;

                    useProxy = pInfo.UseProxy;
                    useInet = pInfo.UseInternet;

                    // Only when the user chose no internet or a proxy is a direct connection
                    // tried; a direct, internet-enabled setup skips this test.
                    if (!useInet || useProxy) //If either use internet is false or use proxy is true, we need to check.
                    {
                        //set defaults to test, hold on to final results
                        pInfo.UseInternet = true;
                        pInfo.UseProxy = false;

                        IWebProxy proxy = pInfo.ToWebProxy();
                        // If the direct test fails, the user's original choices are put back; if
                        // it succeeds, direct access is kept.
                        if (!pInfo.InternetWorks || !pInfo.WebServiceWorks)
                        {
                            //Did not work, go back to original settings.
                            pInfo.UseProxy = useProxy;
                            pInfo.UseInternet = useInet;
                        }
                        else
                        {
                            //Test connection worked but uncheck the use proxy, otherwise old setting remain.
                            //Already were true, but changed for safety.
                            Program.CurrentUser.ProxyInfo.UseInternet = true;
                            Program.CurrentUser.ProxyInfo.UseProxy = false;
                        }


                    }

                     IWebProxy theProxy = pInfo.ToWebProxy();

                    // Records the internet probe result for the rest of the program, whether or
                    // not the update exchange happens.
                    Program.IsConnected = pInfo.InternetWorks;

                    // The exchange runs only with an e-mail address and working internet, DNS and
                    // web service probes.
                    if (sec.EmailAddress != null && sec.EmailAddress != "" && pInfo.InternetWorks && pInfo.DNSWorks && pInfo.WebServiceWorks)
                    {
                        // The splash screen is hidden while the updater shows its screen and
                        // restored when it closes; the handlers are detached right after the call.
                        upd.UpdateScreenDisplayed += new Midelor.Shared.Update.Updater.UpdaterScreenDisplayedHandler(upd_UpdateScreenDisplayed);
                        upd.UpdateScreenClosed += new Midelor.Shared.Update.Updater.UpdaterScreenClosedHandler(upd_UpdateScreenClosed);
                        
                        // Chooses the update overload that also carries the user's market when one
                        // is set.
                        if (currentUser.ProductMarket != null)
                        {
                            info = upd.DoTheFIUpdate(product, sec.EmailAddress, currentUser.UserToXML(), sec.InstallCode, currentUser.ProductMarket.ToString(), v, theProxy);
                        }
                        else
                        {
                            info = upd.DoTheFIUpdate(product, sec.EmailAddress, currentUser.UserToXML(), sec.InstallCode, v, theProxy);
                        }

                        upd.UpdateScreenDisplayed -= new Midelor.Shared.Update.Updater.UpdaterScreenDisplayedHandler(upd_UpdateScreenDisplayed);
                        upd.UpdateScreenClosed -= new Midelor.Shared.Update.Updater.UpdaterScreenClosedHandler(upd_UpdateScreenClosed);

                        // Codes from the service replace the local ones only when the site code is
                        // longer than 6 characters; a shorter reply keeps the current codes.
                        if (info.SiteCode.Length > 6)
                        {
                            sec.SiteKey = info.SiteCode;
                            sec.InstallCode = info.InstallCode;
                        }
                        Program.NewVersionAvailable = info.NewVersionAvailable;

                        // The ban marker is 8 characters long, so it passes the length test above
                        // and is stored as the site key before the user is flagged.
                        if (sec.SiteKey == "-BANNED-")
                        {
                            currentUser.IsUserBanned = true;
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }

            //Switches should be saved no matter what -  for legacy engineams
            SaveRegistrationInfo(sec);

            // By now SaveRegistrationInfo has stored the new codes, so the message shows the
            // values just saved.
            if (currentUser.IsUserBanned)
            {
                Splasher.Close();
                System.Windows.Forms.MessageBox.Show(SharedResources.MessageSiteCode_ContactMidelor + "\r\nUser Info: " + currentUser.ContactInfo.RegistrationEmailAddress + "  " + ProgramSettings.InstallCode + " " + ProgramSettings.SiteCode, SharedResources.ErrorInAuthorizationProcess, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                ShutProgramDown();    
            }

            // A required update ends the program after the message; an optional one lets startup
            // continue.
            if (info.Action == Shared.Update.UpdateAction.Update && upd.RequiredUpdate)
					{
						Splasher.Close();
                string tts = "User Info: " + currentUser.ContactInfo.RegistrationEmailAddress + "  " + ProgramSettings.InstallCode + "\r\n" + SharedResources.ProgramShuttingDown;
						System.Windows.Forms.MessageBox.Show(SharedResources.About_NewVersionDownloadMsg, tts, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						ShutProgramDown();    
					}

            // The updater's quit action ends the program without a message.
            if (info.Action == Shared.Update.UpdateAction.Quit)
            {
                Splasher.Close();
                ShutProgramDown();    
            }
        }

        /// <summary>
        /// Restores the splash screen that upd_UpdateScreenDisplayed hid.
        /// </summary>
        static void upd_UpdateScreenClosed(object sender, EventArgs e)
        {
            Splasher.ShowHide(true);
        }

        /// <summary>
        /// Application.Exit closes the forms and ExitThread ends the message loop, but
        /// Environment.Exit terminates the process at once, so code after any call to this method
        /// never runs.
        /// </summary>
        public static void ShutProgramDown()
        {
            Application.Exit();
            Application.ExitThread();
            System.Environment.Exit(System.Environment.ExitCode);
        }

        /// <summary>
        /// Hides the splash screen so the updater's screen is not covered.
        /// </summary>
        static void upd_UpdateScreenDisplayed(object sender, EventArgs e)
        {
            Splasher.ShowHide(false);
        }

        /// <summary>
        /// Decodes the site key into switches and builds the permission flags from them, then
        /// stores the flags and codes in the settings and saves them.
        /// </summary>
        public static void SaveRegistrationInfo(Midelor.Shared.Security.Security sec)
        {
            // Replaces any switches set earlier, including switch 5 added in UpdateRegistration.
            sec.Switches = sec.GetSwitchesFromSiteCode(sec.SiteKey);
            // Every user starts with this flag; switch 5 only sets it again.
            userPermissions = UserFlags.UserShiske;
            foreach (Midelor.Shared.Security.Switch sw in sec.Switches)
            {
                // A switch numbered 0 ends the process at once, whatever switches follow.
                if (sw.SwitchNo == 0)
                {
                    //Sites info was not found! User banned!
                    Splasher.Close();
                    System.Windows.Forms.MessageBox.Show(SharedResources.MessageSiteCode_ContactMidelor + "\r\nUser Info: " + sec.EmailAddress + "  " + ProgramSettings.InstallCode + " " + ProgramSettings.SiteCode + " Level: 0", SharedResources.ErrorInAuthorizationProcess, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    ShutProgramDown();   
                }

                // Switches 1, 2, 3 and 5 only add flags; none of them can clear one.
                if (sw.SwitchNo == 1)
                    userPermissions |= UserFlags.UserWhiskey;
                if (sw.SwitchNo == 2)
                    userPermissions |= UserFlags.UserVodka;
                if (sw.SwitchNo == 3)
                    userPermissions |= UserFlags.AllUnlocked;
                if (sw.SwitchNo == 5)
                    userPermissions |= UserFlags.UserShiske;
                // Switches 30 to 34 and 36 set their flag when the value is positive and clear it
                // otherwise, so a later switch with the same number overrides an earlier one.
                // Example: switches 1, 30 with value 2 and 34 with value 0 give the base flag,
                // UserWhiskey and DesignOptions, with Mach cleared. Unlisted numbers are ignored.
                if (sw.SwitchNo == 30)
                {
                    if (sw.Value > 0)
                        userPermissions |= UserFlags.DesignOptions;
                    else
                        userPermissions &= ~UserFlags.DesignOptions;
                }
                if (sw.SwitchNo == 31)
                {
                    if (sw.Value > 0) 
                        userPermissions |= UserFlags.print_ODR;
                    else 
                        userPermissions &= ~UserFlags.print_ODR;
                }
                if (sw.SwitchNo == 32)
                {
                    if (sw.Value > 0) 
                        userPermissions |= UserFlags.Dyn;
                    else
                        userPermissions &= ~UserFlags.Dyn;
                }
                if (sw.SwitchNo == 33)
                {
                    if (sw.Value > 0)
                        userPermissions |= UserFlags.AdvDiag;
                    else
                        userPermissions &= ~UserFlags.AdvDiag;
                }
                if (sw.SwitchNo == 34)
                {
                    if (sw.Value > 0)
                        userPermissions |= UserFlags.Mach;
                    else
                        userPermissions &= ~UserFlags.Mach;
                }
                if (sw.SwitchNo == 36)
                {
                    if (sw.Value > 0)
                        userPermissions |= UserFlags.CostEng;
                    else
                        userPermissions &= ~UserFlags.CostEng;                
                }
            }
            // Both the maximum and the current user type get the full decoded set.
            ProgramSettings.MaxUserType = userPermissions;            
            ProgramSettings.UserType = userPermissions;
            ProgramSettings.InstallCode = sec.InstallCode;
            ProgramSettings.SiteCode = sec.SiteKey;
            SaveProgramSettings();
            // The catalogue was first opened for the countries, before any permissions were known;
            // the next call opens it again, so that InitDB gets this user's permission tags.
            isDBInitialized = false;
        }

        /// <summary>
        /// Clears the CD failure flag, sets the low-speed service factor from the standard
        /// deflection distance, adds the problem row and runs the shared processing; the bushing
        /// flags do not affect the result.
        /// </summary>
        public static DSProblemSolution ProcessProblem(DrivePropertyManager drive, BushingTypeFlags bushingFlags, DesignTypeFlags designType)
        {
			drive.bCDCalcFailed = false;
            DSProblemSolution probSolution = new DSProblemSolution();
            // A positive distance builds the factor from that distance with TableSF -1; zero or
            // negative builds it from 0 with TableSF 0.
            if (ProgramSettings.StandardDeflectionDistance > 0)
            {
                drive.LowSpd_SF = new ServiceFactor(ProgramSettings.StandardDeflectionDistance);
                drive.LowSpd_SF.TableSF = -1;
            }
            else
            {
                drive.LowSpd_SF = new ServiceFactor(0);
                drive.LowSpd_SF.TableSF = 0;
            }
			// The problem row must be added before processing, since the shared overload works
			// only from the tables of probSolution.
			drive.AddProblemRow(probSolution.DriveProblems, probSolution.ProblemProductLines, designType);
            ProcessProblem(probSolution, drive.CalcRCHPOnly);

            return probSolution;
        }

        /// <summary>
        /// Same steps as the overload above, for callers without bushing flags.
        /// </summary>
        public static DSProblemSolution ProcessProblem(DrivePropertyManager drive, DesignTypeFlags designType)
        {
			drive.bCDCalcFailed = false;
            DSProblemSolution probSolution = new DSProblemSolution();
            if (ProgramSettings.StandardDeflectionDistance > 0)
            {
                drive.LowSpd_SF = new ServiceFactor(ProgramSettings.StandardDeflectionDistance);
                drive.LowSpd_SF.TableSF = -1;
            }
            else
            {
                drive.LowSpd_SF = new ServiceFactor(0);
                drive.LowSpd_SF.TableSF = 0;
            }
            drive.AddProblemRow(probSolution.DriveProblems, probSolution.ProblemProductLines, designType);
            ProcessProblem(probSolution, drive.CalcRCHPOnly);

            return probSolution;
        }

        /// <summary>
        /// Lets the catalogue fill the solutions, then prices every solution row unless only RCHP
        /// was requested.
        /// </summary>
        public static void ProcessProblem(DSProblemSolution probSolution, bool bCalcRCHPOnly)
        {
            // May run the full database initialisation, with its dialogs, if it has not happened
            // yet.
            DFDataBaseAccessor dfDBAccessor = Program.GetDataBaseAccessor();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dfDBAccessor.ProcessProblem(probSolution);
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception exc)
            {
                FormTools.ShowError(exc);
            }

            // When only RCHP was requested, the solution rows keep whatever prices the catalogue
            // gave them.
            if (bCalcRCHPOnly) return; // no need to calc prices
            //now compute prices

            foreach (DSProblemSolution.DriveSolutionsRow row in probSolution.DriveSolutions)
            {
                // BeginEdit groups the price updates so the row raises one change when EndEdit is
                // called.
                row.BeginEdit();
                ProcessHdrPrice(row.CatalogHeaderRowBySelectedBeltOne, row.bIsSynch);

                // Belt 2 is repriced only for non-synchronous drives with a second belt set; in
                // the totals its prices are weighted by the belt-two count, so a count of 0 adds
                // nothing.
                if ((!row.bIsSynch) && (row.iNumberOfBeltsTwo > 0))
                {
                    ProcessHdrPrice(row.CatalogHeaderRowBySelectedBelt2, row.bIsSynch);
                }

                ProcessHdrPrice(row.CatalogHeaderRowBySelectedDRPulley, row.bIsSynch);
                ProcessHdrPrice(row.CatalogHeaderRowBySelectedDNPulley, row.bIsSynch);
                ProcessHdrPrice(row.CatalogHeaderRowBySelectedDRBushing, row.bIsSynch);
                ProcessHdrPrice(row.CatalogHeaderRowBySelectedDNBushing, row.bIsSynch);

                // Belt prices are multiplied by their counts while pulleys and bushings count once
                // each. Example: belt one 10 with 3 belts, pulleys 50 and 40, bushings 8 and 6
                // give 30 + 50 + 40 + 8 + 6 = 134.
                row.dTotalOEMPrice = row.CatalogHeaderRowBySelectedBeltOne.dOEMPrice * row.iNumberofBeltsOne +
                    row.CatalogHeaderRowBySelectedBelt2.dOEMPrice * row.iNumberOfBeltsTwo +
                    row.CatalogHeaderRowBySelectedDRPulley.dOEMPrice +
                    row.CatalogHeaderRowBySelectedDRBushing.dOEMPrice +
                    row.CatalogHeaderRowBySelectedDNPulley.dOEMPrice +
                    row.CatalogHeaderRowBySelectedDNBushing.dOEMPrice;

                row.dTotalPrice = row.CatalogHeaderRowBySelectedBeltOne.dListPrice * row.iNumberofBeltsOne +
                    row.CatalogHeaderRowBySelectedBelt2.dListPrice * row.iNumberOfBeltsTwo +
                    row.CatalogHeaderRowBySelectedDRPulley.dListPrice +
                    row.CatalogHeaderRowBySelectedDRBushing.dListPrice +
                    row.CatalogHeaderRowBySelectedDNPulley.dListPrice +
                    row.CatalogHeaderRowBySelectedDNBushing.dListPrice;

                ((DataRow)row).EndEdit();
            }


        }

        public static int GetDesignNo()
        {
            return context.GetDesignNo();
        }

        /// <summary>
        /// Chooses a pricing factor for one catalogue part and derives its OEM price from its list
        /// price.
        /// </summary>
        private static void ProcessHdrPrice(DSProblemSolution.CatalogHeaderRow ch, bool isSynch)
        {
            PricingScheme priceScheme = ProgramSettings.PricingSchemes.CurrentScheme;
            Dictionary<string, PricingFactor> partPriceScheme = null;
            // Used when there is no current scheme, the part type is not priced, or no key
            // matches.
            PricingFactor custFactor = new PricingFactor(1.0, 0.0);
            string productLine;
            string workedPartNumber = "";

            productLine = ch.sProductLine;

            if (priceScheme.IsNotNull())
            {
                // Type P selects the pulley factors, B belts and U bushings; any other type leaves
                // the default factor.
                switch (ch.sType.ToUpper())
                {
                    case "P":
                        partPriceScheme = priceScheme.Pulleys;                        
                        // Keeps the text after Pulley and the one character that follows it, since
                        // 7 is the word's length plus one. Example: Sheave Pulley ABC becomes ABC.
                        productLine = productLine.Substring(productLine.IndexOf("Pulley") + 7);

                        string sBushingProductLine = ch.PulleysTableRow.sBushingProductLine;
                        string sBushingCrossSection = ch.PulleysTableRow.sBushingCrossSection;
                        // The bushing type of the pulley picks a more specific key such as ABC
                        // (QD); other bushing types leave only the product-line key.
                        if (sBushingProductLine.ToUpper() == "QD")
                        {
                            workedPartNumber = productLine + " (QD)";
                        }
                        else if (sBushingProductLine.ToUpper() == "TL")
                        {
                            workedPartNumber = productLine + " (TL)";
                        }
                        else if (sBushingProductLine.ToUpper() == "NOBUSH" && sBushingCrossSection.ToUpper() != "SPO")
                        {
                            workedPartNumber = productLine + " (MPB/BTS)";
                        }
                        break;
                    case "B":
                        partPriceScheme = priceScheme.Belts;
                        // Multi-strand belts on non-synchronous drives look up a separate Banded
                        // key first.
                        if ((!isSynch) && (ch.BeltsTableRow.iNumberOfStrands > 1))
                        {
                            workedPartNumber = productLine + " (Banded)";
                        }
                        break;
                    case "U":
                        partPriceScheme = priceScheme.Bushings;
                        break;
                }
                // A specific key beats the product-line key; with no specific key the lookup uses
                // the empty string.
                if (partPriceScheme.IsNotNull())
                {
                    if (partPriceScheme.ContainsKey(workedPartNumber))
                        custFactor = partPriceScheme[workedPartNumber];
                    else if (partPriceScheme.ContainsKey(productLine))
                        custFactor = partPriceScheme[productLine];
                }
            }
            ch.BeginEdit();
            // Example: list price 100, markup 0.25 and vendor discount 0.8 give 100 times 1.25
            // times 0.8, which is 100.
            ch.dOEMPrice = ch.dListPrice * (1.0 + custFactor.CustomerMarkup) * custFactor.VendorDiscount;
            ch.EndEdit();
        }
    }
}
