using System.Windows.Forms;

namespace Enkm_Configurator
{
    /// <summary>
    /// Панель порта ЭНКМ 26.3.1
    /// </summary>
    public class PanelPort26_3_1 : UserControl
    {
    }
}
