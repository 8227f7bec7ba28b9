// Stand-in for the SourceGrid2 grid library (no registry serves it): Position, the cell comparer, the data model
// (value -> display text) and the visual models (how a cell paints: background, text, check box, header).
// Written from its callers in 001 (DFUI cell classes); the Grid control is in Grid.cs, the cells in Cells.cs.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SourceGrid2.Cells;

namespace SourceGrid2
{
    /// <summary>A cell's place in the grid (0-based; fixed header rows count).</summary>
    public struct Position
    {
        public static readonly Position Empty = new Position(-1, -1);

        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }

        public int Column { get; }

        public override string ToString()
        {
            return Row + ";" + Column;
        }
    }

    /// <summary>
    /// Orders two cells of the sort column by their values: numbers as numbers, other comparable values of one type by
    /// CompareTo, anything else by text; a null (no cell, no value) comes first. Derived comparers may be handed the
    /// cells' values instead of the cells (base.Compare(xValue, yValue)).
    /// </summary>
    public class ValueCellComparer : IComparer
    {
        public virtual int Compare(object x, object y)
        {
            Cells.Real.Cell cx = x as Cells.Real.Cell, cy = y as Cells.Real.Cell;
            if (cx != null || cy != null)
                return CompareValues(cx != null ? cx.Value : x, cy != null ? cy.Value : y);
            return CompareValues(x, y);
        }

        private static int CompareValues(object x, object y)
        {
            if (x == null && y == null)
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            if (IsNumber(x) && IsNumber(y))
                return Convert.ToDouble(x).CompareTo(Convert.ToDouble(y));
            if (x is IComparable && x.GetType() == y.GetType())
                return ((IComparable)x).CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is float || v is double || v is decimal || v is uint || v is ulong;
        }
    }
}

namespace SourceGrid2.DataModels
{
    /// <summary>Turns a cell's value into the text the grid shows.</summary>
    public interface IDataModel
    {
        Type ValueType { get; }

        string ValueToDisplayString(object p_Value);
    }

    public class DataModelBase : IDataModel
    {
        public DataModelBase(Type p_Type)
        {
            ValueType = p_Type;
        }

        public Type ValueType { get; }

        /// <summary>The value through its type converter, in the current culture ("" for null).</summary>
        public virtual string ValueToDisplayString(object p_Value)
        {
            if (p_Value == null || p_Value is DBNull)
                return "";
            return TypeDescriptor.GetConverter(p_Value).ConvertToString(null, CultureInfo.CurrentCulture, p_Value);
        }
    }
}

namespace SourceGrid2.VisualModels
{
    /// <summary>How a cell paints itself and how big it wants to be.</summary>
    public interface IVisualModel
    {
        bool IsReadOnly { get; }

        void DrawCell(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle);

        Size GetCellSize(Graphics g, ICellVirtual p_Cell, Position p_CellPosition);

        object Clone(bool p_bReadOnly);
    }

    /// <summary>
    /// A plain cell: BackColor fill, the data model's text in ForeColor and Font (the grid's font when null) placed by
    /// TextAlignment, a thin BorderColor line at the right and bottom. Models are shared between cells; a read-only one
    /// (Common.Default) is meant to be cloned, not changed.
    /// </summary>
    public class Common : IVisualModel
    {
        public static readonly Common Default = new Common(true);

        public Common()
            : this(false)
        {
        }

        public Common(bool p_bReadOnly)
        {
            IsReadOnly = p_bReadOnly;
        }

        public Common(Common p_Source, bool p_bReadOnly)
            : this(p_bReadOnly)
        {
            BackColor = p_Source.BackColor;
            ForeColor = p_Source.ForeColor;
            Font = p_Source.Font;
            TextAlignment = p_Source.TextAlignment;
            WordWrap = p_Source.WordWrap;
            BorderColor = p_Source.BorderColor;
        }

        public bool IsReadOnly { get; }

        public Color BackColor { get; set; } = Color.White;

        public Color ForeColor { get; set; } = Color.Black;

        public System.Drawing.Font Font { get; set; }

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public bool WordWrap { get; set; }

        public Color BorderColor { get; set; } = Color.LightGray;

        public virtual void DrawCell(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            DrawCell_Background(p_Cell, p_CellPosition, e, p_ClientRectangle);
            DrawCell_ImageAndText(p_Cell, p_CellPosition, e, p_ClientRectangle);
            DrawCell_Border(p_Cell, p_CellPosition, e, p_ClientRectangle);
        }

        protected virtual void DrawCell_Background(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            using (SolidBrush brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, p_ClientRectangle);
        }

        protected virtual void DrawCell_ImageAndText(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            DrawText(e.Graphics, p_Cell.GetDisplayText(p_CellPosition), FontOf(p_Cell), TextAlignment, Rectangle.Inflate(p_ClientRectangle, -2, -1));
        }

        protected virtual void DrawCell_Border(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle r)
        {
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
        }

        public virtual Size GetCellSize(Graphics g, ICellVirtual p_Cell, Position p_CellPosition)
        {
            SizeF text = g.MeasureString(p_Cell.GetDisplayText(p_CellPosition), FontOf(p_Cell));
            return new Size((int)Math.Ceiling(text.Width) + 6, (int)Math.Ceiling(text.Height) + 4);
        }

        public virtual object Clone(bool p_bReadOnly)
        {
            return new Common(this, p_bReadOnly);
        }

        protected System.Drawing.Font FontOf(ICellVirtual p_Cell)
        {
            return Font ?? (p_Cell.Grid != null ? p_Cell.Grid.Font : Control.DefaultFont);
        }

        protected void DrawText(Graphics g, string text, System.Drawing.Font font, ContentAlignment align, Rectangle r)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                int a = (int)align;
                format.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                format.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (!WordWrap)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, font, brush, r, format);
            }
        }
    }

    /// <summary>A check box (ticked when the cell's value is true) followed by the caption of a Cells.Real.CheckBox.</summary>
    public class CheckBox : Common
    {
        public static new readonly CheckBox Default = new CheckBox(true);

        private const int Box = 13;

        public CheckBox()
            : this(false)
        {
        }

        public CheckBox(bool p_bReadOnly)
            : base(p_bReadOnly)
        {
            TextAlignment = ContentAlignment.MiddleCenter;
        }

        public CheckBox(CheckBox p_Source, bool p_bReadOnly)
            : base(p_Source, p_bReadOnly)
        {
        }

        protected override void DrawCell_ImageAndText(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            Cells.Real.CheckBox real = p_Cell as Cells.Real.CheckBox;
            string caption = real != null ? real.Caption : null;
            bool ticked = true.Equals(p_Cell.GetValue(p_CellPosition));
            int x = string.IsNullOrEmpty(caption) ? p_ClientRectangle.Left + (p_ClientRectangle.Width - Box) / 2 : p_ClientRectangle.Left + 3;
            Rectangle box = new Rectangle(x, p_ClientRectangle.Top + (p_ClientRectangle.Height - Box) / 2, Box, Box);
            ControlPaint.DrawCheckBox(e.Graphics, box, ticked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
            if (!string.IsNullOrEmpty(caption))
                DrawText(e.Graphics, caption, FontOf(p_Cell), ContentAlignment.MiddleLeft,
                    Rectangle.FromLTRB(box.Right + 3, p_ClientRectangle.Top, p_ClientRectangle.Right - 2, p_ClientRectangle.Bottom));
        }

        public override Size GetCellSize(Graphics g, ICellVirtual p_Cell, Position p_CellPosition)
        {
            Cells.Real.CheckBox real = p_Cell as Cells.Real.CheckBox;
            SizeF text = g.MeasureString(real != null ? real.Caption ?? "" : "", FontOf(p_Cell));
            return new Size((int)Math.Ceiling(text.Width) + Box + 10, Math.Max(Box, (int)Math.Ceiling(text.Height)) + 4);
        }

        public override object Clone(bool p_bReadOnly)
        {
            return new CheckBox(this, p_bReadOnly);
        }
    }

    /// <summary>A raised header cell; the grid's sorted column shows a triangle pointing up (ascending) or down.</summary>
    public class Header : Common
    {
        public static new readonly Header Default = new Header(true);

        public Header()
            : this(false)
        {
        }

        public Header(bool p_bReadOnly)
            : base(p_bReadOnly)
        {
            BackColor = SystemColors.Control;
            TextAlignment = ContentAlignment.MiddleCenter;
            WordWrap = true;
        }

        public Header(Header p_Source, bool p_bReadOnly)
            : base(p_Source, p_bReadOnly)
        {
        }

        protected override void DrawCell_Border(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle r)
        {
            ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.RaisedInner);
            Grid grid = p_Cell.Grid;
            if (grid == null || grid.SortedColumn != p_CellPosition.Column || p_CellPosition.Row != grid.FixedRows - 1)
                return;
            int cx = r.Right - 9, cy = r.Top + r.Height / 2;
            Point[] arrow = grid.SortAscending
                ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
            e.Graphics.FillPolygon(SystemBrushes.ControlDarkDark, arrow);
        }

        /// <summary>Room for the text and the sort triangle.</summary>
        public override Size GetCellSize(Graphics g, ICellVirtual p_Cell, Position p_CellPosition)
        {
            Size text = base.GetCellSize(g, p_Cell, p_CellPosition);
            return new Size(text.Width + 14, text.Height + 2);
        }

        public override object Clone(bool p_bReadOnly)
        {
            return new Header(this, p_bReadOnly);
        }
    }
}
