/*
 * Sort comparer for grid cells that puts nulls first and defers to IComparable when a cell
 * implements it. Otherwise it orders numeric values by absolute size, then falls back to the base
 * comparison.
 */
using SourceGrid2.Cells.Real;
using System;

namespace Midelor.DFUI
{
  internal class ValueCellDeltaComparer : SourceGrid2.ValueCellComparer
  {
    public override int Compare(object x, object y)
    {
      if (x == null && y == null)
        return 0;
      if (x == null)
        return -1;
      if (y == null)
        return 1;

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
        // The sign is ignored: comparing -5 with 3 gives 5 - 3 = 2, so -5 sorts after 3.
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
