/*
 * A text box grid cell where pressing Space never starts editing; every other key follows the base
 * DataGridViewTextBoxCell rule.
 */
using System.Windows.Forms;

namespace Enkm_Configurator.Controls
{
    class DataGridViewNumTextBoxCell : DataGridViewTextBoxCell
    {
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                return false;
            }
            return base.KeyEntersEditMode(e);
        }
    }
}
