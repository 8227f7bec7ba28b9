/*
 * Dialog that collects usage, cost, maintenance and downtime figures to compare a synchronous
 * solution with a chosen V-belt solution of the same design. It works on den, a copy of the
 * problem's energy numbers. Every edit or combo change runs Values_Changed, which copies den
 * again, fills the copy through StoreValues, and shows the yearly energy use, savings, first-year
 * savings and payback. Only OK or Print call Save, which stores the fields into den and copies den
 * back into the problem. The V-belt list is built before the layout so the combo items and
 * vSolutions share indexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.Shared;
using Midelor.WWDFService;

namespace Midelor.DFUI
{
	/// <summary>
	/// Energy savings of a synchronous solution against a V-belt drive: the V-belt solution to
	/// compare with (from the same design), the usage (hours, days, weeks, energy cost), the labour
	/// rate, the replacement and maintenance figures and the downtime. The figures go into the
	/// drive's DriveEnergyNumbers (with the part prices of both drives); the results and payback
	/// show as they are typed, and Print opens the energy savings report.
	/// </summary>
	public class EnergySavingsWizard : System.Windows.Forms.Form
	{
		private readonly DriveProblemBase dpProblem;
		private readonly Survey driveSurvey;
		private readonly DSProblemSolution dsSolutions;
		private readonly int solutionNumber;
		private readonly DSProblemSolution.DriveSolutionsRow syncSolution;
		private readonly UnitScheme units;
		private readonly DriveEnergyNumbers den;
		/// <summary>
		/// Visible non-synchronous solutions, in the same order as the combo box items; VSolution
		/// indexes this list by the selected item.
		/// </summary>
		private readonly List<DSProblemSolution.DriveSolutionsRow> vSolutions = new List<DSProblemSolution.DriveSolutionsRow>();

		private ComboBox cboVDrive;
		private TextBox txtHrsPerDay, txtDaysPerWk, txtWksPerYr, txtPowerCost, txtLaborRate, txtReplacementFreq,
			txtHoursToReplace, txtMaintFreq, txtMaintRate, txtRelatedCosts, txtHoursLostProd, txtLostProdRate;
		private Label lblResults;
		private Button btnPrint, btnOK, btnCancel;

		public EnergySavingsWizard(DriveProblemBase Problem, Survey DriveSurvey, DSProblemSolution Solutions, int SolutionNumber,
			DSProblemSolution.DriveSolutionsRow SyncSolution, UnitScheme Units)
		{
			dpProblem = Problem;
			driveSurvey = DriveSurvey;
			dsSolutions = Solutions;
			solutionNumber = SolutionNumber;
			syncSolution = SyncSolution;
			units = Units;
			// A copy, so edits reach the problem only through Save.
			den = new DriveEnergyNumbers(dpProblem.myDEN);
			foreach (DSProblemSolution.DriveSolutionsRow row in dsSolutions.DriveSolutions)
				if (!row.bIsSynch && SolutionSummary.IsSolutionVisible(row, false))
					vSolutions.Add(row);
			InitializeComponent();
			LoadValues();
		}

		/// <summary>
		/// The V-belt solution compared with (null when the design has none).
		/// </summary>
		public DSProblemSolution.DriveSolutionsRow VSolution
		{
			get { return cboVDrive.SelectedIndex >= 0 ? vSolutions[cboVDrive.SelectedIndex] : null; }
		}

		#region Layout
		private void InitializeComponent()
		{
			SuspendLayout();
			int y = 8;
			Controls.Add(NewGroupLabel(SharedResources.EnergySavingsWizard_groupBoxCompareDrives, ref y));
			cboVDrive = new ComboBox();
			cboVDrive.DropDownStyle = ComboBoxStyle.DropDownList;
			cboVDrive.Location = new Point(200, y);
			cboVDrive.Size = new Size(330, 21);
			cboVDrive.Name = "cboVDrive";
			foreach (DSProblemSolution.DriveSolutionsRow row in vSolutions)
				cboVDrive.Items.Add(row.iSolutionNumber + ": " + ReportBase.GetBeltPartNo(row) + ", " + ReportBase.GetDrPulleyPartNo(row) + " / " + ReportBase.GetDnPulleyPartNo(row));
			cboVDrive.SelectedIndexChanged += new EventHandler(Values_Changed);
			Controls.Add(NewLabel(SharedResources.EnergySavingsWizard_lblSelectV, y));
			Controls.Add(cboVDrive);
			y += 28;

			Controls.Add(NewGroupLabel(SharedResources.EnergySavingsWizard_groupBoxEnergySav, ref y));
			txtHrsPerDay = NewField("Hours per day", ref y);
			txtDaysPerWk = NewField("Days per week", ref y);
			txtWksPerYr = NewField("Weeks per year", ref y);
			txtPowerCost = NewField(SharedResources.EnergySavingsReport_EnergyCostPerKWh, ref y);

			Controls.Add(NewGroupLabel(SharedResources.EnergySavingsWizard_groupBoxLaborRate, ref y));
			txtLaborRate = NewField(SharedResources.EnergySavingsWizard_PerHour, ref y);

			Controls.Add(NewGroupLabel(SharedResources.EnergySavingsWizard_groupBoxReplacement, ref y));
			txtReplacementFreq = NewField(SharedResources.EnergySavingsWizard_groupBoxReplacement + " / " + SharedResources.EnergySavingsWizard_label14, ref y);
			txtHoursToReplace = NewField(SharedResources.EnergySavingsWizard_lblManHours, ref y);

			Controls.Add(NewGroupLabel(SharedResources.EnergySavingsWizard_groupBoxAnnualMaint, ref y));
			txtMaintFreq = NewField(SharedResources.EnergySavingsWizard_lblInspectionRetension, ref y);
			txtMaintRate = NewField(SharedResources.EnergySavingsWizard_lblRetensionTime, ref y);
			txtRelatedCosts = NewField(SharedResources.EnergySavingsWizard_lblRelatedCosts, ref y);

			Controls.Add(NewGroupLabel(SharedResources.EnergySavingsWizard_groupBoxDowntime, ref y));
			txtHoursLostProd = NewField(SharedResources.EnergySavingsWizard_label16, ref y);
			txtLostProdRate = NewField(SharedResources.EnergySavingsWizard_label11, ref y);

			Controls.Add(NewGroupLabel(SharedResources.EnergySavingsWizard_lblResults, ref y));
			lblResults = new Label();
			lblResults.Location = new Point(16, y);
			lblResults.Size = new Size(514, 64);
			lblResults.Name = "lblResults";
			Controls.Add(lblResults);
			y += 70;

			btnPrint = NewButton(SharedResources.EnergySavingsWizard_btnPrint, 16, y);
			btnPrint.Click += new EventHandler(btnPrint_Click);
			btnOK = NewButton(SharedResources.OK, 350, y);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel = NewButton(SharedResources.Cancel, 440, y);
			btnCancel.DialogResult = DialogResult.Cancel;
			CancelButton = btnCancel;
			ClientSize = new Size(540, y + 34);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "EnergySavingsWizard";
			Text = SharedResources.EnergySavingsWizard_Title;
			ResumeLayout(false);
		}

		private Label NewGroupLabel(string text, ref int y)
		{
			Label label = new Label();
			label.Text = text;
			label.Font = new Font(Font, FontStyle.Bold);
			label.Location = new Point(8, y);
			label.Size = new Size(520, 16);
			y += 20;
			return label;
		}

		private Label NewLabel(string text, int y)
		{
			Label label = new Label();
			label.Text = text + ":";
			label.Location = new Point(16, y + 3);
			label.Size = new Size(180, 16);
			return label;
		}

		private TextBox NewField(string label, ref int y)
		{
			TextBox box = new TextBox();
			box.Location = new Point(200, y);
			box.Size = new Size(100, 20);
			box.TextAlign = HorizontalAlignment.Right;
			box.TextChanged += new EventHandler(Values_Changed);
			Controls.Add(NewLabel(label, y));
			Controls.Add(box);
			y += 24;
			return box;
		}

		private Button NewButton(string text, int x, int y)
		{
			Button button = new Button();
			button.Text = text;
			button.Location = new Point(x, y);
			button.Size = new Size(84, 24);
			Controls.Add(button);
			return button;
		}
		#endregion

		#region Values
		/// <summary>
		/// Set while LoadValues fills the fields, whose TextChanged handlers would otherwise
		/// recompute once for every box.
		/// </summary>
		private bool loading;

		private void LoadValues()
		{
			loading = true;
			txtHrsPerDay.Text = Format(den.HrsPerDay);
			txtDaysPerWk.Text = Format(den.DaysPerWk);
			txtWksPerYr.Text = Format(den.WksPerYr);
			txtPowerCost.Text = Format(den.dPowerCost);
			txtLaborRate.Text = Format(den.MaintLaborRate);
			txtReplacementFreq.Text = Format(den.ReplacementFreq);
			txtHoursToReplace.Text = Format(den.HoursToReplace);
			txtMaintFreq.Text = Format(den.MaintFreq);
			txtMaintRate.Text = Format(den.MaintRate);
			txtRelatedCosts.Text = Format(den.RelatedCosts);
			txtHoursLostProd.Text = Format(den.HoursofLostProd);
			txtLostProdRate.Text = Format(den.LostProdRate);
			if (vSolutions.Count > 0)
				cboVDrive.SelectedIndex = 0;
			btnPrint.Enabled = vSolutions.Count > 0;
			loading = false;
			// A single computation once all fields hold their values.
			Values_Changed(this, EventArgs.Empty);
		}

		private static string Format(double value)
		{
			// Up to two decimals without trailing zeros, so 8 shows as "8" and 7.5 as "7.5".
			return value.ToString("0.##", CultureInfo.CurrentCulture);
		}

		private static double Parse(TextBox box)
		{
			double value;
			// Text that does not parse, or a negative number, counts as 0, so "abc" and "-3" both
			// give 0.
			return double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) && value >= 0 ? value : 0.0;
		}

		/// <summary>
		/// Copies the fields and the part prices of both drives into the energy numbers.
		/// </summary>
		private void StoreValues(DriveEnergyNumbers target)
		{
			target.HrsPerDay = Parse(txtHrsPerDay);
			target.DaysPerWk = Parse(txtDaysPerWk);
			target.WksPerYr = Parse(txtWksPerYr);
			target.dPowerCost = Parse(txtPowerCost);
			target.MaintLaborRate = Parse(txtLaborRate);
			target.ReplacementFreq = Parse(txtReplacementFreq);
			target.HoursToReplace = Parse(txtHoursToReplace);
			target.MaintFreq = Parse(txtMaintFreq);
			target.MaintRate = Parse(txtMaintRate);
			target.RelatedCosts = Parse(txtRelatedCosts);
			target.HoursofLostProd = Parse(txtHoursLostProd);
			target.LostProdRate = Parse(txtLostProdRate);

			// The synchronous belt price counts at least one belt, so a list price of 40 with
			// iNumberofBeltsOne 0 or 1 gives 40 either way.
			target.dsprcbelt = Price(syncSolution.CatalogHeaderRowBySelectedBeltOne) * Math.Max(1, syncSolution.iNumberofBeltsOne);
			target.dsprcdR = Price(syncSolution.CatalogHeaderRowBySelectedDRPulley);
			target.dsprcdRB = Price(syncSolution.CatalogHeaderRowBySelectedDRBushing);
			target.dsprcdN = Price(syncSolution.CatalogHeaderRowBySelectedDNPulley);
			target.dsprcdNB = Price(syncSolution.CatalogHeaderRowBySelectedDNBushing);
			target.dstotal = target.SyncCost;

			DSProblemSolution.DriveSolutionsRow v = VSolution;
			// Without a V-belt solution, the V-drive prices and counts keep whatever the target
			// already held.
			if (v != null)
			{
				target.dvprcbelt1 = Price(v.CatalogHeaderRowBySelectedBeltOne);
				target.novblt1 = Math.Max(1, v.iNumberofBeltsOne);
				// The second belt set is priced only when it has belts; its count is stored as is,
				// so 0 means no second set.
				target.dvprcbelt2 = v.iNumberOfBeltsTwo > 0 ? Price(v.CatalogHeaderRowBySelectedBelt2) : 0.0;
				target.novblt2 = v.iNumberOfBeltsTwo;
				target.dvprcdR = Price(v.CatalogHeaderRowBySelectedDRPulley);
				target.dvprcdRB = Price(v.CatalogHeaderRowBySelectedDRBushing);
				target.dvprcdN = Price(v.CatalogHeaderRowBySelectedDNPulley);
				target.dvprcdNB = Price(v.CatalogHeaderRowBySelectedDNBushing);
				target.dvtotal = target.VDriveCost;
			}
		}

		/// <summary>
		/// Money in the catalogue's currency, as the report shows it.
		/// </summary>
		private static string Money(double value)
		{
			// CurrentCulture's NumberFormat can be read-only, so a clone is changed to carry the
			// catalogue's currency symbol in place of the culture's.
			NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
			nfi.CurrencySymbol = Program.BeltData.CurrencySymbol;
			return value.ToString("C", nfi);
		}

		private static double Price(DSProblemSolution.CatalogHeaderRow part)
		{
			// Missing parts, and part numbers marked none or special order, price at 0 and so add
			// nothing to either drive's cost.
			return part == null || ReportBase.IsNoneOrSpecialOrder(part.sPartNumber) ? 0.0 : part.dListPrice;
		}

		private void Values_Changed(object sender, EventArgs e)
		{
			if (loading)
				return;
			// The preview works on a fresh copy, so typing never changes den itself.
			DriveEnergyNumbers preview = new DriveEnergyNumbers(den);
			StoreValues(preview);
			// When no motor power is set, the problem's HP converted to kW at the driver speed is
			// used.
			if (preview.mtrpwr <= 0)
				preview.mtrpwr = dpProblem.HP.ConvertTo(Midelor.Shared.Units.LoadUnitType.kw, dpProblem.DriverRPM);
			// Only when no efficiency at all is set, the motor efficiency is used, or 1.0 when
			// that is not above 0.
			if (preview.EnteredDriveEfficiency <= 0 && preview.MinDriveEfficiency <= 0 && preview.MaxDriveEfficiency <= 0)
				preview.EnteredDriveEfficiency = dpProblem.MotorEff > 0 ? dpProblem.MotorEff : 1.0;
			// As the report's payback: the outlay the first year's belt costs leave, over a year's energy,
			// maintenance and production savings.
			double outlay = Math.Max(0.0, preview.SyncCost - (preview.ReplaceNowCost + preview.VBeltCost * preview.ReplacementFreq));
			// Payback in months is outlay / yearly × 12, so an outlay of 300 and yearly savings of
			// 1200 give "3"; with no yearly savings it shows "--".
			double yearly = preview.ESCostsSaved + preview.MaintCosts + preview.ProdCosts;
			string payback = yearly > 0
				? string.Format(SharedResources.nMonths, (outlay / yearly * 12.0).ToString("0.#", CultureInfo.CurrentCulture))
				: "--";
			lblResults.Text = SharedResources.EnergySavingsReport_KWhPerYear + ": " + preview.KWHUsed + "\r\n"
				+ SharedResources.EnergySavingsReport_SavingsPerYear + ": " + preview.KWHSaved + " KWh, " + Money(preview.ESCostsSaved) + "\r\n"
				+ SharedResources.EnergySavingsReport_Year1 + ": " + Money(preview.SavingsYearOne) + "\r\n"
				+ SharedResources.EnergySavingsWizard_lblPaybackPeriod + ": " + payback;
		}
		#endregion

		private void Save()
		{
			StoreValues(den);
			den.hasbeenset = true;
			dpProblem.myDEN.Copy(den);
			// The flag is set on the problem's own numbers after Copy as well as on den.
			dpProblem.myDEN.hasbeenset = true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Save();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Keeps the figures and opens the energy savings report of the two drives.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Saved first, so the report, shown non-modally, reads the figures just entered.
			Save();
			DriveDetail report = new DriveDetail(dpProblem, dpProblem, driveSurvey, dsSolutions, solutionNumber, syncSolution, VSolution);
			FormTools.ShowDialog(report, this, Modality.NonModal);
		}
	}
}
