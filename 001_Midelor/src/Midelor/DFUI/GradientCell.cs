/*
 * Fills a cell rectangle with a vertical gradient derived from one base colour, and is shared by
 * the alternating visual models.
 */
using SourceGrid2.Cells;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Midelor.Shared;

namespace Midelor.DFUI
{
    internal static class GradientCell
    {
        public static void DrawCell_BackGround(Color backColor, ICellVirtual p_Cell, SourceGrid2.Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            Color color1 = backColor;
            Color color2 = backColor;
            // Only the named colour White stays flat, because a white built from ARGB values has a
            // hex name. Other colours are scaled by 1.2 for the top and by 0.95 for the bottom.
            if (!backColor.Name.Equals("White"))
            {
                color1 = ColorHelper.ModifyBrightness(backColor, 1.2);
                color2 = ColorHelper.ModifyBrightness(backColor, 0.95);
            }
            using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(p_ClientRectangle, color1, color2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(linearGradientBrush, p_ClientRectangle);
        }
    }
}
