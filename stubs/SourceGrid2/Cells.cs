// Stand-in for the SourceGrid2 grid library (no registry serves it): the cells a Grid holds. A cell carries its value,
// a data model (value -> text) and a visual model (painting); the grid sets its Grid, Row and Column when it is placed.
using System;
using System.Collections;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;

namespace SourceGrid2.Cells
{
    /// <summary>What a visual model is given to paint: the cell's value and text at a position, and its grid.</summary>
    public interface ICellVirtual
    {
        IDataModel DataModel { get; set; }

        IVisualModel VisualModel { get; set; }

        Grid Grid { get; }

        object GetValue(Position p_Position);

        string GetDisplayText(Position p_Position);
    }
}

namespace SourceGrid2.Cells.Real
{
    /// <summary>A cell holding one value; shown through its DataModel (or the value's text) and painted by its VisualModel.</summary>
    public class Cell : ICellVirtual
    {
        private object value;

        public Cell()
            : this(null)
        {
        }

        public Cell(object p_Value)
            : this(p_Value, (IDataModel)null, null)
        {
        }

        /// <summary>A cell whose text comes from a DataModelBase of the given type.</summary>
        public Cell(object p_Value, Type p_Type)
            : this(p_Value, new DataModelBase(p_Type), null)
        {
        }

        public Cell(object p_Value, IDataModel p_DataModel, IVisualModel p_VisualModel)
        {
            value = p_Value;
            DataModel = p_DataModel;
            VisualModel = p_VisualModel ?? Common.Default;
            Row = Column = -1;
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        public IDataModel DataModel { get; set; }

        public IVisualModel VisualModel { get; set; }

        /// <summary>The grid holding the cell (null until placed).</summary>
        public Grid Grid { get; internal set; }

        /// <summary>The cell's row in its grid; it changes when rows are inserted, removed or sorted.</summary>
        public int Row { get; internal set; }

        public int Column { get; internal set; }

        public Position Position { get { return new Position(Row, Column); } }

        /// <summary>Any object the caller keeps with the cell (e.g. the data row it shows).</summary>
        public object Tag { get; set; }

        /// <summary>The text shown: the data model's text for the value, else the value's own text.</summary>
        public string DisplayText
        {
            get
            {
                if (DataModel != null)
                    return DataModel.ValueToDisplayString(value);
                return value == null ? "" : value.ToString();
            }
        }

        public object GetValue(Position p_Position)
        {
            return value;
        }

        public string GetDisplayText(Position p_Position)
        {
            return DisplayText;
        }

        /// <summary>Repaints the cell.</summary>
        public void Invalidate()
        {
            if (Grid != null)
                Grid.InvalidateCell(Row, Column);
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>A check box cell: a click toggles Checked (when Editable) and raises the grid's CellValueChanged.</summary>
    public class CheckBox : Cell
    {
        public CheckBox(bool p_Checked)
            : this(null, p_Checked)
        {
        }

        public CheckBox(string p_Caption, bool p_Checked)
            : base(p_Checked, typeof(bool))
        {
            Caption = p_Caption;
            VisualModel = VisualModels.CheckBox.Default;
        }

        public bool Checked
        {
            get { return true.Equals(Value); }
            set { Value = value; }
        }

        public string Caption { get; set; }

        public bool Editable { get; set; } = true;
    }

    /// <summary>A header cell for a fixed row: a click sorts the rows below by its column with SortComparer (ascending first, then toggling).</summary>
    public class ColumnHeader : Cell
    {
        public ColumnHeader(object p_Caption)
            : base(p_Caption)
        {
            VisualModel = Header.Default;
        }

        /// <summary>The comparer the rows are sorted with (a ValueCellComparer when null).</summary>
        public IComparer SortComparer { get; set; }

        public bool EnableSort { get; set; } = true;
    }
}
