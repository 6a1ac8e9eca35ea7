using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Enkm_Configurator {
    public partial class EnkmConfigurator : Form {
    }
}
