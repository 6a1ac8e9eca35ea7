/*
 * Copies the values shown in the form's editing controls back into the XmlDocument doc and then
 * saves it to PathENKM. What gets written depends on the ImageIndex of the selected tree node: 1
 * covers device-wide settings, groups and quick settings; 2 covers one port; 3 covers a channel
 * and the shared IEC 104 timers; 4 covers one page of a channel, chosen by the node text. Grid
 * rows, list items and tree positions are matched to XML child nodes by position, so the panels
 * must have been filled from this same document. After the save, the cursor is set back to the
 * arrow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {

        /// <summary>
        /// The tree must have a selected node, since every branch test reads SelectedNode.
        /// withPanelVisible decides whether PanelVisible_Enkm3_2 is called for kinds 0 to 3; kind 4
        /// calls it regardless.
        /// </summary>
        private void beforeSelectV25_2(string PathENKM, bool withPanelVisible)
        {
            // ImageIndex 0, or -1 when no image is set, writes nothing, but the document is still
            // saved at the end.
            if (treeViewObject.SelectedNode.ImageIndex == 0 || treeViewObject.SelectedNode.ImageIndex == -1)
            {
                if (withPanelVisible) PanelVisible_Enkm3_2(0, false);
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 1)
            {
                // These arrays hold display texts that grid cells are compared with further down.
                string[] strdLevel;
                string[] strdGroupTypeENKM;

                try
                {
                    // Any failure inside this outer try silently skips the rest of the block. For
                    // example, an enkmVersion with fewer than three dot-separated parts stops the
                    // comment, user name and password writes.
                    if (tbConfigDate.Enabled) doc["enkmConfig"].Attributes["DateVer"].Value = tbConfigDateEnkm2.Text;

                    if (cmbConfigVerEnkm2.Enabled)
                    {
                        doc["enkmConfig"].Attributes["enkmVersion"].Value = doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] + "." + doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[1] + "." + doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[2] + "." + cmbConfigVerEnkm2.Text;
                    }

                    try
                    {
                        // Attributes["name"] gives null for a missing attribute, so setting Value
                        // throws NullReferenceException. The catch then creates the attribute and
                        // appends it with the same value. The same try-then-create pattern is
                        // repeated below.
                        doc["enkmConfig"].Attributes["commentEnkm"].Value = tbEnkm2Comment.Text;
                    }
                    catch (Exception)
                    {
                        XmlAttribute newAtribute = doc.CreateAttribute("commentEnkm");
                        doc["enkmConfig"].Attributes.Append(newAtribute).Value = tbEnkm2Comment.Text;
                    }

                    try
                    {
                        doc["enkmConfig"].Attributes["user_name_string"].Value = tbUserName.Text;
                    }
                    catch (Exception)
                    {
                        XmlAttribute newAtribute = doc.CreateAttribute("user_name_string");
                        doc["enkmConfig"].Attributes.Append(newAtribute).Value = tbUserName.Text;
                    }

                    try
                    {
                        doc["enkmConfig"].Attributes["password_string"].Value = tbUserPassword.Text;
                    }
                    catch (Exception)
                    {
                        XmlAttribute newAtribute = doc.CreateAttribute("password_string");
                        doc["enkmConfig"].Attributes.Append(newAtribute).Value = tbUserPassword.Text;
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    doc["enkmConfig"]["common"].Attributes["timeout"].Value = nudTimeoutEnkm2.Value.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute newAtribute = doc.CreateAttribute("timeout");
                    doc["enkmConfig"]["common"].Attributes.Append(newAtribute).Value = nudTimeoutEnkm2.Value.ToString();
                }

                try
                {
                    // cmbTypeEnkm2 needs a selected item here. The catch reads SelectedItem too,
                    // so a null would throw out of the method before the save.
                    doc["enkmConfig"]["common"].Attributes["type"].Value = cmbTypeEnkm2.SelectedItem.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute newAtribute = doc.CreateAttribute("type");
                    doc["enkmConfig"]["common"].Attributes.Append(newAtribute).Value = cmbTypeEnkm2.SelectedItem.ToString();
                }

                try
                {
                    doc["enkmConfig"]["protocol104"].Attributes["timeRefresh"].Value = nudTimeRefreshEnkm2.Value.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute newAtribute = doc.CreateAttribute("timeRefresh");
                    doc["enkmConfig"]["protocol104"].Attributes.Append(newAtribute).Value = nudTimeRefreshEnkm2.Value.ToString();
                }

                try
                {
                    // If any one of the five flags is missing, the catch recreates all five from
                    // the checkbox states. Appending an attribute whose name already exists
                    // replaces the old one.
                    doc["enkmConfig"]["common"].Attributes["enable_104"].Value = Convert.ToByte(chbEnable104Enkm3.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes["enable_GSM_to_485"].Value = Convert.ToByte(chbEnableGSMto485.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value = Convert.ToByte(chbEnableDirectGSM485.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes["enable_Flash_progamming_from_GSM"].Value = Convert.ToByte(chbEnableFlashProgammingFromGSM.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes["enable_transparent_mode_485_GSM"].Value = Convert.ToByte(chbTransparentMode485GSM.Checked).ToString();
                }
                catch (Exception)
                {
                    XmlAttribute newAtribute1 = doc.CreateAttribute("enable_104");
                    XmlAttribute newAtribute2 = doc.CreateAttribute("enable_GSM_to_485");
                    XmlAttribute newAtribute3 = doc.CreateAttribute("enable_directGSM_485");
                    XmlAttribute newAtribute4 = doc.CreateAttribute("enable_Flash_progamming_from_GSM");
                    XmlAttribute newAtribute5 = doc.CreateAttribute("enable_transparent_mode_485_GSM");
                    // Convert.ToByte on a bool yields 1 or 0, so each flag is stored as the text
                    // "1" or "0".
                    doc["enkmConfig"]["common"].Attributes.Append(newAtribute1).Value = Convert.ToByte(chbEnable104Enkm3.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes.Append(newAtribute2).Value = Convert.ToByte(chbEnableGSMto485.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes.Append(newAtribute3).Value = Convert.ToByte(chbEnableDirectGSM485.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes.Append(newAtribute4).Value = Convert.ToByte(chbEnableFlashProgammingFromGSM.Checked).ToString();
                    doc["enkmConfig"]["common"].Attributes.Append(newAtribute5).Value = Convert.ToByte(chbTransparentMode485GSM.Checked).ToString();
                }

                // When no baud rate is selected, the stored value is left as it is.
                if (cmbChanBaudRate.SelectedItem != null)
                try
                {
                    doc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value = cmbChanBaudRate.SelectedItem.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute newAtribute = doc.CreateAttribute("baudrateGsm");
                    doc["enkmConfig"]["modem"].Attributes.Append(newAtribute).Value = cmbChanBaudRate.SelectedItem.ToString();
                }

                // These three writes have no fallback. A missing attribute throws out of the method
                // and the file is not saved.
                doc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value = nudGSMWaitTimeEnkm2.Value.ToString();
                // resetCommand stores the one-based position of the selected command. Index 0
                // becomes "1"; with nothing selected, SelectedIndex is -1 and "0" is written.
                doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value = nudNumAnswerEnkm2.Value.ToString();
                doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value = (cmbDoCommand.SelectedIndex + 1).ToString();
                // SetAttribute creates shift_from_UTC when it is absent, so unlike the three lines
                // above it cannot fail on a missing attribute.
                doc["enkmConfig"]["modem"].SetAttribute("shift_from_UTC", nudShiftFromUTC.Value.ToString());

                // Only the tab that is currently open has its matching Beforeselect routine
                // called.
                if (tabControlMainSettingsEnkm2.SelectedTab == tabPageCommandSettingsEnkm3) CommandBeforeselect();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageAnswersSettingsEnkm3) AnswerBeforeselect();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageMessageSettingsEnkm3) MessageBeforeselect();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageStatusSettingsEnkm3) StatusBeforeselect();

                // A grid cell equal to strdLevel[0] resets fixEnergyTime. The position of a type
                // text in strdGroupTypeENKM is the number stored in the descriptor's type
                // attribute, so the third text is stored as "2".
                strdLevel = new string[1] { "Текущее" };
                strdGroupTypeENKM = new string[4] { "ТС", "Дискретная информ.", "Масштаб. сумма", "Инт. сумма" };
                // XML group i is written from grid row i. Groups beyond the grid's row count keep
                // their values. Nothing in this loop is caught, so an error here also skips the
                // save.
                for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                {
                    if (i < dgvGroupSettingsEnkm2.Rows.Count)
                    {
                        // The ID and title cells must hold values, since ToString on a null cell
                        // throws. The group number is stored lower-cased.
                        doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value = dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupID"].Value.ToString().ToLower();
                        doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["note"].Value = dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupTitle"].Value.ToString();

                        try
                        {
                            // The sign cell may hold something Convert.ToBoolean rejects, such as
                            // text other than "True" or "False". In that case the catch stores the
                            // cell's text unchanged instead of "1" or "0".
                            doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["sign"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupSign"].Value)).ToString();
                        }
                        catch
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["sign"].Value = dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupSign"].Value.ToString();
                        }

                        // A type text that matches none of the four entries leaves the type
                        // attribute unchanged.
                        if (dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupType"].Value != null)
                        {
                            for (int j = 0; j < strdGroupTypeENKM.Length; j++)
                                if (strdGroupTypeENKM[j] == dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupType"].Value.ToString())
                                    doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value = j.ToString();
                        }

                        // Convert.ToBoolean of a null cell value returns false, so an empty
                        // checkbox cell is stored as "0".
                        doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["relAdaptivAlg"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupOtnAlg"].Value)).ToString();
                        doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["limAdaptivAlg"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupLimAlg"].Value)).ToString();
                        doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["absAdaptivAlg"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupAbsAlg"].Value)).ToString();

                        // Each channel of the group gets adaptivAlg enabled when at least one of
                        // the three algorithm flags on the row is set, since the test is the
                        // negation of "all three false". For example, only the limit flag set
                        // gives "1"; none set gives "0". This overwrites the per-channel values
                        // written in the ImageIndex 4 branch.
                        for (int j = 0; j < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; j++)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[j]["config"]["adaptivAlg"].Attributes["enabled"].Value = !(!Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupAbsAlg"].Value) && !Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupOtnAlg"].Value) && !Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupLimAlg"].Value)) ? "1" : "0";
                        }

                        // Only a time cell equal to strdLevel[0] is handled, resetting
                        // fixEnergyTime to "0". Any other text leaves it as it was.
                        if (dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupTime"].Value.ToString() == strdLevel[0])
                            doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["fixEnergyTime"].Value = "0";
                    }
                }

                // Quick settings are written only while the tab control is visible. When the quick
                // tab is open, QsBeforeselect runs before the attributes are copied. A missing
                // quick element or attribute silently stops the writes after it, so those keep
                // their old values.
                if (tabControlMainSettingsEnkm2.Visible)
                {
                    try
                    {
                        if (tabControlMainSettingsEnkm2.SelectedTab.Name == "tabPageQuickSettingsEnkm3") QsBeforeselect();

                        doc["enkmConfig"]["quick"].Attributes["apn"].Value = tbQsApn.Text;
                        doc["enkmConfig"]["quick"].Attributes["login"].Value = tbQsLogin.Text;
                        doc["enkmConfig"]["quick"].Attributes["password"].Value = tbQsPassword.Text;
                        doc["enkmConfig"]["quick"].Attributes["serverIp1"].Value = tbQsIpServerChan1.Text;
                        doc["enkmConfig"]["quick"].Attributes["serverIp2"].Value = tbQsIpServerChan2.Text;
                        doc["enkmConfig"]["quick"].Attributes["serverIp3"].Value = tbQsIpServerChan3.Text;
                        doc["enkmConfig"]["quick"].Attributes["serverIp4"].Value = tbQsIpServerChan4.Text;
                        doc["enkmConfig"]["quick"].Attributes["serverPort"].Value = nudQsPortConnection.Value.ToString();
                        doc["enkmConfig"]["quick"].Attributes["clientPort"].Value = nudQsPortClient.Value.ToString();
                        doc["enkmConfig"]["quick"].Attributes["clientIp"].Value = tbQsIpClient.Text;
                    }
                    catch { }
                }

                // For kind 1 the panel switch comes after all the writes.
                if (withPanelVisible) PanelVisible_Enkm3_2(1, false);
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 2)
            {
                if (withPanelVisible) PanelVisible_Enkm3_2(2, false);
                try
                {
                    string deviceName = "";
                    int portNo;

                    for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                    {
                        if (dgvListDeviceInPort.Rows[i].Cells[2].Value != null)
                        {
                            if (i == 0) deviceName = dgvListDeviceInPort.Rows[i].Cells[2].Value.ToString();
                            else
                            {
                                if (deviceName != dgvListDeviceInPort.Rows[i].Cells[2].Value.ToString())
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Port nodes come first among the tree siblings, so node index 0 is port 1.
                    // The XML port at position portNo-1 is written only if its portNo attribute
                    // confirms the number. For example, the third node gives portNo 3, which is
                    // written into ChildNodes[2] only when it carries portNo "3".
                    portNo = treeViewObject.SelectedNode.Index + 1;

                    if (doc["enkmConfig"]["ports"].ChildNodes[portNo - 1].Attributes["portNo"].Value == portNo.ToString())
                    {
                        // Only enabled controls are written, so hidden or disabled options keep
                        // their stored values. The Checked-to-string-to-bool round trip still ends
                        // as "1" or "0".
                        if (chbPortCutSmallCurrAndVoltage.Enabled) doc["enkmConfig"]["ports"].ChildNodes[portNo - 1].Attributes["volt_curr_cut"].Value = Convert.ToByte(Convert.ToBoolean(chbPortCutSmallCurrAndVoltage.Checked.ToString())).ToString();
                        if (chbPortFiltrFrequency.Enabled) doc["enkmConfig"]["ports"].ChildNodes[portNo - 1].Attributes["freq_filtr"].Value = Convert.ToByte(Convert.ToBoolean(chbPortFiltrFrequency.Checked.ToString())).ToString();
                        if (cmbPortBaud.Enabled) doc["enkmConfig"]["ports"].ChildNodes[portNo - 1].Attributes["baudrate"].Value = cmbPortBaud.SelectedItem.ToString();
                    }
                    // SaveDev runs, and clicer is cleared, only when every port write succeeded.
                    // Otherwise the message is shown and both are skipped, but doc is still saved
                    // below.
                    SaveDev();
                    clicer = false;
                }
                catch
                {
                    MessageBox.Show("При сохранении настроек порта произошла ошибка");
                }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 3)
            {
                if (withPanelVisible) PanelVisible_Enkm3_2(3, false);

                // channelsMain is taken off the form before the channel values are stored.
                Controls.Remove(channelsMain);

                try
                {
                    // Channel nodes follow the port nodes in the tree, so this zero-based channel
                    // number is the node index minus the port count. For example, with 4 ports the
                    // node at index 4 is channel 0, and XML channel 0 must carry channelNo "0" for
                    // anything to be written.
                    int chanNo = treeViewObject.SelectedNode.Index - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                    if (doc["enkmConfig"]["channels"].ChildNodes[chanNo].Attributes["channelNo"].Value == chanNo.ToString())
                    {
                        // The timers live in the single protocol104 element, not per channel.
                        // Whichever channel node is left last sets them.
                        if (nud104ProtocolTimer1.Enabled) doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value = nud104ProtocolTimer1.Value.ToString();
                        if (nud104ProtocolTimer2.Enabled) doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value = nud104ProtocolTimer2.Value.ToString();
                        if (nud104ProtocolTimer3.Enabled) doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value = nud104ProtocolTimer3.Value.ToString();
                        if (nud104ProtocolMaxNumbrOfMessage.Enabled) doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value = nud104ProtocolMaxNumbrOfMessage.Value.ToString();
                        if (nud104ProtocolNumbrOfUnconMessage.Enabled) doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value = nud104ProtocolNumbrOfUnconMessage.Value.ToString();

                        // The channel's own IEC 104 settings are written into the same doc, and
                        // only when the channelNo check passed.
                        channel_IEC104_Settings.BeforeSelect(chanNo, doc);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Ошибка сохранения каналов");
                }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 4)
            {
                // Unlike the other kinds, this panel switch runs even when withPanelVisible is
                // false.
                PanelVisible_Enkm3_2(4, false);

                // The sub-node's text selects the page being stored, and its parent node
                // identifies the channel.
                if (treeViewObject.SelectedNode.Text == "Алгоритмы")
                {
                    try
                    {
                        #region
                        // Here the channel number is one-based: parent index plus one minus the
                        // port count. With 4 ports, a parent at index 4 gives chanNo 1, which is
                        // ChildNodes[0]. No channelNo check is made.
                        int chanNo = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);

                        // A disabled checkbox forces enableSuperAdaptiv to "0" rather than leaving
                        // it unchanged.
                        if (chbChanOptimizAdaptAlgForTS.Enabled) doc["enkmConfig"]["channels"].ChildNodes[chanNo - 1]["header"].Attributes["enableSuperAdaptiv"].Value = Convert.ToByte(Convert.ToBoolean(chbChanOptimizAdaptAlgForTS.Checked.ToString())).ToString();
                        else doc["enkmConfig"]["channels"].ChildNodes[chanNo - 1]["header"].Attributes["enableSuperAdaptiv"].Value = "0";

                        // Item i of each checked list maps to XML group i, and each list needs an
                        // item per group. If an item is missing, GetItemChecked throws and the
                        // message appears, with the earlier groups already written.
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["adaptivAlg"].Attributes["enabled"].Value = Convert.ToByte(Convert.ToBoolean(chListBoxChanAdaptAlg.GetItemChecked(i).ToString())).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["periodicAlg"].Attributes["enabled"].Value = Convert.ToByte(Convert.ToBoolean(chListBoxChanPeriodAlg.GetItemChecked(i).ToString())).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["backgndAlg"].Attributes["enabled"].Value = Convert.ToByte(Convert.ToBoolean(chListBoxChanFonScanAlg.GetItemChecked(i).ToString())).ToString();
                        }
                        #endregion
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Ошибка сохранения настроек алгоритмов");
                    }
                }

                if (treeViewObject.SelectedNode.Text == "Команды 100/101")
                {
                    try
                    {
                        #region
                        // The two save routines run in order; if the first throws, the second is
                        // skipped and the message is shown.
                        ChanListGroupFor100CommandSave();
                        ChanListGroupFor101CommandSave();
                        #endregion
                    }
                    catch
                    {
                        MessageBox.Show("Ошибка сохранения настроек команды 100/101");
                    }
                }

                if (treeViewObject.SelectedNode.Text == "Таблица")
                {
                    try
                    {
                        #region
                        int chanNo = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);

                        // Grid row i maps to XML group i. There must be at least as many rows as
                        // groups, or the catch shows the message with the earlier groups already
                        // written.
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                        {
                            string strXMLGroupNo = dgvChanTable.Rows[i].HeaderCell.Value.ToString();

                            // Dividing by convVal, which is 1, leaves each value as it is.
                            // Convert.ToInt32 on a decimal then rounds to the nearest whole
                            // number, with halves going to the even side, so 2.5 becomes 2 and 3.5
                            // becomes 4.
                            decimal convVal = 1;
                            // Columns 0 to 5 hold minute, shift, absolute delta, relative delta,
                            // upper bound and lower bound. Minute and shift are stored as the cell
                            // text without any conversion.
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value = dgvChanTable.Rows[i].Cells[0].Value.ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value = dgvChanTable.Rows[i].Cells[1].Value.ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["adaptivAlg"].Attributes["deltaAbs"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[2].Value) / convVal).ToString();
                            // The relative delta is not stored as typed: it is passed through
                            // PercentToPopugai with true before being written.
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["adaptivAlg"].Attributes["deltaRel"].Value = PercentToPopugai(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[3].Value), true).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["adaptivAlg"]["bounds"].Attributes["upper"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[4].Value) / convVal).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[chanNo - 1]["config"]["adaptivAlg"]["bounds"].Attributes["lower"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[5].Value) / convVal).ToString();
                        }
                        #endregion
                    }
                    catch
                    {
                        MessageBox.Show("Ошибка сохранения настроек в таблице устройств");
                    }
                }

                if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных")
                {
                    try
                    {
                        // cellendedit6 receives the parent node's index and the grid's current
                        // cell column and row. X_coord and Y_coord are set to -1 only after it
                        // returns without an error.
                        cellendedit6(treeViewObject.SelectedNode.Parent.Index, dgvChanSetting.CurrentCellAddress.X, dgvChanSetting.CurrentCellAddress.Y);
                        this.X_coord = -1;
                        this.Y_coord = -1;
                    }
                    catch
                    {
                        MessageBox.Show("Ошибка сохранения настроек блоков данных");
                    }
                }
            }
            // Every branch that reaches this point saves the whole document, including kind 0
            // nodes that wrote nothing. An exception escaping the kind 1 writes skips both the
            // save and the cursor reset.
            doc.Save(PathENKM);
            this.Cursor = Cursors.Arrow;
        }
    }
}
