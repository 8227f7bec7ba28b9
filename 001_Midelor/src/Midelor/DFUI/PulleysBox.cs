/*
 * Edits the driver and driven pulley inputs of a drive in two identical groups built by the nested
 * Side class, each with a known-size check box and size, maximum-diameter and shaft-diameter
 * boxes. Hook wires each group's events through Write, which stores the value in the
 * DrivePropertyManager given by SetDriveMgr and then raises PChanged. UpdateControl and
 * ClearControl fill the boxes with bUpdating set, so the events their own changes fire write
 * nothing back. Nothing is stored until SetDriveMgr has supplied a manager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.Shared;
using Midelor.Shared.Units;

namespace Midelor.DFUI
{
    /// <summary>
    /// Driver and driven pulley inputs on DriveInput: a known (fixed) pulley size, the largest
    /// diameter allowed and the shaft diameter. Each change goes to the DrivePropertyManager and
    /// raises PChanged, because known sizes change the speed ratio and center distance.
    /// </summary>
    public class PulleysBox : UserControl
    {
        public delegate void PEventHandler(object sender, EventArgs e);
        public event PEventHandler PChanged;

        /// <summary>
        /// Null until SetDriveMgr runs; while null, Write does nothing and UpdateControl returns at
        /// once.
        /// </summary>
        private DrivePropertyManager driveMgr;
        /// <summary>
        /// True only while this control fills its own boxes; setting Checked fires CheckedChanged,
        /// and Write checks this flag so such changes are neither stored nor reported.
        /// </summary>
        private bool bUpdating;
        private readonly Side driver, driven;

        /// <summary>
        /// One pulley's group; top is its y offset, 0 for the driver and 140 for the driven,
        /// leaving 10 units below the 130-high first group.
        /// </summary>
        private class Side
        {
            public readonly GroupBox Box = new GroupBox();
            public readonly CheckBox chkKnown = new CheckBox();
            public readonly TextBox txtSize = new TextBox(), txtMaxDia = new TextBox(), txtShaft = new TextBox();
            public readonly Label lblMaxDia = new Label(), lblShaft = new Label(), lblSizeUnits = new Label();

            public Side(int top)
            {
                Box.SetBounds(0, top, 258, 130);
                chkKnown.SetBounds(8, 20, 120, 20);
                txtSize.SetBounds(130, 20, 80, 20);
                lblSizeUnits.SetBounds(214, 23, 40, 18);
                lblMaxDia.SetBounds(8, 52, 120, 18);
                txtMaxDia.SetBounds(130, 50, 80, 20);
                lblShaft.SetBounds(8, 82, 120, 18);
                txtShaft.SetBounds(130, 80, 80, 20);
                Box.Controls.AddRange(new Control[] { chkKnown, txtSize, lblSizeUnits, lblMaxDia, txtMaxDia, lblShaft, txtShaft });
            }
        }

        public PulleysBox()
        {
            driver = new Side(0);
            driven = new Side(140);
            Controls.Add(driver.Box);
            Controls.Add(driven.Box);
            Hook(driver, true);
            Hook(driven, false);
            SetLanguage();
        }

        /// <summary>
        /// isDriver picks which manager properties and which DriveChangeCategory each handler uses.
        /// The text boxes store on Leave, so a value is taken once when focus leaves the box, not
        /// on each keystroke.
        /// </summary>
        private void Hook(Side side, bool isDriver)
        {
            side.chkKnown.CheckedChanged += delegate
            {
                // Runs outside Write, so the size box follows the check box even while bUpdating
                // is set.
                side.txtSize.Enabled = side.chkKnown.Checked;
                Write(() => { if (isDriver) driveMgr.KnownDrSize = side.chkKnown.Checked; else driveMgr.KnownDnSize = side.chkKnown.Checked; });
            };
            side.txtSize.Leave += delegate
            {
                Write(() =>
                {
                    // Builds a Diameter from the current one, changes its value and assigns it
                    // back, so the manager's property setter receives the new size.
                    Diameter d = new Diameter(isDriver ? driveMgr.DRSize : driveMgr.DNSize);
                    d.Dia.Value = Parse(side.txtSize);
                    if (isDriver) driveMgr.DRSize = d; else driveMgr.DNSize = d;
                });
            };
            side.txtMaxDia.Leave += delegate
            {
                Write(() => driveMgr.SetLengthValue(isDriver ? driveMgr.DRMaxDia : driveMgr.DNMaxDia, Parse(side.txtMaxDia), isDriver ? DriveChangeCategory.DR : DriveChangeCategory.DN));
            };
            side.txtShaft.Leave += delegate
            {
                Write(() => driveMgr.SetLengthValue(isDriver ? driveMgr.DRShaftDia : driveMgr.DNShaftDia, Parse(side.txtShaft), isDriver ? DriveChangeCategory.DR : DriveChangeCategory.DN));
            };
        }

        // The project's parse (decimal separator, fractions such as 1 1/2); 0 when the box holds no number.
        private static double Parse(TextBox box)
        {
            // Negative input is clamped as well: "-2" gives 0.
            return Math.Max(ConverterTools.ToDouble(box.Text), 0);
        }

        private void Write(Action action)
        {
            if (driveMgr == null || bUpdating)
                return;
            action();
            // PChanged is raised after every stored edit, even when the value typed equals the old
            // one.
            PChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetDriveMgr(DrivePropertyManager mgr)
        {
            driveMgr = mgr;
            // A drive counts as known only when both sizes are known; Show then disables both
            // check boxes and both size boxes.
            UpdateControl(mgr != null && mgr.KnownDrSize && mgr.KnownDnSize);
        }

        public void ClearControl()
        {
            bUpdating = true;
            foreach (Side s in new Side[] { driver, driven })
            {
                s.chkKnown.Checked = false;
                s.txtSize.Text = s.txtMaxDia.Text = s.txtShaft.Text = "";
                s.txtSize.Enabled = false;
            }
            bUpdating = false;
        }

        /// <summary>
        /// Shows the drive's pulley values; on a known drive both sizes are fixed by it.
        /// </summary>
        public void UpdateControl(bool knownDrive)
        {
            if (driveMgr == null)
                return;
            bUpdating = true;
            Show(driver, driveMgr.KnownDrSize, driveMgr.DRSize, driveMgr.DRMaxDia, driveMgr.DRShaftDia, knownDrive);
            Show(driven, driveMgr.KnownDnSize, driveMgr.DNSize, driveMgr.DNMaxDia, driveMgr.DNShaftDia, knownDrive);
            bUpdating = false;
        }

        private static void Show(Side s, bool known, Diameter size, Length maxDia, Length shaft, bool knownDrive)
        {
            // Setting Checked can fire CheckedChanged, which sets txtSize.Enabled to the check
            // state; the next two lines must follow so knownDrive can override it.
            s.chkKnown.Checked = known;
            s.chkKnown.Enabled = !knownDrive;
            s.txtSize.Enabled = known && !knownDrive;
            // Zero or negative values show an empty box; 12.34567 shows as 12.346, while the shaft
            // is rounded to 4 places.
            s.txtSize.Text = size.Dia.Value > 0 ? Math.Round(size.Dia.Value, 3).ToString() : "";
            s.lblSizeUnits.Text = size.Dia.UnitsTypeStr;
            s.txtMaxDia.Text = maxDia.Value > 0 ? Math.Round(maxDia.Value, 3).ToString() : "";
            s.txtShaft.Text = shaft.Value > 0 ? Math.Round(shaft.Value, 4).ToString() : "";
        }

        public void SetLanguage()
        {
            driver.Box.Text = SharedResources.DriverSheave;
            driven.Box.Text = SharedResources.DrivenSheave;
            driver.chkKnown.Text = SharedResources.DriveInput_chkKnownDr;
            driven.chkKnown.Text = SharedResources.DriveInput_chkKnownDn;
            foreach (Side s in new Side[] { driver, driven })
            {
                s.lblMaxDia.Text = SharedResources.MaxDiameter;
                s.lblShaft.Text = SharedResources.ShaftDiameter;
            }
        }

        public void ChangeLengthUnits()
        {
            // Refills the boxes with the same known-drive rule as SetDriveMgr; the unit label
            // comes from the size's own units.
            UpdateControl(driveMgr != null && driveMgr.KnownDrSize && driveMgr.KnownDnSize);
        }
    }
}
