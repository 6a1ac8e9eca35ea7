/*
 * Copies command and message settings between the XML document `doc` (its enkmConfig/commands and
 * enkmConfig/messages children) and the grids on the form. The Afterselect methods clear a grid
 * and rebuild it from the XML, one row per child node. The Beforeselect methods write the cells
 * back into the same nodes, matched by position, so row i must still belong to node i when they
 * run. Each step has a plain variant and a 3_3 variant: the 3_3 ones hide the socket and 104
 * controls, set the count spinner and use a smaller attribute set with `new_status`. Any exception
 * is caught and reported in a message box naming the selected tree node.
 */
#region Using directive
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion


namespace Enkm_Configurator
{	
	public partial class EnkmConfigurator : Form
    {
        #region Commands

        /// <summary>
        /// Shows the socket-related columns and controls, then rebuilds the command grid from every
        /// child of enkmConfig/commands, copying the stored length, note, sockets, count_to_reset,
        /// time and index_in_command attributes.
        /// </summary>
        private void CommandAfterselect()
        {
            // Each child node must be an element carrying every attribute read below. A missing
            // attribute or a non-numeric flag throws, and the catch below reports a read error
            // after the grid has been filled only up to the failing row.
            try
            {
                dgCommandSocketsEnkm3.Visible = true;
                dgCommandsFiltrSocketsEnkm3.Visible = true;
                chbCommandNewIndex104.Visible = true;
                chbCommandNewStateSockets.Visible = true;
                nudCommandNewIndex104.Visible = true;
                nudCommandNewStateSockets.Visible = true;
                lblCommandSelectSockets.Visible = true;
                tbCommandSelectSockets.Visible = true;
                // The selection handler is detached while rows are cleared and added, so it does
                // not run against a half-built grid.
                this.dgvCommandSettingsEnkm3.SelectionChanged -= new System.EventHandler(this.dgvCommandSettingsEnkm3_SelectionChanged);
                dgvCommandSettingsEnkm3.Rows.Clear();

                // Row i is built from ChildNodes[i]. CommandBeforeselect relies on this same
                // position to write each row back to its node.
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {
                    DataGridViewRow Row_new = new DataGridViewRow();
                    // The row header shows the command number, which is also stored in the Id
                    // column below.
                    Row_new.HeaderCell.Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["commandNo"].Value;
                    dgvCommandSettingsEnkm3.Rows.Add(Row_new);
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandIdEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["commandNo"].Value.ToString();
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandLengthEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["length"].Value;
                    // Single quotes stored in the XML are shown as double quotes in the grid.
                    // CommandBeforeselect reverses this, so the stored note `SET 'A'` is edited as
                    // `SET "A"`.
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandValueEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Replace("'", "\"");
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandSocketsEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value;
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandCountToResetEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value;
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandTimeEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value;
                    // The flag text is parsed as a byte and then as a bool. "0" gives false, and
                    // "1" up to "255" gives true. Text or a value above 255 throws and lands in
                    // the catch.
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandsFiltrSocketsEnkm3.Name].Value = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value));
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandsFiltrSocketsEnkm3.Name].ToolTipText = "Опция показывает, что команда предназначена для текущего сокета";
                    // The checkbox decides whether the sockets cell can be edited. When checked,
                    // the cell is white and editable. When unchecked, it is grey and read-only.
                    if (Convert.ToBoolean(dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandsFiltrSocketsEnkm3.Name].Value))
                    {
                        dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandSocketsEnkm3.Name].Style.BackColor = Color.White;
                        dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandSocketsEnkm3.Name].ReadOnly = false;
                    }
                    else
                    {
                        dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandSocketsEnkm3.Name].Style.BackColor = Color.LightGray;
                        dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandSocketsEnkm3.Name].ReadOnly = true;
                    }
                }
                // The handler is re-attached only after all rows exist, so the selection change
                // below reaches it with a complete grid.
                this.dgvCommandSettingsEnkm3.SelectionChanged += new System.EventHandler(this.dgvCommandSettingsEnkm3_SelectionChanged);
                // The count is checked because Rows[0] would throw on an empty list.
                if (doc["enkmConfig"]["commands"].ChildNodes.Count > 0)
                {
                    // Deselecting and then selecting row 0 raises SelectionChanged even if the row
                    // was already selected. This makes the detail for the first command load.
                    dgvCommandSettingsEnkm3.Rows[0].Selected = false;
                    dgvCommandSettingsEnkm3.Rows[0].Selected = true;
                }
            }
            catch (Exception)
            {
                // TreeNode.ToString adds a type prefix in front of the node text, so the message
                // shows that prefix together with the name.
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (команды)" + device + ".enkm");
            }
        }

        /// <summary>
        /// The 3_3 command loader hides the socket and filter controls, syncs the count spinner
        /// with the number of command nodes, and fills only the Id, length, value, count_to_reset
        /// and time columns.
        /// </summary>
        private void CommandAfterselect3_3()
        {
            try
            {
                dgCommandSocketsEnkm3.Visible = false;
                dgCommandsFiltrSocketsEnkm3.Visible = false;
                chbCommandNewIndex104.Visible = false;
                chbCommandNewStateSockets.Visible = false;
                nudCommandNewIndex104.Visible = false;
                nudCommandNewStateSockets.Visible = false;
                lblCommandSelectSockets.Visible = false;
                tbCommandSelectSockets.Visible = false;

                // ValueChanged is detached so that setting the spinner from the file does not run
                // the count handler.
                this.nudCommandCountEnkm3.ValueChanged -= new System.EventHandler(this.nudCommandCountEnkm3_3_ValueChanged);
                try
                {
                    // If the commands node is missing, or the count falls outside the spinner's
                    // Minimum/Maximum, the setter or lookup throws. The spinner then falls back to
                    // 0.
                    nudCommandCountEnkm3.Value = Convert.ToInt32(doc["enkmConfig"]["commands"].ChildNodes.Count);
                }
                catch (Exception)
                {
                    nudCommandCountEnkm3.Value = Convert.ToUInt32(0);
                }

                this.nudCommandCountEnkm3.ValueChanged += new System.EventHandler(this.nudCommandCountEnkm3_3_ValueChanged);
                this.dgvCommandSettingsEnkm3.SelectionChanged -= new System.EventHandler(this.dgvCommandSettingsEnkm3_3_SelectionChanged);
                dgvCommandSettingsEnkm3.Rows.Clear();

                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {
                    DataGridViewRow Row_new = new DataGridViewRow();
                    Row_new.HeaderCell.Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["commandNo"].Value;
                    dgvCommandSettingsEnkm3.Rows.Add(Row_new);
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandIdEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["commandNo"].Value.ToString();
                    // In this layout the Length column is computed from the note text, not taken
                    // from the stored length attribute.
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandLengthEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length.ToString();
                    // The stored length decides whether the sentinel is shown. "0" displays
                    // "Empty" even when the note is not blank, and a non-numeric or over-255
                    // length throws. For example, length "0" with note "" shows Length "0" and
                    // Value "Empty".
                    if(Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["length"].Value) == 0)
                        dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandValueEnkm3.Name].Value = "Empty";
                    else
                        dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandValueEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value;
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandCountToResetEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value;
                    dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandTimeEnkm3.Name].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value;
                }
                // The 3_3 selection handler is attached here, and the same deselect/select step
                // below fires it for the first row.
                this.dgvCommandSettingsEnkm3.SelectionChanged += new System.EventHandler(this.dgvCommandSettingsEnkm3_3_SelectionChanged);
                if (doc["enkmConfig"]["commands"].ChildNodes.Count > 0)
                {
                    dgvCommandSettingsEnkm3.Rows[0].Selected = false;
                    dgvCommandSettingsEnkm3.Rows[0].Selected = true;
                }
            }
            catch (Exception)
            {
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (команды)" + device + ".enkm");
            }
        }

        /// <summary>
        /// Writes the command grid back into the existing command nodes. It then writes the answer
        /// grid into the state_sockets children of the command selected in the grid. Nodes are
        /// never added or removed here.
        /// </summary>
        private void CommandBeforeselect()
        {
            try
            {
                // Nothing is saved while the command grid has no current row, for example when it
                // is empty.
                if (dgvCommandSettingsEnkm3.CurrentRow != null)
                {
                    // The loop bound is the count spinner, not the row count. Rows[i] and
                    // ChildNodes[i] must both exist for every i below it, otherwise the catch
                    // fires and the rows already written stay written. A spinner value above 255
                    // overflows in Convert.ToByte and also ends in the catch.
                    for (int i = 0; i < Convert.ToByte(nudCommandCountEnkm3.Value); i++)
                    {
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["commandNo"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandIdEnkm3.Name].Value.ToString();
                        // Double quotes typed in the grid are stored as single quotes, the reverse
                        // of CommandAfterselect.
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandValueEnkm3.Name].Value.ToString().Replace("\"", "'");
                        // The length is recomputed from the stored note, so a hand-edited Length
                        // cell is ignored. For example, the grid value `SET "A"` is stored as `SET
                        // 'A'` with length "7".
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["length"].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length.ToString();
                        // The flag cell is turned into a string and then parsed as a bool, so it
                        // must read "True" or "False". It is saved as "1" or "0", the form
                        // CommandAfterselect parses. A null cell throws here.
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value = Convert.ToByte(Convert.ToBoolean(dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandsFiltrSocketsEnkm3.Name].Value.ToString())).ToString();
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandSocketsEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandCountToResetEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandTimeEnkm3.Name].Value.ToString();
                    }
                    // The answer grid is saved only when it has a current row. Its row count is
                    // taken from the answer-count spinner.
                    if (dgvComandSettingAdditionalEnkm3.CurrentRow != null)
                    {
                        for (int i = 0; i < Convert.ToByte(nudCommandAnswerCountEnkm3.Value); i++)
                        {
                            // Answers belong to the command currently selected in the main grid.
                            // Answer row i is written to that command's state_sockets child i.
                            byte s = (byte)dgvCommandSettingsEnkm3.CurrentRow.Index;
                            // Each answer row copies ten columns into attributes of the same name.
                            // Every one of these cells must be non-null, because ToString is
                            // called on each.
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNumAnswerEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandTimeToNextCommandEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["time_soket_stop"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandTimeSocketStopEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNewStateGPRSEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS_actual"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNewStateGPRSactualEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["new_state_sokets"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNeStateSocketEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["new_state_sockets_actual"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNeStateSocketActualEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["select_sokets"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandSelectSocketEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["new_index104"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNewIndex104Enkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["new_index104_actual"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNewIndex104actualEnkm3.Name].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (команды)" + device + ".enkm");
            }
        }

        /// <summary>
        /// Saves the 3_3 command layout. It writes only the Id, note, length, count_to_reset and
        /// time values, and the answers' num_answer, time_to_next_command and new_status.
        /// </summary>
        private void CommandBeforeselect3_3()
        {
            try
            {
                if (dgvCommandSettingsEnkm3.CurrentRow != null)
                {
                    for (int i = 0; i < Convert.ToByte(nudCommandCountEnkm3.Value); i++)
                    {
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["commandNo"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandIdEnkm3.Name].Value.ToString();
                        // The "Empty" sentinel shown by CommandAfterselect3_3 maps back to an
                        // empty note with length "0". A note that really reads `Empty` is
                        // therefore saved as blank.
                        if ("Empty".Equals(dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandValueEnkm3.Name].Value))
                        {
                            doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = "";
                            doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["length"].Value = "0";
                        }
                        else
                        {
                            // The note is stored as typed, with no quote conversion. This matches
                            // CommandAfterselect3_3, which also shows it unchanged.
                            doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandValueEnkm3.Name].Value.ToString();
                            // The length follows the saved note. For example, `ABC` gives "3".
                            doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["length"].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length.ToString();
                        }
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandCountToResetEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value = dgvCommandSettingsEnkm3.Rows[i].Cells[dgCommandTimeEnkm3.Name].Value.ToString();
                    }
                    if (dgvComandSettingAdditionalEnkm3.CurrentRow != null)
                    {
                        for (int i = 0; i < Convert.ToByte(nudCommandAnswerCountEnkm3.Value); i++)
                        {
                            byte s = (byte)dgvCommandSettingsEnkm3.CurrentRow.Index;
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNumAnswerEnkm3.Name].Value.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandTimeToNextCommandEnkm3.Name].Value.ToString();
                            // In this layout the GPRS-state column of the answer grid carries the
                            // answer's new_status attribute.
                            doc["enkmConfig"]["commands"].ChildNodes[s]["state_sockets"].ChildNodes[i].Attributes["new_status"].Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells[dgCommandNewStateGPRSEnkm3.Name].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (команды)" + device + ".enkm");
            }
        }

        #endregion

        #region Message

        /// <summary>
        /// Shows the socket and timeout controls and rebuilds the message grid. Each row combines a
        /// message's own attributes with the attributes of its single state_sockets child element.
        /// </summary>
        private void MessageAfterselect()
        {
            try
            {
                dgMessagesFiltrEnkm3.Visible = true;
                dgMessagesSocketsEnkm3.Visible = true;
                chbMessageNewState104ProtocolEnkm3.Visible = true;
                chbMessageNewStateSocketsEnkm3.Visible = true;
                nudMessageNewState104ProtocolEnkm3.Visible = true;
                nudMessageNewStateSocketsEnkm3.Visible = true;
                lblMessageNewStateSocketsEnkm3.Visible = true;
                lblMessageTimeoutEnkm3.Visible = true;
                tbMessageNewStateSocketsEnkm3.Visible = true;
                nudMessageTimeoutEnkm3.Visible = true;

                // The selection handler is detached during the rebuild, as in CommandAfterselect.
                this.dgvMessagesSettingsEnkm3.SelectionChanged -= new System.EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
                dgvMessagesSettingsEnkm3.Rows.Clear();
                for (int i = 0; i < doc["enkmConfig"]["messages"].ChildNodes.Count; i++)
                {
                    DataGridViewRow Row_new = new DataGridViewRow();
                    // Row i is built from message node i. MessageBeforeselect writes it back by
                    // the same index.
                    Row_new.HeaderCell.Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["messagesNo"].Value;
                    dgvMessagesSettingsEnkm3.Rows.Add(Row_new);
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIdEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["messagesNo"].Value;
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesLengthEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["length"].Value;
                    // Single quotes in the stored note are displayed as double quotes, and
                    // MessageBeforeselect turns them back.
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesValueEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value.Replace("'", "\"");
                    // index_in_answer is parsed like index_in_command: "0" gives false, any value
                    // from 1 to 255 gives true, and anything else throws.
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesFiltrEnkm3.Name].Value = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["index_in_answer"].Value));
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesFiltrEnkm3.Name].ToolTipText = "Опция показывает, что сообщение предназначено для текущего сокета";
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSocketsEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["sockets"].Value;
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesTimeoutEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["message_timeout"].Value;
                    // The filter checkbox makes the sockets cell editable and white, or read-only
                    // and grey.
                    if (Convert.ToBoolean(dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesFiltrEnkm3.Name].Value))
                    {
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSocketsEnkm3.Name].Style.BackColor = Color.White;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSocketsEnkm3.Name].ReadOnly = false;
                    }
                    else
                    {
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSocketsEnkm3.Name].Style.BackColor = Color.LightGray;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSocketsEnkm3.Name].ReadOnly = true;
                    }
                    
                        // Unlike commands, a message has one state_sockets element whose
                        // attributes fill these columns directly. If that element is missing, the
                        // lookup returns null and the read error is shown.
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateGPRSEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_GPRS"].Value;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateGPRSactualEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_GPRS_actual"].Value;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateSocketsEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_sokets"].Value;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateSocketsActualEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_sockets_actual"].Value;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSelectSocketsEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["select_sokets"].Value;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIndex104Enkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_index104"].Value;
                        dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIndex104actualEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_index104_actual"].Value;
                }
                this.dgvMessagesSettingsEnkm3.SelectionChanged += new System.EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
                // The settings group box is enabled only while at least one message row exists. No
                // row is selected here, so no detail is loaded automatically.
                if (dgvMessagesSettingsEnkm3.RowCount > 0)
                    gbMessageSettingsEnkm3.Enabled = true;
                else
                    gbMessageSettingsEnkm3.Enabled = false;
            }
            catch (Exception)
            {
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (сообщения)" + device + ".enkm");
            }
        }

        /// <summary>
        /// The 3_3 message loader hides the filter, socket and timeout-label controls and syncs the
        /// message-count spinner. It fills the Id, length, value, timeout and new_status columns.
        /// </summary>
        private void MessageAfterselect3_3()
        {
            try
            {
                dgMessagesFiltrEnkm3.Visible = false;
                dgMessagesSocketsEnkm3.Visible = false;
                chbMessageNewState104ProtocolEnkm3.Visible = false;
                chbMessageNewStateSocketsEnkm3.Visible = false;
                nudMessageNewState104ProtocolEnkm3.Visible = false;
                nudMessageNewStateSocketsEnkm3.Visible = false;
                lblMessageNewStateSocketsEnkm3.Visible = false;
                lblMessageTimeoutEnkm3.Visible = false;
                tbMessageNewStateSocketsEnkm3.Visible = false;
                nudMessageTimeoutEnkm3.Visible = false;

                // ValueChanged is detached so that loading the count does not run the count
                // handler.
                this.nudMessagesCountEnkm3.ValueChanged -= new System.EventHandler(this.nudMessagesCountEnkm3_3_ValueChanged);

                try
                {
                    // If the lookup or the spinner's range check throws, the count falls back to
                    // 0.
                    nudMessagesCountEnkm3.Value = Convert.ToInt32(doc["enkmConfig"]["messages"].ChildNodes.Count);
                }
                catch (Exception)
                {
                    nudMessagesCountEnkm3.Value = Convert.ToUInt32(0);
                }

                this.nudMessagesCountEnkm3.ValueChanged += new System.EventHandler(this.nudMessagesCountEnkm3_3_ValueChanged);

                this.dgvMessagesSettingsEnkm3.SelectionChanged -= new System.EventHandler(this.dgvMessagesSettingsEnkm3_3_SelectionChanged);
                dgvMessagesSettingsEnkm3.Rows.Clear();
                for (int i = 0; i < doc["enkmConfig"]["messages"].ChildNodes.Count; i++)
                {
                    DataGridViewRow Row_new = new DataGridViewRow();
                    Row_new.HeaderCell.Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["messagesNo"].Value;
                    dgvMessagesSettingsEnkm3.Rows.Add(Row_new);
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIdEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["messagesNo"].Value;
                    // Here the stored length is shown as is, not recomputed from the note as the
                    // 3_3 command loader does.
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesLengthEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["length"].Value;
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesValueEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value.Replace("'", "\"");
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesTimeoutEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["message_timeout"].Value;
                    // new_status is read from the message element itself and shown in the
                    // GPRS-state column.
                    dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateGPRSEnkm3.Name].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["new_status"].Value;
                }
                this.dgvMessagesSettingsEnkm3.SelectionChanged += new System.EventHandler(this.dgvMessagesSettingsEnkm3_3_SelectionChanged);
                if (dgvMessagesSettingsEnkm3.RowCount > 0)
                    gbMessageSettingsEnkm3.Enabled = true;
                else
                    gbMessageSettingsEnkm3.Enabled = false;
            }
            catch (Exception)
            {
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (сообщения)" + device + ".enkm");
            }
        }

        /// <summary>
        /// Writes every message row, including the state_sockets attributes, back into the message
        /// node at the same index. The message-count spinner is the bound.
        /// </summary>
        private void MessageBeforeselect()
        {
            try
            {
                if (dgvMessagesSettingsEnkm3.CurrentRow != null)
                {
                    // Rows[i] and ChildNodes[i] must exist for each i below the spinner value. A
                    // spinner value above 255 overflows in Convert.ToByte. In both cases the rows
                    // already written are kept and a save error is shown.
                    for (int i = 0; i < Convert.ToByte(nudMessagesCountEnkm3.Value); i++)
                    {
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["messagesNo"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIdEnkm3.Name].Value.ToString();
                        // Double quotes are stored as single quotes, and the length is then
                        // recomputed from the stored text, so `"X"` becomes `'X'` with length "3".
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesValueEnkm3.Name].Value.ToString().Replace("\"","'");
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["length"].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value.Length.ToString();
                        // Convert.ToBoolean takes the cell object directly, so a boxed bool works
                        // and a null cell counts as false. The result is stored as "1" or "0".
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["index_in_answer"].Value = Convert.ToByte(Convert.ToBoolean(dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesFiltrEnkm3.Name].Value )).ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["sockets"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSocketsEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["message_timeout"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesTimeoutEnkm3.Name].Value.ToString();
                        // These seven columns go back to the attributes of the message's single
                        // state_sockets child. Every cell must be non-null, because ToString is
                        // called on each.
                        doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_GPRS"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateGPRSEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_GPRS_actual"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateGPRSactualEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_sokets"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateSocketsEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_sockets_actual"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateSocketsActualEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["select_sokets"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesSelectSocketsEnkm3.Name].Value.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_index104"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIndex104Enkm3.Name].Value.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_index104_actual"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIndex104actualEnkm3.Name].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (сообщения)" + device + ".enkm");
            }
        }

        /// <summary>
        /// Saves the 3_3 message layout: Id, note, recomputed length, timeout and new_status. The
        /// socket attributes are left unchanged.
        /// </summary>
        private void MessageBeforeselect3_3()
        {
            try
            {
                if (dgvMessagesSettingsEnkm3.CurrentRow != null)
                {
                    for (int i = 0; i < Convert.ToByte(nudMessagesCountEnkm3.Value); i++)
                    {
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["messagesNo"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesIdEnkm3.Name].Value.ToString();
                        // As in MessageAfterselect3_3, quotes are converted here too, so the
                        // stored single quotes round-trip through the double quotes shown in the
                        // grid.
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesValueEnkm3.Name].Value.ToString().Replace("\"", "'");
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["length"].Value = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value.Length.ToString();
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["message_timeout"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesTimeoutEnkm3.Name].Value.ToString();
                        // The GPRS-state column is saved into the message's new_status attribute,
                        // mirroring MessageAfterselect3_3.
                        doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["new_status"].Value = dgvMessagesSettingsEnkm3.Rows[i].Cells[dgMessagesStateGPRSEnkm3.Name].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                string device = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (сообщения)" + device + ".enkm");
            }
        }

        #endregion
    }
}
