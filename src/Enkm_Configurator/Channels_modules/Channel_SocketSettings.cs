/*
 * Edits one channel's socket settings in an XML configuration and shows or enables the protocol
 * panels of its parent ChannelsMain. AfterSelect copies attributes of the header element of the
 * chanNo-th child of enkmConfig/channels into the controls. BeforeSelect writes the controls back
 * into the same attributes, so a channel is loaded with AfterSelect before it is saved with
 * BeforeSelect. The SocketDisable field carries the disable_socket flag between loading, the
 * toggle link and saving. Several handlers cast Parent to ChannelsMain, so the control works only
 * when placed directly inside one.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator.Channels_modules {
    public partial class Channel_SocketSettings : UserControl {
        /// <summary>
        /// Mirrors disable_socket: 0 means enabled and 1 means disabled; SocketDisabled acts only
        /// on these two values.
        /// </summary>
        private byte SocketDisable = 0;
        /// <summary>
        /// These item strings are matched literally in AfterSelect, BeforeSelect and the protocol
        /// handler, so changing the text here needs the same change there.
        /// </summary>
        private string[] SocketProtocol = { "IEC104", "Сквозной режим" };
		private string[] Select_eth_port = { "gprs port", "ethernet port" };
        /// <summary>
        /// The selected index is what active_socket stores: 0 is server and 1 is client, and
        /// "Клиент" is also matched by text in the type handler.
        /// </summary>
        private string[] SockType = { "Сервер", "Клиент" };
        private ChannelsMain channelsMain;
        public Channel_SocketSettings() {
            InitializeComponent();
            cmbChanSocketProtocol.Items.AddRange(SocketProtocol);
            cmbSelectEthPort.Items.AddRange(Select_eth_port);
            cmbChanSocketType.Items.AddRange(SockType);            
        }

		/// <summary>
		/// Each attribute is read in its own try block, so a missing attribute or an unparsable
		/// value only disables or resets its own control while the rest still load.
		/// </summary>
		public void AfterSelect(int chanNo, XmlDocument d) {
			try {
				#region master settings
				#region chanPort
				try {
					nudChanPort.Value = Convert.ToDecimal(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["port"].Value);
					nudChanPort.Enabled = true;
				} catch(Exception) {
					nudChanPort.Enabled = false;
				}
				#endregion
				#region enable_IP
				try {
					tbIpChan.Text = d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enable_IP"].Value;
				} catch(Exception) {
					tbIpChan.Enabled = false;
				}
				#endregion
				#region overwrite_default_port
				try {
					// The stored flag is inverted for the checkbox: "0" gives Checked = true,
					// meaning the default port is used, and CheckedChanged then disables the port
					// box if the value changed.
					chbChanPortOverwrite.Checked =  !Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["overwrite_default_port"].Value));
					chbChanPortOverwrite.Enabled = true;
				} catch(Exception) {
					chbChanPortOverwrite.Enabled = false;
					chbChanPortOverwrite.Checked = false;
				}
				#endregion
				#region active_socket
				try {
					cmbChanSocketType.SelectedIndex = Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["active_socket"].Value);
				} catch(Exception) {
					cmbChanSocketType.SelectedIndex = 0;
				}
				#endregion
				#region disable socket
				try {
					SocketDisable = Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["disable_socket"].Value);
					// A missing attribute counts as enabled (0), and the link text, group box and
					// parent panels are set to match.
					SocketDisabled(SocketDisable);
				} catch(Exception) {
					SocketDisable = 0;
					SocketDisabled(SocketDisable);
				}
				#endregion
				#region select_protocol
				try {
					// Only "0" and "2" are mapped. Any other value clears the selection, so the
					// stored value is kept on save, but still enables the combo.
					if(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["select_protocol"].Value == "0")
						cmbChanSocketProtocol.SelectedItem = "IEC104";
					else if(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["select_protocol"].Value == "2")
						cmbChanSocketProtocol.SelectedItem = "Сквозной режим";
					else
						cmbChanSocketProtocol.SelectedIndex = -1;
					cmbChanSocketProtocol.Enabled = true;
				} catch(Exception) {
					cmbChanSocketProtocol.Enabled = false;
				}
				#endregion
				#region Select_eth_port
				try {
					cmbSelectEthPort.SelectedIndex = Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["Select_eth_port"].Value);
					cmbSelectEthPort.Enabled = true;
				} catch(Exception) {
					cmbSelectEthPort.Enabled = false;
				}
				#endregion
				#endregion
			} catch(Exception) {
				MessageBox.Show("Ошибка чтения настроек сокета канала");
			}
		}
		/// <summary>
		/// Attributes are overwritten in place and never created. Port and enable_IP are written
		/// only if present, and overwrite_default_port only if AfterSelect enabled its checkbox.
		/// The other attributes are written unconditionally, so a missing one throws, shows the
		/// error and skips every later step.
		/// </summary>
		public void BeforeSelect(int chanNo, XmlDocument d) {
			try {
				#region master settings
				#region chanPort
				if(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["port"] != null)
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["port"].Value = nudChanPort.Value.ToString().ToLower();
				#endregion
				#region enable_IP
				if(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enable_IP"] != null)
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enable_IP"].Value = tbIpChan.Text;
				#endregion
				#region overwrite_default_port
				if(chbChanPortOverwrite.Enabled)
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["overwrite_default_port"].Value = Convert.ToByte(!Convert.ToBoolean(chbChanPortOverwrite.Checked.ToString())).ToString();
				#endregion
				#region active_socket
				d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["active_socket"].Value = cmbChanSocketType.SelectedIndex.ToString();
				#endregion				
				#region select_protocol
				if(cmbChanSocketProtocol.SelectedItem == "IEC104")
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["select_protocol"].Value = "0";
				else if(cmbChanSocketProtocol.SelectedItem == "TCPModbus")
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["select_protocol"].Value = "1";
				else if(cmbChanSocketProtocol.SelectedItem == "Сквозной режим")
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["select_protocol"].Value = "2";
				#endregion
				#region Select_eth_port
				d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["Select_eth_port"].Value = cmbSelectEthPort.SelectedIndex.ToString();
				#endregion
				#region disable_socket
				d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["disable_socket"].Value = SocketDisable.ToString();
				#endregion
				#endregion
			} catch(Exception) {
				MessageBox.Show("Ошибка сохранения настроек сокета канала");
			}
		}

        /// <summary>
        /// Shows either the IEC104 panel or the pass-through panel of the parent. A cleared
        /// selection, which AfterSelect sets for unmapped values, leaves both panels as they are.
        /// </summary>
        private void cmbChanSocketProtocol_SelectedIndexChanged(object sender, EventArgs e) {
            channelsMain = (ChannelsMain)Parent;
            if(cmbChanSocketProtocol.SelectedItem == null)
                return;
            if(cmbChanSocketProtocol.SelectedItem.ToString() == "IEC104") {
                channelsMain.channel_IEC104_Settings.Visible = true;
                channelsMain.channel_ThroughtMode.Visible = false;
            } else if(cmbChanSocketProtocol.SelectedItem.ToString() == "Сквозной режим") {
                channelsMain.channel_IEC104_Settings.Visible = false;
                channelsMain.channel_ThroughtMode.Visible = true;
            }
        }
        /// <summary>
        /// 0 becomes 1 and any other value becomes 0.
        /// </summary>
        private void llChanSocketDisable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if(SocketDisable == 0)
                SocketDisable = 1;
            else
                SocketDisable = 0;
            SocketDisabled(SocketDisable);
        }

        /// <summary>
        /// The interface combo and this link sit outside the group box, so they stay usable while
        /// the socket is disabled and the user can switch it back on.
        /// </summary>
        private void SocketDisabled(byte Disable) {
            channelsMain = (ChannelsMain)Parent;
            if(Disable == 1) {
                llChanSocketDisable.Text = "Включить сокет";
                gbSocketSettings.Enabled = false;
                channelsMain.channel_IEC104_Settings.Enabled = false;
                channelsMain.channel_ThroughtMode.Enabled = false;
            } else if(Disable == 0) {
                llChanSocketDisable.Text = "Отключить сокет";
                gbSocketSettings.Enabled = true;
                channelsMain.channel_IEC104_Settings.Enabled = true;
                channelsMain.channel_ThroughtMode.Enabled = true;
            }
        }

        /// <summary>
        /// Checked means the default port is used, so the port box is editable only when unchecked.
        /// </summary>
        private void chbChanPortOverwrite_CheckedChanged(object sender, EventArgs e) {
			nudChanPort.Enabled = chbChanPortOverwrite.Checked ? false : true;
        }

        private void cmbChanSocketType_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbChanSocketType.SelectedItem.ToString() == "Клиент") 
                lblIpChan.Text = "IP-адрес сервера:"; 
			else
				lblIpChan.Text = "IP-адрес клиента:";
        }

		private void llIpChanAny_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			tbIpChan.Text = "255.255.255.255";
		}

		private string CheckIpInput(string ip, string caption) {
			string defaultIP = "255.255.255.255";
			if (ip == "")
				return defaultIP;
			string[] ipv4 = ip.Split(new char[] { '.' });
			if (ip.Split(new char[] { '.' }).Length != 4) {
				MessageBox.Show(string.Format("Неверный формат значения '{0}'!", caption));
				return defaultIP;
			}
			// Non-numeric, empty or negative parts make ToUInt64 throw, and the catch shows the
			// same message.
			try {
				foreach (string item in ipv4) { 
					if(Convert.ToUInt64(item) > 255) {
						MessageBox.Show(string.Format("Неверный формат значения '{0}'!", caption));
						return defaultIP;
					}
				}
			} catch {
				MessageBox.Show(string.Format("Неверный формат значения '{0}'!", caption));
				return defaultIP;
			}
			return null;
		}

		/// <summary>
		/// The same check also runs on MouseLeave, and the text is replaced only when the check
		/// returns a value.
		/// </summary>
		private void tbIpChan_Leave(object sender, EventArgs e) {
			string retVal = CheckIpInput(tbIpChan.Text, tbIpChan.Text);
			if(retVal != null)
				tbIpChan.Text = retVal;
		}

		private void tbIpChan_MouseLeave(object sender, EventArgs e) {
			string retVal = CheckIpInput(tbIpChan.Text, tbIpChan.Text);
			if (retVal != null)
				tbIpChan.Text = retVal;
		}
	}
}
