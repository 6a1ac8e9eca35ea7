/*
 * Converts a value one way from a percentage to a 0–255 scale, or the other way to a percentage
 * rounded to one decimal and never below 0.4.
 */
using System;
using System.Windows.Forms;


using Enkms.Devices;



namespace Enkm_Configurator
{
	public partial class EnkmConfigurator : Form
    {

        public decimal PercentToPopugai(decimal ind, bool ptp)
        {
            if (ptp)
            {
                // Math.Round on decimal rounds halves to even, so 50 gives 127.5, which becomes
                // 128.
                return Math.Round((ind * 255 / 100));
            }
            else
            {
                // A raw value of 1 gives 0.392…, so 0.4 is returned; 128 gives 50.196…, which
                // becomes 50.2.
                if (ind * 100 / 255 < Convert.ToDecimal(0.4)) return Convert.ToDecimal(0.4);
                else return Math.Round(ind * 100 / 255, 1);
            }
        }        
	}
}
