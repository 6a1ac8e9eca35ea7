using System.Windows.Forms;
using Enkm_Configurator.Controls;

namespace NumericUpDownGridEditControl
{
    /// <summary>
    /// Numeric text column whose new cells are cloned from a NumTextBox cell template.
    /// </summary>
    public class DataGridViewNumericUpDownGridColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewNumericUpDownGridColumn() : base()
        {
            this.CellTemplate = new DataGridViewNumTextBoxCell();
        }
    }
}
