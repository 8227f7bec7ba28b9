/*
 * Widens a list box so the longest item text, measured in the control's font, fits. The width is
 * never reduced, and an empty list leaves the control unchanged.
 */
using System;
using System.Windows.Forms;

namespace Midelor.Shared.Extensions.ListBoxExtensions
{
    public static class ListBoxExtensions
    {
        public static void AutoSize(this ListBox lstBox)
        {
            if (lstBox.Items.Count > 0)
                using (var graphics = lstBox.CreateGraphics())
                {
                    double maxWidth = lstBox.Width;
                    foreach (var item in lstBox.Items)
                    {
                        string itemAsString = Convert.ToString(item);
                        var currentWidth = graphics.MeasureString(itemAsString, lstBox.Font).Width;
                        maxWidth = Math.Max(maxWidth, currentWidth);
                    }

                    // The fractional measured width is rounded up so the text is not clipped.
                    lstBox.Width = (int)Math.Ceiling(maxWidth);
                }
        }
    }
}
