/*
 * Keeps the loaded XML configuration in `doc` in step with the channel settings grid and with two
 * pairs of a checked list and a group combo. Every method finds the channel the same way: it takes
 * the tree node selected under the channel, and subtracts the number of `ports` child nodes from
 * its parent's 1-based position. In `dgvChanSetting`, a cell's column picks a group type and its
 * row picks one setting. Selecting or changing a cell fills `dgvChanSettingOneType` with one row
 * per group of that type, read from the XML or filled with positional defaults. `cellendedit6`
 * writes that detail grid back when the current cell changes or becomes dirty, before the grid is
 * rebuilt, using the previous cell kept in `X_coord`/`Y_coord`. The two save methods add or remove
 * `group` entries in the `query100`/`query101` lists, keep them sorted by `groupNo`, and set the
 * shared `request_100_101` enabled flag.
 */
#region namespaces
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Security.Cryptography;
#endregion

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        //————Таблица - Блоки данных

        /// <summary>
        /// Сохраняет значения
        /// </summary>
        private void ChanListGroupFor100CommandSave()
        {
            // Does nothing when the checked list is empty or no entry is chosen in the combo. The
            // combo's SelectedIndex itself is the `groupNo` written to the XML, so the order of
            // the combo items defines the group numbering.
            if ((chListBoxChan100Command.Items.Count != 0) && (cmbChanListGroupFor100Command.SelectedIndex != -1))
            {
                // Channel number counted from 1. The top-level tree nodes begin with one node per
                // port, so subtracting the port count from the parent's 1-based position gives the
                // channel. For example, with 3 ports and the parent at index 4, i = 4 + 1 − 3 = 2,
                // which addresses `channels.ChildNodes[1]` below.
                int i = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                // y is the index of the group element whose `note` matches the current list item.
                // It is not reset per item, so an item with no matching note reuses the group
                // found for the previous item (group 0 on the first item).
                int y = 0;
                //  Получение номера выбранного канала от 1
                for (int j = 0; j < chListBoxChan100Command.Items.Count; j++)
                {
                    // Linear search by the `note` attribute. The first match wins, so groups with
                    // duplicate notes always resolve to the earliest one in document order.
                    for (int k = 0; k < doc["enkmConfig"]["groups"].ChildNodes.Count; k++)
                    {
                        if (chListBoxChan100Command.Items[j].ToString() == doc["enkmConfig"]["groups"].ChildNodes[k].Attributes["note"].Value)
                        {
                            // The break stops at the first matching group, so later groups with
                            // the same note are never touched by this item.
                            y = k;
                            break;
                        }
                    }

                    //  Сам алгоритм построения дерева
                    if (chListBoxChan100Command.GetItemChecked(j))
                    {
                        // Declared outside the loop so that, after the loop, it shows whether a
                        // match was found. It equals the child count only when no existing `group`
                        // element carries the selected `groupNo`.
                        int index = 0;
                        for (index = 0; index < doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes.Count; index++)
                        {
                            // `groupNo` is parsed with Convert.ToInt32 and compared numerically
                            // with SelectedIndex. A `group` element without that attribute makes
                            // `.Value` throw here, and nothing in this method catches it.
                            if (cmbChanListGroupFor100Command.SelectedIndex == Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes[index].Attributes["groupNo"].Value))
                            {
                                break;
                            }
                        }
                        // Checked but not yet present: add it. Already present: nothing happens,
                        // so checking an item a second time never creates a duplicate entry.
                        if (index == doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes.Count)
                        {
                            // Builds `<group groupNo="N"/>`. Attributes.Append returns the
                            // attribute it added, which lets the chained call below set its value
                            // in one statement.
                            XmlElement psRequest = doc.CreateElement("group");
                            XmlAttribute psRequestType = doc.CreateAttribute("groupNo");
                            doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].AppendChild(psRequest).Attributes.Append(psRequestType).Value = cmbChanListGroupFor100Command.SelectedIndex.ToString();
                            // Keeps the list in ascending `groupNo` order, provided it already
                            // was. The new element is appended last, then moved before the first
                            // child with a larger number. Example: children 1, 4 and selected 2
                            // give 1, 4, 2 after the append; at n = 1, 4 > 2, so the last node
                            // moves before it, giving 1, 2, 4. If no child is larger, the new
                            // element stays at the end.
                            for (int n = 0; n < doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes.Count; n++)
                            {
                                if (Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes[n].Attributes["groupNo"].Value) > cmbChanListGroupFor100Command.SelectedIndex)
                                {
                                    // The reference to the last child (the one just appended) is
                                    // taken before RemoveChild. The Count − 1 index is recomputed
                                    // from the live ChildNodes list and would name a different
                                    // node after the removal.
                                    XmlNode node = doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes[doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes.Count - 1];
                                    doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes[doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes.Count - 1]);
                                    // ChildNodes[n] still names the same larger node after the
                                    // last child is removed. n can never be the last index,
                                    // because the appended node's own `groupNo` equals
                                    // SelectedIndex and is not larger.
                                    doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].InsertBefore(node, doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes[n]);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unchecked: removes only the first element whose `groupNo` equals the
                        // selection. If no such element exists, the list is left unchanged.
                        for (int n = 0; n < doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes.Count; n++)
                        {
                            if (cmbChanListGroupFor100Command.SelectedIndex == Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes[n].Attributes["groupNo"].Value))
                            {
                                doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].ChildNodes[n]);
                                break;
                            }
                        }
                    }
                    // Runs for every list item, checked or not. Each processed group's flag is
                    // therefore "1" while either query list of this channel has at least one
                    // entry, and "0" once both are empty.
                    if (doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].HasChildNodes || doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].HasChildNodes)
                    {
                        // The XmlNode string indexer returns null when `config` has no
                        // `request_100_101` child. `.Attributes` then throws, and the catch
                        // creates the element with the flag.
                        try
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"]["request_100_101"].Attributes["enabled"].Value = "1";
                        }
                        catch
                        {
                            // Creates `<request_100_101 enabled="1"/>` under `config`. The element
                            // appears the first time a list for this channel gets an entry.
                            XmlElement psRequest = doc.CreateElement("request_100_101");
                            XmlAttribute psRequestType = doc.CreateAttribute("enabled");
                            doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"].AppendChild(psRequest).Attributes.Append(psRequestType).Value = "1";
                        }
                    }
                    else
                    {
                        // When both lists are empty the element is kept, or created if absent,
                        // with enabled="0" rather than removed.
                        try
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"]["request_100_101"].Attributes["enabled"].Value = "0";
                        }
                        catch
                        {
                            XmlElement psRequest = doc.CreateElement("request_100_101");
                            XmlAttribute psRequestType = doc.CreateAttribute("enabled");
                            doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"].AppendChild(psRequest).Attributes.Append(psRequestType).Value = "0";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the 101 list against whatever SelectedIndex the combo holds at the moment the
        /// click is raised.
        /// </summary>
        private void cmbChanListGroupFor101Command_Click(object sender, EventArgs e)
        {
            ChanListGroupFor101CommandSave();
        }

        /// <summary>
        /// Сохраняет значения
        /// </summary>
        private void ChanListGroupFor101CommandSave()
        {
            // Same guard as the 100 version: an empty list or no selected group number means no
            // change.
            if ((chListBoxChan101Command.Items.Count != 0) && (cmbChanListGroupFor101Command.SelectedIndex != -1))
            {
                // Channel number from 1, derived from the tree selection and the port count as in
                // ChanListGroupFor100CommandSave.
                int i = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                int y = 0;
                //  Получение номера выбранного канала от 1
                for (int j = 0; j < chListBoxChan101Command.Items.Count; j++)
                {
                    for (int k = 0; k < doc["enkmConfig"]["groups"].ChildNodes.Count; k++)
                    {
                        if (chListBoxChan101Command.Items[j].ToString() == doc["enkmConfig"]["groups"].ChildNodes[k].Attributes["note"].Value)
                        {
                            y = k;
                            break;
                        }
                    }

                    // Only groups whose descriptor type is "3" take `query101` entries. Items
                    // mapping to any other type are skipped entirely, including the
                    // `request_100_101` update. In dgvChanSetting_Click, type "3" corresponds to
                    // column 3.
                    if (doc["enkmConfig"]["groups"].ChildNodes[y]["descriptor"].Attributes["type"].Value == "3")
                    {
                        //  Сам алгоритм построения дерева
                        if (chListBoxChan101Command.GetItemChecked(j))
                        {
                            int index = 0;
                            // After the loop, index equals the child count only if no existing
                            // entry has the selected group number.
                            for (index = 0; index < doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes.Count; index++)
                            {
                                if (cmbChanListGroupFor101Command.SelectedIndex == Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes[index].Attributes["groupNo"].Value))
                                {
                                    break;
                                }
                            }
                            // Same sorted insert as for the 100 list: append the new `group`
                            // element, then move it before the first entry with a larger
                            // `groupNo`. If no entry is larger, it stays last.
                            if (index == doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes.Count)
                            {
                                XmlElement psRequest = doc.CreateElement("group");
                                XmlAttribute psRequestType = doc.CreateAttribute("groupNo");
                                doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].AppendChild(psRequest).Attributes.Append(psRequestType).Value = cmbChanListGroupFor101Command.SelectedIndex.ToString();
                                for (int n = 0; n < doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes.Count; n++)
                                {
                                    if (Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes[n].Attributes["groupNo"].Value) > cmbChanListGroupFor101Command.SelectedIndex)
                                    {
                                        // The appended node is captured before removal, because
                                        // the Count − 1 expression would point at the previous
                                        // last entry afterwards.
                                        XmlNode node = doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes[doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes.Count - 1];
                                        doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes[doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes.Count - 1]);
                                        doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].InsertBefore(node, doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes[n]);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unchecked: removes the first entry with the selected group number.
                            // If there is none, the list is unchanged.
                            for (int n = 0; n < doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes.Count; n++)
                            {
                                if (cmbChanListGroupFor101Command.SelectedIndex == Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes[n].Attributes["groupNo"].Value))
                                {
                                    doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].ChildNodes[n]);
                                    break;
                                }
                            }
                        }
                        // The flag is shared with the 100 list. Unchecking the last 101 group
                        // leaves it at "1" while `query100` still has entries.
                        if (doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query100"].HasChildNodes || doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["query101"].HasChildNodes)
                        {
                            try
                            {
                                // A missing `request_100_101` element makes this line throw, and
                                // the catch creates it with enabled="1".
                                doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"]["request_100_101"].Attributes["enabled"].Value = "1";
                            }
                            catch
                            {
                                XmlElement psRequest = doc.CreateElement("request_100_101");
                                XmlAttribute psRequestType = doc.CreateAttribute("enabled");
                                doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"].AppendChild(psRequest).Attributes.Append(psRequestType).Value = "1";
                            }
                        }
                        else
                        {
                            try
                            {
                                // A missing `request_100_101` element makes this line throw, and
                                // the catch creates it with enabled="0".
                                doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"]["request_100_101"].Attributes["enabled"].Value = "0";
                            }
                            catch
                            {
                                XmlElement psRequest = doc.CreateElement("request_100_101");
                                XmlAttribute psRequestType = doc.CreateAttribute("enabled");
                                doc["enkmConfig"]["groups"].ChildNodes[y]["channels"].ChildNodes[i - 1]["config"].AppendChild(psRequest).Attributes.Append(psRequestType).Value = "0";
                            }
                        }
                    }
                }
            }
        }

        private void dgvChanSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reloads the detail grid from the XML for the current cell first. The loop below then
            // overwrites the loaded values when the cell holds a shared value.
            dgvChanSetting_Click();
            if (dgvChanSetting.CurrentCell != null)
                if (dgvChanSetting.CurrentCell.Value != null)
                {
                    // A value other than "Свои настройки" is copied into column 0 of every detail
                    // row, so all groups of this column's type show one shared setting. With "Свои
                    // настройки", the per-group values loaded from the XML stay. The copies reach
                    // the XML the next time cellendedit6 runs for this cell.
                    for (int i = 0; i < dgvChanSettingOneType.RowCount; i++)
                    {
                        if (dgvChanSetting.CurrentCell.Value.ToString() != "Свои настройки")
                        {
                            dgvChanSettingOneType.Rows[i].Cells[0].Value = dgvChanSetting.CurrentCell.Value;
                        }
                    }

                    // Sets the button caption to "Для всех " followed by the current column's
                    // header. CurrentCellAddress.X is a valid column here because CurrentCell was
                    // checked for null above.
                    btnChanSettingForAll.Text = "Для всех " + dgvChanSetting.Columns[dgvChanSetting.CurrentCellAddress.X].HeaderText;

                }
        }
        
        /// <summary>
        /// Отображение колонки выбранного канала
        /// </summary>
        private void dgvChanSetting_Click()
        {
            // With no current cell, the detail grid, the info boxes and the item list are all left
            // as they are.
            if (dgvChanSetting.CurrentCell != null)
            {
                // Channel number from 1, the same derivation as in the save methods. It picks
                // `channels.ChildNodes[indexChan - 1]` in every group read below.
                int indexChan = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                string indexType = "";
                try
                {
                    // Any exception from clearing the rows is ignored, and the method goes on to
                    // rebuild the grid.
                    dgvChanSettingOneType.Rows.Clear();
                }
                catch { }
                //  Удаление выпадающего списка
                dgChanSettingCommand.Items.Clear();

                // Assumes every cell of dgvChanSetting is a combo cell. Its Items are the source
                // for the drop-down list of the detail column. A cell of another type would throw
                // InvalidCastException here, outside any try block.
                DataGridViewComboBoxCell cellCombo = (DataGridViewComboBoxCell)dgvChanSetting.CurrentCell;
                // The column index chooses both the group type string that is compared with each
                // descriptor's `type` attribute and which of the four info group boxes is visible.
                // For columns past 3, indexType stays empty and neither the boxes nor the item
                // list change.
                if (dgvChanSetting.CurrentCellAddress.X == 0)//  Опрос АИТП
                {
                    indexType = "0";
                    gbChanSettingInfo2.Visible = false;
                    gbChanSettingInfo1.Visible = false; ;
                    gbChanSettingInfo4.Visible = false; ;
                    gbChanSettingInfo3.Visible = true;
                    // Copies every combo item. Entries that are not numbers are removed just
                    // below.
                    dgChanSettingCommand.Items.AddRange(cellCombo.Items);
                }
                else if (dgvChanSetting.CurrentCellAddress.X == 1)//   Первичное конфигурирование
                {
                    indexType = "1";
                    gbChanSettingInfo2.Visible = false;
                    gbChanSettingInfo1.Visible = false;
                    gbChanSettingInfo3.Visible = false;
                    gbChanSettingInfo4.Visible = true;
                    dgChanSettingCommand.Items.AddRange(cellCombo.Items);
                }
                else if (dgvChanSetting.CurrentCellAddress.X == 2)//  Опрос НИ
                {
                    indexType = "2";
                    gbChanSettingInfo2.Visible = false;
                    gbChanSettingInfo3.Visible = false;
                    gbChanSettingInfo4.Visible = false;
                    gbChanSettingInfo1.Visible = true;
                    dgChanSettingCommand.Items.AddRange(cellCombo.Items);
                }
                else if (dgvChanSetting.CurrentCellAddress.X == 3)//  Оперативное конфигурирование
                {
                    indexType = "3";
                    gbChanSettingInfo1.Visible = false;
                    gbChanSettingInfo3.Visible = false;
                    gbChanSettingInfo4.Visible = false;
                    gbChanSettingInfo2.Visible = true;
                    dgChanSettingCommand.Items.AddRange(cellCombo.Items);
                }

                // Keeps only entries that convert to Int32, so the detail column offers numeric
                // values only. The loop runs from the end so that RemoveAt never shifts an entry
                // still to be visited. For example, with items "Свои настройки", "1", "5": j = 2
                // and j = 1 are kept, and j = 0 is removed.
                for (int j = dgChanSettingCommand.Items.Count - 1; j >= 0; j--)
                {
                    try
                    {
                        Convert.ToInt32(dgChanSettingCommand.Items[j]);
                    }
                    catch (Exception)
                    {
                        dgChanSettingCommand.Items.RemoveAt(j);
                    }
                }
                // For a null value, no rows are loaded and the detail grid's ReadOnly state is
                // left unchanged, because the assignment below sits inside this block.
                if (dgvChanSetting.CurrentCell.Value != null)
                {
                    try
                    {
                        // The conversion result is thrown away and serves only as a test. A value
                        // that is neither "Свои настройки" nor an integer throws, skips the
                        // loading below and lands in the catch, which reads the value as the
                        // header text of another row. Any other exception raised in this try,
                        // outside the inner try blocks, also ends up in that catch.
                        if (dgvChanSetting.CurrentCell.Value.ToString() != "Свои настройки")
                            Convert.ToInt32(dgvChanSetting.CurrentCell.Value);
                        // Adds one detail row per group whose descriptor type matches the column,
                        // in document order, with the group's note as the header. cellendedit6
                        // relies on this order to pair the j-th row with the j-th matching group.
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                            if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == indexType)
                            {
                                DataGridViewRow dgvrThis = new DataGridViewRow();
                                dgvrThis.HeaderCell.Value = doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["note"].Value;
                                // After this Add, `Rows.Count - 1` in the branches below names the
                                // row just created for this group.
                                dgvChanSettingOneType.Rows.Add(dgvrThis);

                                //  Заполнение блоков данных
                                if (dgvChanSetting.CurrentRow.Index == 4)//  Опрос АИФП
                                {

                                    // Row 4 stores its value in one of two places, chosen by the
                                    // text of the `enkmVersion` attribute before the first dot.
                                    // When that text is "0", the value is the `query100101TI`
                                    // attribute of `config`; otherwise it is the `TI` attribute of
                                    // the `request_100_101` element. cellendedit6 uses the same
                                    // split when writing.
                                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.')[0] == "0")
                                    {
                                        try
                                        {
                                            // A missing `config` element or attribute throws, and
                                            // the catch fills a default chosen by the new row's
                                            // position.
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value =
                                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"].Attributes["query100101TI"].Value;
                                        }
                                        catch
                                        {
                                            // The fallback writes the defaults 1, 5, 11 and 15 by
                                            // row position into the detail grid's new row. Only
                                            // the first four rows get a default.
                                            if (dgvChanSettingOneType.Rows.Count - 1 == 0)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "1";
                                            else if (dgvChanSettingOneType.Rows.Count - 1 == 1)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "5";
                                            else if (dgvChanSettingOneType.Rows.Count - 1 == 2)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "11";
                                            else if (dgvChanSettingOneType.Rows.Count - 1 == 3)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "15";
                                        }
                                    }
                                    else
                                    {
                                        // Reads the per-element form. A `config` element without a
                                        // `request_100_101` child throws, and the row gets a
                                        // positional default.
                                        try
                                        {
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value =
                                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["request_100_101"].Attributes["TI"].Value;
                                        }
                                        catch
                                        {
                                            if (dgvChanSettingOneType.Rows.Count - 1 == 0)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "1";
                                            else if (dgvChanSettingOneType.Rows.Count - 1 == 1)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "5";
                                            else if (dgvChanSettingOneType.Rows.Count - 1 == 2)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "11";
                                            else if (dgvChanSettingOneType.Rows.Count - 1 == 3)
                                                dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "15";
                                        }

                                    }
                                }
                                else if (dgvChanSetting.CurrentRow.Index == 3)//   Первичное конфигурирование
                                {
                                    // Row 3 reads the `queryTI` attribute directly on `config`,
                                    // with no child element in between.
                                    try
                                    {
                                        dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value =
                                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"].Attributes["queryTI"].Value;
                                    }
                                    catch
                                    {
                                        if (dgvChanSettingOneType.Rows.Count - 1 == 0)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "1";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 1)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "5";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 2)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "11";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 3)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "15";
                                    }
                                }
                                else if (dgvChanSetting.CurrentRow.Index == 2)//  Опрос НИ
                                {
                                    // Row 2 reads the `TI` attribute of the `periodicAlg` element
                                    // under `config`. If the element is missing, the row gets the
                                    // positional default.
                                    try
                                    {
                                        dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value =
                                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["periodicAlg"].Attributes["TI"].Value;
                                    }
                                    catch
                                    {
                                        if (dgvChanSettingOneType.Rows.Count - 1 == 0)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "1";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 1)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "5";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 2)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "11";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 3)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "15";
                                    }
                                }
                                else if (dgvChanSetting.CurrentRow.Index == 1)//  Оперативное конфигурирование
                                {
                                    // Row 1 reads the `TI` attribute of the `adaptivAlg` element
                                    // under `config`. If the element is missing, the row gets the
                                    // positional default.
                                    try
                                    {
                                        dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value =
                                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["adaptivAlg"].Attributes["TI"].Value;
                                    }
                                    catch
                                    {
                                        if (dgvChanSettingOneType.Rows.Count - 1 == 0)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "1";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 1)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "5";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 2)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "11";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 3)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "15";
                                    }
                                }
                                else if (dgvChanSetting.CurrentRow.Index == 0)//  Фоновый опрос
                                {
                                    // Row 0 reads the `TI` attribute of the `backgndAlg` element
                                    // under `config`. Rows past index 4 in dgvChanSetting load
                                    // nothing into the new detail row.
                                    try
                                    {
                                        dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value =
                                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["backgndAlg"].Attributes["TI"].Value;
                                    }
                                    catch
                                    {
                                        if (dgvChanSettingOneType.Rows.Count - 1 == 0)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "1";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 1)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "5";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 2)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "11";
                                        else if (dgvChanSettingOneType.Rows.Count - 1 == 3)
                                            dgvChanSettingOneType.Rows[dgvChanSettingOneType.Rows.Count - 1].Cells[0].Value = "15";
                                    }
                                }
                            }

                    }
                    catch (Exception)
                    {
                        //  Решает проблему со свойствами
                        if ((dgvChanSetting.CurrentCell.Value != null) && (dgvChanSetting.CurrentCell.Value.ToString() != "Свои настройки"))
                        {
                            // j counts the rows added during this rebuild and indexes the row to
                            // fill, so it plays the role that `Rows.Count - 1` plays in the try
                            // path.
                            int j = 0;
                            // The original text is kept in str because CurrentCell.Value is
                            // replaced just below. From here on, str decides which setting is read
                            // from the XML, not the current row.
                            string str = dgvChanSetting.CurrentCell.Value.ToString();
                            // Finds the row whose header equals the text and copies that row's
                            // cell from the same column into the current cell. If several headers
                            // match, the last one wins; if none match, the value is unchanged.
                            for (int i = 0; i < dgvChanSetting.RowCount; i++)
                            {
                                if (str == dgvChanSetting.Rows[i].HeaderCell.Value.ToString())
                                {
                                    dgvChanSetting.CurrentCell.Value = dgvChanSetting.Rows[i].Cells[dgvChanSetting.CurrentCellAddress.X].Value;
                                }
                            }


                            // Rebuilds the detail grid from scratch, because the try may have
                            // added rows before it threw.
                            dgvChanSettingOneType.Rows.Clear();
                            dgvChanSetting.CurrentCell.Selected = true;
                            for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                                if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == indexType)
                                {
                                    // Defaults used by row position when the XML lacks the
                                    // setting. Rows past the fourth get no default.
                                    string[] alsTI = { "1", "5", "11", "15" };
                                    // A fresh row per matching group, headed by its note, in the
                                    // same document order that cellendedit6 expects.
                                    DataGridViewRow dgvrThis = new DataGridViewRow();
                                    dgvrThis.HeaderCell.Value = doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["note"].Value;
                                    dgvChanSettingOneType.Rows.Add(dgvrThis);

                                    //  Заполнение блоков данных
                                    if (str == dgvChanSetting.Rows[4].HeaderCell.Value.ToString())//  Опрос АИФП
                                    {
                                        // The setting is chosen by matching str against the
                                        // headers of rows 4 to 0, so the values shown are those of
                                        // the referenced row. Rows[4] is indexed unconditionally,
                                        // so dgvChanSetting needs at least five rows here.
                                        if (doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.')[0] == "0")
                                        {
                                            try
                                            {
                                                dgvChanSettingOneType.Rows[j].Cells[0].Value =
                                                    doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"].Attributes["query100101TI"].Value;
                                            }
                                            catch
                                            {
                                                // When the XML lacks the setting, only the first
                                                // four rows get a default, taken from alsTI by
                                                // position. Rows from the fifth on stay blank.
                                                if (j < alsTI.Length)
                                                    dgvChanSettingOneType.Rows[j].Cells[0].Value = alsTI[j];
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                dgvChanSettingOneType.Rows[j].Cells[0].Value =
                                                    doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["request_100_101"].Attributes["TI"].Value;
                                            }
                                            catch
                                            {
                                                if (j < alsTI.Length)
                                                    dgvChanSettingOneType.Rows[j].Cells[0].Value = alsTI[j];
                                            }
                                        }
                                    }
                                    else if (str == dgvChanSetting.Rows[3].HeaderCell.Value.ToString())//    Первичное конфигурирование
                                    {
                                        // Reads `queryTI` directly on `config` when str names row
                                        // 3.
                                        try
                                        {
                                            dgvChanSettingOneType.Rows[j].Cells[0].Value =
                                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"].Attributes["queryTI"].Value;
                                        }
                                        catch
                                        {
                                            if (j < alsTI.Length)
                                                dgvChanSettingOneType.Rows[j].Cells[0].Value = alsTI[j];
                                        }
                                    }
                                    else if (str == dgvChanSetting.Rows[2].HeaderCell.Value.ToString())//  Опрос НИ
                                    {
                                        // Reads `periodicAlg`/`TI` when str names row 2. A missing
                                        // element gives the positional default.
                                        try
                                        {
                                            dgvChanSettingOneType.Rows[j].Cells[0].Value =
                                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["periodicAlg"].Attributes["TI"].Value;
                                        }
                                        catch
                                        {
                                            if (j < alsTI.Length)
                                                dgvChanSettingOneType.Rows[j].Cells[0].Value = alsTI[j];
                                        }
                                    }
                                    else if (str == dgvChanSetting.Rows[1].HeaderCell.Value.ToString())//  Оперативное конфигурирование
                                    {
                                        // Reads `adaptivAlg`/`TI` when str names row 1. A missing
                                        // element gives the positional default.
                                        try
                                        {
                                            dgvChanSettingOneType.Rows[j].Cells[0].Value =
                                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["adaptivAlg"].Attributes["TI"].Value;
                                        }
                                        catch
                                        {
                                            if (j < alsTI.Length)
                                                dgvChanSettingOneType.Rows[j].Cells[0].Value = alsTI[j];
                                        }
                                    }
                                    else if (str == dgvChanSetting.Rows[0].HeaderCell.Value.ToString())//  Фоновый опрос
                                    {
                                        // Reads `backgndAlg`/`TI` when str names row 0. Text that
                                        // matches no header of rows 0–4 leaves the new row empty.
                                        try
                                        {
                                            dgvChanSettingOneType.Rows[j].Cells[0].Value =
                                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[indexChan - 1]["config"]["backgndAlg"].Attributes["TI"].Value;
                                        }
                                        catch
                                        {
                                            if (j < alsTI.Length)
                                                dgvChanSettingOneType.Rows[j].Cells[0].Value = alsTI[j];
                                        }
                                    }
                                    // Advances only for groups of the matching type, keeping j
                                    // equal to the index of the row just added.
                                    j++;
                                }
                        }
                    }
                    // The detail grid is editable only for "Свои настройки". A shared numeric
                    // value or a reference to another row locks it, because its rows then come
                    // from a single or borrowed setting.
                    if ((dgvChanSetting.CurrentCell.Value != null) && (dgvChanSetting.CurrentCell.Value.ToString() != "Свои настройки"))
                        dgvChanSettingOneType.ReadOnly = true;
                    else
                        dgvChanSettingOneType.ReadOnly = false;
                }
            }
        }



        /// <summary>
        /// X_coord/Y_coord hold the address of the cell being left. They are −1 when there was no
        /// current cell.
        /// </summary>
        private void dgvChanSetting_CurrentCellChanged(object sender, EventArgs e)
        {
            // Saves the detail grid for the cell being left before dgvChanSetting_Click clears and
            // refills it. Reversing the order would write the new cell's rows into the old cell's
            // settings.
            if ((X_coord >= 0) && (Y_coord >= 0))
            {
                cellendedit6(treeViewObject.SelectedNode.Parent.Index, X_coord, Y_coord);
            }
            // CurrentCellAddress.X is −1 when the grid has no current cell, and then nothing is
            // loaded and the caption is left as it is.
            if (dgvChanSetting.CurrentCellAddress.X != -1)
            {
                dgvChanSetting_Click();
                btnChanSettingForAll.Text = "Для всех " + dgvChanSetting.Columns[dgvChanSetting.CurrentCellAddress.X].HeaderText;
            }
            // Stores the new address, including −1 values, so that the next change skips the save
            // when there was no cell.
            X_coord = dgvChanSetting.CurrentCellAddress.X;
            Y_coord = dgvChanSetting.CurrentCellAddress.Y;
        }

        private void dgvChanSetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The dirty state is raised as soon as an entry is picked in the combo cell, before
            // the value is committed.
            if (dgvChanSetting.IsCurrentCellDirty)
            {
                // Saves the detail grid while it still holds the rows for the old value.
                // CommitEdit then commits the new choice right away, so CellValueChanged reloads
                // the rows without waiting for the cell to lose focus.
                cellendedit6(treeViewObject.SelectedNode.Parent.Index, dgvChanSetting.CurrentCellAddress.X, dgvChanSetting.CurrentCellAddress.Y);
                dgvChanSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Writes column 0 of the detail grid back into the XML for the channel selected in the
        /// tree. x picks the group type, y picks the setting, and the j-th detail row goes to the
        /// j-th group of that type in document order. Only existing attributes are set. A missing
        /// element or attribute, a null cell, or fewer rows than groups throws; the catch then
        /// shows a message box, and writes made before the failure stay in the XML.
        /// </summary>
        private void cellendedit6(int Index, int x, int y)
        {
            // Channel number from 1, computed from the tree selection and the port count just like
            // indexChan in dgvChanSetting_Click.
            int X = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
            try
            {
                string indexType = "";
                // Maps the column to the descriptor type string, following the same numbering that
                // dgvChanSetting_Click uses for columns 0–3.
                if (x == 0)
                {
                    indexType = "0";
                }
                else if (x == 1)
                {
                    indexType = "1";
                }
                else if (x == 2)
                {
                    indexType = "2";
                }
                else if (x == 3)
                {
                    indexType = "3";
                }
                int j = 0;
                // With an empty detail grid nothing is written. Without this check, Rows[0] would
                // throw and the error message would be shown.
                if (dgvChanSettingOneType.Rows.Count == 0)
                    return;
                for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                    if (indexType == doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value)
                    {
                        // y maps to the target as follows: 4 goes to `query100101TI` or
                        // `request_100_101`/`TI` according to the version split, 3 to `queryTI`, 2
                        // to `periodicAlg`, 1 to `adaptivAlg` and 0 to `backgndAlg`. This mirrors
                        // the reading done in dgvChanSetting_Click. Any other y writes nothing but
                        // still advances j.
                        if (y == 4)
                        {
                            if (doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.')[0] == "0")
                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[X - 1]["config"].Attributes["query100101TI"].Value = dgvChanSettingOneType.Rows[j].Cells[0].Value.ToString();
                            else
                                doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[X - 1]["config"]["request_100_101"].Attributes["TI"].Value = dgvChanSettingOneType.Rows[j].Cells[0].Value.ToString();
                        }
                        else if (y == 3)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[X - 1]["config"].Attributes["queryTI"].Value = dgvChanSettingOneType.Rows[j].Cells[0].Value.ToString();
                        }
                        else if (y == 2)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[X - 1]["config"]["periodicAlg"].Attributes["TI"].Value = dgvChanSettingOneType.Rows[j].Cells[0].Value.ToString();
                        }
                        else if (y == 1)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[X - 1]["config"]["adaptivAlg"].Attributes["TI"].Value = dgvChanSettingOneType.Rows[j].Cells[0].Value.ToString();
                        }
                        else if (y == 0)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[X - 1]["config"]["backgndAlg"].Attributes["TI"].Value = dgvChanSettingOneType.Rows[j].Cells[0].Value.ToString();
                        }
                        // j advances once per group of the chosen type, in the same order in which
                        // the detail rows were added.
                        j++;
                    }
            }
            catch
            {
                // One message covers every failure in the method, with no detail on which group or
                // row failed.
                MessageBox.Show("Ошибка при сохранении типов блоков данных");
            }
        }

        /// <summary>
        /// Returns 1 if some top-level node of the tree has the label as its text, and 0 otherwise.
        /// </summary>
        private int nameControl(string label)
        {
            // Compares only top-level nodes, using case-sensitive ordinal string equality, and
            // returns at the first match.
            for (int i = 0; i < treeViewObject.Nodes.Count; i++)
            {
                if (treeViewObject.Nodes[i].Text == label)
                    return Convert.ToInt32(1);
            }

            return Convert.ToInt32(0);
        }
    }
}
