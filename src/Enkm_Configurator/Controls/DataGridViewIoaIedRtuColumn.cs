/*
 * A grid column whose cells are built from a DataGridViewIoaIedRtuCell template, so every row gets
 * that styling.
 */
using System.Windows.Forms;

namespace Enkm_Configurator.Controls
{
    class DataGridViewIoaIedRtuColumn : DataGridViewColumn
    {
        public DataGridViewIoaIedRtuColumn() : base()
        {
            this.CellTemplate = new DataGridViewIoaIedRtuCell();
        }
    }
}
