/*
 * Starts the Windows Forms program: reads a config flag for the splash screen, loads program
 * settings, sets the UI culture, optionally attaches a trace log, then prepares the document
 * folder, build info and country data. It then opens a drive form through the application context
 * and, when one command-line argument is given, opens that file as a survey in it. The message
 * loop runs only if the context reports at least one form. An exception closes the splash, ensures
 * a trace listener and shows the error, and trace output is flushed in the finally block.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.DF.Files;
using Midelor.DFUI;
using Midelor.Shared;


namespace Midelor.DFUI
{
    internal static class Startup
    {
        
        [STAThread]
        private static void Main(string[] args)
        {
            bool bTracing = false;

            string

            show = ConfigurationManager.AppSettings["ShowSplashScreen"];
            // A missing setting, or "true" in any letter case, shows the splash; any other value,
            // such as "no", hides it.
            bool bShowSplash = (show == null || show.ToLower().Equals("true"));

            // Only exactly one argument counts as a file path; zero or two arguments give an empty
            // string, so no survey is opened.
            string

            file = args.Length==1 ? args[0] : "";

            try
            {
                Application.EnableVisualStyles();

                if (bShowSplash)
                {
                    Splasher.Status = "Loading Program Settings...";
                    Splasher.TaskBarText = Program.Name;
                    Splasher.Show(typeof(SplashForm));
                    Splasher.Copyright = "";
                    Splasher.Version = "";
                }

                Trace.WriteLine("Loading prog settings");

                Program.LoadProgramSettings();

                // Load the ui.ddl resource specified
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Program.ProgramSettings.CultureID);

                // The culture line above reads from ProgramSettings, so it must come after
                // LoadProgramSettings.
                if (Program.ProgramSettings.CreateTraceLog) {
                    // Remembers that a listener was attached so the catch block does not attach a
                    // second one.
                    bTracing = true;
                    AddTraceListener();
                }

                FileManager.CreateDocFolder();

                Program.AppInfo = new Midelor.AppInfo.BuildInfo();

                if (bShowSplash)
                {
                    Splasher.Version = SharedResources.About_labelVersion +
                        " " + Program.AppInfo.VersionString;

                    Splasher.Status = SharedResources.SplashScreen_LoadingDB;
                }

                Trace.WriteLine("Loading belt db");

                Program.InitializeCountries();

                if (bShowSplash)
                {
                    Splasher.Status = SharedResources.SplashScreen_LoadingSettings;
                }

                Program.context = new MyApplicationContext();

                DriveInput

                driveInput = Program.context.NewDriveForm(new System.Drawing.Point(0, 0), FormStartPosition.CenterScreen, true);

                // Open documents passed on the command line
                if (file!=null && file.Length>0)
                {
                    driveInput.ShowSurvey(FileManager.OpenSurvey(file));
                }


                Trace.WriteLine("Application.Run");

                // With a form count of zero, Application.Run is skipped and Main returns right
                // after startup.
                if (Program.context.formCount > 0)
                    Application.Run(Program.context);

            }
            catch (Exception error)
            {
                Splasher.Close();

                // Attaches the log file here if tracing was off, so startup failures still reach
                // the trace file.
                if (!bTracing)
                    AddTraceListener();
                
                try
                {
                    Shared.FormTools.ShowError(error, false);
                }
                catch
                {
                    // Plain fallback when the error dialog itself throws.
                    MessageBox.Show(error.ToString(), "Fatal Error");
                }
            }
            finally
            {
                // Write the trace messages to the trace file
                Trace.Flush();
            }
        }

        /// <summary>
        /// File.Create replaces any existing DFProTrace.log in the user app-data folder; failure
        /// returns false instead of throwing.
        /// </summary>
        static bool AddTraceListener()
        {
            try
            {
                var writer = new TextWriterTraceListener(File.Create(Application.UserAppDataPath + @"\DFProTrace.log"));
                Trace.Listeners.Add(writer);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
