/*
 * Names two Y-axis orientations whose values, -1 and 1, have opposite signs.
 */
using System.Windows.Forms;

namespace Midelor.WinControls
{
    public enum SP_YOrientation
    {
        NorthIsPositive = -1,
        SouthIsPositive = 1
    }
}
