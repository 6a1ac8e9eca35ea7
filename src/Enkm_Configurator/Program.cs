/*
 * Starts the application: turns on visual styles, then runs the EnkmConfigurator form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Enkm_Configurator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new EnkmConfigurator());
        }
    }
}
