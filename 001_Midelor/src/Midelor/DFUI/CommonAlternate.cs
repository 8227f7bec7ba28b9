/*
 * Visual model for ordinary grid cells that alternates row backgrounds in the same way as the
 * checkbox model, paints through GradientCell, and keeps the second colour when the model is
 * cloned.
 */
using SourceGrid2.Cells;
using System.Drawing;
using System.Windows.Forms;

namespace Midelor.DFUI
{
    internal class CommonAlternate : SourceGrid2.VisualModels.Common
    {
        private Color m_BackColor2 = Color.Gray;

        public CommonAlternate()
          : this(false)
        {
        }

        public CommonAlternate(bool p_bReadOnly)
          : base(p_bReadOnly)
        {
        }

        /// <summary>
        /// Copy constructor used by Clone; the base takes the common settings, and only the second
        /// colour is copied here.
        /// </summary>
        public CommonAlternate(CommonAlternate p_Source, bool p_bReadOnly)
          : base((SourceGrid2.VisualModels.Common)p_Source, p_bReadOnly)
        {
            this.m_BackColor2 = p_Source.m_BackColor2;
        }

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
            if (p_CellPosition.Row % 2 == 0)
                backColor = this.BackColor2;
            GradientCell.DrawCell_BackGround(backColor, p_Cell, p_CellPosition, e, p_ClientRectangle);
        }

        /// <summary>
        /// Returns a CommonAlternate rather than a plain Common, so BackColor2 and the alternating
        /// painting survive a clone.
        /// </summary>
        public override object Clone(bool p_bReadOnly)
        {
            return (object)new CommonAlternate(this, p_bReadOnly);
        }
    }
}
