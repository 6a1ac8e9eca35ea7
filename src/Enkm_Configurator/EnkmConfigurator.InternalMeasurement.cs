/*
 * Handles form events for the internal-measurement address settings and for the port and TCP
 * tunnel controls. Six numeric address fields (Current1, Current2, Ts1 to Ts4) each pair with a
 * link label whose text serves as their on/off state. Clicking a link to disable stores 65535 and
 * locks its field; clicking to enable resets the field to 0 and unlocks it. Each field's
 * ValueChanged handler applies the same rule from the other side: it disables the field once its
 * value reaches 65535, and otherwise paints the field red when the address is in PortAdressing or
 * matches one of the other five fields. The remaining handlers pass COM-port refresh, tunnel and
 * client-list actions to RefreshComPort, SettingPort, refreshClient and the shared channel object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Transport.RS232;


namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// The link text is the only state kept. "Включить" means the field is currently disabled,
        /// and "Отключить" means it is enabled. Any other text leaves the field and the link
        /// unchanged.
        /// </summary>
        private void llDisableInternelCurrent1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (llDisableInternelCurrent1.Text == "Включить")
            {
                // Value is set while the field is still disabled. The ValueChanged event raised by
                // leaving 65535 therefore takes the early return in
                // nudInternalAddressCurrent1_ValueChanged and paints the field black without a
                // conflict check.
                this.nudInternalAddressCurrent1.Value = 0;
                this.nudInternalAddressCurrent1.Enabled = true;
                llDisableInternelCurrent1.Text = "Отключить";
            }
            else if (llDisableInternelCurrent1.Text == "Отключить")
            {
                // 65535 is the disabled marker. The ValueChanged handler also disables the field
                // and resets the link text on this value, so the next two lines repeat what that
                // event already did.
                this.nudInternalAddressCurrent1.Value = 65535;
                this.nudInternalAddressCurrent1.Enabled = false;
                llDisableInternelCurrent1.Text = "Включить";
            }
        }

        /// <summary>
        /// Same toggle as the Current1 link, applied to the Current2 field.
        /// </summary>
        private void llDisableInternelCurrent2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (llDisableInternelCurrent2.Text == "Включить")
            {
                this.nudInternalAddressCurrent2.Value = 0;
                this.nudInternalAddressCurrent2.Enabled = true;
                llDisableInternelCurrent2.Text = "Отключить";
            }
            else if (llDisableInternelCurrent2.Text == "Отключить")
            {
                this.nudInternalAddressCurrent2.Value = 65535;
                this.nudInternalAddressCurrent2.Enabled = false;
                llDisableInternelCurrent2.Text = "Включить";
            }
        }

        /// <summary>
        /// Same toggle pattern for Ts1; the Ts2, Ts3 and Ts4 handlers below repeat it for their own
        /// fields.
        /// </summary>
        private void llDisableInternalTs1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (llDisableInternalTs1.Text == "Включить")
            {
                this.nudInternalAddressTs1.Value = 0;
                this.nudInternalAddressTs1.Enabled = true;
                llDisableInternalTs1.Text = "Отключить";
            }
            else if (llDisableInternalTs1.Text == "Отключить")
            {
                this.nudInternalAddressTs1.Value = 65535;
                this.nudInternalAddressTs1.Enabled = false;
                llDisableInternalTs1.Text = "Включить";
            }
        }

        private void llDisableInternalTs2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (llDisableInternalTs2.Text == "Включить")
            {
                this.nudInternalAddressTs2.Value = 0;
                this.nudInternalAddressTs2.Enabled = true;
                llDisableInternalTs2.Text = "Отключить";
            }
            else if (llDisableInternalTs2.Text == "Отключить")
            {
                this.nudInternalAddressTs2.Value = 65535;
                this.nudInternalAddressTs2.Enabled = false;
                llDisableInternalTs2.Text = "Включить";
            }
        }

        private void llDisableInternalTs3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (llDisableInternalTs3.Text == "Включить")
            {
                this.nudInternalAddressTs3.Value = 0;
                this.nudInternalAddressTs3.Enabled = true;
                llDisableInternalTs3.Text = "Отключить";
            }
            else if (llDisableInternalTs3.Text == "Отключить")
            {
                this.nudInternalAddressTs3.Value = 65535;
                this.nudInternalAddressTs3.Enabled = false;
                llDisableInternalTs3.Text = "Включить";
            }
        }

        private void llDisableInternalTs4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (llDisableInternalTs4.Text == "Включить")
            {
                this.nudInternalAddressTs4.Value = 0;
                this.nudInternalAddressTs4.Enabled = true;
                llDisableInternalTs4.Text = "Отключить";
            }
            else if (llDisableInternalTs4.Text == "Отключить")
            {
                this.nudInternalAddressTs4.Value = 65535;
                this.nudInternalAddressTs4.Enabled = false;
                llDisableInternalTs4.Text = "Включить";
            }
        }

        /// <summary>
        /// Runs on every value change, including the changes made by the link handlers above.
        /// </summary>
        private void nudInternalAddressTs1_ValueChanged(object sender, EventArgs e)
        {
            // Typing or spinning the field to 65535 or more has the same effect as clicking the
            // disable link, which keeps the field state and the link text in step.
            if (nudInternalAddressTs1.Value >= 65535)
            {
                nudInternalAddressTs1.Enabled = false;
                llDisableInternalTs1.Text = "Включить";
            }

            // Disabled fields skip the conflict check and are always shown black, so a disabled
            // address never turns red.
            if (!nudInternalAddressTs1.Enabled)
            {
                nudInternalAddressTs1.ForeColor = Color.Black;
                return;
            }

            // Taken together, the field turns red if the address appears in PortAdressing or
            // equals any of the other five addresses. For example, Ts1 = 5 with Ts3 = 5 gives red.
            // Ts1 = 5 with every other field different and 5 absent from PortAdressing gives
            // black. The UInt16 cast is reached only for values below 65535.
            if (!(PortAdressing.IndexOf((UInt16)nudInternalAddressTs1.Value) < 0 &&
                nudInternalAddressTs1.Value != nudInternalAddressCurrent1.Value &&
                nudInternalAddressTs1.Value != nudInternalAddressCurrent2.Value &&
                nudInternalAddressTs1.Value != nudInternalAddressTs2.Value &&
                nudInternalAddressTs1.Value != nudInternalAddressTs3.Value) || 
                nudInternalAddressTs1.Value == nudInternalAddressTs4.Value)
            {
                // Only this field is recoloured. The field it collides with keeps its colour until
                // its own ValueChanged runs.
                nudInternalAddressTs1.ForeColor = Color.Red;
            }
            else
                nudInternalAddressTs1.ForeColor = Color.Black;
        }

        /// <summary>
        /// Mirrors nudInternalAddressTs1_ValueChanged with Ts2 as the checked field. It compares
        /// against Current1, Current2, Ts1, Ts3 and Ts4.
        /// </summary>
        private void nudInternalAddressTs2_ValueChanged(object sender, EventArgs e)
        {
            if (nudInternalAddressTs2.Value >= 65535)
            {
                nudInternalAddressTs2.Enabled = false;
                llDisableInternalTs2.Text = "Включить";
            }

            if (!nudInternalAddressTs2.Enabled)
            {
                nudInternalAddressTs2.ForeColor = Color.Black;
                return;
            }

            if (!(PortAdressing.IndexOf((UInt16)nudInternalAddressTs2.Value) < 0 &&
                nudInternalAddressTs2.Value != nudInternalAddressCurrent1.Value &&
                nudInternalAddressTs2.Value != nudInternalAddressCurrent2.Value &&
                nudInternalAddressTs2.Value != nudInternalAddressTs1.Value &&
                nudInternalAddressTs2.Value != nudInternalAddressTs3.Value) || 
                nudInternalAddressTs2.Value == nudInternalAddressTs4.Value)
            {
                nudInternalAddressTs2.ForeColor = Color.Red;
            }
            else
                nudInternalAddressTs2.ForeColor = Color.Black;
        }

        /// <summary>
        /// Same logic with Ts3 as the checked field. It compares against both Current fields and
        /// Ts1, Ts2 and Ts4.
        /// </summary>
        private void nudInternalAddressTs3_ValueChanged(object sender, EventArgs e)
        {
            if (nudInternalAddressTs3.Value >= 65535)
            {
                nudInternalAddressTs3.Enabled = false;
                llDisableInternalTs3.Text = "Включить";
            }

            if (!nudInternalAddressTs3.Enabled)
            {
                nudInternalAddressTs3.ForeColor = Color.Black;
                return;
            }

            if (!(PortAdressing.IndexOf((UInt16)nudInternalAddressTs3.Value) < 0 &&
                nudInternalAddressTs3.Value != nudInternalAddressCurrent1.Value &&
                nudInternalAddressTs3.Value != nudInternalAddressCurrent2.Value &&
                nudInternalAddressTs3.Value != nudInternalAddressTs1.Value &&
                nudInternalAddressTs3.Value != nudInternalAddressTs2.Value) || 
                nudInternalAddressTs3.Value == nudInternalAddressTs4.Value)
            {
                nudInternalAddressTs3.ForeColor = Color.Red;
            }
            else
                nudInternalAddressTs3.ForeColor = Color.Black;
        }

        /// <summary>
        /// Same logic for Ts4. Here Ts3 is the comparison placed outside the negation, so every one
        /// of the five other addresses is still covered.
        /// </summary>
        private void nudInternalAddressTs4_ValueChanged(object sender, EventArgs e)
        {
            if (nudInternalAddressTs4.Value >= 65535)
            {
                nudInternalAddressTs4.Enabled = false;
                llDisableInternalTs4.Text = "Включить";
            }

            if (!nudInternalAddressTs4.Enabled)
            {
                nudInternalAddressTs4.ForeColor = Color.Black;
                return;
            }

            if (!(PortAdressing.IndexOf((UInt16)nudInternalAddressTs4.Value) < 0 &&
                nudInternalAddressTs4.Value != nudInternalAddressCurrent1.Value &&
                nudInternalAddressTs4.Value != nudInternalAddressCurrent2.Value &&
                nudInternalAddressTs4.Value != nudInternalAddressTs1.Value &&
                nudInternalAddressTs4.Value != nudInternalAddressTs2.Value) || 
                nudInternalAddressTs4.Value == nudInternalAddressTs3.Value)
            {
                nudInternalAddressTs4.ForeColor = Color.Red;
            }
            else
                nudInternalAddressTs4.ForeColor = Color.Black;
        }

        /// <summary>
        /// Same disable-then-check logic for Current1. It compares against Current2 and all four Ts
        /// fields.
        /// </summary>
        private void nudInternalAddressCurrent1_ValueChanged(object sender, EventArgs e)
        {
            if (nudInternalAddressCurrent1.Value >= 65535)
            {
                nudInternalAddressCurrent1.Enabled = false;
                llDisableInternelCurrent1.Text = "Включить";
            }

            if (!nudInternalAddressCurrent1.Enabled)
            {
                nudInternalAddressCurrent1.ForeColor = Color.Black;
                return;
            }

            if (!(PortAdressing.IndexOf((UInt16)nudInternalAddressCurrent1.Value) < 0 &&
                nudInternalAddressCurrent1.Value != nudInternalAddressCurrent2.Value &&
                nudInternalAddressCurrent1.Value != nudInternalAddressTs1.Value &&
                nudInternalAddressCurrent1.Value != nudInternalAddressTs2.Value &&
                nudInternalAddressCurrent1.Value != nudInternalAddressTs3.Value) || 
                nudInternalAddressCurrent1.Value == nudInternalAddressTs4.Value)
            {
                nudInternalAddressCurrent1.ForeColor = Color.Red;
            }
            else
                nudInternalAddressCurrent1.ForeColor = Color.Black;
        }

        private void nudInternalCoeffCurrent1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same logic for Current2. It compares against Current1 and all four Ts fields.
        /// </summary>
        private void nudInternalAddressCurrent2_ValueChanged(object sender, EventArgs e)
        {
            if (nudInternalAddressCurrent2.Value >= 65535)
            {
                nudInternalAddressCurrent2.Enabled = false;
                llDisableInternelCurrent2.Text = "Включить";
            }

            if (!nudInternalAddressCurrent2.Enabled)
            {
                nudInternalAddressCurrent2.ForeColor = Color.Black;
                return;
            }

            if (!(PortAdressing.IndexOf((UInt16)nudInternalAddressCurrent2.Value) < 0 &&
                nudInternalAddressCurrent2.Value != nudInternalAddressCurrent1.Value &&
                nudInternalAddressCurrent2.Value != nudInternalAddressTs1.Value &&
                nudInternalAddressCurrent2.Value != nudInternalAddressTs2.Value &&
                nudInternalAddressCurrent2.Value != nudInternalAddressTs3.Value) || 
                nudInternalAddressCurrent2.Value == nudInternalAddressTs4.Value)
            {
                nudInternalAddressCurrent2.ForeColor = Color.Red;
            }
            else
                nudInternalAddressCurrent2.ForeColor = Color.Black;
        }

        private void nudInternalCoeffCurrent2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void btnRefreshComPort_Click(object sender, EventArgs e)
        {
            RefreshComPort();
        }

        /// <summary>
        /// Ticking the box only sets the channel's UseTcpTunnel flag; this handler opens and closes
        /// nothing.
        /// </summary>
        private void cbUseTcpTunnel_CheckedChanged(object sender, EventArgs e)
        {
            channel.UseTcpTunnel = cbUseTcpTunnel.Checked;
        }

        private void btnConnectTcpTunnel_Click(object sender, EventArgs e)
        {
            // SettingPort runs before the tunnel call, both here and on disconnect, so the channel
            // is configured from the form before it acts.
            SettingPort();
            channel.ConnectTcpTunnel();
        }

        private void btnDisconnectTcpTunnel_Click(object sender, EventArgs e)
        {
            // Disconnect follows the same order as connect: SettingPort first, then the channel
            // call.
            SettingPort();
            channel.DisconnectTcpTunnel();
        }

        /// <summary>
        /// A new selection in the tunnel client list re-runs SettingPort straight away, without
        /// waiting for a connect click.
        /// </summary>
        private void cmbClientsListTunnel_SelectedValueChanged(object sender, EventArgs e)
        {
            SettingPort();
        }

        /// <summary>
        /// The plain client list behaves the same way, re-running SettingPort on every selection
        /// change.
        /// </summary>
        private void cmbClientsList_SelectedValueChanged(object sender, EventArgs e)
        {
            SettingPort();
        }

        private void btnTcpServerRefreshClients_Click(object sender, EventArgs e)
        {
            refreshClient();
        }

        /// <summary>
        /// Designer components are freed only when disposing is true, which is the explicit Dispose
        /// path. Base Form cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
