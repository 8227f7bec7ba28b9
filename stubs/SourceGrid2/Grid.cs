// Stand-in for the SourceGrid2 grid library (no registry serves it): the Grid control. It holds Cells.Real.Cell objects
// in rows and columns, paints each through its visual model (fixed header rows and columns stay in place while the rest
// scrolls), sorts the rows under the headers by a column with a ValueCellComparer (a click on a ColumnHeader does it),
// toggles check box cells and raises CellClick / CellDoubleClick / CellValueChanged with the cell's position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SourceGrid2.Cells.Real;

namespace SourceGrid2
{
    public delegate void PositionEventHandler(object sender, PositionEventArgs e);

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position, Cell cell)
        {
            Position = position;
            Cell = cell;
        }

        public Position Position { get; }

        /// <summary>The cell there (null for an empty place).</summary>
        public Cell Cell { get; }
    }

    public class Grid : UserControl
    {
        private readonly List<Cell[]> cells = new List<Cell[]>();
        private readonly List<int> heights = new List<int>();
        private readonly List<int> widths = new List<int>();
        private int focusRow = -1;

        public Grid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            Rows = new RowInfoCollection(this);
            Columns = new ColumnInfoCollection(this);
            SortedColumn = -1;
        }

        /// <summary>A left click on a cell, after a header has sorted or a check box has toggled.</summary>
        public event PositionEventHandler CellClick;

        public event PositionEventHandler CellDoubleClick;

        /// <summary>A check box cell toggled by a click.</summary>
        public event PositionEventHandler CellValueChanged;

        /// <summary>Rows after a header click has sorted them.</summary>
        public event EventHandler Sorted;

        public int DefaultRowHeight { get; set; } = 20;

        public RowInfoCollection Rows { get; }

        public ColumnInfoCollection Columns { get; }

        /// <summary>Header rows at the top: they do not scroll and are not sorted.</summary>
        public int FixedRows { get; set; }

        /// <summary>Columns at the left that do not scroll sideways.</summary>
        public int FixedColumns { get; set; }

        public int SortedColumn { get; private set; }

        public bool SortAscending { get; private set; }

        /// <summary>The highlighted (selected) row below the headers; -1 for none.</summary>
        public int FocusRow
        {
            get { return focusRow; }
            set
            {
                focusRow = value;
                Invalidate();
            }
        }

        public int RowsCount
        {
            get { return cells.Count; }
            set
            {
                while (cells.Count > value)
                    Rows.Remove(cells.Count - 1);
                while (cells.Count < value)
                    Rows.Insert(cells.Count);
            }
        }

        public int ColumnsCount
        {
            get { return widths.Count; }
            set
            {
                while (widths.Count > value)
                    widths.RemoveAt(widths.Count - 1);
                while (widths.Count < value)
                    widths.Add(80);
                for (int r = 0; r < cells.Count; r++)
                {
                    Cell[] row = cells[r];
                    Array.Resize(ref row, value);
                    cells[r] = row;
                }
                Relayout();
            }
        }

        public void Redim(int p_Rows, int p_Cols)
        {
            ColumnsCount = p_Cols;
            RowsCount = p_Rows;
        }

        /// <summary>The cell at a place (null when empty); setting places it there (a null empties the place).</summary>
        public Cell this[int p_Row, int p_Col]
        {
            get { return cells[p_Row][p_Col]; }
            set
            {
                Cell old = cells[p_Row][p_Col];
                if (old != null)
                    old.Grid = null;
                cells[p_Row][p_Col] = value;
                if (value != null)
                {
                    value.Grid = this;
                    value.Row = p_Row;
                    value.Column = p_Col;
                }
                InvalidateCell(p_Row, p_Col);
            }
        }

        public Cells.ICellVirtual GetCell(int p_Row, int p_Col)
        {
            return this[p_Row, p_Col];
        }

        /// <summary>
        /// Orders the rows below the fixed rows by the cells of one column (a stable sort: rows the comparer calls equal
        /// keep their order). The comparer is given the cells (Cells.Real.Cell, or null for an empty place).
        /// </summary>
        public void SortRangeRows(int p_KeyColumn, bool p_Ascending, IComparer p_Comparer)
        {
            IComparer<Cell> comparer = Comparer<Cell>.Create((a, b) => p_Comparer.Compare(a, b));
            IEnumerable<int> body = Enumerable.Range(FixedRows, Math.Max(0, cells.Count - FixedRows));
            List<int> order = (p_Ascending ? body.OrderBy(r => cells[r][p_KeyColumn], comparer)
                                           : body.OrderByDescending(r => cells[r][p_KeyColumn], comparer)).ToList();
            List<Cell[]> rows = order.Select(r => cells[r]).ToList();
            List<int> rowHeights = order.Select(r => heights[r]).ToList();
            Cell[] focused = focusRow >= FixedRows && focusRow < cells.Count ? cells[focusRow] : null;
            for (int i = 0; i < rows.Count; i++)
            {
                cells[FixedRows + i] = rows[i];
                heights[FixedRows + i] = rowHeights[i];
            }
            Renumber(FixedRows);
            if (focused != null)
                focusRow = cells.IndexOf(focused);
            SortedColumn = p_KeyColumn;
            SortAscending = p_Ascending;
            Invalidate();
        }

        /// <summary>Sizes every column to its widest cell and every row to its tallest.</summary>
        public void AutoSizeAll()
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int c = 0; c < ColumnsCount; c++)
                    widths[c] = Math.Max(20, Enumerable.Range(0, RowsCount).Select(r => Measure(g, r, c).Width).DefaultIfEmpty(0).Max());
                for (int r = 0; r < RowsCount; r++)
                    heights[r] = Math.Max(DefaultRowHeight, Enumerable.Range(0, ColumnsCount).Select(c => Measure(g, r, c).Height).DefaultIfEmpty(0).Max());
            }
            Relayout();
        }

        /// <summary>The place under a point of the control (Position.Empty outside the cells).</summary>
        public Position PositionAtPoint(Point p)
        {
            int row = Find(heights, FixedRows, p.Y, -AutoScrollPosition.Y);
            int col = Find(widths, FixedColumns, p.X, -AutoScrollPosition.X);
            return row < 0 || col < 0 ? Position.Empty : new Position(row, col);
        }

        public void InvalidateCell(int p_Row, int p_Col)
        {
            // This stub ignores both arguments and repaints the whole control, where SourceGrid2
            // invalidates only the area of the given cell.
            Invalidate();
        }

        private Size Measure(Graphics g, int r, int c)
        {
            Cell cell = cells[r][c];
            return cell == null ? Size.Empty : cell.VisualModel.GetCellSize(g, cell, new Position(r, c));
        }

        private static int Find(List<int> sizes, int fixedCount, int at, int scroll)
        {
            int fixedSize = sizes.Take(fixedCount).Sum();
            int pos = at < fixedSize ? at : at + scroll;
            int start = 0;
            for (int i = 0; i < sizes.Count; i++)
            {
                if ((i < fixedCount) == (at < fixedSize) && pos >= start && pos < start + sizes[i])
                    return i;
                start += sizes[i];
            }
            return -1;
        }

        internal void InsertRow(int index)
        {
            cells.Insert(index, new Cell[ColumnsCount]);
            heights.Insert(index, DefaultRowHeight);
            if (focusRow >= index)
                focusRow++;
            Renumber(index);
            Relayout();
        }

        internal void RemoveRow(int index)
        {
            foreach (Cell cell in cells[index])
                if (cell != null)
                    cell.Grid = null;
            cells.RemoveAt(index);
            heights.RemoveAt(index);
            if (focusRow == index)
                focusRow = -1;
            else if (focusRow > index)
                focusRow--;
            Renumber(index);
            Relayout();
        }

        internal int GetHeight(int row) { return heights[row]; }

        internal void SetHeight(int row, int value) { heights[row] = value; Relayout(); }

        internal int GetWidth(int col) { return widths[col]; }

        internal void SetWidth(int col, int value) { widths[col] = value; Relayout(); }

        private void Renumber(int from)
        {
            for (int r = from; r < cells.Count; r++)
                foreach (Cell cell in cells[r])
                    if (cell != null)
                        cell.Row = r;
        }

        private void Relayout()
        {
            AutoScrollMinSize = new Size(widths.Sum(), heights.Sum());
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int fixedW = widths.Take(FixedColumns).Sum(), fixedH = heights.Take(FixedRows).Sum();
            int dx = AutoScrollPosition.X, dy = AutoScrollPosition.Y;
            Rectangle all = ClientRectangle;
            // Scrolling body first, then the fixed rows, the fixed columns and their corner over it.
            PaintBlock(e.Graphics, FixedRows, cells.Count, FixedColumns, widths.Count, dx, dy, Rectangle.FromLTRB(fixedW, fixedH, all.Right, all.Bottom));
            PaintBlock(e.Graphics, 0, FixedRows, FixedColumns, widths.Count, dx, 0, Rectangle.FromLTRB(fixedW, 0, all.Right, fixedH));
            PaintBlock(e.Graphics, FixedRows, cells.Count, 0, FixedColumns, 0, dy, Rectangle.FromLTRB(0, fixedH, fixedW, all.Bottom));
            PaintBlock(e.Graphics, 0, FixedRows, 0, FixedColumns, 0, 0, Rectangle.FromLTRB(0, 0, fixedW, fixedH));
        }

        private void PaintBlock(Graphics g, int row0, int row1, int col0, int col1, int dx, int dy, Rectangle clip)
        {
            if (clip.Width <= 0 || clip.Height <= 0)
                return;
            int y = heights.Take(row0).Sum() + dy;
            for (int r = row0; r < row1; y += heights[r], r++)
            {
                if (y >= clip.Bottom)
                    break;
                if (y + heights[r] <= clip.Top)
                    continue;
                int x = widths.Take(col0).Sum() + dx;
                for (int c = col0; c < col1; x += widths[c], c++)
                {
                    Rectangle rect = new Rectangle(x, y, widths[c], heights[r]);
                    Cell cell = cells[r][c];
                    if (cell == null || rect.Width <= 0 || rect.Height <= 0 || !rect.IntersectsWith(clip))
                        continue;
                    g.SetClip(Rectangle.Intersect(rect, clip));
                    cell.VisualModel.DrawCell(cell, new Position(r, c), new PaintEventArgs(g, rect), rect);
                    if (r == focusRow)
                        using (SolidBrush overlay = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
                            g.FillRectangle(overlay, rect);
                    g.ResetClip();
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Position pos = PositionAtPoint(e.Location);
            if (e.Button != MouseButtons.Left || e.Clicks != 1 || pos.Row < 0)
                return;
            Cell cell = cells[pos.Row][pos.Column];
            Cells.Real.ColumnHeader header = cell as Cells.Real.ColumnHeader;
            Cells.Real.CheckBox check = cell as Cells.Real.CheckBox;
            if (header != null && header.EnableSort && pos.Row < FixedRows)
            {
                SortRangeRows(pos.Column, SortedColumn != pos.Column || !SortAscending, header.SortComparer ?? new ValueCellComparer());
                Sorted?.Invoke(this, EventArgs.Empty);
            }
            else if (check != null && check.Editable)
            {
                check.Checked = !check.Checked;
                CellValueChanged?.Invoke(this, new PositionEventArgs(pos, cell));
            }
            if (pos.Row >= FixedRows)
                FocusRow = pos.Row;
            CellClick?.Invoke(this, new PositionEventArgs(pos, cell));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Position pos = PositionAtPoint(e.Location);
            if (e.Button == MouseButtons.Left && pos.Row >= 0)
                CellDoubleClick?.Invoke(this, new PositionEventArgs(pos, cells[pos.Row][pos.Column]));
        }
    }

    public class RowInfo
    {
        private readonly Grid grid;

        internal RowInfo(Grid grid, int index)
        {
            this.grid = grid;
            Index = index;
        }

        public int Index { get; }

        public int Height
        {
            get { return grid.GetHeight(Index); }
            set { grid.SetHeight(Index, value); }
        }
    }

    public class ColumnInfo
    {
        private readonly Grid grid;

        internal ColumnInfo(Grid grid, int index)
        {
            this.grid = grid;
            Index = index;
        }

        public int Index { get; }

        public int Width
        {
            get { return grid.GetWidth(Index); }
            set { grid.SetWidth(Index, value); }
        }
    }

    public class RowInfoCollection
    {
        private readonly Grid grid;

        internal RowInfoCollection(Grid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return grid.RowsCount; } }

        public RowInfo this[int index] { get { return new RowInfo(grid, index); } }

        /// <summary>An empty row at index; the rows from there move down one.</summary>
        public void Insert(int index)
        {
            grid.InsertRow(index);
        }

        public void Remove(int index)
        {
            grid.RemoveRow(index);
        }
    }

    public class ColumnInfoCollection
    {
        private readonly Grid grid;

        internal ColumnInfoCollection(Grid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return grid.ColumnsCount; } }

        public ColumnInfo this[int index] { get { return new ColumnInfo(grid, index); } }
    }
}
