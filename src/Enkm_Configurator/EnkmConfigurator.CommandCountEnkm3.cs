/*
 * Keeps the command and answer grids on the form in step with the in-memory XML document doc as
 * the user changes command and answer counts. The count handlers trim rows from the end of
 * dgvCommandSettingsEnkm3 and the matching command elements under enkmConfig/commands. They then
 * append rows with default values and mirror each new row as a new XML element, so grid row i and
 * XML child i stay the same command. The answer-count handler does the same with the state
 * elements under the current command's state_sockets, and the cell-value handlers copy an answer's
 * text from dgvAnswerSettingsEnkm3 into the answer grid. SelectionChanged handlers are detached
 * while rows are added, removed or selected in code, then called once by hand. References from
 * modem/resetCommand and from programming_Wismo are pulled back within the new command count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml; // Для работы с XML
using System.Drawing;
using NumericUpDownGridEditControl;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// Событие при изменении выделения в dataGridView "dgvComandSettingAdditionalEnkm3"
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void dgvComandSettingAdditionalEnkm3_3_SelectionChanged(object sender, EventArgs e)
        {
            // Runs whenever the answer grid's current row moves; with no current row, for example
            // after the grid is cleared, the answer settings group box is disabled instead of
            // showing values left over from an earlier row.
            if (dgvComandSettingAdditionalEnkm3.CurrentRow != null)
            {
                String[] VersionPo = doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.');
                // The cast to Byte keeps only the low eight bits of the index, so this lookup
                // relies on the grid holding fewer than 256 rows.
                Byte indexRow = (Byte)dgvComandSettingAdditionalEnkm3.CurrentRow.Index;
                // Loads the row's new GPRS state and time to next command into the editors below
                // the grid. Convert turns a null cell into 0, and text outside the Byte or UInt16
                // range throws OverflowException. A value outside a NumericUpDown's
                // Minimum..Maximum throws ArgumentOutOfRangeException.
                nudCommandNewStateGPRS.Value = Convert.ToByte((dgvComandSettingAdditionalEnkm3.Rows[indexRow].Cells["dgCommandNewStateGPRSEnkm3"].Value));
                nudCommandTimeoutToNextCommand.Value = Convert.ToUInt16((dgvComandSettingAdditionalEnkm3.Rows[indexRow].Cells["dgCommandTimeToNextCommandEnkm3"].Value));

                gbAnswerSettingsEnkm3.Enabled = true;
            }
            else
                gbAnswerSettingsEnkm3.Enabled = false;
        }
        /// <summary>
        /// Событие при изменении "значения" в ячейке в dataGridView "dgvComandSettingAdditionalEnkm3"
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void dgvComandSettingAdditionalEnkm3_3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the answer-number column matter here. Any other column, including the
            // description cell this handler writes itself, falls through without work, which stops
            // that write from looping back into the lookup.
            if (dgvComandSettingAdditionalEnkm3.Columns[e.ColumnIndex] == dgvComandSettingAdditionalEnkm3.Columns["dgCommandNumAnswerEnkm3"])
            {
                // Runs only while the command grid has a current cell, so no answer text is looked
                // up while no command is selected.
                if (dgvCommandSettingsEnkm3.CurrentCell != null)
                {
                    // Answer numbers are 1-based, so 0 leaves the description untouched; an empty
                    // cell is read by Convert as 0 and is skipped the same way.
                    if (Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value) > 0)
                    {
                        // Number n reads row n-1 of dgvAnswerSettingsEnkm3. A number above the
                        // answer count is replaced by the count; that assignment raises
                        // CellValueChanged again, and the nested call copies the last answer's
                        // text. Example: with 3 answers, typing 5 sets the cell to "3" and the
                        // nested call reads row index 2. With no answers the cell becomes "0", and
                        // the nested call stops at the zero check.
                        if (Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value) <= dgvAnswerSettingsEnkm3.Rows.Count)
                            dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandAnswerDescriptionEnkm3"].Value
                          = dgvAnswerSettingsEnkm3.Rows[Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value) - 1].Cells["dgAnswerValueEnkm3"].Value.ToString();
                        else
                            dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value
                          = dgvAnswerSettingsEnkm3.Rows.Count.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same logic as dgvComandSettingAdditionalEnkm3_3_CellValueChanged: ignore other columns,
        /// require a current command cell, use a 1-based lookup and clamp to the answer count. A
        /// change to the rules in one of the two generally has to be repeated in the other.
        /// </summary>
        private void dgvComandSettingAdditionalEnkm3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvComandSettingAdditionalEnkm3.Columns[e.ColumnIndex] == dgvComandSettingAdditionalEnkm3.Columns["dgCommandNumAnswerEnkm3"])
            {
                if (dgvCommandSettingsEnkm3.CurrentCell != null)
                {
                    if (Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value) > 0)
                    {
                        // As above, the clamp assignment raises CellValueChanged again, and the
                        // nested call then copies the text of the answer at the clamped number.
                        if (Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value) <= dgvAnswerSettingsEnkm3.Rows.Count)
                            dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandAnswerDescriptionEnkm3"].Value
                                = dgvAnswerSettingsEnkm3.Rows[Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value) - 1].Cells["dgAnswerValueEnkm3"].Value.ToString();
                        else
                            dgvComandSettingAdditionalEnkm3.Rows[e.RowIndex].Cells["dgCommandNumAnswerEnkm3"].Value
                          = dgvAnswerSettingsEnkm3.Rows.Count.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Событие при изменении "значения" в элементе управления "nudCommandCountEnkm3"        
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void nudCommandCountEnkm3_ValueChanged(Object sender, EventArgs e)
        {
            // Shrinks the command grid from the end so the rows that remain keep their 1-based
            // ids. SelectionChanged is detached around each removal, because removing the current
            // row moves the selection and the handler would otherwise run while the grid and the
            // XML hold different counts.
            while (dgvCommandSettingsEnkm3.RowCount > nudCommandCountEnkm3.Value)
            {
                dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_SelectionChanged;
                dgvCommandSettingsEnkm3.Rows.RemoveAt(dgvCommandSettingsEnkm3.RowCount - 1);
                dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_SelectionChanged;
            }

            // XML command elements are trimmed from the end in step with the grid, so grid row i
            // and child node i stay the same command. Example: lowering the count from 5 to 3
            // removes grid rows 5 and 4 and the last two command elements.
            while (doc["enkmConfig"]["commands"].ChildNodes.Count > nudCommandCountEnkm3.Value)//удаление комманд
            {
                doc["enkmConfig"]["commands"].RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[doc["enkmConfig"]["commands"].ChildNodes.Count - 1]);
            }

            // Each new row gets a 1-based id equal to the new row count, a default name, a length
            // taken from that text, an empty grey read-only sockets cell, reset count "0", time
            // "10" and an unchecked filter box.
            while (dgvCommandSettingsEnkm3.RowCount < nudCommandCountEnkm3.Value)
            {
                DataGridViewRow dgRow = new DataGridViewRow();
                // The header shows the 1-based number the row will have once it is added, which is
                // the current count plus one.
                dgRow.HeaderCell.Value = (dgvCommandSettingsEnkm3.RowCount + 1).ToString();
                dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_SelectionChanged;
                dgvCommandSettingsEnkm3.Rows.Add(dgRow);
                // RowCount already includes the new row here, so RowCount - 1 addresses it and
                // RowCount itself is its 1-based id.
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandIdEnkm3"].Value = dgvCommandSettingsEnkm3.RowCount.ToString();
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandValueEnkm3"].Value = "Command №" + dgvCommandSettingsEnkm3.RowCount.ToString();
                // Length is the character count of the text in column index 2, stored as a string;
                // if that column holds the default name "Command №3", the result is "10".
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandLengthEnkm3"].Value = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells[2].Value.ToString().Length.ToString();
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandSocketsEnkm3"].Value = "";
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandCountToResetEnkm3"].Value = "0";
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandTimeEnkm3"].Value = "10";
                // The filter box starts unchecked; below it is written to XML through Boolean and
                // Byte as "0" or "1".
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandsFiltrSocketsEnkm3"].Value = false;
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandsFiltrSocketsEnkm3"].ToolTipText
                    = "Опция показывает на какие сокеты распространяется ответ";
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandSocketsEnkm3"].Style.BackColor = Color.LightGray;
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandSocketsEnkm3"].ReadOnly = true;
                // Reattached only after every cell of the new row is filled, so the handler never
                // runs against a row whose cells are still null.
                dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_SelectionChanged;
                // Добавление в xml
                XmlElement command_tag = doc.CreateElement("command"); // создаем новый узел
                // The attributes and the state_sockets element are created unattached here; each
                // is appended to the new command element below.
                XmlAttribute command_attribut_id = doc.CreateAttribute("commandNo");
                XmlAttribute command_attribut_length = doc.CreateAttribute("length");
                XmlAttribute command_attribut_note = doc.CreateAttribute("note");               
                XmlAttribute command_attribut_startIndex = doc.CreateAttribute("index_in_command");
                XmlAttribute command_attribut_sockets = doc.CreateAttribute("sockets");
                XmlAttribute command_attribut_countToReset = doc.CreateAttribute("count_to_reset");
                XmlAttribute command_attribut_time = doc.CreateAttribute("time");
                XmlElement command_tag_state_sockets = doc.CreateElement("state_sockets"); // создаем новый узел

                // AppendChild on a node that is already a child removes it and appends it again,
                // so every repeated call leaves the one new command element last under commands
                // and returns it. All attributes therefore land on that single element, in the
                // order written, with values copied from the new row's cells.
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_id).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandIdEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_length).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandLengthEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_note).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandValueEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_startIndex).Value
                    = Convert.ToByte(Convert.ToBoolean(dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandsFiltrSocketsEnkm3"].Value)).ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_sockets).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandSocketsEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_countToReset).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandCountToResetEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_time).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandTimeEnkm3"].Value.ToString();
                // The empty state_sockets child is the container that
                // nudCommandAnswerCountEnkm3_ValueChanged later fills with one state element per
                // answer.
                doc["enkmConfig"]["commands"].AppendChild(command_tag).AppendChild(command_tag_state_sockets); // добавляем созданный узел в документ
            }

            // The reset-command combo is rebuilt from the notes of the commands now in the XML,
            // one item per command in document order, so item index i is command number i+1; an
            // empty note is listed as "Empty".
            cmbDoCommand.Items.Clear();

            try
            {               
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {
                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value == "")
                        cmbDoCommand.Items.Add("Empty");
                    else
                        cmbDoCommand.Items.Add(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value);
                }

                // modem/resetCommand holds a 1-based command number, turned here into a 0-based
                // combo index. Any exception in this block selects the last item instead: a
                // missing note or resetCommand attribute, unparsable text, or an index past the
                // last item. With no items that gives -1, which clears the selection. A stored "0"
                // also gives -1 without an exception.
                cmbDoCommand.SelectedIndex = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value) - 1;
            }
            catch
            {
                cmbDoCommand.SelectedIndex = cmbDoCommand.Items.Count - 1;
            }

            // Keeps the reset command within the command count. Example: with command 5 selected
            // and the count lowered to 3, the index becomes 2 and resetCommand is written as "3";
            // with a count of 0 the index becomes -1 and "0" is written.
            if (cmbDoCommand.SelectedIndex + 1 > nudCommandCountEnkm3.Value)
                cmbDoCommand.SelectedIndex = (Int32)nudCommandCountEnkm3.Value - 1;

            // The XML is always rewritten from the final selection, so the stored reset command
            // matches what the combo shows.
            doc["enkmConfig"]["modem"].SetAttribute("resetCommand", (cmbDoCommand.SelectedIndex + 1).ToString());

            // The last row, either newly added or the new end after trimming, becomes current with
            // the handler detached. The handler is then called once by hand with null arguments,
            // so it must not rely on its EventArgs, and the grid scrolls that row into view. With
            // no commands left the answer grid is cleared, since its rows have no command to
            // belong to.
            if (dgvCommandSettingsEnkm3.RowCount > 0)
            {
                dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_SelectionChanged;
                dgvCommandSettingsEnkm3.CurrentCell = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells[2];
                dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_SelectionChanged;
                dgvCommandSettingsEnkm3_SelectionChanged(this, null);
                dgvCommandSettingsEnkm3.FirstDisplayedScrollingRowIndex = dgvCommandSettingsEnkm3.RowCount - 1;
            }
            else
                dgvComandSettingAdditionalEnkm3.Rows.Clear();

            // Steps under programming_Wismo refer to commands by a 1-based CommandNo, and any
            // grandchild pointing past the new count is reset to "0". Example: with the count
            // lowered to 4, a step with CommandNo "6" becomes "0" while "4" stays. Each grandchild
            // needs a CommandNo attribute whose text Convert.ToByte accepts, 0 to 255.
            for (Int32 i = 0; i < doc["enkmConfig"]["programming_Wismo"].ChildNodes.Count; i++)
            {
                for (Int32 j = 0; j < doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes.Count; j++)
                {
                    if (nudCommandCountEnkm3.Value < Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value))
                        doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value = "0";
                }
            }
        }
        /// <summary>
        /// Narrower variant of nudCommandCountEnkm3_ValueChanged paired with
        /// dgvCommandSettingsEnkm3_3_SelectionChanged. New rows get no sockets or filter cells, new
        /// XML commands get no index_in_command or sockets attribute, and the reset-command combo
        /// keeps its items and is only clamped.
        /// </summary>
        private void nudCommandCountEnkm3_3_ValueChanged(Object sender, EventArgs e)
        {
            // Same end-first trimming as the other variant, with the _3_ selection handler
            // detached around each removal.
            while (dgvCommandSettingsEnkm3.RowCount > nudCommandCountEnkm3.Value)
            {
                dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_3_SelectionChanged;
                dgvCommandSettingsEnkm3.Rows.RemoveAt(dgvCommandSettingsEnkm3.RowCount - 1);
                dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_3_SelectionChanged;
            }

            while (doc["enkmConfig"]["commands"].ChildNodes.Count > nudCommandCountEnkm3.Value)//удаление комманд
            {
                doc["enkmConfig"]["commands"].RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[doc["enkmConfig"]["commands"].ChildNodes.Count - 1]);
            }

            while (dgvCommandSettingsEnkm3.RowCount < nudCommandCountEnkm3.Value)
            {
                DataGridViewRow dgRow = new DataGridViewRow();
                dgRow.HeaderCell.Value = (dgvCommandSettingsEnkm3.RowCount + 1).ToString();
                dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_3_SelectionChanged;
                dgvCommandSettingsEnkm3.Rows.Add(dgRow);
                // As above, RowCount already counts the new row, which gives both its 1-based id
                // and the number in its default name.
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandIdEnkm3"].Value = dgvCommandSettingsEnkm3.RowCount.ToString();
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandValueEnkm3"].Value = "Command №" + dgvCommandSettingsEnkm3.RowCount.ToString();
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandLengthEnkm3"].Value = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells[2].Value.ToString().Length.ToString();
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandCountToResetEnkm3"].Value = "0";
                dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandTimeEnkm3"].Value = "10";
                dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_3_SelectionChanged;
                
                // Добавление в xml
                XmlElement command_tag = doc.CreateElement("command"); // создаем новый узел
                XmlAttribute command_attribut_id = doc.CreateAttribute("commandNo");
                XmlAttribute command_attribut_length = doc.CreateAttribute("length");
                XmlAttribute command_attribut_note = doc.CreateAttribute("note");               
                XmlAttribute command_attribut_countToReset = doc.CreateAttribute("count_to_reset");
                XmlAttribute command_attribut_time = doc.CreateAttribute("time");
                XmlElement command_tag_state_sockets = doc.CreateElement("state_sockets"); // создаем новый узел
                // Repeated AppendChild calls move the same new element back to the end each time,
                // so all five attributes collect on one command element.
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_id).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandIdEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_length).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandLengthEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_note).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandValueEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_countToReset).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandCountToResetEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).Attributes.Append(command_attribut_time).Value
                    = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells["dgCommandTimeEnkm3"].Value.ToString();
                doc["enkmConfig"]["commands"].AppendChild(command_tag).AppendChild(command_tag_state_sockets); // добавляем созданный узел в документ
            }

            // Only an index past the new count is pulled back to the last command; an unset combo
            // at -1 is written as resetCommand "0".
            if (cmbDoCommand.SelectedIndex + 1 > nudCommandCountEnkm3.Value)
                cmbDoCommand.SelectedIndex = (Int32)nudCommandCountEnkm3.Value - 1;

            doc["enkmConfig"]["modem"].SetAttribute("resetCommand", (cmbDoCommand.SelectedIndex + 1).ToString());

            // Selects and scrolls to the last row and calls the _3_ handler once by hand with null
            // arguments, or clears the answer grid when no commands remain.
            if (dgvCommandSettingsEnkm3.RowCount > 0)
            {
                dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_3_SelectionChanged;
                dgvCommandSettingsEnkm3.CurrentCell = dgvCommandSettingsEnkm3.Rows[dgvCommandSettingsEnkm3.RowCount - 1].Cells[2];
                dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_3_SelectionChanged;
                dgvCommandSettingsEnkm3_3_SelectionChanged(this, null);
                dgvCommandSettingsEnkm3.FirstDisplayedScrollingRowIndex = dgvCommandSettingsEnkm3.RowCount - 1;
            }
            else
                dgvComandSettingAdditionalEnkm3.Rows.Clear();

            // Same reset of out-of-range CommandNo references as in the other variant.
            for (Int32 i = 0; i < doc["enkmConfig"]["programming_Wismo"].ChildNodes.Count; i++)
            {
                for (Int32 j = 0; j < doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes.Count; j++)
                {
                    if (nudCommandCountEnkm3.Value < Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value))
                        doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value = "0";
                }
            }
        }
        /// <summary>
        /// Событие при изменении "значения" в элементе управления "nudCommandAnswerCountEnkm3"
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Параметры события</param>
        private void nudCommandAnswerCountEnkm3_ValueChanged(Object sender, EventArgs e)
        {

            // Answer rows belong to the current command; with no current command nothing is added
            // or removed, and only the final selection step below runs.
            if (dgvCommandSettingsEnkm3.CurrentRow != null)
            {
                // Trims answer rows from the end. Unlike the command grid, the answer grid's
                // SelectionChanged stays attached during these removals.
                while (dgvComandSettingAdditionalEnkm3.RowCount > nudCommandAnswerCountEnkm3.Value)
                {
                    dgvComandSettingAdditionalEnkm3.Rows.RemoveAt(dgvComandSettingAdditionalEnkm3.RowCount - 1);
                }

                // The command's state elements are found through the grid's current row index,
                // which relies on grid row i and commands child i being the same command; they are
                // trimmed from the end to match the answer count.
                while (doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].ChildNodes.Count > nudCommandAnswerCountEnkm3.Value)
                {
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].ChildNodes[doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].ChildNodes.Count - 1]);
                }

                // Each new answer row gets the parent command's row index, answer number 1, both
                // times at 10, and every GPRS, socket and index104 field at 0.
                while (dgvComandSettingAdditionalEnkm3.RowCount < nudCommandAnswerCountEnkm3.Value)
                {
                    DataGridViewRow dgRow = new DataGridViewRow();
                    dgRow.HeaderCell.Value = (dgvComandSettingAdditionalEnkm3.RowCount + 1).ToString();
                    // The answer grid's handler is detached while the row is added and its cells
                    // are filled, so it does not read a row whose cells are still empty.
                    dgvComandSettingAdditionalEnkm3.SelectionChanged -= dgvComandSettingAdditionalEnkm3_SelectionChanged;
                    dgvComandSettingAdditionalEnkm3.Rows.Add(dgRow);
                    // The parent id is the zero-based grid index, while command ids in
                    // dgCommandIdEnkm3 are 1-based, so the first command's answers hold "0".
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandIdParentEnkm3"].Value = dgvCommandSettingsEnkm3.CurrentRow.Index.ToString();
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNumAnswerEnkm3"].Value = "1";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandTimeToNextCommandEnkm3"].Value = "10";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandTimeSocketStopEnkm3"].Value = "10";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewStateGPRSEnkm3"].Value = "0";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewStateGPRSactualEnkm3"].Value = "0";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNeStateSocketEnkm3"].Value = "0";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNeStateSocketActualEnkm3"].Value = "0";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandSelectSocketEnkm3"].Value = "0";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewIndex104Enkm3"].Value = "0";
                    dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewIndex104actualEnkm3"].Value = "0";
                    dgvComandSettingAdditionalEnkm3.SelectionChanged += dgvComandSettingAdditionalEnkm3_SelectionChanged;

                    // Добавление в xml
                    XmlElement state_tag = doc.CreateElement("state"); // создаем новый узел
                    XmlAttribute state_num_answer = doc.CreateAttribute("num_answer");
                    XmlAttribute state_time_to_next_command = doc.CreateAttribute("time_to_next_command");
                    XmlAttribute state_time_socket_stop = doc.CreateAttribute("time_soket_stop");
                    XmlAttribute state_new_state_GPRS = doc.CreateAttribute("new_state_GPRS");
                    XmlAttribute state_new_state_GPRS_actual = doc.CreateAttribute("new_state_GPRS_actual");
                    XmlAttribute state_new_state_sockets = doc.CreateAttribute("new_state_sokets");
                    XmlAttribute state_new_state_sockets_actual = doc.CreateAttribute("new_state_sockets_actual");
                    XmlAttribute state_select_sockets = doc.CreateAttribute("select_sokets");
                    XmlAttribute state_new_index104_state = doc.CreateAttribute("new_index104");
                    XmlAttribute state_new_index104_state_actual = doc.CreateAttribute("new_index104_actual");

                    // Each new state element gets ten attributes copied from the new row's cells.
                    // As with commands, repeated AppendChild keeps the same element last under
                    // state_sockets, so all the attributes land on that one element.
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_num_answer).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNumAnswerEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_time_to_next_command).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandTimeToNextCommandEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_time_socket_stop).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandTimeSocketStopEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_new_state_GPRS).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewStateGPRSEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_new_state_GPRS_actual).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewStateGPRSactualEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_new_state_sockets).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNeStateSocketEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_new_state_sockets_actual).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNeStateSocketActualEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_select_sockets).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandSelectSocketEnkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_new_index104_state).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewIndex104Enkm3"].Value.ToString();
                    doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].AppendChild(state_tag).Attributes.Append(state_new_index104_state_actual).Value 
                        = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewIndex104actualEnkm3"].Value.ToString();
                }
            }

            // Runs whether or not a command is current. The last answer row becomes current with
            // the handler detached, the handler is called once by hand with null arguments, and
            // the grid scrolls to that row; with no answer rows the answer settings group box is
            // disabled.
            if (dgvComandSettingAdditionalEnkm3.RowCount > 0)
            {
                dgvComandSettingAdditionalEnkm3.SelectionChanged -= dgvComandSettingAdditionalEnkm3_SelectionChanged;
                dgvComandSettingAdditionalEnkm3.CurrentCell = dgvComandSettingAdditionalEnkm3.Rows[dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells[2];
                dgvComandSettingAdditionalEnkm3.SelectionChanged += dgvComandSettingAdditionalEnkm3_SelectionChanged;
                dgvComandSettingAdditionalEnkm3_SelectionChanged(this, null);
                dgvComandSettingAdditionalEnkm3.FirstDisplayedScrollingRowIndex = dgvComandSettingAdditionalEnkm3.RowCount - 1;
            }
            else
                gbAnswerSettingsEnkm3.Enabled = false;
        }
    }
}
