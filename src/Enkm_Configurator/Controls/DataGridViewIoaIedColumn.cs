/*
 * A grid column whose cells are built from a DataGridViewIoaIedCell template.
 */
using System.Windows.Forms;

namespace Enkm_Configurator.Controls
{
    class DataGridViewIoaIedColumn : DataGridViewColumn
    {
        public DataGridViewIoaIedColumn() : base()
        {
            this.CellTemplate = new DataGridViewIoaIedCell();
        }
    }
}
