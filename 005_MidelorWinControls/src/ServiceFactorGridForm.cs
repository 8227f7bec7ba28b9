/*
 * Shows a grid from which the user picks one service factor cell, and turns that cell's position
 * into the three enum settings of a ServiceFactorTable. On load the grid is rebuilt in a fixed
 * order: four column-header rows (torque groups and service durations), then eight row-header rows
 * (load descriptions), then one or more sets of factor values written into the same 8×6 value
 * area, stacked in each cell as labelled lines. Which cell is chosen is stored only in the value
 * cells' view BackColor. The nested controller paints the hover and selected colours, and both the
 * OK handler and the load step map between cell row/column and the enums with the same arithmetic.
 * Callers construct the form with an initial table, call ShowDialog_GetSFTable, and get the new
 * table or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Linq;
using System.Windows.Forms;
using Midelor.Shared.SF;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using DevAge.Drawing;
using Midelor.Shared;

namespace Midelor.WinControls
{
    public partial class ServiceFactorGridForm : Form
    {
        /// <summary>
        /// Static so the nested SFFormGridController can read them. selectedColor also marks the
        /// selection: GetSelectedCell and the controller find the chosen cell by comparing
        /// BackColor against it.
        /// </summary>
        private static Color headerColor = Color.PowderBlue;
        /// <summary>
        /// Painted on a value cell under the mouse, unless that cell already carries selectedColor.
        /// </summary>
        private static Color hoverColor = Color.LightGreen; 
        private static Color selectedColor = Color.Green;
        /// <summary>
        /// Holds the table given to the constructor until OK is pressed, then a new table built
        /// from the chosen cell. The passed-in object itself is never modified by this form.
        /// </summary>
        private ServiceFactorTable sfTbl;
        /// <summary>
        /// After a cancelled dialog this still returns the table the caller passed in.
        /// </summary>
        public ServiceFactorTable SFTable
        {
            get { return this.sfTbl; }
        }

        /// <summary>
        /// Set once in the constructor; they decide which value sets SFGridInit writes into the
        /// grid.
        /// </summary>
        private bool myUseMechatronics;
        private bool myShowVBelt;
        private bool myShowSBelt;
        private bool myShowLowSpd;

        /// <summary>
        /// Starts from a fresh table with V-belt and synchronous values shown and no low-speed set.
        /// </summary>
        public ServiceFactorGridForm() : this(new ServiceFactorTable(), true, true, false)
        {}
        /// <summary>
        /// Starts from a fresh table with the chosen belt sets and no low-speed set.
        /// </summary>
        public ServiceFactorGridForm(bool showVBelt, bool showSBelt) : this(new ServiceFactorTable(), showVBelt, showSBelt, false)
        {}
        /// <summary>
        /// With useMechatronics true the grid shows synchronous and low-speed values; with false it
        /// shows V-belt and synchronous values.
        /// </summary>
        public ServiceFactorGridForm(ServiceFactorTable sfTable, bool useMechatronics = false) : this(sfTable, true, true, useMechatronics)
        { }
        public ServiceFactorGridForm(ServiceFactorTable sfTable, bool showVBelt, bool showSBelt, bool useMechatronics)
        {
            // InitializeComponent runs first so grdSF exists; the grid contents are only built
            // later, in the Load handler.
            InitializeComponent();
            this.sfTbl = sfTable;
            this.myUseMechatronics = useMechatronics;
            // Mechatronics mode hides V-belt values even when showVBelt is true, so (true, true,
            // true) shows only the synchronous and low-speed sets.
            this.myShowVBelt = !myUseMechatronics && showVBelt;
            this.myShowSBelt = showSBelt;
            // The low-speed set has no switch of its own and follows mechatronics mode.
            this.myShowLowSpd = myUseMechatronics;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The choice is read from cell colour rather than from the grid's selection object,
            // because clicks are tracked by SFFormGridController painting BackColor.
            Cell c = GetSelectedCell();
            // With no highlighted cell the user is warned and the dialog stays open.
            if (c == null)
            {
                MessageBox.Show(SharedResources.ServiceFactor_PleaseSelect);
                return;
            }
            // Value columns 1–6 form two groups of three. Column minus one divided by three gives
            // the drive/ride group, and the remainder gives the service type. For column 5:
            // (5-1)/3 = 1 and (5-1)%3 = 1.
            ServiceFactorTable.DRCharacteristicsType tmpDriveRideChar = (ServiceFactorTable.DRCharacteristicsType)((c.Range.Start.Column - 1)/3);
            ServiceFactorTable.DriveServiceType tmpDriveServiceType = (ServiceFactorTable.DriveServiceType)((c.Range.Start.Column - 1) % 3);
            // Load rows start below the four column-header rows, so row 7 gives load type 3. This
            // is the inverse of the mapping in ServiceFactorForm_Load, and both must change
            // together.
            ServiceFactorTable.LoadType tmpLoadType = (ServiceFactorTable.LoadType)((c.Range.Start.Row - 4));

            // A new table replaces the reference instead of changing the caller's object. Any
            // settings beyond these three are those of a default ServiceFactorTable.
            sfTbl = new ServiceFactorTable();

            sfTbl.DRCharacteristics = tmpDriveRideChar;
            sfTbl.TypeOfService = tmpDriveServiceType;
            sfTbl.TypeOfLoad = tmpLoadType;
            
            // Setting DialogResult before Close is what makes ShowDialog_GetSFTable return the new
            // table.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ServiceFactorForm_Load(object sender, EventArgs e)
        {

            // Localized title and prompt replace the designer text.
            this.Text = SharedResources.ServiceFactorFrm_this;
            lblSelectSF.Text = SharedResources.ServiceFactor_PleaseSelect + "...";

            // The grid must be built before the default cell is coloured, since grdSF[r, c] only
            // exists afterwards.
            this.SFGridInit(grdSF);
            // Select Default SFTable
            int r = (int) sfTbl.TypeOfLoad + 4;
            // This is the inverse of btnOK_Click: load 3, group 1 and service 1 give row 7 and
            // column 1*3+1+1 = 5. Colouring this cell preselects it, so OK returns the starting
            // values if the user clicks nothing.
            int c = ((int)sfTbl.DRCharacteristics*3) + (int)sfTbl.TypeOfService + 1;
            grdSF[r, c].View.BackColor = selectedColor;
        }

        /// <summary>
        /// ShowsDialog of Service Factor Form and if DialogResult.OK returns sfTbl else returns null
        /// </summary>
        /// <returns></returns>
        public Midelor.Shared.SF.ServiceFactorTable ShowDialog_GetSFTable()
        {
            // Closing through the title bar yields Cancel and so returns null; in this form only
            // the OK button sets DialogResult.OK.
            if(this.ShowDialog() == DialogResult.OK)
                return this.sfTbl;
            return null;
        }

        /// <summary>
        /// Scans the last eight rows (the load rows), row by row and then columns 1 onward. It
        /// returns the first cell painted selectedColor, or null when none is. Column 0 is skipped
        /// so header colours never count.
        /// </summary>
        private Cell GetSelectedCell()
        {
            for (int i = grdSF.Rows.Count - 8; i < grdSF.Rows.Count; i++)
            {
                for (int j = 1; j < grdSF.Columns.Count; j++)
                {
                    if (grdSF[i, j].View.BackColor == selectedColor)
                        return (Cell)grdSF[i, j];
                }
            }
            return null;
        }

        private void SFGridInit(SourceGrid.Grid g)
        {
            // Clearing lets the header builders start at row 0; their fixed indices such as g[1,
            // 4] and g.Rows[3] rely on that.
            g.Rows.Clear();
            // Column 0 holds descriptions, and columns 1–6 hold the factor values.
            g.ColumnsCount = 7; // 6 + Description Col = 7

            g.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            SourceGrid.Selection.SelectionBase s = new SourceGrid.Selection.FreeSelection();
            // Only one cell can be selected. The transparent border below hides SourceGrid's own
            // selection frame, so BackColor alone shows which cell is chosen.
            g.Selection.EnableMultiSelection = false;
            (g.Selection as SourceGrid.Selection.SelectionBase).Border = new DevAge.Drawing.RectangleBorder(new DevAge.Drawing.BorderLine(Color.Transparent,0f));

            // Order matters: column headers add rows 0–3 and row headers add rows 4–11.
            // SFGridAddSFValues then finds the load rows as the last eight.
            SFGridAddColHeaders(g);
            SFGridAddRowHeaders(g);
            // Each enabled set appends its lines to the same cells, so one cell can show a V-belt
            // line followed by a synchronous line.
            if(myShowVBelt)
                SFGridAddSFValues(g, ServiceFactorTable.VBelt_ServiceFactor, SharedResources.ServiceFactorFrm_labelSFV);
            if(myShowSBelt)
                SFGridAddSFValues(g, ServiceFactorTable.Sync_Service_Factor, SharedResources.ServiceFactorFrm_labelSFSync);
            if (myShowLowSpd)
                SFGridAddSFValues(g, ServiceFactorTable.LSSync_Service_Factor, Midelor.Shared.SharedResources.DriveInput_SFSBMech);
        }

        private void SFGridAddColHeaders(SourceGrid.Grid g)
        {
            // This is 0 after Clear; the height code below uses fixed rows 1–3, so these headers
            // must sit at the top.
            int rowIndex = g.Rows.Count;
            g.Rows.InsertRange(rowIndex, 4);

            // One bold font, one editor and one border object are shared by every header cell
            // created here.
            Font f = new Font("Tahoma",7,FontStyle.Bold);
           
            EditorBase EditorStr = new SourceGrid.Cells.Editors.EditorBase(typeof(string));
            // The editor is read-only, so header text cannot be edited in place.
            EditorStr.EditableMode = SourceGrid.EditableMode.None;
            BorderLine b = new BorderLine(Color.Black, 1.5f);
            DevAge.Drawing.RectangleBorder border = new DevAge.Drawing.RectangleBorder(b);
            Cell tmpC = new Cell(SharedResources.ServiceFactor_DrivenMachine);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            tmpC.ColumnSpan = 1;
            // Row 0 puts a caption over the description column.
            g[rowIndex,0] = tmpC;

            tmpC = new Cell(SharedResources.DriveR);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            // This caption spans all six value columns.
            tmpC.ColumnSpan = 6;
            g[rowIndex, 1] = tmpC;

            //Split on pipe, with or without a space on each side
            string[] stringSeparators = new string[] { " | ", "|"};


            // Pipe-separated resource text becomes one line per piece. Listing " | " first means a
            // spaced pipe is removed together with its spaces, so "A | B|C" becomes the three
            // lines A, B and C.
            tmpC = new Cell(string.Join(Environment.NewLine,SharedResources.ServiceFactor_TableDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            // Spans rows 1–3 of column 0, beside the three header bands.
            tmpC.RowSpan = 3;
            g[rowIndex+1, 0] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_UniformTorqueDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            // Covers value columns 1–3, and the high-torque cell below covers columns 4–6. The
            // (column-1)/3 mapping in btnOK_Click follows these groups.
            tmpC.ColumnSpan = 3;
            grdSF[rowIndex + 1, 1] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_HighTorqueDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            tmpC.ColumnSpan = 3;
            grdSF[rowIndex + 1, 4] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_Intermittent);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            // Row 2 lists intermittent, normal and continuous once per torque group, matching the
            // (column-1)%3 remainder used on OK.
            g[rowIndex + 2, 1] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_Normal);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 2, 2] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_Continuous);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 2, 3] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_Intermittent);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 2, 4] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_Normal);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 2, 5] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_Continuous);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 2, 6] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_IntermittentDescription);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            // Row 3 carries the description for each duration, in the same column order.
            g[rowIndex + 3, 1] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_NormalDescription);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 3, 2] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_ContinuousDescription);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 3, 3] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_IntermittentDescription);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 3, 4] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_NormalDescription);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 3, 5] = tmpC;

            tmpC = new Cell(SharedResources.ServiceFactor_ContinuousDescription);
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.Font = f;
            tmpC.View.WordWrap = true;
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 3, 6] = tmpC;
            
            // Used for GDI+ MeasureString. The code also measures with TextRenderer (GDI) and
            // keeps the larger result, because the two methods can give different sizes for the
            // same text.
            Graphics gr = this.CreateGraphics();
            //Calc Height of Col Header Rows
            if ((gr.MeasureString((string)g[1,4].Value,g[1,4].View.Font).Height) > (gr.MeasureString((string)g[1, 1].Value, g[1, 1].View.Font).Height))
                g.Rows[1].Height = (int)(1.4 * (gr.MeasureString((string)g[1, 4].Value, g[1, 4].View.Font).Height));
            else
                g.Rows[1].Height = (int)(1.4 * (gr.MeasureString((string)g[1, 1].Value, g[1, 1].View.Font).Height));
            
            // Row 1 has just been set to 1.4 times the taller of the two torque descriptions. Rows
            // 2 and 3 are scaled from their current height, by 1.7 and 3, to leave room for
            // wrapped duration text.
            g.Rows[2].Height = (int)(g.Rows[2].Height * 1.7);

            SourceGrid.GridRow tmpRow = g.Rows[3];
            tmpRow.Height = tmpRow.Height * 3;
            //End Calc Height Col Header Rows

            //Calc Width of Col Header Columns
            int maxWidth = (int)gr.MeasureString((string)g[1, 0].Value, g[1, 0].View.Font).Width;
            // Column 0 must fit the table description and each load description, both as the
            // joined block and line by line, under both measuring methods. All are measured in the
            // bold header font.
            int x = TextRenderer.MeasureText((string)g[1, 0].Value, g[1, 0].View.Font).Width;
            if (maxWidth < x)
                maxWidth = x;

            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_LightLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_LightLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            // Each pipe-separated piece is also measured on its own with TextRenderer, and the
            // maximum is carried forward.
            foreach (var lightLoadStr in SharedResources.ServiceFactor_LightLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(lightLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }

            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_UniformLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_UniformLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            foreach (var uniformLoadStr in SharedResources.ServiceFactor_UniformLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(uniformLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }

            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_LightShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_LightShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            foreach (var lightShockLoadStr in SharedResources.ServiceFactor_LightShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(lightShockLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }

            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_ModerateShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_ModerateShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            foreach (var lightLoadStr in SharedResources.ServiceFactor_ModerateShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(lightLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }

            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_MedShockLoadsDescription1.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_MedShockLoadsDescription1.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            foreach (var medShockLoadStr in SharedResources.ServiceFactor_MedShockLoadsDescription1.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(medShockLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }

            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_HeavyShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_HeavyShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            foreach (var heavShockLoadStr in SharedResources.ServiceFactor_HeavyShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(heavShockLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }

            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_SevereShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_SevereShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            foreach (var sevShockLoadStr in SharedResources.ServiceFactor_SevereShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(sevShockLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }
            
            if (maxWidth < (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_ExtremeShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width)
                maxWidth = (int)gr.MeasureString(string.Join(Environment.NewLine, SharedResources.ServiceFactor_ExtremeShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)), g[1, 0].View.Font).Width;

            foreach (var extShockLoadStr in SharedResources.ServiceFactor_ExtremeShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                x = TextRenderer.MeasureText(extShockLoadStr, g[1, 0].View.Font).Width;
                if (maxWidth < x)
                    maxWidth = x;
            }

            // Adds eight pixels of padding beyond the widest measured text.
            g.Columns[0].Width = maxWidth + 8;

            // Col 1:6 is 0.00 Values

            maxWidth = (int)(gr.MeasureString((string)g[1, 1].Value, g[1, 1].View.Font).Width / 2.5);
            // The starting width is the uniform-torque description width divided by 2.5, so its
            // three columns together get 1.2 times that text. For example, 300 px gives 120 px per
            // column and 360 px in all. The width then grows to fit each value label followed by a
            // sample " 0.00".
            if (maxWidth < (int)(gr.MeasureString(SharedResources.ServiceFactorFrm_labelSFV + " 0.00", g[1, 0].View.Font).Width))
                maxWidth = (int)(gr.MeasureString(SharedResources.ServiceFactorFrm_labelSFV + " 0.00", g[1, 0].View.Font).Width);

            if (maxWidth < (int)(gr.MeasureString(SharedResources.ServiceFactorFrm_labelSFSync + " 0.00", g[1, 0].View.Font).Width))
                maxWidth = (int)(gr.MeasureString(SharedResources.ServiceFactorFrm_labelSFSync + " 0.00", g[1, 0].View.Font).Width);

            if (maxWidth < (int)(gr.MeasureString(SharedResources.DriveInput_SFSBMech + " 0.00", g[1, 0].View.Font).Width))
                maxWidth = (int)(gr.MeasureString(SharedResources.DriveInput_SFSBMech + " 0.00", g[1, 0].View.Font).Width);
           
            // Same check with the label measured by TextRenderer and the number part by
            // MeasureString, added together.
            x = (int)(TextRenderer.MeasureText(SharedResources.ServiceFactorFrm_labelSFV, g[1, 0].View.Font).Width + gr.MeasureString(" 0.00", g[1, 0].View.Font).Width);
            if (maxWidth < x)
                maxWidth = x;

            x = (int)(TextRenderer.MeasureText(SharedResources.ServiceFactorFrm_labelSFSync, g[1, 0].View.Font).Width + gr.MeasureString(" 0.00", g[1, 0].View.Font).Width);
            if (maxWidth < x)
                maxWidth = x;

            x = (int)(TextRenderer.MeasureText(SharedResources.DriveInput_SFSBMech, g[1, 0].View.Font).Width + gr.MeasureString(" 0.00", g[1, 0].View.Font).Width);
            if (maxWidth < x)
                maxWidth = x;


            maxWidth += 5; // Need to add a bit
            // All six value columns get one width so that the two torque groups line up.
            g.Columns[1].Width = maxWidth;
            g.Columns[2].Width = maxWidth;
            g.Columns[3].Width = maxWidth;
            g.Columns[4].Width = maxWidth;
            g.Columns[5].Width = maxWidth;
            g.Columns[6].Width = maxWidth;
        }

        private void SFGridAddRowHeaders(SourceGrid.Grid g)
        {
            // After the column headers this is 4, so the load rows are 4–11. That is the range
            // that btnOK_Click and the Load handler assume through the row - 4 mapping.
            int rowIndex = g.Rows.Count;
            g.Rows.InsertRange(rowIndex, 8);

            //Split on pipe, with or without a space on each side
            string[] stringSeparators = new string[] { " | ", "|" };

            EditorBase EditorStr = new SourceGrid.Cells.Editors.EditorBase(typeof(string));
            EditorStr.EditableMode = SourceGrid.EditableMode.None;
            BorderLine b = new BorderLine(Color.Black, 1.5f);
            DevAge.Drawing.RectangleBorder border = new DevAge.Drawing.RectangleBorder(b);
            // One read-only cell per load type is added from row 4 downward, in the order the row
            // offset maps to the LoadType enum. These cells keep the default view font.
            Cell tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_LightLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex, 0] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_UniformLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 1, 0] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine,SharedResources.ServiceFactor_LightShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 2, 0] = tmpC;

            // The medium-shock row joins two descriptions, each split on pipes, into one
            // multi-line text.
            tmpC = new Cell(
                string.Join(Environment.NewLine, SharedResources.ServiceFactor_MedShockLoadsDescription1.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)) +
                Environment.NewLine + 
                string.Join(Environment.NewLine, SharedResources.ServiceFactor_MedShockLoadsDescription2.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries))
                );
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 3, 0] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_ModerateShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 4, 0] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_HeavyShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex + 5, 0] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_SevereShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex+6, 0] = tmpC;

            tmpC = new Cell(string.Join(Environment.NewLine, SharedResources.ServiceFactor_ExtremeShockLoadsDescription.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries)));
            tmpC.View = new SourceGrid.Cells.Views.Cell();
            tmpC.View.BackColor = headerColor;
            tmpC.View.Border = border;
            tmpC.Editor = EditorStr;
            g[rowIndex+7, 0] = tmpC;
            
            // Each load row is made 1.25 times its text height, measured in the bold font of the
            // caption cell g[0, 0].
            Graphics gr = this.CreateGraphics();
            // Make the row header rows taller so that it looks good
            g.Rows[rowIndex].Height =       (int)(gr.MeasureString((string)g[rowIndex,  0].Value, g[0, 0].View.Font).Height * 1.25);
            g.Rows[rowIndex + 1].Height =   (int)(gr.MeasureString((string)g[rowIndex + 1, 0].Value, g[0, 0].View.Font).Height * 1.25);
            g.Rows[rowIndex + 2].Height =   (int)(gr.MeasureString((string)g[rowIndex + 2, 0].Value, g[0, 0].View.Font).Height * 1.25);
            g.Rows[rowIndex + 3].Height =   (int)(gr.MeasureString((string)g[rowIndex + 3, 0].Value, g[0, 0].View.Font).Height * 1.25);
            g.Rows[rowIndex + 4].Height =   (int)(gr.MeasureString((string)g[rowIndex + 4, 0].Value, g[0, 0].View.Font).Height * 1.25);
            g.Rows[rowIndex + 5].Height =   (int)(gr.MeasureString((string)g[rowIndex + 5, 0].Value, g[0, 0].View.Font).Height * 1.25);
            g.Rows[rowIndex + 6].Height =   (int)(gr.MeasureString((string)g[rowIndex + 6, 0].Value, g[0, 0].View.Font).Height * 1.25);
            g.Rows[rowIndex + 7].Height =   (int)(gr.MeasureString((string)g[rowIndex + 7, 0].Value, g[0, 0].View.Font).Height * 1.25);
        }

        private void SFGridAddSFValues(SourceGrid.Grid g, double[][] sfTable, string label = "")
        {
            // The load rows are the last eight, so when this is called after both header builders
            // the first table row lands in row 4.
            int rowIndex = g.Rows.Count - 8;
            // One stateless controller instance serves every value cell that this call creates.
            SFFormGridController sfGridController = new SFFormGridController();
            foreach (var SFRow in sfTable)
            {
                // Value j of a table row goes into column j + 1, and table row r goes into load
                // row 4 + r.
                int i = 1;
                foreach (var SFVal in SFRow)
                {
                    // An empty label gives only the number; otherwise label "X" with value 1.4
                    // gives "X: 1.4". Format #0.0 keeps one decimal, so 2 shows as "2.0".
                    var labelText = (label == "" ? label : label + ": ") + SFVal.ToString("#0.0");
                    // A cell already filled by an earlier set gets this line appended below its
                    // text, so the sets stack in the order SFGridInit calls them.
                    if (g[rowIndex, i] != null)
                    {
                        var curVal = g[rowIndex, i];
                        curVal.Value = curVal.Value?.ToString() + Environment.NewLine + labelText;
                    }
                    else
                    {
                        g[rowIndex, i] = new SourceGrid.Cells.Cell(labelText);
                        // Each value cell gets its own view because hover and selection are stored
                        // in View.BackColor. A shared view would colour every cell together.
                        g[rowIndex, i].View = new SourceGrid.Cells.Views.Cell();
                        // Only cells created here get the controller, so only value cells react to
                        // hover and click.
                        g[rowIndex, i].AddController(sfGridController);
                    }
                    i++;
                }
                rowIndex++;
            }
        }

        /// <summary>
        /// Mouse handler for value cells that keeps the hover and selection colours in each cell's
        /// view BackColor.
        /// </summary>
        private class SFFormGridController : ControllerBase
        {
            public override void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
            {
                // A selected cell keeps its colour while the mouse is over it.
                if (sender.Cell.View.BackColor != selectedColor)
                    sender.Cell.View.BackColor = hoverColor;
                base.OnMouseEnter(sender, e);
                // The grid is repainted so the BackColor change shows at once.
                sender.Grid.Refresh();
            }
            public override void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
            {
                // Leaving a cell restores white unless that cell is the selected one.
                if (sender.Cell.View.BackColor != selectedColor)
                    sender.Cell.View.BackColor = Color.White;
                base.OnMouseLeave(sender, e);
                sender.Grid.Refresh();
            }
            public override void OnMouseDown(SourceGrid.CellContext sender, MouseEventArgs e)
            {
                SourceGrid.Grid grid = (SourceGrid.Grid)sender.Grid;
                // First clears any selected cell in the load rows, columns 1 onward, so at most
                // one value cell carries selectedColor. GetSelectedCell depends on that.
                for (int i = grid.Rows.Count - 8; i < sender.Grid.Rows.Count; i++)
                {
                    for (int j = 1; j < grid.Columns.Count; j++)
                    {
                        if (grid[i,j].View.BackColor == selectedColor)
                            grid[i, j].View.BackColor = Color.White;
                    }
                }

                    
                // The clicked cell becomes the one that the OK button will read.
                sender.Cell.View.BackColor = selectedColor;
                base.OnMouseDown(sender, e);
                grid.Refresh();
            }
        }

    }
}
