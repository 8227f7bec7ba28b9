// Stand-in for the SourceGrid 4 grid (no registry serves SourceGrid). Only the members ServiceFactorGridForm
// calls: rows and columns with their sizes, cells with spans, and a UserControl that draws the cells, scrolls,
// and passes mouse enter/leave/down over a cell to the cell's controllers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace SourceGrid
{
    public enum GridSelectionMode { Cell, Row, Column }

    public enum CellOptimizeMode { ForRows, ForColumns, None }

    [Flags]
    public enum EditableMode { None = 0, Focus = 1, DoubleClick = 2, SingleClick = 4, AnyKey = 8, F2Key = 16 }

    public struct Position
    {
        public int Row;
        public int Column;

        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }

    public struct Range
    {
        public Position Start;
        public Position End;

        public Range(Position start, Position end)
        {
            Start = start;
            End = end;
        }
    }

    /// <summary>The cell an event is about and the grid that holds it.</summary>
    public struct CellContext
    {
        public ICell Cell;
        public GridVirtual Grid;

        public CellContext(GridVirtual grid, ICell cell)
        {
            Grid = grid;
            Cell = cell;
        }
    }

    public class GridRow
    {
        public int Height = 20;
        internal readonly Dictionary<int, ICell> Cells = new Dictionary<int, ICell>();
    }

    public class GridColumn
    {
        public int Width = 50;
    }

    public class GridRows
    {
        private readonly List<GridRow> rows = new List<GridRow>();

        public int Count { get { return rows.Count; } }

        public GridRow this[int index] { get { return rows[index]; } }

        public void Clear()
        {
            rows.Clear();
        }

        public void InsertRange(int startIndex, int count)
        {
            for (int i = 0; i < count; i++)
                rows.Insert(startIndex + i, new GridRow());
        }

        internal int IndexOf(GridRow row)
        {
            return rows.IndexOf(row);
        }
    }

    public class GridColumns
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();

        public int Count { get { return columns.Count; } }

        public GridColumn this[int index] { get { return columns[index]; } }

        internal void SetCount(int count)
        {
            while (columns.Count > count)
                columns.RemoveAt(columns.Count - 1);
            while (columns.Count < count)
                columns.Add(new GridColumn());
        }
    }

    public abstract class GridVirtual : UserControl
    {
        private readonly GridRows rows = new GridRows();
        private readonly GridColumns columns = new GridColumns();
        /// <summary>
        /// This stub keeps no selected cells and never draws a selection. SourceGrid selects cells,
        /// rows or columns on click as SelectionMode sets, and shows the selection with its border.
        /// </summary>
        private Selection.SelectionBase selection = new Selection.FreeSelection();

        protected GridVirtual()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public GridRows Rows { get { return rows; } }

        public GridColumns Columns { get { return columns; } }

        public GridSelectionMode SelectionMode { get; set; }

        public Selection.SelectionBase Selection { get { return selection; } }

        /// <summary>
        /// EnableSort is only stored: this stub never sorts rows. SourceGrid sorts the rows when
        /// the header of a sortable column is clicked.
        /// </summary>
        public bool EnableSort { get; set; }

        public CellOptimizeMode OptimizeMode { get; set; }

        public string ToolTipText { get; set; }
    }

    public class Grid : GridVirtual
    {
        private ICell hoverCell;

        public int ColumnsCount
        {
            get { return Columns.Count; }
            set { Columns.SetCount(value); }
        }

        /// <summary>The cell placed at this row and column; null for an empty place or one a span covers.</summary>
        public ICell this[int row, int column]
        {
            get
            {
                ICell cell;
                return Rows[row].Cells.TryGetValue(column, out cell) ? cell : null;
            }
            set
            {
                Rows[row].Cells[column] = value;
                Cell c = value as Cell;
                if (c != null)
                    c.Place(this, Rows[row], column);
            }
        }

        internal int RowIndex(GridRow row)
        {
            return Rows.IndexOf(row);
        }

        private Rectangle CellRectangle(int row, int column, ICell cell)
        {
            Cell c = cell as Cell;
            int rowSpan = c == null ? 1 : Math.Max(1, c.RowSpan);
            int columnSpan = c == null ? 1 : Math.Max(1, c.ColumnSpan);
            int x = 0, y = 0, w = 0, h = 0;
            for (int i = 0; i < column; i++) x += Columns[i].Width;
            for (int i = column; i < Math.Min(Columns.Count, column + columnSpan); i++) w += Columns[i].Width;
            for (int i = 0; i < row; i++) y += Rows[i].Height;
            for (int i = row; i < Math.Min(Rows.Count, row + rowSpan); i++) h += Rows[i].Height;
            return new Rectangle(x + AutoScrollPosition.X, y + AutoScrollPosition.Y, w, h);
        }

        private ICell CellAt(Point p)
        {
            for (int r = 0; r < Rows.Count; r++)
                foreach (KeyValuePair<int, ICell> pair in Rows[r].Cells)
                    if (pair.Value != null && CellRectangle(r, pair.Key, pair.Value).Contains(p))
                        return pair.Value;
            return null;
        }

        private void UpdateScrollSize()
        {
            int w = 0, h = 0;
            for (int i = 0; i < Columns.Count; i++) w += Columns[i].Width;
            for (int i = 0; i < Rows.Count; i++) h += Rows[i].Height;
            Size size = new Size(w + 1, h + 1);
            if (AutoScrollMinSize != size)
                AutoScrollMinSize = size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UpdateScrollSize();
            for (int r = 0; r < Rows.Count; r++)
                foreach (KeyValuePair<int, ICell> pair in Rows[r].Cells)
                    if (pair.Value != null)
                        DrawCell(e.Graphics, pair.Value, CellRectangle(r, pair.Key, pair.Value));
        }

        private void DrawCell(Graphics g, ICell cell, Rectangle rect)
        {
            Cells.Views.IView view = cell.View ?? new Cells.Views.Cell();
            using (SolidBrush back = new SolidBrush(view.BackColor))
                g.FillRectangle(back, rect);
            if (cell.Value != null)
            {
                using (StringFormat format = ToStringFormat(view.TextAlignment, view.WordWrap))
                using (SolidBrush fore = new SolidBrush(ForeColor))
                {
                    RectangleF textArea = new RectangleF(rect.X + 2, rect.Y + 1, rect.Width - 4, rect.Height - 2);
                    g.DrawString(cell.Value.ToString(), view.Font ?? Font, fore, textArea, format);
                }
            }
            if (view.Border != null)
                view.Border.Draw(g, new RectangleF(rect.X, rect.Y, rect.Width, rect.Height));
            else
                g.DrawRectangle(SystemPens.ControlLight, rect.X, rect.Y, rect.Width, rect.Height);
        }

        private static StringFormat ToStringFormat(DevAge.Drawing.ContentAlignment alignment, bool wordWrap)
        {
            StringFormat format = new StringFormat();
            int a = (int)alignment;
            format.Alignment = (StringAlignment)(a % 3);
            format.LineAlignment = (StringAlignment)(a / 3);
            if (!wordWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            return format;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ICell cell = CellAt(e.Location);
            if (cell == hoverCell)
                return;
            ICell left = hoverCell;
            hoverCell = cell;
            if (left != null)
                foreach (Cells.Controllers.IController c in ((Cell)left).Controllers)
                    c.OnMouseLeave(new CellContext(this, left), EventArgs.Empty);
            if (cell != null)
                foreach (Cells.Controllers.IController c in ((Cell)cell).Controllers)
                    c.OnMouseEnter(new CellContext(this, cell), EventArgs.Empty);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ICell left = hoverCell;
            hoverCell = null;
            if (left != null)
                foreach (Cells.Controllers.IController c in ((Cell)left).Controllers)
                    c.OnMouseLeave(new CellContext(this, left), e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ICell cell = CellAt(e.Location);
            if (cell != null)
                foreach (Cells.Controllers.IController c in ((Cell)cell).Controllers)
                    c.OnMouseDown(new CellContext(this, cell), e);
        }
    }
}

namespace SourceGrid.Selection
{
    public class SelectionBase
    {
        public bool EnableMultiSelection { get; set; }

        public DevAge.Drawing.IBorder Border { get; set; }
    }

    public class FreeSelection : SelectionBase
    {
    }
}
