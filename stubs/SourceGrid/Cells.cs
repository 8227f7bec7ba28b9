// Stand-in for the SourceGrid 4 cells, views, editors and controllers (no registry serves SourceGrid).
// Only the members ServiceFactorGridForm calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells
{
    public interface ICell
    {
        Views.IView View { get; set; }
        object Value { get; set; }
        void AddController(Controllers.IController controller);
    }

    public class Cell : ICell
    {
        private readonly List<Controllers.IController> controllers = new List<Controllers.IController>();
        private Grid grid;
        private GridRow row;
        private int column;

        public Cell(object value)
        {
            Value = value;
            View = new Views.Cell();
            ColumnSpan = 1;
            RowSpan = 1;
        }

        public Views.IView View { get; set; }

        public object Value { get; set; }

        /// <summary>
        /// The editor is only stored in this stub, which never starts editing a cell on click, key
        /// or focus. In SourceGrid, a cell with an editor can be edited as the editor's
        /// EditableMode allows.
        /// </summary>
        public Editors.EditorBase Editor { get; set; }

        public int ColumnSpan { get; set; }

        public int RowSpan { get; set; }

        /// <summary>The places this cell covers; (-1,-1) while it is in no grid.</summary>
        public Range Range
        {
            get
            {
                int r = grid == null ? -1 : grid.RowIndex(row);
                int c = grid == null ? -1 : column;
                return new Range(new Position(r, c), new Position(r + RowSpan - 1, c + ColumnSpan - 1));
            }
        }

        internal IList<Controllers.IController> Controllers { get { return controllers; } }

        public void AddController(Controllers.IController controller)
        {
            if (!controllers.Contains(controller))
                controllers.Add(controller);
        }

        internal void Place(Grid grid, GridRow row, int column)
        {
            this.grid = grid;
            this.row = row;
            this.column = column;
        }
    }
}

namespace SourceGrid.Cells.Views
{
    public interface IView
    {
        Color BackColor { get; set; }
        Font Font { get; set; }
        bool WordWrap { get; set; }
        DevAge.Drawing.ContentAlignment TextAlignment { get; set; }
        DevAge.Drawing.IBorder Border { get; set; }
    }

    public class Cell : IView
    {
        public Cell()
        {
            BackColor = Color.White;
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
        }

        public Color BackColor { get; set; }

        /// <summary>Null draws with the grid's font.</summary>
        public Font Font { get; set; }

        public bool WordWrap { get; set; }

        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }

        public DevAge.Drawing.IBorder Border { get; set; }
    }
}

namespace SourceGrid.Cells.Editors
{
    public class EditorBase
    {
        public EditorBase(Type valueType)
        {
            ValueType = valueType;
        }

        public Type ValueType { get; private set; }

        public EditableMode EditableMode { get; set; }
    }
}

namespace SourceGrid.Cells.Controllers
{
    public interface IController
    {
        void OnMouseEnter(CellContext sender, EventArgs e);
        void OnMouseLeave(CellContext sender, EventArgs e);
        void OnMouseDown(CellContext sender, MouseEventArgs e);
    }

    public class ControllerBase : IController
    {
        public virtual void OnMouseEnter(CellContext sender, EventArgs e) { }
        public virtual void OnMouseLeave(CellContext sender, EventArgs e) { }
        public virtual void OnMouseDown(CellContext sender, MouseEventArgs e) { }
    }
}
