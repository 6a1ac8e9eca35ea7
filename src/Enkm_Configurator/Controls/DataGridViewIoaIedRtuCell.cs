/*
 * A numeric grid cell styled to match the bar cells, with black text on white, a light blue
 * selection, and left alignment with 5 pixels of left padding.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Enkm_Configurator.Controls
{
    class DataGridViewIoaIedRtuCell : DataGridViewNumTextBoxCell
    {
        public DataGridViewIoaIedRtuCell() : base()
        {
            this.Style.ForeColor = Color.Black;
            this.Style.BackColor = Color.White;
            this.Style.SelectionForeColor = Color.Black;
            this.Style.SelectionBackColor = Color.LightBlue;
            this.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Style.Padding = new Padding(5, 0, 0, 0);
        }
    }
}
