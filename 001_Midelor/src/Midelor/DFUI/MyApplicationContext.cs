using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.Shared;
using Midelor.Shared.Units;

namespace Midelor.DFUI
{
    /// <summary>
    /// Keeps the program running while at least one drive window is open. The last window closing
    /// saves the program settings and ends the message loop.
    /// </summary>
    internal class MyApplicationContext : ApplicationContext
    {
        public int formCount;
        private int designNo;

        public DriveInput NewDriveForm(Point location)
        {
            return NewDriveForm(location, FormStartPosition.Manual, false);
        }

        public DriveInput NewDriveForm(Point location, FormStartPosition startPosition, bool first)
        {
            DriveProblemBase drv = new DriveProblemBase(Program.ProgramSettings.displayunitscheme);
            if (Program.ProgramSettings.CheckUserLevel(UserFlags.DesignFlex))
            {
                drv.UseDynamicBalanceEquation = true;
                drv.MaxRimSpeed = new Speed(6500, SpeedUnitType.FeetPerMin);
            }
            drv.DriveID = string.Format(SharedResources.Design_n, GetDesignNo());
            Survey survey = new Survey();
            survey.AddDrive(drv);

            DriveInput form = new DriveInput(drv, survey);
            form.StartPosition = startPosition;
            form.Location = location;
            form.FormClosed += OnFormClosed;
            formCount++;
            // Shown here so that Load (user, registration, belt catalogue) runs before any file is opened.
            form.Show();
            if (first)
                Splasher.Close();
            return form;
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            formCount--;
            if (formCount <= 0)
            {
                Program.SaveProgramSettings();
                ExitThread();
            }
        }

        public int GetDesignNo()
        {
            return ++designNo;
        }

        /// <summary>
        /// The smallest design number that no open drive window shows as its drive ID.
        /// </summary>
        public int GetLowestUnusedDriveNo()
        {
            int n = 1;
            while (true)
            {
                string id = string.Format(SharedResources.Design_n, n);
                bool used = false;
                foreach (Form f in Application.OpenForms)
                {
                    DriveInput di = f as DriveInput;
                    if (di != null && di.driveMgr != null && di.driveMgr.DriveProblem.DriveID == id)
                        used = true;
                }
                if (!used)
                    return n;
                n++;
            }
        }
    }
}
