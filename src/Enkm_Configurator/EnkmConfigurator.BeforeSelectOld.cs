/*
 * Copies the values edited on the form back into the shared XML document `doc` and writes it to
 * disk before the tree selection changes. The first `beforeSelect` overload routes by the
 * version's device id and microprogram subversion; the two routines shown here handle device id 0.
 * The parameterless routine writes the root attributes and the common, uart, gsm, port, command
 * and answer elements, then saves an edit copy named after the selected node. `beforeSelect2`
 * picks a section by the selected node's image index (1 to 4), writes only that section's controls
 * into `doc`, and saves to the given path. Both set the wait cursor while they work, restore the
 * arrow at the end, and rely on `doc` and `treeViewObject` being set up by the caller.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml;
using Enkms.Structurs;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
		/// Действия, выполняемые перед предыдущей выбранной версией ЭНКМ
		/// </summary>
        #region beforeSelect
        //Макросы до обращения к версии ЭНКМ
        private void beforeSelect(EnkmStructur.Version version, string path, bool withPanelVisible)
        {
            // Device id 0 with subversion 1 goes to the parameterless routine and subversion 2
            // goes to beforeSelect2. Any other subversion of device 0, and any device id other
            // than 0, 25 or 26, saves nothing.
            if (version.id_device == 0)
            {
                if (version.subver_microprogramms == 1) beforeSelect();
                else if (version.subver_microprogramms == 2) beforeSelect2(path);
            }
            else if (version.id_device == 25)
            {
                // Subversions below 3 use the first routine and 3 or above use the second; both
                // receive the path and the panel flag.
                if (version.subver_microprogramms < 3) beforeSelectV25_2(path, withPanelVisible); //ЭНКМ25-2
				else beforeSelectV25_2_3(path, withPanelVisible);//ЭНКМ25-2 5-2
			}else if (version.id_device == 26)
            {
                // Device 26 uses a single routine whatever its subversion.
                beforeSelect26_3_1(path, withPanelVisible);
			}
		}
        //ЭНКМ версии 3.0
        private void beforeSelect()
        {
            // Nothing below runs unless the selected node has a parent; the arrow cursor is
            // restored at the end of that block.
            this.Cursor = Cursors.WaitCursor;
            if (treeViewObject.SelectedNode != null)
                if (treeViewObject.SelectedNode.Parent != null)
                {
                    // These four values make up the edit file name at the save below. For example,
                    // node "A" at index 5 under a parent at index 2 gives "A%2%5edit.enkm".
                    string strSelectedNode = treeViewObject.SelectedNode.Name;
                    string strParentSelectedNode = treeViewObject.SelectedNode.Parent.Name;
                    int Real_Id = treeViewObject.SelectedNode.Parent.Index;
                    int idClient = treeViewObject.SelectedNode.Index;

					// Only nodes with image index 1 get form values copied in. Other child nodes
					// still reach the save, which writes the document without changes.
					if (treeViewObject.SelectedNode.ImageIndex == 1)
                    {
                        panelMainEnkm.Visible = false;
                        try
                        {
                            // A disabled control leaves the stored attribute as it is.
                            if (tbConfigDate.Enabled == true)
                                doc["enkmConfig"].Attributes["Date"].Value = tbConfigDate.Text;
                            if (cmbConfigVer.Enabled == true)
                            {
								
								doc["enkmConfig"].Attributes["enkmVersion"].Value =
									doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] + "." +
									doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[1] + "." +
									doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[2] + "." +
									cmbConfigVer.Text;
								// The plain version attribute holds only the combo text, without
								// the dotted prefix.
								doc["enkmConfig"].Attributes["version"].Value = cmbConfigVer.Text;
							}
                            //------------------
                            try
                            {
                                // Assigning to an attribute that does not exist throws, because
                                // the indexer returns null. The catch then creates the attribute
                                // and appends it. This try-then-create pattern repeats for most
                                // attributes below.
                                doc["enkmConfig"].Attributes["commentEnkm"].Value = tbEnkmComment.Text;
                            }
                            catch (Exception er)
                            {
                                XmlAttribute comment = doc.CreateAttribute("commentEnkm");
                                comment = doc["enkmConfig"].Attributes.Append(comment);
                                comment.Value = tbEnkmComment.Text;
                            }
                        }
                        catch (Exception err)
                        {
                            // Errors from the root attribute writes are absorbed here. The node
                            // text is read but not shown, and the method carries on.
                            string nodeText = treeViewObject.SelectedNode.ToString();
                        }
                        try
                        {
                            // Which common attributes are written depends on the config version:
                            // timeout and type from version 2, and skvoznoiRezim from version 3.
                            // Combo text that is not a number throws, the catch below absorbs it,
                            // and the common section is skipped.
                            if (Convert.ToInt32(cmbConfigVer.Text) > 1)
                            {
                                // Root children are matched by name, so every element named
                                // "common" gets the same values.
                                for (int i = 0; i < doc["enkmConfig"].ChildNodes.Count; i++)
                                {
                                    if (doc["enkmConfig"].ChildNodes[i].Name == "common")
                                    {
                                        try
                                        {
                                            doc["enkmConfig"].ChildNodes[i].Attributes["timeout"].Value = nudTimeout.Value.ToString();
                                        }
                                        catch (Exception)
                                        {
                                            XmlAttribute timeout = doc.CreateAttribute("timeout");
                                            timeout = doc["enkmConfig"].ChildNodes[i].Attributes.Append(timeout);
                                            timeout.Value = nudTimeout.Value.ToString();
                                        }
                                        try
                                        {
                                            doc["enkmConfig"].ChildNodes[i].Attributes["type"].Value = cmbType.SelectedItem.ToString();
                                        }
                                        catch (Exception)
                                        {
                                            XmlAttribute type = doc.CreateAttribute("type");
                                            type = doc["enkmConfig"].ChildNodes[i].Attributes.Append(type);
                                            type.Value = cmbType.SelectedItem.ToString();
                                        }
                                        if (Convert.ToInt32(cmbConfigVer.Text) > 2)
                                        {
                                            try
                                            {
                                                // Convert.ToByte on the checkbox state stores "1"
                                                // for checked and "0" for unchecked.
                                                doc["enkmConfig"].ChildNodes[i].Attributes["skvoznoiRezim"].Value = Convert.ToByte(cbSkvoznoiRezim.Checked).ToString();
                                            }
                                            catch (Exception)
                                            {
                                                XmlAttribute skvoznoi = doc.CreateAttribute("skvoznoiRezim");
                                                skvoznoi = doc["enkmConfig"].ChildNodes[i].Attributes.Append(skvoznoi);
                                                skvoznoi.Value = Convert.ToByte(cbSkvoznoiRezim.Checked).ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            string nodeText = treeViewObject.SelectedNode.ToString();
                        }
                        //---------------------------------
                        for (int i = 0; i < doc["enkmConfig"].ChildNodes.Count; i++)
                        {
                            // Writes the uart baud rate, COM port number and TCP server port.
                            // These name-matching loops have no outer handler, so an exception
                            // raised in a create branch leaves the method before the save.
                            if (doc["enkmConfig"].ChildNodes[i].Name == "uart")
                            {
                                try
                                {
                                    doc["enkmConfig"].ChildNodes[i].Attributes["baudrate"].Value = cmbComPortSpeed.SelectedItem.ToString();
                                }
                                catch (Exception)
                                {
                                    XmlAttribute baudrate = doc.CreateAttribute("baudrate");
                                    baudrate = doc["enkmConfig"].ChildNodes[i].Attributes.Append(baudrate);
                                    baudrate.Value = cmbComPortSpeed.SelectedItem.ToString();
                                }
                                try
                                {
                                    doc["enkmConfig"].ChildNodes[i].Attributes["portNo"].Value = nudComPortNumber.Value.ToString();
                                }
                                catch (Exception)
                                {
                                    XmlAttribute nomerCOM = doc.CreateAttribute("portNo");
                                    nomerCOM = doc["enkmConfig"].ChildNodes[i].Attributes.Append(nomerCOM);
                                    nomerCOM.Value = nudComPortNumber.Value.ToString();
                                }
                                //------------------
                                try
                                {
                                    doc["enkmConfig"].ChildNodes[i].Attributes["tcpport"].Value = nudTcpServerPort.Value.ToString();
                                }
                                catch (Exception)
                                {
                                    XmlAttribute tcpServerPort = doc.CreateAttribute("tcpport");
                                    tcpServerPort = doc["enkmConfig"].ChildNodes[i].Attributes.Append(tcpServerPort);
                                    tcpServerPort.Value = nudTcpServerPort.Value.ToString();
                                }
                            }
                        }
                        //----------------------------
                        for (int i = 0; i < doc["enkmConfig"].ChildNodes.Count; i++)
                        {
                            // In gsm, only baudrate is created when missing. The time,
                            // NumSingleAnswer, commandSend, commandCount and answerCount
                            // attributes must already exist; otherwise the assignment throws out
                            // of the method.
                            if (doc["enkmConfig"].ChildNodes[i].Name == "gsm")
                            {
                                try
                                {
                                    doc["enkmConfig"].ChildNodes[i].Attributes["baudrate"].Value = cmbGSMBaudrate.SelectedItem.ToString();
                                }
                                catch (Exception)
                                {
                                    XmlAttribute baudrate = doc.CreateAttribute("baudrate");
                                    baudrate = doc["enkmConfig"].ChildNodes[i].Attributes.Append(baudrate);
                                    baudrate.Value = cmbGSMBaudrate.SelectedItem.ToString();
                                }
                                //------------------------
                                doc["enkmConfig"].ChildNodes[i].Attributes["time"].Value = nudGSMWaitTime.Value.ToString();
                                doc["enkmConfig"].ChildNodes[i].Attributes["NumSingleAnswer"].Value = nudNumAnswer.Value.ToString();
                                doc["enkmConfig"].ChildNodes[i].Attributes["commandSend"].Value = nudCommand.Value.ToString();
                                doc["enkmConfig"].ChildNodes[i].Attributes["commandCount"].Value = nudMaxCommand.Value.ToString();
                                doc["enkmConfig"].ChildNodes[i].Attributes["answerCount"].Value = nudMaxAnswer.Value.ToString();
                            }
                        }
                        //-------------------------=
                        for (int i = 0; i < doc["enkmConfig"].ChildNodes.Count; i++)
                        {
                            // The port element takes only the baud rate from this combo.
                            if (doc["enkmConfig"].ChildNodes[i].Name == "port")
                            {
                                try
                                {
                                    doc["enkmConfig"].ChildNodes[i].Attributes["baudrate"].Value = cmbPortBaudrate.SelectedItem.ToString();
                                }
                                catch (Exception)
                                {
                                    XmlAttribute baudrate = doc.CreateAttribute("baudrate");
                                    baudrate = doc["enkmConfig"].ChildNodes[i].Attributes.Append(baudrate);
                                    baudrate.Value = cmbPortBaudrate.SelectedItem.ToString();
                                }
                            }
                        }
                        //-------------------------
                        try
                        {
                            // j and k count command and answer elements separately. The Nth
                            // command element takes row N of the command grid, and the Nth answer
                            // element takes row N of the answer grid, however the two kinds are
                            // interleaved. Children command, answer, command use command rows 0
                            // and 1 and answer row 0.
                            int j = 0, k = 0;
                            string[] AnswerField = new string[31];

                            for (int i = 0; i < doc["enkmConfig"].ChildNodes.Count; i++)
                            {
                                if (doc["enkmConfig"].ChildNodes[i].Name == "command")
                                {
                                    doc["enkmConfig"].ChildNodes[i].Attributes["commandNo"].Value = dgvCommandSettings.Rows[j].Cells[0].Value.ToString();
                                    // Double quotes in the note become single quotes before the
                                    // note is stored as an attribute value.
                                    doc["enkmConfig"].ChildNodes[i].Attributes["note"].Value = dgvCommandSettings.Rows[j].Cells[1].Value.ToString().Replace("\"", "'");
                                    // The command grid is read from column 0 (number), column 1
                                    // (note), column 3 (time) and column 4 (length).
                                    doc["enkmConfig"].ChildNodes[i].Attributes["time"].Value = dgvCommandSettings.Rows[j].Cells[3].Value.ToString();
                                    doc["enkmConfig"].ChildNodes[i].Attributes["length"].Value = dgvCommandSettings.Rows[j].Cells[4].Value.ToString();
                                    j += 1;
                                }
                                if (doc["enkmConfig"].ChildNodes[i].Name == "answer")
                                {
                                    // The answer grid is read from column 0 (number), column 1
                                    // (note), column 2 (command), column 3 (time), column 4 (numb)
                                    // and column 5 (length).
                                    doc["enkmConfig"].ChildNodes[i].Attributes["answerNo"].Value = dgvAnswerSettings.Rows[k].Cells[0].Value.ToString();
                                    doc["enkmConfig"].ChildNodes[i].Attributes["note"].Value = dgvAnswerSettings.Rows[k].Cells[1].Value.ToString().Replace("\"", "'");
                                    doc["enkmConfig"].ChildNodes[i].Attributes["time"].Value = dgvAnswerSettings.Rows[k].Cells[3].Value.ToString();
                                    doc["enkmConfig"].ChildNodes[i].Attributes["command"].Value = dgvAnswerSettings.Rows[k].Cells[2].Value.ToString();
                                    doc["enkmConfig"].ChildNodes[i].Attributes["numb"].Value = dgvAnswerSettings.Rows[k].Cells[4].Value.ToString();
                                    doc["enkmConfig"].ChildNodes[i].Attributes["length"].Value = dgvAnswerSettings.Rows[k].Cells[5].Value.ToString();
                                    k += 1;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            string nodeText = treeViewObject.SelectedNode.ToString();
                            // More elements than grid rows, an empty cell, or a missing attribute
                            // ends the loop here. Elements written before the failure keep their
                            // new values, and the file is still saved.
                            MessageBox.Show("Ошибка чтения файла " + nodeText + ".enkm");
                        }
                    }
                    // The edit copy goes to the "Версии ЭНКМ\Edit" folder under PathEXE, with the
                    // node name, parent index and node index joined by '%'.
                    doc.Save(PathEXE + "\\Версии ЭНКМ\\Edit\\" + strSelectedNode + "%" + Real_Id.ToString() + "%" + idClient.ToString() + "edit.enkm");
                    this.Cursor = Cursors.Arrow;
                }
        }
        //ЭНКМ версии 3.1
        private void beforeSelect2(string PathENKM)
        {
            // The selected node is read without a null check, so the caller must make sure a node
            // is selected.
            panelMainEnkm2.Visible = false;
            this.Cursor = Cursors.WaitCursor;
            // Image index 1 is the device node, 2 a port, 3 a channel and 4 a channel subnode. Any
            // other index skips straight to the save.
            if (treeViewObject.SelectedNode.ImageIndex == 1)
            {
                //Отображаем только искомую панель PanelVisible_Enkm3
                PanelVisible_Enkm3_1(1, false);
                try
                {
                    if (tbConfigDate.Enabled == true)
                        doc["enkmConfig"].Attributes["DateVer"].Value = tbConfigDateEnkm2.Text;
                    if (cmbConfigVerEnkm2.Enabled == true)
                    {

                        // Rewrites the fourth part of enkmVersion the same way as in the version
                        // 3.0 routine; the separate version attribute is not touched here.
                        doc["enkmConfig"].Attributes["enkmVersion"].Value =
                            doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] + "." +
                            doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[1] + "." +
                            doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[2] + "." +
                            cmbConfigVerEnkm2.Text;
                    }
                    //------------------
                    try
                    {
                        doc["enkmConfig"].Attributes["commentEnkm"].Value = tbEnkm2Comment.Text;
                    }
                    catch (Exception er)
                    {
                        XmlAttribute comment = doc.CreateAttribute("commentEnkm");
                        comment = doc["enkmConfig"].Attributes.Append(comment);
                        comment.Value = tbEnkm2Comment.Text;
                    }
                }
                catch (Exception err)
                {
                    string nodeText = treeViewObject.SelectedNode.ToString();
                }
                try
                {
                    // Named child access returns the first "common" element under the root.
                    doc["enkmConfig"]["common"].Attributes["timeout"].Value = nudTimeoutEnkm2.Value.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute timeout = doc.CreateAttribute("timeout");
                    timeout = doc["enkmConfig"]["common"].Attributes.Append(timeout);
                    timeout.Value = nudTimeoutEnkm2.Value.ToString();
                }

                try
                {
                    doc["enkmConfig"]["common"].Attributes["type"].Value = cmbTypeEnkm2.SelectedItem.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute type = doc.CreateAttribute("type");
                    type = doc["enkmConfig"]["common"].Attributes.Append(type);
                    type.Value = cmbTypeEnkm2.SelectedItem.ToString();
                }
                try
                {
                    doc["enkmConfig"]["common"].Attributes["timeRefresh"].Value = nudTimeRefreshEnkm2.Value.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute timeRefresh = doc.CreateAttribute("timeRefresh");
                    timeRefresh = doc["enkmConfig"]["common"].Attributes.Append(timeRefresh);
                    timeRefresh.Value = nudTimeRefreshEnkm2.Value.ToString();
                }
                //Для суммерного времени
                try
                {
                    // bool.ToString stores "True" or "False" with a capital letter here, while
                    // other flags in this method are lowercased.
                    doc["enkmConfig"]["common"].Attributes["dayLight"].Value = chbSummerTimeEnkm2.Checked.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute dayLight = doc.CreateAttribute("dayLight");
                    dayLight = doc["enkmConfig"]["common"].Attributes.Append(dayLight);
                    dayLight.Value = chbSummerTimeEnkm2.Checked.ToString();
                }
                //---
                // When no baud rate is selected, the stored value is left as it is.
                if (cmbChanBaudRate.SelectedItem != null)
                try
                {
                    doc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value = cmbChanBaudRate.SelectedItem.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute baudrateGsm = doc.CreateAttribute("baudrateGsm");
                    baudrateGsm = doc["enkmConfig"]["modem"].Attributes.Append(baudrateGsm);
                    baudrateGsm.Value = cmbChanBaudRate.SelectedItem.ToString();
                }
                // These modem attributes have no create fallback and must already exist; otherwise
                // the exception leaves the method before the save.
                doc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value = nudGSMWaitTimeEnkm2.Value.ToString();
                doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value = nudNumAnswerEnkm2.Value.ToString();
                // The reset command is stored one-based: combo index 0 is stored as "1", and no
                // selection (-1) is stored as "0".
                doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value = (cmbDoCommand.SelectedIndex + 1).ToString();
                doc["enkmConfig"]["modem"].Attributes["connectionAnswer"].Value = nudCommandGprsOk.Value.ToString();
                doc["enkmConfig"]["modem"].Attributes["spisokTcpClose"].Value = nudSpisokTcpClose.Value.ToString();
                //---

                doc["enkmConfig"]["commands"].Attributes["amount"].Value = nudMaxCommandEnkm2.Value.ToString();
                // The amounts written here are the same numeric up-down values that set the loop
                // bounds for commands and answers below.
                doc["enkmConfig"]["answers"].Attributes["amount"].Value = nudMaxAnswerEnkm2.Value.ToString();
                try
                {
                    // Any of these five attributes may be missing. The first missing one throws
                    // into the empty catch, so the later ones in this block are left unwritten and
                    // the earlier ones keep their new values.
                    doc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value = nudRingTimeout.Value.ToString();
                    doc["enkmConfig"]["modem"].Attributes["RING_wait_timeout"].Value = nudRingWaitTimeout.Value.ToString();
                    doc["enkmConfig"]["modem"].Attributes["RING_answer"].Value = nudRingAnswer.Value.ToString();
                    doc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value = nudNoCarrierAnswer.Value.ToString();
                    doc["enkmConfig"]["modem"].Attributes["TU_reset_modem"].Value = nudTuResetModem.Value.ToString();
                }
                catch
                {
                }
                //--
                try
                {

                    int j = 0, k = 0;
                    string[] AnswerField = new string[31];
                    // The loop bounds come from the amount controls, not from the element counts.
                    // Child i takes grid row i, so an amount larger than the child count or the
                    // row count throws into the catch below after the earlier rows are written.
                    for (int i = 0; i < Convert.ToInt32(nudMaxCommandEnkm2.Value); i++)
                    {
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["commandNo"].Value = dgvCommandSettingsEnkm2.Rows[j].Cells[0].Value.ToString();
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = dgvCommandSettingsEnkm2.Rows[j].Cells[1].Value.ToString().Replace("\"", "'");
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value = dgvCommandSettingsEnkm2.Rows[j].Cells[3].Value.ToString();
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["length"].Value = dgvCommandSettingsEnkm2.Rows[j].Cells[4].Value.ToString();
                        j++;
                    }
                    for (int i = 0; i < Convert.ToInt32(nudMaxAnswerEnkm2.Value); i++)
                    {
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["answerNo"].Value = dgvAnswerSettingsEnkm2.Rows[k].Cells[0].Value.ToString();
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value = dgvAnswerSettingsEnkm2.Rows[k].Cells[1].Value.ToString().Replace("\"", "'");
                        // In this answer grid, column 0 is the number, 1 the note, 2 the command,
                        // 3 numb, 4 absolut, 5 time and 6 length. This column layout differs from
                        // the one in the version 3.0 routine.
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["time"].Value = dgvAnswerSettingsEnkm2.Rows[k].Cells[5].Value.ToString();
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["command"].Value = dgvAnswerSettingsEnkm2.Rows[k].Cells[2].Value.ToString();
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["numb"].Value = dgvAnswerSettingsEnkm2.Rows[k].Cells[3].Value.ToString();
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["length"].Value = dgvAnswerSettingsEnkm2.Rows[k].Cells[6].Value.ToString();
                        doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["absolut"].Value = dgvAnswerSettingsEnkm2.Rows[k].Cells[4].Value.ToString();
                        k++;
                    }


                }
                catch (Exception)
                {
                    string nodeText = treeViewObject.SelectedNode.ToString();
                    MessageBox.Show("При сохранении настроек команд и ответов модема произошла ошибка");
                }
                //сохранение групп измерений
                string[] VarGroupSett = new string[] { "Текущее" };
                // A group type is stored as its position in this array, so "Масштаб. сумма" is
                // stored as "2". A cell matching no entry leaves the stored type unchanged.
                string[] TypesEnkm2 = new string[] { "ТС", "Дискретная информ.", "Масштаб. сумма", "Инт. сумма" };
                // Group elements beyond the number of grid rows are left untouched. This loop has
                // no handler, so an empty cell throws out of the method and skips the save.
                for (int k = 0; k < doc["enkmConfig"]["groups"].ChildNodes.Count; k++)
                {
                    if (k < dgvGroupSettingsEnkm2.Rows.Count)
                    {
                        // The group number and sign are lowercased, so boolean cell values are
                        // stored as "true" or "false".
                        doc["enkmConfig"]["groups"].ChildNodes[k].Attributes["groupNo"].Value = dgvGroupSettingsEnkm2.Rows[k].Cells[0].Value.ToString().ToLower();
                        doc["enkmConfig"]["groups"].ChildNodes[k].Attributes["note"].Value = dgvGroupSettingsEnkm2.Rows[k].Cells[1].Value.ToString();
                        doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["sign"].Value = dgvGroupSettingsEnkm2.Rows[k].Cells[2].Value.ToString().ToLower();
                        if (dgvGroupSettingsEnkm2.Rows[k].Cells[3].Value != null)
                        {
                            for (int q = 0; q < TypesEnkm2.Length; q++)
                                if (TypesEnkm2[q] == dgvGroupSettingsEnkm2.Rows[k].Cells[3].Value.ToString())
                                    doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["type"].Value = q.ToString();
                        }
                        // Grid columns 6, 7 and 5 map to the relative, limit and absolute adaptive
                        // flags, each lowercased.
                        doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["relAdaptivAlg"].Value = dgvGroupSettingsEnkm2.Rows[k].Cells[6].Value.ToString().ToLower();
                        doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["limAdaptivAlg"].Value = dgvGroupSettingsEnkm2.Rows[k].Cells[7].Value.ToString().ToLower();
                        doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["absAdaptivAlg"].Value = dgvGroupSettingsEnkm2.Rows[k].Cells[5].Value.ToString().ToLower();
                        // fixEnergyTime is set to "false" only when column 9 holds the first
                        // VarGroupSett entry; any other value leaves the attribute as it is.
                        if (dgvGroupSettingsEnkm2.Rows[k].Cells[9].Value.ToString() == VarGroupSett[0])
                            doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["fixEnergyTime"].Value = "false";
                    }
                }
            }
            //---------------------
            else if (treeViewObject.SelectedNode.ImageIndex == 2)
            {

                PanelVisible_Enkm3_1(2, false);
                try
                {
                    string speed = "";
                    for (int row = 0; row < dgvListDeviceInPort.RowCount; row++)
                    {
                        if (dgvListDeviceInPort.Rows[row].Cells[2].Value != null)
                        {
                            if (row == 0)
                            {
                                //Получаем значение скорости из первого устройства, чтобы его с другими сравнить
                                speed = dgvListDeviceInPort.Rows[row].Cells[2].Value.ToString();
                            }
                            else
                            {
                                if (speed != dgvListDeviceInPort.Rows[row].Cells[2].Value.ToString())
                                {
                                    int ff = 105;
                                    break;
                                }
                            }
                        }
                    }

                    // The port's position plus one must equal its portNo. For example, the third
                    // port node (index 2) is updated only if child 2 has portNo "3". On a mismatch
                    // the writes are skipped, but SaveDev still runs.
                    int q = treeViewObject.SelectedNode.Index + 1;
                    if (doc["enkmConfig"]["ports"].ChildNodes[q - 1].Attributes["portNo"].Value == q.ToString())
                    {
                        if (chbPortCutSmallCurrAndVoltage.Enabled == true)
                            doc["enkmConfig"]["ports"].ChildNodes[q - 1].Attributes["volt_curr_cut"].Value = chbPortCutSmallCurrAndVoltage.Checked.ToString().ToLower();
                        if (chbPortFiltrFrequency.Enabled == true)
                            doc["enkmConfig"]["ports"].ChildNodes[q - 1].Attributes["freq_filtr"].Value = chbPortFiltrFrequency.Checked.ToString().ToLower();
                        if (cmbPortBaud.Enabled == true)
                            doc["enkmConfig"]["ports"].ChildNodes[q - 1].Attributes["baudrate"].Value = cmbPortBaud.SelectedItem.ToString();

                    }

                    // clicer is cleared only if SaveDev and the writes before it complete without
                    // an exception.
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
                PanelVisible_Enkm3_1(3, false);
                // Channel nodes follow the port nodes among their siblings, so subtracting the
                // port count gives the channel index. With 4 ports, node index 5 is channel 1.
                int numOfChan = treeViewObject.SelectedNode.Index - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                // channelsMain is removed from the form's controls and then receives the channel
                // index and doc through its BeforeSelect.
                this.Controls.Remove((Control)channelsMain);
                channelsMain.BeforeSelect(numOfChan, doc); //Изменения каналов
                try
                {
                    // The channel element at that position must carry the same channelNo. Only
                    // enabled IEC 104 timer controls are written, and then the IEC 104 settings
                    // object receives doc.
                    if (doc["enkmConfig"]["channels"].ChildNodes[numOfChan].Attributes["channelNo"].Value == numOfChan.ToString())
                    {
                        if (nud104ProtocolTimer1.Enabled == true)
                            doc["enkmConfig"]["channels"].ChildNodes[numOfChan]["protocol104"].Attributes["timer1"].Value = nud104ProtocolTimer1.Value.ToString();
                        if (nud104ProtocolTimer2.Enabled == true)
                            doc["enkmConfig"]["channels"].ChildNodes[numOfChan]["protocol104"].Attributes["timer2"].Value = nud104ProtocolTimer2.Value.ToString();
                        if (nud104ProtocolTimer3.Enabled == true)
                            doc["enkmConfig"]["channels"].ChildNodes[numOfChan]["protocol104"].Attributes["timer3"].Value = nud104ProtocolTimer3.Value.ToString();
                        if (nud104ProtocolMaxNumbrOfMessage.Enabled == true)
                            doc["enkmConfig"]["channels"].ChildNodes[numOfChan]["protocol104"].Attributes["maxNumbrOfMessage"].Value = nud104ProtocolMaxNumbrOfMessage.Value.ToString();
                        if (nud104ProtocolNumbrOfUnconMessage.Enabled == true)
                            doc["enkmConfig"]["channels"].ChildNodes[numOfChan]["protocol104"].Attributes["numbrOfUnconMessage"].Value = nud104ProtocolNumbrOfUnconMessage.Value.ToString();
                        channel_IEC104_Settings.BeforeSelect(numOfChan, doc);
                    }

                }
                catch (Exception e)
                {
                    MessageBox.Show("Ошибка сохранения каналов");
                }
            }

            else if (treeViewObject.SelectedNode.ImageIndex == 4)
            {
                PanelVisible_Enkm3_1(4, false);
                if (treeViewObject.SelectedNode.Text == "Алгоритмы")
                {
                    try
                    {
                        // The parent is the channel node, so parent index + 1 minus the port count
                        // gives a one-based channel number, and t104 - 1 indexes the channel
                        // elements. With 4 ports and parent index 5, t104 is 2 and channel element
                        // 1 is used.
                        int t104 = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                        if (chbChanOptimizAdaptAlgForTS.Enabled == true)
                            doc["enkmConfig"]["channels"].ChildNodes[t104 - 1]["header"].Attributes["enableSuperAdaptiv"].Value = chbChanOptimizAdaptAlgForTS.Checked.ToString().ToLower();
                        else doc["enkmConfig"]["channels"].ChildNodes[t104 - 1]["header"].Attributes["enableSuperAdaptiv"].Value = "false";
                        // Each group holds a per-channel config. Item q of each checked list box
                        // corresponds to group q, so the lists must have at least as many items as
                        // there are groups.
                        for (int q = 0; q < doc["enkmConfig"]["groups"].ChildNodes.Count; q++)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[q]["channels"].ChildNodes[t104 - 1]["config"]["adaptivAlg"].Attributes["enabled"].Value = chListBoxChanAdaptAlg.GetItemChecked(q).ToString().ToLower();
                            doc["enkmConfig"]["groups"].ChildNodes[q]["channels"].ChildNodes[t104 - 1]["config"]["periodicAlg"].Attributes["enabled"].Value = chListBoxChanPeriodAlg.GetItemChecked(q).ToString().ToLower();
                            doc["enkmConfig"]["groups"].ChildNodes[q]["channels"].ChildNodes[t104 - 1]["config"]["backgndAlg"].Attributes["enabled"].Value = chListBoxChanFonScanAlg.GetItemChecked(q).ToString().ToLower();
                        }

                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Ошибка сохранения настроек алгоритмов");
                    }
                }

                if (treeViewObject.SelectedNode.Text == "Команды 100/101")
                {
                    try
                    {
                        // The 100 command settings are saved before the 101 settings; if the first
                        // call throws, the second does not run.
                        ChanListGroupFor100CommandSave();
                        ChanListGroupFor101CommandSave();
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
                        int t104 = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                        // Row x of the table corresponds to group x, so the grid needs at least as
                        // many rows as there are groups.
                        for (int x = 0; x < doc["enkmConfig"]["groups"].ChildNodes.Count; x++)
                        {
                            string bbr = dgvChanTable.Rows[x].HeaderCell.Value.ToString();
                            decimal bb = 1;

                            doc["enkmConfig"]["groups"].ChildNodes[x]["channels"].ChildNodes[t104 - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value = dgvChanTable.Rows[x].Cells[0].Value.ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[x]["channels"].ChildNodes[t104 - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value = dgvChanTable.Rows[x].Cells[1].Value.ToString();
                            // The cell is converted to decimal, divided by 1, and rounded by
                            // Convert.ToInt32 to the nearest integer with ties to even: 2.5 gives
                            // "2" and 3.5 gives "4".
                            doc["enkmConfig"]["groups"].ChildNodes[x]["channels"].ChildNodes[t104 - 1]["config"]["adaptivAlg"].Attributes["deltaAbs"].Value = (Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[x].Cells[2].Value) / bb)).ToString();
                            // The relative delta percentage is passed through PercentToPopugai
                            // with the flag true, and that result is what gets stored.
                            doc["enkmConfig"]["groups"].ChildNodes[x]["channels"].ChildNodes[t104 - 1]["config"]["adaptivAlg"].Attributes["deltaRel"].Value = PercentToPopugai(Convert.ToDecimal(dgvChanTable.Rows[x].Cells[3].Value), true).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[x]["channels"].ChildNodes[t104 - 1]["config"]["adaptivAlg"]["bounds"].Attributes["upper"].Value = (Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[x].Cells[4].Value) / bb)).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[x]["channels"].ChildNodes[t104 - 1]["config"]["adaptivAlg"]["bounds"].Attributes["lower"].Value = (Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[x].Cells[5].Value) / bb)).ToString();
                        }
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
                        // Passes the parent index and the current cell's column and row of
                        // dgvChanSetting to cellendedit6, then resets the stored coordinates to
                        // -1.
                        cellendedit6(treeViewObject.SelectedNode.Parent.Index, dgvChanSetting.CurrentCellAddress.X, dgvChanSetting.CurrentCellAddress.Y);
                        X_coord = -1;
                        Y_coord = -1;
                    }
                    catch
                    {
                        MessageBox.Show("Ошибка сохранения настроек блоков данных");
                    }
                }
            }
            // The document is saved to the given path after any branch, unless an exception
            // outside the handled blocks has already left the method.
            doc.Save(PathENKM);
            this.Cursor = Cursors.Arrow;
        }
        #endregion
    }
}
