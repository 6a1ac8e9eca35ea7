/*
 * A grid text cell that paints itself: it fills the background, draws the value's text, draws a
 * 3-pixel vertical bar in the cell's Color along the left edge, and adds a focus rectangle when it
 * is the focused current cell. Only string values produce text, and Space does not open the
 * editor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Enkm_Configurator.Controls
{
    public class DataGridViewIoaIedCell : DataGridViewTextBoxCell
    {

        /// <summary>
        /// This is the bar color for this one cell, set through the Color property; until it is
        /// set, it stays at the default Color value.
        /// </summary>
        private Color color;

        public DataGridViewIoaIedCell()
        {
            // Fore colors are set to the system control text color. Paint always draws text with
            // ForeColor, even when the cell is selected.
            this.Style.ForeColor = SystemColors.ControlText;
            this.Style.BackColor = Color.White;
            this.Style.SelectionForeColor = SystemColors.ControlText;
            this.Style.SelectionBackColor = Color.LightBlue;
            this.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        public Color Color
        {
            get
            {
                return this.color;
            }

            set
            {
                this.color = value;
            }
        }

        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {

            string sText = value as string;

            bool bSelected = false;
            // The selected state only switches the fill between SelectionBackColor and BackColor.
            if ((cellState & DataGridViewElementStates.Selected) ==
                DataGridViewElementStates.Selected) bSelected = true;

            // Draw the cell background.
            using (Brush brush = new SolidBrush(
                bSelected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(brush, cellBounds);
            }

            // Draw cell text
            Rectangle newRect = new Rectangle(
                cellBounds.X + 5, cellBounds.Y + 1,
                cellBounds.Width, cellBounds.Height - 2);

            // The text starts 5 pixels right of and 1 pixel below the cell edge in a rectangle 2
            // pixels shorter, vertically centered; formattedValue is not used.
            TextRenderer.DrawText(
                graphics,
                sText,
                cellStyle.Font,
                newRect,
                cellStyle.ForeColor,
                TextFormatFlags.VerticalCenter);

            // Draw cell border
            Pen p = new Pen(color, 3);
            // The bar runs the full cell height, 1 pixel inside the left edge.
            graphics.DrawLine(p,
                cellBounds.Left + 1, cellBounds.Top,
                cellBounds.Left + 1, cellBounds.Bottom);


            // If the cell is the focused current cell, draw focus rectangle
            if (this.DataGridView.Focused && this == this.DataGridView.CurrentCell)
            {
                ControlPaint.DrawFocusRectangle(graphics, cellBounds);
            }
        }

        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            // Space is kept from starting an edit; every other key is decided by the base text box
            // cell.
            if (e.KeyData == Keys.Space)
            {
                return false;
            }
            return base.KeyEntersEditMode(e);
        }

    }
}
