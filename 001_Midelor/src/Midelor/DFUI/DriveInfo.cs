/*
 * Edits a drive's driven speed, speed tolerance, speed ratio and center distance with its
 * tolerance, through a DrivePropertyManager given to SetDriveMgr. Leaving a text box parses it and
 * hands the value to the manager inside Write. Write raises bnocall during that call, then reloads
 * every box from the manager with UpdateControl, so ranges and enabled states follow each entry.
 * UpdateControl raises bUpdating while it fills the boxes, and Write ignores anything that fires
 * meanwhile. Until a manager is set, entries are dropped and UpdateControl does nothing.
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
    /// Drive data on DriveInput: driven speed with its tolerance and the resulting range, the
    /// speed ratio, and the center distance with its tolerance and range. Entries go to the
    /// DrivePropertyManager when a box is left; UpdateControl shows the manager's values.
    /// </summary>
    public class DriveInfo : UserControl
    {
        /// <summary>Set while this control writes to the drive, so DriveInput does not refresh it meanwhile.</summary>
        public bool bnocall;

        private DrivePropertyManager driveMgr;
        /// <summary>
        /// True only while UpdateControl is writing the boxes; Write returns at once while it is
        /// set.
        /// </summary>
        private bool bUpdating;
        private readonly GroupBox grpSpeed = new GroupBox();
        private readonly GroupBox grpCD = new GroupBox();
        private readonly Label lblDnSpeed = new Label(), lblTol = new Label(), lblRange = new Label(), lblRatio = new Label();
        private readonly Label lblCD = new Label(), lblCDTol = new Label(), lblCDRange = new Label(), lblCDUnits = new Label();
        private readonly TextBox txtDnRPM = new TextBox(), txtDnTol = new TextBox(), txtRatio = new TextBox();
        private readonly TextBox txtCD = new TextBox(), txtCDTol = new TextBox();
        private readonly Label lblRangeValue = new Label(), lblCDRangeValue = new Label();

        public DriveInfo()
        {
            grpSpeed.SetBounds(0, 0, 270, 150);
            grpCD.SetBounds(0, 160, 270, 130);
            AddRow(grpSpeed, lblDnSpeed, txtDnRPM, 20);
            AddRow(grpSpeed, lblTol, txtDnTol, 48);
            AddRow(grpSpeed, lblRange, lblRangeValue, 76);
            AddRow(grpSpeed, lblRatio, txtRatio, 104);
            AddRow(grpCD, lblCD, txtCD, 20);
            lblCDUnits.SetBounds(230, 23, 38, 18);
            grpCD.Controls.Add(lblCDUnits);
            AddRow(grpCD, lblCDTol, txtCDTol, 48);
            AddRow(grpCD, lblCDRange, lblCDRangeValue, 76);
            Controls.Add(grpSpeed);
            Controls.Add(grpCD);

            // Each box writes on Leave rather than on every keystroke, so a half-typed value is
            // never sent to the manager.
            txtDnRPM.Leave += delegate { Write(() => driveMgr.SetDnNominalSpeed(Parse(txtDnRPM))); };
            // One percentage box feeds both the positive and the negative tolerance; UpdateControl
            // shows the larger of the two back.
            txtDnTol.Leave += delegate { Write(() => driveMgr.SetDnSpeedTolerance(Parse(txtDnTol), Parse(txtDnTol))); };
            txtRatio.Leave += delegate { Write(() => driveMgr.SetSpeedRatio(Parse(txtRatio))); };
            txtCD.Leave += delegate { Write(() => driveMgr.SetNominalCD(Parse(txtCD))); };
            txtCDTol.Leave += delegate { Write(() => driveMgr.SetCDTolerance(Parse(txtCDTol), Parse(txtCDTol))); };
            SetLanguage();
        }

        private static void AddRow(GroupBox box, Label label, Control value, int y)
        {
            label.SetBounds(8, y + 3, 120, 18);
            value.SetBounds(130, y, 96, 20);
            box.Controls.Add(label);
            box.Controls.Add(value);
        }

        // The project's parse (decimal separator, fractions such as 1 1/2); 0 when the box holds no number.
        private static double Parse(TextBox box)
        {
            // Negative results are clamped to 0, so "-5" is stored as 0 and Show then displays it
            // as an empty box.
            return Math.Max(ConverterTools.ToDouble(box.Text), 0);
        }

        private void Write(Action action)
        {
            if (driveMgr == null || bUpdating)
                return;
            bnocall = true;
            // The finally clears bnocall even if the manager throws; in that case the exception
            // skips the refresh below.
            try { action(); }
            finally { bnocall = false; }
            // Reloading after the write shows the value as the manager kept it, rounded by Show,
            // together with the new ranges and enabled states.
            UpdateControl();
        }

        public void SetDriveMgr(DrivePropertyManager mgr)
        {
            driveMgr = mgr;
            UpdateControl();
        }

        public void ClearControl()
        {
            foreach (TextBox t in new TextBox[] { txtDnRPM, txtDnTol, txtRatio, txtCD, txtCDTol })
                t.Text = "";
            lblRangeValue.Text = lblCDRangeValue.Text = "";
        }

        public void UpdateControl()
        {
            if (driveMgr == null)
                return;
            bUpdating = true;
            txtDnRPM.Text = Show(driveMgr.DrivenRPM, 1);
            txtDnTol.Text = Show(Math.Max(driveMgr.SpeedRatioTolPos, driveMgr.SpeedRatioTolNeg), 2);
            // The min - max range is shown only once a driven speed is set; for example, min
            // 1662.46 and max 1837.54 show as "1662.5 - 1837.5".
            lblRangeValue.Text = driveMgr.DrivenRPM > 0 ? Show(driveMgr.DrivenRpmMin, 1) + " - " + Show(driveMgr.DrivenRpmMax, 1) : "";
            txtRatio.Text = Show(driveMgr.SpeedRatio, 3);
            txtRatio.Enabled = driveMgr.SpeedRatioEnabled;
            txtCD.Text = Show(driveMgr.CD.Value, 2);
            // One manager flag enables or disables the center distance and its tolerance together.
            txtCD.Enabled = txtCDTol.Enabled = driveMgr.CDEnabled;
            txtCDTol.Text = Show(Math.Max(driveMgr.CDTolPos, driveMgr.CDTolNeg), 2);
            lblCDRangeValue.Text = driveMgr.CD.Value > 0 ? Show(driveMgr.CDMin.Value, 2) + " - " + Show(driveMgr.CDMax.Value, 2) : "";
            // The units label follows the manager's length unit, which is why ChangeLengthUnits
            // only needs a refresh.
            lblCDUnits.Text = driveMgr.CD.UnitsTypeStr;
            bUpdating = false;
        }

        private static string Show(double value, int decimals)
        {
            // Zero or negative values show as an empty box; positive ones are rounded, so
            // Show(3.14159, 3) gives "3.142" with the current culture's decimal separator.
            return value > 0 ? Math.Round(value, decimals).ToString() : "";
        }

        public void SetLanguage()
        {
            grpSpeed.Text = SharedResources.DriveN_RPM;
            lblDnSpeed.Text = SharedResources.DriveInput_labelDnSpeed1;
            lblTol.Text = SharedResources.DriveInput_labelDnSpeedPercent;
            lblRange.Text = SharedResources.DriveInput_labelMinMaxRpm;
            lblRatio.Text = SharedResources.SpeedRatio;
            grpCD.Text = SharedResources.CenterDistance;
            lblCD.Text = SharedResources.CenterDistance;
            lblCDTol.Text = SharedResources.DriveInput_labelDnSpeedPercent;
            lblCDRange.Text = SharedResources.DriveInput_labelMinMaxCD;
        }

        public void ChangeLengthUnits()
        {
            UpdateControl();
        }
    }
}
