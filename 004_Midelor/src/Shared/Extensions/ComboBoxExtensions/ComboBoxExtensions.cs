/*
 * Widens a combo box's drop-down list so the longest item text, measured in the control's font,
 * fits. The width is never reduced, and an empty list is left untouched.
 */
using System;
using System.Windows.Forms;

namespace Midelor.Shared.Extensions.ComboBoxExtensions
{
    public static class ComboBoxExtensions
    {
        public static void AutoSize(this ComboBox cboBox)
        {
            if (cboBox.Items.Count > 0)
                using (var graphics = cboBox.CreateGraphics())
                {
                    double maxDropWidth = cboBox.DropDownWidth;
                    foreach (var item in cboBox.Items)
                    {
                        string itemAsString = Convert.ToString(item);
                        var currentDropWidth = graphics.MeasureString(itemAsString, cboBox.Font).Width;
                        maxDropWidth = Math.Max(maxDropWidth, currentDropWidth);
                    }

                    // Measured widths are fractional, so they are rounded up; for example, 120.3
                    // becomes 121.
                    cboBox.DropDownWidth = (int)Math.Ceiling(maxDropWidth);
                }
        }
    }
}
