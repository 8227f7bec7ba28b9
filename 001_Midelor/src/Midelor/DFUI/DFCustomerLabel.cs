/*
 * Fills a printable label form with the results of one drive solution. The parameterless
 * constructor only runs the designer setup and fills in no values. The other constructor stores
 * the solution row, unit scheme and drive name, runs the designer setup, and then calls initForm.
 * initForm sets localized captions, copies part and product numbers from the catalog rows linked
 * to the solution, and formats the tension and STM values. It also places a generated QR image on
 * the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Midelor.Shared;
using static Midelor.WWDFService.DSProblemSolution;
using Midelor.WinControls;

namespace Midelor.DFUI
{
    /// <summary>
    /// The label printed after a completed Drive Family Selection.
    /// </summary>
    public class DFCustomerLabel : DriveInfoLabel
    {
        #region member variables

        // The unit scheme
        protected UnitScheme myUnitScheme = null;

        /// <summary>
        /// Source of every value initForm shows. Only the three-argument constructor sets it.
        /// </summary>
        DriveSolutionsRow solution;
        /// <summary>
        /// Shown as-is in textBox2 by initForm.
        /// </summary>
        string DriveName;

        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region constructors
        // The default class constructor
        public DFCustomerLabel()
        {
            InitializeComponent();
        }

        public DFCustomerLabel(DriveSolutionsRow sol, UnitScheme unitscheme, string DriveName)
        {
            // The fields are assigned before initForm runs, because initForm reads the solution,
            // the unit scheme and the drive name.
            this.myUnitScheme = unitscheme;
            solution = sol;
            this.DriveName = DriveName;
            InitializeComponent();
            // Runs after InitializeComponent so the values it writes go into controls the designer
            // has already set up, such as the logo picture box.
            initForm();
        }

        /// <summary>
        /// Sets the captions first, then the part and product numbers, then the unit-formatted
        /// tension values, and finally the QR image. It reads myUnitScheme and solution without
        /// checking them for null.
        /// </summary>
        public void initForm()
        {
            DriveId_Label.Text = SharedResources.Application;
            beltPartNo_label.Text = SharedResources.Belt;
            driveN_Label.Text = SharedResources.DriveN;
            driveR_Label.Text = SharedResources.DriveR;
            partNo_Label.Text = SharedResources.PartNo;
            productNum_Label.Text = SharedResources.ProductNo;
            bushingPartNo_Label.Text = SharedResources.BushingPartNo;
            bushingProductNo_Label.Text = SharedResources.BushingProductNo;
            Tensioning_Label.Text = SharedResources.Tensioning;
            deflectionDist_Label.Text = SharedResources.DeflectionDistance;
            deflectionForce_Label.Text = SharedResources.DeflectionForce;
            newBeltTen_Label.Text = SharedResources.NewBelt;
            usedBeltTen_Label.Text = SharedResources.UsedBelt;
            stmMass_Label.Text = SharedResources.Mass;
            stmWidth_Label.Text = SharedResources.Width;
            stmSpan_Label.Text = SharedResources.Span;
            // The version caption and the application's version string are joined with a single
            // space.
            lblVersion.Text = SharedResources.About_labelVersion + " " + Program.AppInfo.VersionString;
            // With AutoSize, the picture box takes the size of the logo image set in
            // InitializeComponent.
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;

            textBox2.Text = DriveName;
            // Each part/product pair comes from the catalog header row linked to the selected
            // belt, the two pulleys or the two bushings.
            beltPartNumber_TextBox.Text = solution.CatalogHeaderRowBySelectedBeltOne.sPartNumber;
            beltProductNum_TextBox.Text = solution.CatalogHeaderRowBySelectedBeltOne.sProductNumber;
            driveNPartNum_TestBox.Text = solution.CatalogHeaderRowBySelectedDNPulley.sPartNumber;
            driveNProductNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDNPulley.sProductNumber;
            driveNBushingPartNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDNBushing.sPartNumber;
            driveNBushingProdNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDNBushing.sProductNumber;
            driveRPartNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDRPulley.sPartNumber;
            driveRProductNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDRPulley.sProductNumber;
            driveRBushingPartNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDRBushing.sPartNumber;
            driveRBushingProdNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDRBushing.sProductNumber;

            // Without a driven shaft size, show the bushing's cross section instead of its part number.
            if (solution.DriveProblemsRow.dDRShaftSize == 0)
            {
                driveRBushingPartNum_TextBox.Text = solution.CatalogHeaderRowBySelectedDRBushing.sCrossSection;
            }

            // Deflection limit
            newBeltDefDist_TextBox.Text = myUnitScheme.FormatDeflectionDistance(solution.dDeflectionDistance);
            // New and used belts show the same deflection distance; only their deflection forces
            // differ.
            usedBeltDefDist_TextBox.Text = myUnitScheme.FormatDeflectionDistance(solution.dDeflectionDistance);

            // Deflection Force
            newBeltDefForce_TextBox.Text = myUnitScheme.FormatDeflectionForce(solution.dNewMinInstDeflForce, solution.dNewMaxInstDeflForce);
            usedBeltDefForce_TextBox.Text = myUnitScheme.FormatDeflectionForce(solution.dUsedMinInstDeflForce, solution.dUsedMaxInstDeflForce);

            // STM1 values
            newSTMForce_TextBox.Text = String.Format(SharedResources.RangeOfValues, solution.iSTM1NewMinNewtons.ToString(),
                solution.iSTM1NewMaxNewtons.ToString() + " " + SharedResources.ForceUnitType_N);
            usedSTMForce_TextBox.Text = String.Format(SharedResources.RangeOfValues, solution.iSTM1UsedMinNewtons.ToString(),
                solution.iSTM1UsedMaxNewtons.ToString() + " " + SharedResources.ForceUnitType_N);
            // Equal or reversed bounds collapse to a single value; see FormatFrequencyRange.
            newBeltFreq_TextBox.Text = FormatFrequencyRange(solution.iSTM1NewMinHz, solution.iSTM1NewMaxHz);
            usedBeltFreq_TextBox.Text = FormatFrequencyRange(solution.iSTM1UsedMinHz, solution.iSTM1UsedMaxHz);

            // STM Values
            stmMass_TextBox.Text = Math.Round(solution.dSTM1M, 2) + SharedResources.Units_gm;
            stmSpan_TextBox.Text = solution.iSTM1S + " " + SharedResources.Units_MM;
            // The first width is rounded to one decimal. The second width is added in parentheses
            // only when it is positive, so 12.34 and 8 give "12.3 (8)" before the mm unit and
            // "/#R".
            string pulleyWidthStr = Math.Round(solution.dSTM1W, 1).ToString();
            if (solution.dSTM2W > 0)
            {
                pulleyWidthStr = pulleyWidthStr + " (" + ConverterTools.PositiveDblToString(solution.dSTM2W, 0, true, true) + ")";
            }
            stmWidth_TextBox.Text = pulleyWidthStr + SharedResources.Units_MM + "/#R";

            // QR Code. Used for future association with Distributor Locator.
            QRGenerator qRGenerator = new QRGenerator();
            Image imgQR = qRGenerator.GetQRImage("http://www.vendor.example/where-to-buy/industrial-distributor-locator");
            // The picture box is sized to the generated image before the image is assigned.
            QRCodePicBox.Size = imgQR.Size;
            QRCodePicBox.Image = imgQR;
        }

        /// <summary>
        /// Returns a RangeOfValues string only when min &lt; max, with Hz attached to the max
        /// value. Otherwise it returns just the max value with Hz. For example, (40, 55) gives
        /// RangeOfValues("40", "55 Hz"), (50, 50) gives "50 Hz", and (60, 50) gives "50 Hz",
        /// dropping min.
        /// </summary>
        public String FormatFrequencyRange(int min, int max)
        {
            String strMin = min.ToString();
            String strMax = max.ToString();

            if ((min < max) && !(strMin.Equals(strMax)))
            {
                strMax = strMax + " " + SharedResources.Frequency_Hz;
                return String.Format(SharedResources.RangeOfValues, strMin, strMax);  
            }
            else
                return strMax + " " + SharedResources.Frequency_Hz;
        }


        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose. The base class is
            // disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SELNEDEX.Properties.Resources.midelor_logo_minimum_size_75px_black;
            // 
            // DFCustomerLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(607, 401);
            this.Name = "DFCustomerLabel";
            this.Text = "DFCustomerLabel";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
