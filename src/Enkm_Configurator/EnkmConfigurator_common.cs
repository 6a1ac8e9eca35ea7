/*
 * These methods move configuration values both ways between the XML document `doc` (root element
 * `enkmConfig`) and the form's controls, one section at a time: common settings, modem, ping and
 * answers. Each section has an Afterselect reader that fills controls from attributes and a
 * Beforeselect writer that copies control values back into them. Most readers wrap each attribute
 * in its own try and, when the node or attribute is missing or will not parse, fall back to a
 * default or disable the control. Several writers skip disabled controls, so the reader for a
 * document has to run before its writer. Other writers set the attribute and, if it is missing,
 * append it. `treeViewObject.SelectedNode` only names the file in error messages, and
 * `EnkmVersion.ver_proshivka` decides whether the GPS-sync option is shown and saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Xml;


namespace Enkm_Configurator
{
   public partial class EnkmConfigurator : Form
   {
       //***********/*КОММОН*/**********//
       //**общая секция для ЭНКМ2.6 V3.3 (3)
        private void CommonAfterselect26_3_1()
        {
            // This read has no fallback. A missing `enkmConfig` element or `DateVer` attribute
            // throws out of the method before any later control is filled, and `QsAfterselect3_3`
            // is then never called.
            tbConfigDateEnkm2.Text = doc["enkmConfig"].Attributes["DateVer"].Value;
            cmbChanBaudRate.Items.Clear();
            // The baud-rate list is cleared and refilled from `bodGSM` on every call, so repeated
            // selections do not pile up duplicates. `ModemAfterselect3_3` later picks its selected
            // item from this same list.
            cmbChanBaudRate.Items.AddRange(bodGSM);
            try
            {
                // A missing attribute makes the indexer return null, so `.Value` throws a
                // NullReferenceException. The catch turns that into an empty box. The user name
                // and password below follow the same pattern under the `common` element.
                tbEnkm2Comment.Text = doc["enkmConfig"].Attributes["commentEnkm"].Value.ToString();
            }
            catch (Exception)
            {
                tbEnkm2Comment.Text = "";
            }
            try
            {
                tbUserName.Text = doc["enkmConfig"]["common"].Attributes["user_name_string"].Value.ToString();
            }
            catch (Exception)
            {
                tbUserName.Text = "";
            }
            try
            {
                tbUserPassword.Text = doc["enkmConfig"]["common"].Attributes["password_string"].Value.ToString();
            }
            catch (Exception)
            {
                tbUserPassword.Text = "";
            }

            //верия
            try
            {
                cmbConfigVerEnkm2.Items.Clear();
                // The version combo is rebuilt from `verEnkm26_3_1` before it is searched, so the
                // item found belongs to the current list.
                for (int i = 0; i < verEnkm26_3_1.Count; i++)
                {
                    cmbConfigVerEnkm2.Items.Add(verEnkm26_3_1[i]);
                }
                cmbConfigVerEnkm2.Enabled = true;
                int verIndex = cmbConfigVerEnkm2.FindString(doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[3]);
                cmbConfigVerEnkm2.SelectedIndex = verIndex;
                // When no item matches, the selection becomes -1 and the combo is disabled, so
                // CommonBeforeselect26_3_1 leaves `enkmVersion` exactly as it was read.
                if (verIndex == -1) cmbConfigVerEnkm2.Enabled = false;
            }
            catch (Exception)
            {
                // On a parse failure the first listed version is selected and the combo stays
                // enabled, so a later save rewrites the fourth part of the version with that item.
                cmbConfigVerEnkm2.SelectedIndex = 0;//младший байт - версия конфигурации
            }
            //--
            try
            {
                // The attribute text goes through Convert.ToInt32 and is then assigned to the
                // decimal Value. A non-number, a missing attribute, or a value outside the
                // control's Minimum..Maximum throws, and the catch sets zero, which therefore has
                // to lie inside the control's range.
                nudTimeoutEnkm2.Value = Convert.ToInt32(doc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value);
            }
            catch (Exception)
            {
                nudTimeoutEnkm2.Value = Convert.ToUInt32(0);//таймаут ТСР
            }
            try
            {
                // Flags are stored as byte text. "0" clears the box and any other value from 1 to
                // 255 checks it. Text such as "true" fails Convert.ToByte and ends up unchecked.
                chbEnable104Enkm3.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_104"].Value));//ПДЦС
            }
            catch (Exception)
            {
                chbEnable104Enkm3.Checked = false;
            }
            //--сдвиг часового пояса
            try
            {
                // The time-zone shift is kept under the `modem` element even though it is edited
                // here. Both CommonBeforeselect26_3_1 and ModemBeforeselect3_3 write it back.
                nudShiftFromUTC.Value = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value);
            }
            catch (Exception)
            {
                nudShiftFromUTC.Value = Convert.ToInt32(0);
            }
            //---104Protocol---
            //--protocol104_timer1
            try
            {
                // Each protocol104 value that is missing or out of range disables its control
                // instead of resetting it. The control keeps showing its previous value, and the
                // writer skips the attribute, so the file is left unchanged for that field.
                nud104ProtocolTimer1.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value);
                nud104ProtocolTimer1.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolTimer1.Enabled = false;
            }
            //--protocol104_timer2
            try
            {
                nud104ProtocolTimer2.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value);
                nud104ProtocolTimer2.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolTimer2.Enabled = false;
            }
            //--protocol104_timer3
            try
            {
                nud104ProtocolTimer3.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value);
                nud104ProtocolTimer3.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolTimer3.Enabled = false;
            }
            //--protocol104_eph_ports
            try
            {
                // The ephemeral port start and end are read separately and each can be disabled on
                // its own. Nothing here checks that start is less than or equal to end.
                nudPortsRangeFrom.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value);
                nudPortsRangeFrom.Enabled = true;
            }
            catch (Exception)
            {
                nudPortsRangeFrom.Enabled = false;
            }
            //--protocol104_eph_ports_end
            try
            {
                nudPortsRangeTo.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value);
                nudPortsRangeTo.Enabled = true;
            }
            catch (Exception)
            {
                nudPortsRangeTo.Enabled = false;
            }
            //==maxNumbrOfMessage
            //--protocol104_maxmsg
            try
            {
                nud104ProtocolMaxNumbrOfMessage.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value);
                nud104ProtocolMaxNumbrOfMessage.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolMaxNumbrOfMessage.Enabled = false;
            }
            //--protocol104_uncnosmsg
            try
            {
                nud104ProtocolNumbrOfUnconMessage.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value);
                nud104ProtocolNumbrOfUnconMessage.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolNumbrOfUnconMessage.Enabled = false;
            }
            //--protocol104_MyIP_Eth
            try
            {
                // A missing `MyIP_Eth` or `protocol104` element throws before Enabled is set to
                // true, so only the catch decides the state.
                tbMyIpEth.Text = doc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value;
                tbMyIpEth.Enabled = true;
            }
            catch (Exception)
            {
                tbMyIpEth.Enabled = false;
            }
            //--
            if (EnkmVersion.ver_proshivka != 0)
            {
                chbSynch26.Visible = true;
                try
                {
                    chbSynch26.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_synh_without_GPS"].Value));
                }
                catch (Exception)
                {
                    chbSynch26.Checked = false;
                }
            }
            else chbSynch26.Visible = false;
            // This runs last, so every common control has been filled before it is called.
            QsAfterselect3_3();
        }


        /// <summary>
        /// Everything runs inside one outer try. The first write that throws skips every write
        /// after it, and the outer catch reports the error with the node name.
        /// </summary>
        private void CommonBeforeselect26_3_1()
        {
            //----
            try
            {

                if (tbConfigDate.Enabled)
                    doc["enkmConfig"].Attributes["DateVer"].Value = tbConfigDateEnkm2.Text;
                if (cmbConfigVerEnkm2.Enabled)
                {
                    doc["enkmConfig"].Attributes["enkmVersion"].Value = doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] + "." + doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[1] + "." + doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[2] + "." + cmbConfigVerEnkm2.Text;
                }
                //--
                try
                {
                    // Set-or-append: a missing attribute throws a NullReferenceException on
                    // `.Value`, and the catch creates and appends the attribute with the same
                    // text. If the `common` element itself is missing, the catch also throws and
                    // the outer catch reports the error.
                    doc["enkmConfig"].Attributes["commentEnkm"].Value = tbEnkm2Comment.Text;
                }
                catch (Exception) { doc["enkmConfig"].Attributes.Append(doc.CreateAttribute("commentEnkm")).Value = tbEnkm2Comment.Text; }

                try
                {
                    doc["enkmConfig"]["common"].Attributes["user_name_string"].Value = tbUserName.Text;
                }
                catch (Exception) { doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("user_name_string")).Value = tbUserName.Text; }

                try
                {
                    doc["enkmConfig"]["common"].Attributes["password_string"].Value = tbUserPassword.Text;
                }
                catch (Exception) { doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("password_string")).Value = tbUserPassword.Text; }
                //--сохранение TCP-таймаута
                try
                {
                    doc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value = nudTimeoutEnkm2.Value.ToString();
                }
                catch (Exception) { doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("TCPtimeout")).Value = nudTimeoutEnkm2.Value.ToString(); }
                //--сохранение ПДЦС
                try
                {
                    // Convert.ToByte on a bool gives 1 or 0, so the flag is stored as "1" or "0",
                    // which is the form CommonAfterselect26_3_1 parses back.
                    doc["enkmConfig"]["common"].Attributes["enable_104"].Value = Convert.ToByte(chbEnable104Enkm3.Checked).ToString();//ПДЦС
                }
                catch (Exception) { doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("enable_104")).Value = Convert.ToByte(chbEnable104Enkm3.Checked).ToString(); }
                //--сохранение сдвига часового пояса
                doc["enkmConfig"]["modem"].SetAttribute("shift_from_UTC", nudShiftFromUTC.Value.ToString());
                //---104Protocol---
                //--protocol104_timer1
                if (nud104ProtocolTimer1.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value = nud104ProtocolTimer1.Value.ToString();
                //--protocol104_timer2
                if (nud104ProtocolTimer2.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value = nud104ProtocolTimer2.Value.ToString();
                //--protocol104_timer3
                if (nud104ProtocolTimer3.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value = nud104ProtocolTimer3.Value.ToString();
                //--protocol104_eph_ports
                if (nudPortsRangeFrom.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value = nudPortsRangeFrom.Value.ToString();
                //--protocol104_eph_ports_end
                if (nudPortsRangeTo.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value = nudPortsRangeTo.Value.ToString();
                //--protocol104_maxmsg
                if (nud104ProtocolMaxNumbrOfMessage.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value = nud104ProtocolMaxNumbrOfMessage.Value.ToString();
                //--protocol104_uncnosmsg
                if (nud104ProtocolNumbrOfUnconMessage.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value = nud104ProtocolNumbrOfUnconMessage.Value.ToString();
                //--protocol104_MyIP_Eth
                if (tbMyIpEth.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value = tbMyIpEth.Text;
                //--
                if (EnkmVersion.ver_proshivka != 0)
                {
                    // A missing attribute is created here with the checkbox state.
                    try
                    {
                        doc["enkmConfig"]["common"].Attributes["enable_synh_without_GPS"].Value = Convert.ToByte(chbSynch26.Checked).ToString();
                    }
                    catch (Exception)
                    {
                        doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("enable_synh_without_GPS")).Value = Convert.ToByte(chbSynch26.Checked).ToString();
                    }
                }
                //--
                QsSet3_3();
            }//попытка 2
            catch (Exception)
            {
                // TreeNode.ToString returns the node text with a "TreeNode: " prefix, and that
                // prefix appears in the message.
                string s = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (общие)" + s + ".enkm");
            }
        }
       //***********/*/КОММОН*/**********//

        //***********/*МОДЕМ*/**********//
        private void ModemAfterselect3_3()
        {
            // The reset-command list is rebuilt from the children of `commands`. A child with an
            // empty note is shown as "Empty" so that positions stay aligned with the child order.
            cmbDoCommand.Items.Clear();
            try
            {
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {
                    // A child without a `note` attribute throws here and stops the loop, so only
                    // the children before it are listed. The catch then selects the last listed
                    // item.
                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value == "") cmbDoCommand.Items.Add("Empty");
                    else cmbDoCommand.Items.Add(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value);
                }
                // `resetCommand` is 1-based, so "3" selects index 2. A missing or out-of-range
                // number falls to the catch, and with an empty list that catch sets -1, which
                // clears the selection.
                cmbDoCommand.SelectedIndex = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value) - 1;
            }
            catch
            {
                // Count - 1 is the last listed item, or -1 when nothing was added. Both are
                // accepted by SelectedIndex.
                cmbDoCommand.SelectedIndex = cmbDoCommand.Items.Count - 1;
            }
            //добавки ЭНКМ2.6V3.3 (3)
            try
            {
                // All four flags share one try, so the first missing attribute skips the rest, and
                // the catch resets only the first two.
                chbSkvoznoiKanalMode.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["select0506_skvoznoi"].Value));
                chbEnableDirectGSM485.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value));
                chbEnable_log_ppp_packets.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_log_ppp_packets"].Value));
                chbEnable_log_IPppp_packets.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_log_IPppp_packets"].Value));
            }
            catch (Exception)
            {
                chbSkvoznoiKanalMode.Checked = false;
                chbEnableDirectGSM485.Checked = false;
            }
            //
            try
            {
                // The two log flags are read again in their own try, so a missing
                // `select0506_skvoznoi` or `enable_directGSM_485` does not leave them showing
                // values from a previously selected file.
                chbEnable_log_ppp_packets.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_log_ppp_packets"].Value));
                chbEnable_log_IPppp_packets.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_log_IPppp_packets"].Value));
            }
            catch (Exception)
            {
                chbEnable_log_ppp_packets.Checked = false;
                chbEnable_log_IPppp_packets.Checked = false;
            }
            //--скорость обмена по GSM
            try
            {
                // The GSM rate is taken from `modem/baudrateGsm`, then from the first child of
                // `channels`, then from the literal "19200". Each is matched against the list that
                // CommonAfterselect26_3_1 filled from `bodGSM`.
                cmbChanBaudRate.SelectedItem = doc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value;
            }
            catch (Exception)
            {
                try { cmbChanBaudRate.SelectedItem = doc["enkmConfig"]["channels"].ChildNodes[0].Attributes["baudrate"].Value; }
                catch (Exception) { cmbChanBaudRate.SelectedItem = "19200"; }
            }
            //--время ожидания ответа
            try
            {

                // Falling back to the control's own Minimum always stays in range, unlike a fixed
                // number.
                nudGSMWaitTimeEnkm2.Value = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value);
            }
            catch (Exception)
            {
                nudGSMWaitTimeEnkm2.Value = nudGSMWaitTimeEnkm2.Minimum;
            }
            //--количество запросов ответа
            try
            {

                nudNumAnswerEnkm2.Value = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value);
            }
            catch (Exception)
            {
                nudNumAnswerEnkm2.Value = nudNumAnswerEnkm2.Minimum;
            }

            try
            {
                nudRingTimeout_.Value = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value);
            }
            catch (Exception)
            {
                nudRingTimeout_.Value = nudRingTimeout_.Minimum;
            }
            //--команда ответа NO_CARRIER
            cmbNoCarrierAnswer.Items.Clear();
            // The NO_CARRIER answer list is built the same way as the command list, from the
            // children of `answers` with "Empty" for blank notes.
            try
            {
                for (int i = 0; i < doc["enkmConfig"]["answers"].ChildNodes.Count; i++)
                {
                    if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value == "") cmbNoCarrierAnswer.Items.Add("Empty");
                    else cmbNoCarrierAnswer.Items.Add(doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value);
                }
                // `NO_CARRIER_answer` is 1-based like `resetCommand`. ModemBeforeselect3_3 writes
                // SelectedIndex + 1 back, so a cleared selection (-1) is saved as "0".
                cmbNoCarrierAnswer.SelectedIndex = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value) - 1;
            }
            catch
            {
                cmbNoCarrierAnswer.SelectedIndex = cmbNoCarrierAnswer.Items.Count - 1;
            }
            //--таймаут ожидания звонка
            try
            {
                nudTuWaitRingModem.Value = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["TU_wait_ring_modem"].Value);
            }
            catch (Exception)
            {
                nudTuWaitRingModem.Value = nudTuWaitRingModem.Minimum;
            }
        }
        /// <summary>
        /// The writes run in the same order the reader uses. The two flag pairs use set-or-append,
        /// while the remaining modem attributes are set directly, so a missing one of those throws
        /// and the outer catch skips the writes after it.
        /// </summary>
        private void ModemBeforeselect3_3()
        {
            //сохранение
            try
            {
                //--  0506 сквозной
                try
                {
                    // Both attributes share one try. If either is missing, the catch appends both,
                    // and because XmlAttributeCollection.Append replaces an attribute of the same
                    // name, one that already existed is not duplicated.
                    doc["enkmConfig"]["common"].Attributes["select0506_skvoznoi"].Value = Convert.ToByte(chbSkvoznoiKanalMode.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value = Convert.ToByte(chbEnableDirectGSM485.Checked).ToString();
                }
                catch (Exception) { doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("select0506_skvoznoi")).Value = Convert.ToByte(chbSkvoznoiKanalMode.Checked).ToString(); doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("enable_directGSM_485")).Value = Convert.ToByte(chbEnableDirectGSM485.Checked).ToString(); }
                //--  сохранение лога приема
                try
                {
                    doc["enkmConfig"]["common"].Attributes["enable_log_ppp_packets"].Value = Convert.ToByte(chbEnable_log_ppp_packets.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes["enable_log_IPppp_packets"].Value = Convert.ToByte(chbEnable_log_IPppp_packets.Checked).ToString();
                }
                catch (Exception) { doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("enable_log_ppp_packets")).Value = Convert.ToByte(chbEnable_log_ppp_packets.Checked).ToString(); doc["enkmConfig"]["common"].Attributes.Append(doc.CreateAttribute("enable_log_IPppp_packets")).Value = Convert.ToByte(chbEnable_log_IPppp_packets.Checked).ToString(); }
                //---
                doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value = nudNumAnswerEnkm2.Value.ToString();
                // Saved as SelectedIndex + 1 to match the 1-based number that ModemAfterselect3_3
                // subtracts from. For example, index 2 is written as "3".
                doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value = (cmbDoCommand.SelectedIndex + 1).ToString();
                //Скорость обмена по GSM
                // When no baud rate is selected, the stored value is left as it is.
                if (cmbChanBaudRate.SelectedItem != null)
                try
                {
                    // The unbraced `if` above guards this whole try/catch, so the catch never sees
                    // a null SelectedItem.
                    doc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value = cmbChanBaudRate.SelectedItem.ToString();
                }
                catch (Exception) { doc["enkmConfig"]["modem"].Attributes.Append(doc.CreateAttribute("baudrateGsm")).Value = cmbChanBaudRate.SelectedItem.ToString(); }
                //-- запись допольнительных настроек
                doc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value = nudGSMWaitTimeEnkm2.Value.ToString();
                //Сдвиг часового пояса
                doc["enkmConfig"]["modem"].SetAttribute("shift_from_UTC", nudShiftFromUTC.Value.ToString());

                // These three attributes have no append fallback. If one is missing, the outer
                // catch reports the error and the attributes after it stay as they were.
                doc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value = nudRingTimeout_.Value.ToString();
                doc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value = (cmbNoCarrierAnswer.SelectedIndex + 1).ToString();
                doc["enkmConfig"]["modem"].Attributes["TU_wait_ring_modem"].Value = nudTuWaitRingModem.Value.ToString();
            }
            catch (Exception)
            {
                string s = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (модем)" + s + ".enkm");
            }
        }
       //***********/*/МОДЕМ*/**********//

        //***********/*PING*/**********//
       //общая секция
        private void PingAfterselect()
        {
            gbPingSettings.Visible = true;
            try
            {
                // An empty catch leaves the checkbox as it was, so a file without `enable_PING`
                // shows whatever state the previous file left behind. The same applies to
                // `progressive_reset`.
                chbPingEnable.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["enable_PING"].Value));
            }
            catch (Exception)
            {
            }
            try
            {
                // Convert.ToByte limits the accepted values to 0..255. A larger number throws
                // OverflowException and the control drops to its Minimum.
                nudPingTime.Value = Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["ping_time"].Value);
            }
            catch (Exception)
            {
                nudPingTime.Value = nudPingTime.Minimum;
            }
            try
            {
                nudPingWaitTime.Value = Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["ping_wait_time"].Value);
            }
            catch (Exception)
            {
                nudPingWaitTime.Value = nudPingWaitTime.Minimum;
            }
            try
            {
                nudPingUnanswer.Value = Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["unanswer_ping"].Value);
            }
            catch (Exception)
            {
                nudPingUnanswer.Value = nudPingUnanswer.Minimum;
            }
            //доп параметры
            try
            {
                chbPingProgressiveReset.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["progressive_reset"].Value));
            }
            catch (Exception)
            {
            }
            try
            {
                nudPingResetTime.Value = Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["reset_time"].Value);
            }
            catch (Exception)
            {
                nudPingResetTime.Value = nudPingResetTime.Minimum;
            }
            try
            {
                tbPingAdr.Text = doc["enkmConfig"]["ping"].Attributes["PING_adr"].Value.ToString();
            }
            catch (Exception)
            {
                tbPingAdr.Text = "";
            }
        }
        private void PingBeforeselect()
        {
            //сохранение
            try
            {
                // This is the first ping write and the only one that can create the `ping`
                // element. It has to stay first so that the set-or-append blocks after it always
                // find the element.
                doc["enkmConfig"]["ping"].Attributes["enable_PING"].Value = Convert.ToByte(chbPingEnable.Checked).ToString();
            }
            catch (Exception)
            {
                XmlElement xelRoot = doc["enkmConfig"]["ping"];
                // The `ping` element is created under `enkmConfig` only when it is absent, and the
                // first attribute is then appended to it.
                if (xelRoot == null) { xelRoot = doc.CreateElement("ping"); doc["enkmConfig"].AppendChild(xelRoot); }
                xelRoot.Attributes.Append(doc.CreateAttribute("enable_PING")).Value = Convert.ToByte(chbPingEnable.Checked).ToString();
            }
            //---
            try
            {
                // The method has no outer try, so an exception thrown inside one of these catches
                // propagates to the caller.
                doc["enkmConfig"]["ping"].Attributes["ping_time"].Value = nudPingTime.Value.ToString();
            }
            catch (Exception) { doc["enkmConfig"]["ping"].Attributes.Append(doc.CreateAttribute("ping_time")).Value = nudPingTime.Value.ToString(); }
            //---
            try
            {
                doc["enkmConfig"]["ping"].Attributes["ping_wait_time"].Value = nudPingWaitTime.Value.ToString();
            }
            catch (Exception) { doc["enkmConfig"]["ping"].Attributes.Append(doc.CreateAttribute("ping_wait_time")).Value = nudPingWaitTime.Value.ToString(); }
            //---
            try
            {
                doc["enkmConfig"]["ping"].Attributes["unanswer_ping"].Value = nudPingUnanswer.Value.ToString();
            }
            catch (Exception) { doc["enkmConfig"]["ping"].Attributes.Append(doc.CreateAttribute("unanswer_ping")).Value = nudPingUnanswer.Value.ToString(); }
            //доп параметры
            try
            {
                doc["enkmConfig"]["ping"].Attributes["progressive_reset"].Value = Convert.ToByte(chbPingProgressiveReset.Checked).ToString();
            }
            catch (Exception) { doc["enkmConfig"]["ping"].Attributes.Append(doc.CreateAttribute("progressive_reset")).Value = Convert.ToByte(chbPingProgressiveReset.Checked).ToString(); }

            try
            {
                doc["enkmConfig"]["ping"].Attributes["reset_time"].Value = nudPingResetTime.Value.ToString();
            }
            catch (Exception) { doc["enkmConfig"]["ping"].Attributes.Append(doc.CreateAttribute("reset_time")).Value = nudPingResetTime.Value.ToString(); }
            //----
            try
            {
                doc["enkmConfig"]["ping"].Attributes["PING_adr"].Value = tbPingAdr.Text.ToString();
            }
            catch (Exception) { doc["enkmConfig"]["ping"].Attributes.Append(doc.CreateAttribute("PING_adr")).Value = tbPingAdr.Text.ToString(); }
        }
       //***********//*PING*/**********//

       //***********/*ANSWERS*/**********//
       //--общая секция
        private void AnswerAfterselect()//настройка ответов ЭНКМ3.5
        {
            // This reader is for ENKM3.5 files. It shows the socket-filter columns that
            // AnswerAfterselect3_3 hides.
            try
            {
                //показать только те параметры, которые есть у рассматриваемого файла
                dgAnswerFiltrEnkm3.Visible = true;
                dgAnswerFiltrSocketsEnkm3.Visible = true;
                //заполнение
                dgvAnswerSettingsEnkm3.Rows.Clear();
                // The grid was just cleared, so the row added on step i is `Rows[i]`, and each row
                // lines up with child i of `answers`.
                for (int i = 0; i < doc["enkmConfig"]["answers"].ChildNodes.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // `answerNo` fills both the row header and the Id cell. The writer reads only
                    // the Id cell back.
                    row.HeaderCell.Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["answerNo"].Value;
                    dgvAnswerSettingsEnkm3.Rows.Add(row);
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerIdEnkm3"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["answerNo"].Value;
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerLengthEnkm3"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["length"].Value;
                    // Notes are stored with single quotes and shown with double quotes. For
                    // example, the stored note 'OK' appears as "OK". The writer swaps the quotes
                    // back.
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerValueEnkm3"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Replace("'", "\"");
                    // The stored "0"/"1" flag drives the filter checkbox. Any nonzero byte counts
                    // as checked.
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrEnkm3"].Value = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value));
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrEnkm3"].ToolTipText = "Опция показывает, что ответ предназначен для текущего сокета";
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrSocketsEnkm3"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value;
                    // The sockets cell is editable and white only when the filter is checked.
                    // Otherwise it is gray and read-only, but its value is still saved.
                    if (Convert.ToBoolean(dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrEnkm3"].Value))
                    {
                        dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrSocketsEnkm3"].Style.BackColor = Color.White;
                        dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrSocketsEnkm3"].ReadOnly = false;
                    }
                    else
                    {
                        dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrSocketsEnkm3"].Style.BackColor = Color.LightGray;
                        dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrSocketsEnkm3"].ReadOnly = true;
                    }
                }
                // Both handlers are invoked directly with a null EventArgs after the grid is
                // filled, so they must not rely on their e argument.
                nudRingAnswer_ValueChanged(this, null);
                nudNoCarrierAnswer_ValueChanged(this, null);
            }
            catch (Exception)
            {
                // Any failure, such as a child missing `sockets`, stops filling partway. The rows
                // added before it stay in the grid.
                string s = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (ответы)" + s + ".enkm");
            }

        }
        private void AnswerAfterselect3_3()//настройка ответов ЭНКМ2.6V3.3(3)
        {
            try
            {
                //убираем параметры, которые не входят в рассматриваемый конфиг
                dgAnswerFiltrEnkm3.Visible = false;
                dgAnswerFiltrSocketsEnkm3.Visible = false;
                // The count handler is detached while the count is set to the number of `answers`
                // children, so that setting the value does not run
                // `nudAnswerCountEnkm3_3_ValueChanged`. It is reattached straight after.
                nudAnswerCountEnkm3.ValueChanged -= new System.EventHandler(nudAnswerCountEnkm3_3_ValueChanged);
                // A missing `answers` element makes `.ChildNodes` throw, and the catch sets the
                // count to zero.
                try { nudAnswerCountEnkm3.Value = Convert.ToInt32(doc["enkmConfig"]["answers"].ChildNodes.Count); }
                catch (Exception) { nudAnswerCountEnkm3.Value = Convert.ToUInt32(0); }
                nudAnswerCountEnkm3.ValueChanged += new System.EventHandler(nudAnswerCountEnkm3_3_ValueChanged);
                //заполнение
                dgvAnswerSettingsEnkm3.Rows.Clear();
                for (int i = 0; i < doc["enkmConfig"]["answers"].ChildNodes.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.HeaderCell.Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["answerNo"].Value;
                    dgvAnswerSettingsEnkm3.Rows.Add(row);
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerIdEnkm3"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["answerNo"].Value;
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerLengthEnkm3"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["length"].Value;
                    dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerValueEnkm3"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Replace("'", "\"");
                }
            }
            catch (Exception)
            {
                string s = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (ответы)" + s + ".enkm");
            }
        }
        private void AnswerBeforeselect()//настройка ответов
        {
            //сохранение
            try
            {
                // With an empty grid there is no current row, and nothing is written.
                if (dgvAnswerSettingsEnkm3.CurrentRow != null)
                {
                    // The loop count comes from `nudAnswerCountEnkm3`, not from the grid or the
                    // XML. If it exceeds the rows or children, indexing throws partway and the
                    // rows before that point remain saved. A value above 255 fails Convert.ToByte.
                    for (byte i = 0; i < Convert.ToByte(nudAnswerCountEnkm3.Value); i++)
                    {
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["answerNo"].Value = dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerIdEnkm3"].Value.ToString();
                        // The note is saved with double quotes turned back into single quotes.
                        // `length` on the next line is the character count of that stored text,
                        // for example "AT+CSQ" gives "6".
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value = dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerValueEnkm3"].Value.ToString().Replace("\"", "'");
                        //---вычисление длины ответа
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["length"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Length.ToString();
                        //---фильтр по номеру сокета
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value = Convert.ToByte(Convert.ToBoolean(dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrEnkm3"].Value.ToString())).ToString();
                        // The filter flag on the previous line round-trips the checkbox through
                        // its text "True"/"False" into "1"/"0". `sockets` is copied as the cell
                        // text, even when the cell is read-only.
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value = dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerFiltrSocketsEnkm3"].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                string s = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (ответы)" + s + ".enkm");
            }
        }

        /// <summary>
        /// The ENKM2.6 V3.3 writer saves only the id, note and derived length. `index_in_answer`
        /// and `sockets` keep the values they had in the file.
        /// </summary>
        private void AnswerBeforeselect3_3()//настройка ответов
        {
            //сохранение
            try
            {
                if (dgvAnswerSettingsEnkm3.CurrentRow != null)
                {
                    // The count was set from the child count by AnswerAfterselect3_3, with its
                    // change handler detached, so by default the loop covers every answer that was
                    // read.
                    for (byte i = 0; i < Convert.ToByte(nudAnswerCountEnkm3.Value); i++)
                    {
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["answerNo"].Value = dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerIdEnkm3"].Value.ToString();
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value = dgvAnswerSettingsEnkm3.Rows[i].Cells["dgAnswerValueEnkm3"].Value.ToString().Replace("\"", "'");
                        //---вычисление длины ответа
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["length"].Value = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Length.ToString();
                    }
                }
            }
            catch (Exception)
            {
                string s = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (ответы)" + s + ".enkm");
            }
        }
        //***********/*/ANSWERS*/**********//
   }
}
