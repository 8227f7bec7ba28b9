// Stand-in for DevAge.Drawing (DevAge.Windows.Forms, shipped with SourceGrid 4; no registry serves it).
// Only the members ServiceFactorGridForm and the SourceGrid stand-in use: cell borders and text alignment.
using System.Drawing;

namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        TopLeft, TopCenter, TopRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        BottomLeft, BottomCenter, BottomRight
    }

    public interface IBorder
    {
        /// <summary>Draws the border inside the given rectangle.</summary>
        void Draw(Graphics graphics, RectangleF area);
    }

    public struct BorderLine
    {
        public Color Color;
        public float Width;

        public BorderLine(Color color, float width)
        {
            Color = color;
            Width = width;
        }
    }

    /// <summary>The same line on the four sides of a rectangle.</summary>
    public class RectangleBorder : IBorder
    {
        public BorderLine Top, Bottom, Left, Right;

        public RectangleBorder(BorderLine line)
        {
            Top = Bottom = Left = Right = line;
        }

        public void Draw(Graphics graphics, RectangleF area)
        {
            DrawLine(graphics, Top, area.Left, area.Top, area.Right, area.Top);
            DrawLine(graphics, Bottom, area.Left, area.Bottom, area.Right, area.Bottom);
            DrawLine(graphics, Left, area.Left, area.Top, area.Left, area.Bottom);
            DrawLine(graphics, Right, area.Right, area.Top, area.Right, area.Bottom);
        }

        private static void DrawLine(Graphics graphics, BorderLine line, float x1, float y1, float x2, float y2)
        {
            if (line.Width <= 0 || line.Color.A == 0)
                return;
            using (Pen pen = new Pen(line.Color, line.Width))
                graphics.DrawLine(pen, x1, y1, x2, y2);
        }
    }
}
