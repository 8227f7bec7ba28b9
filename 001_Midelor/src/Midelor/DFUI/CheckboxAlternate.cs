/*
 * Paints checkbox grid cells with alternating background colours: even rows use BackColor2 and odd
 * rows use the inherited BackColor, and the chosen colour is passed to GradientCell for a vertical
 * gradient fill.
 */
using Midelor.Shared;
using SourceGrid2.Cells;
using System.Drawing;
using System.Windows.Forms;

namespace Midelor.DFUI
{
    internal class CheckboxAlternate : SourceGrid2.VisualModels.CheckBox
    {
        private Color m_BackColor2 = Color.Gray;

        public Color BackColor2
        {
            get
            {
                return this.m_BackColor2;
            }
            set
            {
                this.m_BackColor2 = value;
            }
        }

        protected override void DrawCell_Background(ICellVirtual p_Cell, SourceGrid2.Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            Color backColor = this.BackColor;
            // Rows 0, 2 and 4 take BackColor2, while row 1 keeps BackColor.
            if (p_CellPosition.Row % 2 == 0)
                backColor = this.BackColor2;
            GradientCell.DrawCell_BackGround(backColor, p_Cell, p_CellPosition, e, p_ClientRectangle);
        }
    }
}
