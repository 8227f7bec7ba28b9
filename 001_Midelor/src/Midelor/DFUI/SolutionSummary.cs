/*
 * Lists the solutions of one drive problem in a SourceGrid2 grid, with one row per solution that
 * passes IsSolutionVisible and one column per SolutionGridColumn value. FillGrid first records
 * each family's lowest price and counts, then adds the rows, because relative cost divides by that
 * minimum. rowsBySolution and allNotes grow with each added row; OnAddSolutionRow later feeds
 * solutions designed elsewhere through the same steps. Check box edits, sort changes and the
 * opened solution are written back to the DriveProblemBase. Detail windows are owned by this form,
 * so Close All can find them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.DF.Notes;
using Midelor.Shared;
using Midelor.Shared.Units;
using Midelor.WWDFService;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using CheckBox = SourceGrid2.Cells.Real.CheckBox;
using ColumnHeader = SourceGrid2.Cells.Real.ColumnHeader;

namespace Midelor.DFUI
{
	/// <summary>
	/// The solution list shown after Design: one grid row per solution the user's level may see,
	/// one column per SolutionGridColumn. Rows alternate in colour, numbers show at a fixed
	/// precision, a header click sorts by its column (the delta columns by their distance from the
	/// target, relative cost within each product line), and the check boxes select the solutions
	/// kept with the drive. A double click opens the solution in DriveDetail; Print preview shows the
	/// selected (or all listed) solutions as one list report.
	/// </summary>
	public class SolutionSummary : System.Windows.Forms.Form
	{
		/// <summary>
		/// Second background colour of both visual models; the models alternate it with white row
		/// by row.
		/// </summary>
		private static readonly Color AlternateColor = Color.FromArgb(226, 234, 246);

		private readonly DSProblemSolution dsSolutions;
		private readonly DriveProblemBase dpProblem;
		private readonly Survey mySurvey;
		private readonly bool bIsBatch;
		private readonly CommonAlternate textModel;
		private readonly CheckboxAlternate checkModel;
		private readonly NoteList allNotes = new NoteList();
		/// <summary>
		/// Maps a solution number to its row; AddRow fills it, OnAddSolutionRow uses it to skip
		/// duplicates and ShowSolution to find the row.
		/// </summary>
		private readonly Dictionary<int, DSProblemSolution.DriveSolutionsRow> rowsBySolution = new Dictionary<int, DSProblemSolution.DriveSolutionsRow>();
		/// <summary>
		/// Zero means no priced solution of that family yet; NoteMinPrice treats 0 as empty.
		/// </summary>
		private double minPriceV;
		private double minPriceS;
		/// <summary>
		/// These counts include only visible solutions with a positive total price.
		/// </summary>
		private int vSolnCount;
		private int syncSolnCount;

		private Label label1;
		private Grid grid;
		private Panel panelButtons;
		private Button btnPrintPreview;
		private Button btnCloseAllDetails;
		private Button btnClose;

		public SolutionSummary(DSProblemSolution Solutions, DriveProblemBase Problem, Survey DriveSurvey, bool batch)
		{
			dsSolutions = Solutions;
			dpProblem = Problem;
			mySurvey = DriveSurvey;
			bIsBatch = batch;
			// The visual models are built before FillGrid because every cell AddRow creates refers
			// to them.
			textModel = new CommonAlternate();
			textModel.BackColor = Color.White;
			textModel.BackColor2 = AlternateColor;
			checkModel = new CheckboxAlternate();
			checkModel.BackColor = Color.White;
			checkModel.BackColor2 = AlternateColor;
			InitializeComponent();
			FillGrid();
		}

		#region Layout
		/// <summary>
		/// The form title reads dpProblem, so the constructor must assign it before calling this
		/// method.
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new Label();
			grid = new Grid();
			panelButtons = new Panel();
			btnPrintPreview = new Button();
			btnCloseAllDetails = new Button();
			btnClose = new Button();
			SuspendLayout();

			label1.Dock = DockStyle.Top;
			label1.Height = 24;
			label1.TextAlign = ContentAlignment.MiddleLeft;
			label1.Name = "label1";

			grid.Dock = DockStyle.Fill;
			grid.Name = "grid";
			grid.CellDoubleClick += new PositionEventHandler(grid_CellDoubleClick);
			grid.CellValueChanged += new PositionEventHandler(grid_CellValueChanged);
			grid.Sorted += new EventHandler(grid_Sorted);

			panelButtons.Size = new Size(880, 36);
			panelButtons.Dock = DockStyle.Bottom;
			btnPrintPreview.Text = SharedResources.SolutionSummary_PrintPreview;
			btnPrintPreview.Location = new Point(8, 6);
			btnPrintPreview.Size = new Size(120, 24);
			btnPrintPreview.Name = "btnPrintPreview";
			btnPrintPreview.Click += new EventHandler(btnPrintPreview_Click);
			btnCloseAllDetails.Text = SharedResources.CloseAll;
			btnCloseAllDetails.Location = new Point(136, 6);
			btnCloseAllDetails.Size = new Size(120, 24);
			btnCloseAllDetails.Name = "btnCloseAllDetails";
			btnCloseAllDetails.Click += new EventHandler(btnCloseAllDetails_Click);
			btnClose.Text = SharedResources.Close;
			btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnClose.Location = new Point(772, 6);
			btnClose.Size = new Size(100, 24);
			btnClose.Name = "btnClose";
			btnClose.Click += new EventHandler(btnClose_Click);
			panelButtons.Controls.AddRange(new Control[] { btnPrintPreview, btnCloseAllDetails, btnClose });

			ClientSize = new Size(880, 420);
			Controls.Add(grid);
			Controls.Add(label1);
			Controls.Add(panelButtons);
			StartPosition = FormStartPosition.CenterParent;
			Name = "SolutionSummary";
			Text = dpProblem.DriveID + ", " + SharedResources.SolutionSummary_this;
			ResumeLayout(false);
		}
		#endregion

		#region Visibility
		/// <summary>
		/// The rule the solution list is filtered with (DriveInput's viability count uses the same):
		/// non-critical notes need Standard, the diagnostic and PA critical notes their levels, other
		/// critical notes ShowCriticalNotes; in batch mode any critical note, or a none or
		/// special-order pulley, hides the solution.
		/// </summary>
		public static bool IsSolutionVisible(DSProblemSolution.DriveSolutionsRow row, bool bIsBatch)
		{
			// Both windows share DriveInput's rule, so this list shows the same solutions
			// DriveInput counts as viable.
			return DriveInput.IsSolutionVisible(row, bIsBatch);
		}
		#endregion

		#region Grid
		/// <summary>
		/// One column per SolutionGridColumn value from 0 to BWRatio inclusive.
		/// </summary>
		private const int ColumnCount = (int)SolutionGridColumn.BWRatio + 1;

		/// <summary>
		/// The solution numbers of the listed rows, in the grid's (sorted) order.
		/// </summary>
		public List<int> ListedSolutions
		{
			get
			{
				List<int> list = new List<int>();
				// Starts after the fixed header row; the SolnNumber cell holds the int
				// iSolutionNumber that AddRow stored.
				for (int r = grid.FixedRows; r < grid.RowsCount; r++)
					list.Add((int)grid[r, (int)SolutionGridColumn.SolnNumber].Value);
				return list;
			}
		}

		/// <summary>
		/// The listed solutions whose check box is ticked, in the grid's order.
		/// </summary>
		public List<int> CheckedSolutions
		{
			get
			{
				List<int> list = new List<int>();
				for (int r = grid.FixedRows; r < grid.RowsCount; r++)
					if (((CheckBox)grid[r, (int)SolutionGridColumn.Selected]).Checked)
						list.Add((int)grid[r, (int)SolutionGridColumn.SolnNumber].Value);
				return list;
			}
		}

		public Grid SolutionGrid
		{
			get { return grid; }
		}

		private void FillGrid()
		{
			// Only the header row exists at this point; AddRow inserts each data row.
			grid.Redim(1, ColumnCount);
			grid.FixedRows = 1;
			grid.FixedColumns = 1;
			for (int c = 0; c < ColumnCount; c++)
			{
				ColumnHeader header = new ColumnHeader(HeaderText((SolutionGridColumn)c));
				// The delta columns and relative cost get their own comparers; every other column
				// falls back to ValueCellComparer in SortComparer.
				if (c == (int)SolutionGridColumn.deltaRPM || c == (int)SolutionGridColumn.deltaCD)
					header.SortComparer = new ValueCellDeltaComparer();
				else if (c == (int)SolutionGridColumn.RelCost)
					header.SortComparer = new ValueCellComparerTest();
				grid[0, c] = header;
			}

			// The lowest price of each family is the base of its relative costs.
			List<DSProblemSolution.DriveSolutionsRow> visible = new List<DSProblemSolution.DriveSolutionsRow>();
			foreach (DSProblemSolution.DriveSolutionsRow row in dsSolutions.DriveSolutions)
				if (IsSolutionVisible(row, bIsBatch))
					visible.Add(row);
			// All minimum prices must be known before any row is added, because AddRow divides
			// each price by its family's minimum.
			foreach (DSProblemSolution.DriveSolutionsRow row in visible)
				NoteMinPrice(row);
			foreach (DSProblemSolution.DriveSolutionsRow row in visible)
				AddRow(row);

			grid.AutoSizeAll();
			// With mechatronics off, the BWRatio values are still filled but their column is
			// hidden by zero width.
			if (!dpProblem.UseMechatronics)
				grid.Columns[(int)SolutionGridColumn.BWRatio].Width = 0;
			int sortColumn = (int)dpProblem.SolutionSortColumn;
			// Restores the problem's saved sort only when data rows exist and the saved column is
			// a valid index.
			if (grid.RowsCount > grid.FixedRows && sortColumn >= 0 && sortColumn < ColumnCount)
				grid.SortRangeRows(sortColumn, dpProblem.SolutionSortAscending, SortComparer(sortColumn));
			UpdateSummaryText();
		}

		private System.Collections.IComparer SortComparer(int column)
		{
			System.Collections.IComparer comparer = ((ColumnHeader)grid[0, column]).SortComparer;
			return comparer ?? new ValueCellComparer();
		}

		private string HeaderText(SolutionGridColumn column)
		{
			switch (column)
			{
				case SolutionGridColumn.SolnNumber:
					return "#";
				case SolutionGridColumn.Noise:
					return dpProblem.UseMechatronics ? SharedResources.TorsStiff : SharedResources.Noise;
				case SolutionGridColumn.Freq:
					return dpProblem.UseMechatronics ? SharedResources.ResFreq : SharedResources.Freq;
				default:
					// Looks up a resource named after the column, falling back to the enum name
					// when none is found.
					string text = SharedResources.GetString(column.ToString());
					return string.IsNullOrEmpty(text) ? column.ToString() : text;
			}
		}

		private void NoteMinPrice(DSProblemSolution.DriveSolutionsRow row)
		{
			// Unpriced solutions are neither counted nor used as a minimum. Example: V prices 120,
			// 0 and 90 give minPriceV 90 and vSolnCount 2.
			if (row.dTotalPrice <= 0)
				return;
			if (row.bIsSynch)
			{
				minPriceS = minPriceS == 0 ? row.dTotalPrice : Math.Min(minPriceS, row.dTotalPrice);
				syncSolnCount++;
			}
			else
			{
				minPriceV = minPriceV == 0 ? row.dTotalPrice : Math.Min(minPriceV, row.dTotalPrice);
				vSolnCount++;
			}
		}

		/// <summary>
		/// Appends one row for a solution: its values in display units, its notes numbered across
		/// the whole list, its check box ticked when the drive has it selected.
		/// </summary>
		private void AddRow(DSProblemSolution.DriveSolutionsRow row)
		{
			UnitScheme units = dpProblem.DisplayUnits;
			rowsBySolution[row.iSolutionNumber] = row;
			allNotes.AddNotes(row);
			int r = grid.RowsCount;
			grid.Rows.Insert(r);

			SetCell(r, SolutionGridColumn.SolnNumber, row.iSolutionNumber, null);
			CheckBox check = new CheckBox(dpProblem.SelectedSolutions.Contains(row.iSolutionNumber));
			check.VisualModel = checkModel;
			grid[r, (int)SolutionGridColumn.Selected] = check;
			SetCell(r, SolutionGridColumn.Notes, NoteNumbers(row), null);
			SetCell(r, SolutionGridColumn.ProdLine, row.sProductLine + " " + row.sCrossSection, null);
			SetCell(r, SolutionGridColumn.Belt, ReportBase.GetBeltPartNo(row), null);
			SetCell(r, SolutionGridColumn.DriveR, ReportBase.GetDrPulleyPartNo(row), null);
			SetCell(r, SolutionGridColumn.DriveN, ReportBase.GetDnPulleyPartNo(row), null);
			SetCell(r, SolutionGridColumn.dNRPM, row.dDNRPM, new CommonPrecision(typeof(double), 1));
			SetCell(r, SolutionGridColumn.deltaRPM, row.dDNRPM - dpProblem.DrivenRPM, new CommonPrecision(typeof(double), 1));
			SetCell(r, SolutionGridColumn.ODR, row.dOverDesignRatio, new CommonPrecision(typeof(double), 2));
			double minPrice = row.bIsSynch ? minPriceS : minPriceV;
			// Example: a price of 135 with a family minimum of 90 shows 1.50; the value is 0 when
			// the family has no priced solution.
			SetCell(r, SolutionGridColumn.RelCost, minPrice > 0 ? row.dTotalPrice / minPrice : 0.0, new CommonPrecision(typeof(double), 2));
			// The row stores centre distance in inches, the target in the problem's own units;
			// both go to the display units so their difference is in those units.
			double cd = new Length(row.dActualCenterDistance, LengthUnitType.inch).ConvertTo(units.CDUnits);
			double cdTarget = new Length(dpProblem.CD.Value, dpProblem.CD.Units).ConvertTo(units.CDUnits);
			SetCell(r, SolutionGridColumn.CD, cd, new CommonPrecision(typeof(double), 2));
			SetCell(r, SolutionGridColumn.deltaCD, cd - cdTarget, new CommonPrecision(typeof(double), 2));
			SetCell(r, SolutionGridColumn.BeltPull, new Force(row.dBeltPull, ForceUnitType.lbf).ConvertTo(units.BeltPullUnits), new CommonPrecision(typeof(double), 0));
			// The Width column holds the belt width for a synchronous belt and the strand count
			// for a V-belt.
			if (row.bIsSynch)
				SetCell(r, SolutionGridColumn.Width, new Length(row.dBeltWidth, LengthUnitType.inch).ConvertTo(units.TWUnits), new CommonPrecision(typeof(double), 2));
			else
				SetCell(r, SolutionGridColumn.Width, (double)row.iNumberOfStrands, new CommonPrecision(typeof(double), 0));
			// Only one pair of cells is filled: stiffness and resonance with mechatronics, noise
			// and its frequency without.
			if (dpProblem.UseMechatronics)
			{
				SetCell(r, SolutionGridColumn.TorsStiff, row.dCorrectedTorsionalStiffness, new CommonPrecision(typeof(double), 0));
				SetCell(r, SolutionGridColumn.ResFreq, row.dResonantFrequency, new CommonPrecision(typeof(double), 1));
			}
			else
			{
				SetCell(r, SolutionGridColumn.Noise, row.dNoise, new CommonPrecision(typeof(double), 1));
				SetCell(r, SolutionGridColumn.Freq, row.dNoiseFrequency, new CommonPrecision(typeof(double), 0));
			}
			SetCell(r, SolutionGridColumn.BWRatio, row.dVelLoopToFreq, new CommonPrecision(typeof(double), 2));
		}

		private void SetCell(int r, SolutionGridColumn column, object value, SourceGrid2.DataModels.IDataModel model)
		{
			// Every text cell shares textModel, which supplies the alternating row colours.
			Cell cell = new Cell(value, model, textModel);
			grid[r, (int)column] = cell;
		}

		/// <summary>
		/// The numbers (1-based, as in the report) of the row's notes in the list of all notes.
		/// </summary>
		private string NoteNumbers(DSProblemSolution.DriveSolutionsRow row)
		{
			// The indices point into allNotes, which holds the notes of every row added so far, so
			// a note keeps one number across the whole list.
			List<int> numbers = allNotes.GetNoteSequenceNumbers((DriveCriticalFlag)row.uiCriticalFlags, (DriveNonCriticalFlag)row.uiDriveProblemFlags,
				(DriveNoteFlag)row.uiDriveNotes, (DrCriticalFlag)row.uiDRProblemFlags, (DrNonCriticalFlag)row.uiDRNotes,
				(DnCriticalFlag)row.uiDNProblemFlags, (DnNonCriticalFlag)row.uiDNNotes);
			// Converts zero-based indices to displayed numbers: indices 0 and 3 give "1,4".
			return string.Join(",", numbers.ConvertAll(n => (n + 1).ToString()).ToArray());
		}

		private void UpdateSummaryText()
		{
			// Line breaks in the resource text become spaces so the summary fits the one-line
			// label.
			label1.Text = string.Format(SharedResources.FormatSummaryText, vSolnCount, syncSolnCount).Replace('\n', ' ').Replace('\r', ' ');
		}
		#endregion

		#region Events
		/// <summary>
		/// Takes a solution the drive detail window has designed (a shorter, longer, narrower or
		/// wider belt) into the list, when the user's level may see it.
		/// </summary>
		public void OnAddSolutionRow(object sender, DataTableNewRowEventArgs e)
		{
			DSProblemSolution.DriveSolutionsRow row = e.Row as DSProblemSolution.DriveSolutionsRow;
			// Skips rows that are not solutions, solutions already listed and those this user
			// level may not see.
			if (row == null || rowsBySolution.ContainsKey(row.iSolutionNumber) || !IsSolutionVisible(row, bIsBatch))
				return;
			NoteMinPrice(row);
			AddRow(row);
			// Sorts again when a column is sorted, so the new row moves to its place instead of
			// staying last.
			if (grid.SortedColumn >= 0)
				grid.SortRangeRows(grid.SortedColumn, grid.SortAscending, SortComparer(grid.SortedColumn));
			UpdateSummaryText();
		}

		/// <summary>
		/// Closes every drive detail window opened from this list.
		/// </summary>
		public void btnCloseAll()
		{
			// Closes only the DriveDetail windows owned by this form; other owned forms stay open.
			foreach (Form owned in OwnedForms)
				if (owned is DriveDetail)
					owned.Close();
		}

		/// <summary>
		/// Opens the drive detail report of one listed solution.
		/// </summary>
		public DriveDetail ShowSolution(int solutionNumber)
		{
			// The dictionary indexer throws KeyNotFoundException for a number this list has not
			// added.
			DSProblemSolution.DriveSolutionsRow row = rowsBySolution[solutionNumber];
			DriveDetail detail = new DriveDetail(dpProblem, mySurvey, new NoteList(row), dsSolutions, solutionNumber,
				row.sNickName != null && row.sNickName.Length > 0 ? row.sNickName : "Drive #" + solutionNumber);
			detail.sortColumn = grid.SortedColumn;
			detail.sortAscending = grid.SortAscending;
			detail.VSolnCount = vSolnCount;
			detail.SyncSolnCount = syncSolnCount;
			// Records the opened solution on the problem before the detail window shows.
			dpProblem.DisplayedSolution = solutionNumber;
			detail.Owner = this;
			detail.Show();
			return detail;
		}

		private void grid_CellDoubleClick(object sender, PositionEventArgs e)
		{
			// Ignores the header row and the check box column, so ticking a box does not also open
			// a detail window.
			if (e.Position.Row < grid.FixedRows || e.Position.Column == (int)SolutionGridColumn.Selected)
				return;
			ShowSolution((int)grid[e.Position.Row, (int)SolutionGridColumn.SolnNumber].Value);
		}

		private void grid_CellValueChanged(object sender, PositionEventArgs e)
		{
			CheckBox check = e.Cell as CheckBox;
			if (check == null)
				return;
			int solutionNumber = (int)grid[e.Position.Row, (int)SolutionGridColumn.SolnNumber].Value;
			// Keeps SelectedSolutions free of duplicates; unticking removes the solution number.
			if (check.Checked && !dpProblem.SelectedSolutions.Contains(solutionNumber))
				dpProblem.SelectedSolutions.Add(solutionNumber);
			else if (!check.Checked)
				dpProblem.SelectedSolutions.Remove(solutionNumber);
		}

		private void grid_Sorted(object sender, EventArgs e)
		{
			// Saves the sort on the problem so FillGrid restores it the next time the list opens.
			dpProblem.SolutionSortColumn = (SolutionGridColumn)grid.SortedColumn;
			dpProblem.SolutionSortAscending = grid.SortAscending;
		}

		private void btnPrintPreview_Click(object sender, EventArgs e)
		{
			// Previews the ticked solutions, or every listed one when none is ticked; with an
			// empty list nothing opens.
			List<int> solutions = CheckedSolutions;
			if (solutions.Count == 0)
				solutions = ListedSolutions;
			if (solutions.Count == 0)
				return;
			DriveDetail detail = new DriveDetail(dpProblem, mySurvey, null, dsSolutions, solutions, label1.Text);
			detail.sortColumn = grid.SortedColumn;
			detail.sortAscending = grid.SortAscending;
			detail.VSolnCount = vSolnCount;
			detail.SyncSolnCount = syncSolnCount;
			detail.Owner = this;
			detail.Show();
		}

		private void btnCloseAllDetails_Click(object sender, EventArgs e)
		{
			btnCloseAll();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
