using System;
using System.Windows.Forms;
using SourceGrid2.Cells.Real;

namespace Midelor.DFUI
{
  internal class testColumnLastSorted
  {
    public static int columnLastSorted = -1;
  }

  internal class ValueCellComparerTest : SourceGrid2.ValueCellComparer
  {
    protected int lastSorted = -1;

    public override int Compare(object x, object y)
    {
      if (x == null && y == null)
        return 0;
      if (x == null)
        return -1;
      if (y == null)
        return 1;

      // Stores the sorted column both in a shared static field and in this instance.
      testColumnLastSorted.columnLastSorted = ((Cell)x).Column;
      lastSorted = testColumnLastSorted.columnLastSorted;
      int yRow = ((Cell)y).Row;
      int xRow = ((Cell)x).Row;
      // Rows whose column 3 text differs are ordered by that text, so ordering by value only takes effect
      // between rows that share a group value.
      int groupOrder = string.CompareOrdinal(((Cell)y).Grid.GetCell(xRow, 3).ToString(), ((Cell)y).Grid.GetCell(yRow, 3).ToString());
      if (groupOrder != 0)
            return groupOrder;

      if (x is IComparable)
        return ((IComparable)x).CompareTo(y);

      if (y is IComparable)
        return -1 * ((IComparable)y).CompareTo(x);

      var xValue = ((Cell)x).Value;
      var yValue = ((Cell)y).Value;

      // Sonderbehandlung für Zahlen: nach Abweichung vom Sollbereich mittig
      if (xValue is int || xValue is float || xValue is double)
      {
        var xNumber = Convert.ToDouble(xValue);
        var yNumber = Convert.ToDouble(yValue);
        var dDelta = Math.Abs(xNumber) - Math.Abs(yNumber);
        if (dDelta > 0)
          return 1;
        if (dDelta < 0)
          return -1;
        return 0;
      }

      return base.Compare(xValue, yValue);
    }
  }	
}
