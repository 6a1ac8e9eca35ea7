/*
 * Loads and saves a channel's two pass-through mode flags, send_Busy and
 * close_afte10min_of_silence, from the header element of the chanNo-th channel node. The
 * checkboxes' Enabled state, set while loading, decides what is saved.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator.Channels_modules {
    public partial class Channel_ThroughtMode : UserControl {
        public Channel_ThroughtMode() {
            InitializeComponent();
        }

        private void Channel_ThroughtMode_Load(object sender, EventArgs e) {

        }

		/// <summary>
		/// Each flag is read as a byte, so any non-zero value checks its box. A missing or
		/// unparsable attribute unchecks and disables the box.
		/// </summary>
		public void AfterSelect(int chanNo, XmlDocument d) {
			try {
				#region master settings
				#region send Busy
				try {
					chbSendBusy.Checked = Convert.ToBoolean(
													Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["send_Busy"].Value)
													);
					chbSendBusy.Enabled = true;
				} catch(Exception) {
					chbSendBusy.Enabled = false;
					chbSendBusy.Checked = false;
				}
				#endregion
				#region Enable 10 min de-relay
				try {
					chbCloseAfte10minOfSilence.Checked = Convert.ToBoolean(
													Convert.ToByte(
													d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["close_afte10min_of_silence"].Value)
													);
					chbCloseAfte10minOfSilence.Enabled = true;
				} catch(Exception) {
					chbCloseAfte10minOfSilence.Enabled = false;
					chbCloseAfte10minOfSilence.Checked = false;
				}
				#endregion
				#endregion
			} catch(Exception) {
				MessageBox.Show("Ошибка чтения каналов");
			}
		}
		/// <summary>
		/// A flag is written only if AfterSelect left its checkbox enabled, so absent attributes
		/// are never touched. A checked box is saved as "1" and an unchecked one as "0".
		/// </summary>
		public void BeforeSelect(int chanNo, XmlDocument d) {
			try {
				#region master settings
				#region Enable 10 min de - relay
				if(chbCloseAfte10minOfSilence.Enabled)
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["close_afte10min_of_silence"].Value = Convert.ToByte(Convert.ToBoolean(chbCloseAfte10minOfSilence.Checked.ToString())).ToString();
				#endregion
				#region send Busy
				if(chbSendBusy.Enabled)
					d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["send_Busy"].Value = Convert.ToByte(Convert.ToBoolean(chbSendBusy.Checked.ToString())).ToString();
				#endregion
				#endregion
			} catch(Exception) {
				MessageBox.Show("Ошибка сохранения канала");
			}
		}
	}
}
