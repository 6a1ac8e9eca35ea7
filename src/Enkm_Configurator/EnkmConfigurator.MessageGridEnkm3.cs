/*
 * Keeps two grids of the form, the answers of the current command and the list of messages, in
 * step with the XmlDocument held in doc and with the detail controls beside them. Count spinners
 * grow or shrink a grid and its matching XML nodes together: new rows get default cell values and
 * new elements get attributes copied from those cells. Detail checkboxes, spinners and a text box
 * write their values into cells of the current row, and selection handlers read a row's cells back
 * into those controls. Handlers are detached while rows or spinner values change in code, then
 * called once by hand, so the handlers do not trigger each other.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// Resizes the answer list of the selected command to the value of
        /// nudCommandAnswerCountEnkm3, in the grid and in that command's state_sockets XML node.
        /// For example, with 2 answer rows and a new value of 4, both removal loops are skipped and
        /// the add loop runs twice, adding rows with headers "3" and "4" and two state elements.
        /// </summary>
        private void nudCommandAnswerCountEnkm3_3_ValueChanged(
            object sender,
            EventArgs e)
        {
            // Resizing needs a selected command, because the XML node is found by that row's
            // index. The selection step further down runs even when no command is selected.
            if (this.dgvCommandSettingsEnkm3.CurrentRow != null)
            {
                // Extra rows are taken off the end, so the answers that remain keep their
                // positions.
                while ((decimal)this.dgvComandSettingAdditionalEnkm3.RowCount > this.nudCommandAnswerCountEnkm3.Value)
                    this.dgvComandSettingAdditionalEnkm3.Rows.RemoveAt(this.dgvComandSettingAdditionalEnkm3.RowCount - 1);
                // The command is found as the child of enkmConfig/commands at the grid's current
                // row index, so the order of the command rows must match the order of those child
                // nodes. Trailing state elements are removed until their count matches the
                // spinner. This loop runs separately from the grid loop, so the grid and the XML
                // are each trimmed on their own.
                while ((decimal)this.doc["enkmConfig"]["commands"]
                    .ChildNodes[this.dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].ChildNodes.Count > this.nudCommandAnswerCountEnkm3.Value)
                    this.doc["enkmConfig"]["commands"]
                        .ChildNodes[this.dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"]
                        .RemoveChild(this.doc["enkmConfig"]["commands"]
                            .ChildNodes[this.dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].ChildNodes[this.doc["enkmConfig"]["commands"]
                            .ChildNodes[this.dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"].ChildNodes.Count - 1]);
                // Each pass adds one grid row and one state element, so both lists grow together
                // to the spinner value.
                while ((decimal)this.dgvComandSettingAdditionalEnkm3.RowCount < this.nudCommandAnswerCountEnkm3.Value)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // The header shows the row's 1-based position, which is the count before the
                    // Add plus one.
                    row.HeaderCell.Value = (object)(this.dgvComandSettingAdditionalEnkm3.RowCount + 1).ToString();
                    // SelectionChanged is detached while the row is added and its cells filled, so
                    // the handler never reads a row whose cells are still empty.
                    this.dgvComandSettingAdditionalEnkm3.SelectionChanged -= new EventHandler(this.dgvComandSettingAdditionalEnkm3_3_SelectionChanged);
                    this.dgvComandSettingAdditionalEnkm3.Rows.Add(row);
                    // The parent cell stores the index of the command row this answer belongs to,
                    // as text.
                    this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandIdParentEnkm3"].Value = (object)this.dgvCommandSettingsEnkm3.CurrentRow.Index.ToString();
                    this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNumAnswerEnkm3"].Value = (object)"1";
                    this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandTimeToNextCommandEnkm3"].Value = (object)"10";
                    this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewStateGPRSEnkm3"].Value = (object)"0";
                    this.dgvComandSettingAdditionalEnkm3.SelectionChanged += new EventHandler(this.dgvComandSettingAdditionalEnkm3_3_SelectionChanged);
                    // The three attributes of the new state element take their values from the
                    // cells just set, so they start as "1", "10" and "0".
                    XmlElement element = this.doc.CreateElement("state");
                    XmlAttribute attribute1 = this.doc.CreateAttribute("num_answer");
                    XmlAttribute attribute2 = this.doc.CreateAttribute("time_to_next_command");
                    XmlAttribute attribute3 = this.doc.CreateAttribute("new_status");
                    // AppendChild on a node that is already in the tree first removes it from its
                    // old place, so calling it again on the same element leaves a single last
                    // child. Each call returns that element, and one attribute is added to it per
                    // statement.
                    this.doc["enkmConfig"]["commands"]
                        .ChildNodes[this.dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"]
                        .AppendChild((XmlNode)element).Attributes.Append(attribute1).Value = this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNumAnswerEnkm3"].Value.ToString();
                    this.doc["enkmConfig"]["commands"]
                        .ChildNodes[this.dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"]
                        .AppendChild((XmlNode)element).Attributes.Append(attribute2).Value = this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandTimeToNextCommandEnkm3"].Value.ToString();
                    this.doc["enkmConfig"]["commands"]
                        .ChildNodes[this.dgvCommandSettingsEnkm3.CurrentRow.Index]["state_sockets"]
                        .AppendChild((XmlNode)element).Attributes.Append(attribute3).Value = this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells["dgCommandNewStateGPRSEnkm3"].Value.ToString();
                }
            }
            // When answers exist, the last row is selected at column index 2 with the handler
            // detached. The handler is then called once by hand, so the detail controls load that
            // row exactly once, and the grid scrolls to show the row.
            if (this.dgvComandSettingAdditionalEnkm3.RowCount > 0)
            {
                this.dgvComandSettingAdditionalEnkm3.SelectionChanged -= new EventHandler(this.dgvComandSettingAdditionalEnkm3_3_SelectionChanged);
                this.dgvComandSettingAdditionalEnkm3.CurrentCell = this.dgvComandSettingAdditionalEnkm3
                    .Rows[this.dgvComandSettingAdditionalEnkm3.RowCount - 1].Cells[2];
                this.dgvComandSettingAdditionalEnkm3.SelectionChanged += new EventHandler(this.dgvComandSettingAdditionalEnkm3_3_SelectionChanged);
                this.dgvComandSettingAdditionalEnkm3_3_SelectionChanged((object)this, (EventArgs)null);
                this.dgvComandSettingAdditionalEnkm3.FirstDisplayedScrollingRowIndex = this.dgvComandSettingAdditionalEnkm3.RowCount - 1;
            }
            else
                this.gbAnswerSettingsEnkm3.Enabled = false;
        }

        /// <summary>
        /// Copies the spinner into the count-to-reset cell of the selected command row. It does
        /// nothing when no command is selected.
        /// </summary>
        private void nudCommandCountToResetEnkm3_ValueChanged(
            object sender,
            EventArgs e)
        {
            if (this.dgvCommandSettingsEnkm3.CurrentRow == null)
                return;
            this.dgvCommandSettingsEnkm3.Rows[this.dgvCommandSettingsEnkm3.CurrentRow.Index].Cells["dgCommandCountToResetEnkm3"].Value = (object)this.nudCommandCountToResetEnkm3.Value;
        }

        /// <summary>
        /// Copies the timeout spinner into the time cell of the selected command row. It does
        /// nothing when no command is selected.
        /// </summary>
        private void nudCommandTimeoutEnkm3_ValueChanged(
            object sender,
            EventArgs e)
        {
            if (this.dgvCommandSettingsEnkm3.CurrentRow == null)
                return;
            this.dgvCommandSettingsEnkm3.Rows[this.dgvCommandSettingsEnkm3.CurrentRow.Index].Cells["dgCommandTimeEnkm3"].Value = (object)this.nudCommandTimeoutEnkm3.Value;
        }

        /// <summary>
        /// The checkbox turns its value spinner on or off and records the flag in the answer row's
        /// "actual" cell.
        /// </summary>
        private void chbCommandNewStateGPRS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbCommandNewStateGPRS.Checked)
                this.nudCommandNewStateGPRS.Enabled = true;
            else
                this.nudCommandNewStateGPRS.Enabled = false;
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            // Convert.ToByte turns the bool into 1 or 0, which is the same form as the other flag
            // cells.
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandNewStateGPRSactualEnkm3"].Value = (object)System.Convert.ToByte(this.chbCommandNewStateGPRS.Checked);
        }

        /// <summary>
        /// When this box is cleared, it is set back to checked instead of disabling the spinner.
        /// The byte written below records the box's state after that step.
        /// </summary>
        private void chbCommandNewStateGPRSEnkm3_3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbCommandNewStateGPRS.Checked)
                this.nudCommandNewStateGPRS.Enabled = true;
            else
                this.chbCommandNewStateGPRS.Checked = true;
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandNewStateGPRSactualEnkm3"].Value = (object)System.Convert.ToByte(this.chbCommandNewStateGPRS.Checked);
        }

        /// <summary>
        /// Works like the GPRS checkbox, for the index-104 spinner and its "actual" cell.
        /// </summary>
        private void chbCommandNewIndex104_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbCommandNewIndex104.Checked)
                this.nudCommandNewIndex104.Enabled = true;
            else
                this.nudCommandNewIndex104.Enabled = false;
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandNewIndex104actualEnkm3"].Value = (object)System.Convert.ToByte(this.chbCommandNewIndex104.Checked);
        }

        /// <summary>
        /// The socket selection text box is enabled only when this box is checked and the selected
        /// command's socket filter cell is false. Convert.ToBoolean of a null cell gives false, so
        /// an empty filter cell also enables the text box.
        /// </summary>
        private void chbCommandNewStateSockets_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbCommandNewStateSockets.Checked)
            {
                this.nudCommandNewStateSockets.Enabled = true;
                if (!System.Convert.ToBoolean(this.dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandsFiltrSocketsEnkm3"].Value))
                    this.tbCommandSelectSockets.Enabled = true;
            }
            else
            {
                // Clearing the box disables both the value spinner and the socket text box.
                this.nudCommandNewStateSockets.Enabled = false;
                this.tbCommandSelectSockets.Enabled = false;
            }
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandNeStateSocketActualEnkm3"].Value = (object)System.Convert.ToByte(this.chbCommandNewStateSockets.Checked);
        }

        /// <summary>
        /// Each of the following value handlers copies its control into the matching cell of the
        /// current answer row, and does nothing when no answer is selected.
        /// </summary>
        private void nudCommandNewStateGPRS_ValueChanged(object sender, EventArgs e)
        {
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandNewStateGPRSEnkm3"].Value = (object)this.nudCommandNewStateGPRS.Value;
        }

        private void nudCommandNewIndex104_ValueChanged(object sender, EventArgs e)
        {
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandNewIndex104Enkm3"].Value = (object)this.nudCommandNewIndex104.Value;
        }

        private void nudCommandNewStateSockets_ValueChanged(object sender, EventArgs e)
        {
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandNeStateSocketEnkm3"].Value = (object)this.nudCommandNewStateSockets.Value;
        }

        private void nudCommandTimeoutToNextCommand_ValueChanged(object sender, EventArgs e)
        {
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandTimeToNextCommandEnkm3"].Value = (object)this.nudCommandTimeoutToNextCommand.Value;
        }

        /// <summary>
        /// The cell stores the result of GetSelectSockets for the typed text, as a string.
        /// </summary>
        private void tbCommandSelectSockets_TextChanged(object sender, EventArgs e)
        {
            if (this.dgvComandSettingAdditionalEnkm3.CurrentRow == null)
                return;
            this.dgvComandSettingAdditionalEnkm3.Rows[this.dgvComandSettingAdditionalEnkm3.CurrentRow.Index].Cells["dgCommandSelectSocketEnkm3"].Value = (object)this.GetSelectSockets(this.tbCommandSelectSockets.Text).ToString();
        }

        /// <summary>
        /// Reacts only when editing ends in the filter column. The sockets cell of that row becomes
        /// editable and white when the filter is checked, or read-only and light gray when it is
        /// cleared, which is the same style new rows start with.
        /// </summary>
        private void dgvMessagesSettingsEnkm3_CellEndEdit(
            object sender,
            DataGridViewCellEventArgs e)
        {
            if (this.dgvMessagesSettingsEnkm3.Columns[e.ColumnIndex] == this.dgvMessagesSettingsEnkm3.Columns["dgMessagesFiltrEnkm3"])
            {
                // CurrentCell is read here as the cell whose edit just ended.
                if (Convert.ToBoolean(this.dgvMessagesSettingsEnkm3.CurrentCell.Value))
                {
                    this.dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesSocketsEnkm3"].ReadOnly = false;
                    this.dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesSocketsEnkm3"].Style.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    this.dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesSocketsEnkm3"].ReadOnly = true;
                    this.dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesSocketsEnkm3"].Style.BackColor = System.Drawing.Color.LightGray;
                }
            }
        }

        private void dgvMessagesSettingsEnkm3_3_CellEndEdit(
            object sender,
            DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Loads the selected message row into the message detail controls. The flag cells hold "0"
        /// or "1": Convert.ToByte parses the text and Convert.ToBoolean maps 1 to true. The value
        /// cells must parse as bytes from 0 to 255.
        /// </summary>
        private void dgvMessagesSettingsEnkm3_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvMessagesSettingsEnkm3.CurrentRow != null)
            {
                // The row index is kept as a byte and used for the Rows lookups below.
                byte num = (byte)this.dgvMessagesSettingsEnkm3.CurrentRow.Index;
                // The socket text box is disabled first and enabled again below only when the row
                // allows it, so it cannot stay enabled from the row selected before.
                this.tbMessageNewStateSocketsEnkm3.Enabled = false;
                this.nudMessageTimeoutEnkm3.Value = (decimal)Convert.ToByte(this.dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesTimeoutEnkm3"].Value);
                this.chbMessageNewStateGPRSEnkm3.Checked = Convert.ToBoolean(Convert.ToByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesStateGPRSactualEnkm3"].Value));
                this.nudMessageNewStateGPRSEnkm3.Value = (decimal)Convert.ToByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesStateGPRSEnkm3"].Value);
                this.chbMessageNewStateSocketsEnkm3.Checked = Convert.ToBoolean(Convert.ToByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesStateSocketsActualEnkm3"].Value));
                // The text box opens only when the socket-state flag is set and the row's filter
                // is off, the same rule the command checkbox uses.
                if (this.chbMessageNewStateSocketsEnkm3.Checked)
                {
                    if (!Convert.ToBoolean(this.dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesFiltrEnkm3"].Value))
                        this.tbMessageNewStateSocketsEnkm3.Enabled = true;
                }
                this.nudMessageNewStateSocketsEnkm3.Value = (decimal)Convert.ToByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesStateSocketsEnkm3"].Value);
                // Any exception here leaves the text box empty. Causes include a null cell Value,
                // text that does not parse as a byte, or an exception from GetIndexSockets.
                try
                {
                    this.tbMessageNewStateSocketsEnkm3.Text = this.GetIndexSockets(Convert.ToByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesSelectSocketsEnkm3"].Value.ToString()));
                }
                catch
                {
                    this.tbMessageNewStateSocketsEnkm3.Text = "";
                }
                this.chbMessageNewState104ProtocolEnkm3.Checked = Convert.ToBoolean(Convert.ToByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesIndex104actualEnkm3"].Value));
                this.nudMessageNewState104ProtocolEnkm3.Value = (decimal)Convert.ToByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesIndex104Enkm3"].Value);
                // This block resets the detail controls to cleared and zero values when the grid
                // has no rows.
                if (this.dgvMessagesSettingsEnkm3.Rows.Count <= 0)
                {
                    this.chbMessageNewStateGPRSEnkm3.Checked = false;
                    this.nudMessageNewStateGPRSEnkm3.Value = 0;
                    this.chbMessageNewStateSocketsEnkm3.Checked = false;
                    this.nudMessageNewStateSocketsEnkm3.Value = 0;
                    this.tbMessageNewStateSocketsEnkm3.Text = "";
                    this.chbMessageNewState104ProtocolEnkm3.Checked = false;
                    this.nudMessageNewState104ProtocolEnkm3.Value = 0;
                }
                // The count spinner is set from the number of XML message nodes while its own
                // handler is detached, so setting it does not add or remove messages.
                this.nudMessagesCountEnkm3.ValueChanged -= new EventHandler(this.nudMessagesCountEnkm3_ValueChanged);
                this.nudMessagesCountEnkm3.Value = (decimal)this.doc["enkmConfig"]["messages"].ChildNodes.Count;
                this.nudMessagesCountEnkm3.ValueChanged += new EventHandler(this.nudMessagesCountEnkm3_ValueChanged);
            }
        }

        /// <summary>
        /// A smaller loader that sets only the timeout and GPRS spinners and resyncs the count
        /// spinner. The GPRS value is read with Convert.ToSByte, so the cell must parse as a value
        /// from -128 to 127. The handler detached around the resync here is
        /// nudMessagesCountEnkm3_3_ValueChanged.
        /// </summary>
        private void dgvMessagesSettingsEnkm3_3_SelectionChanged(
            object sender,
            EventArgs e)
        {
            if (this.dgvMessagesSettingsEnkm3.CurrentRow != null)
            {
                byte num = (byte)this.dgvMessagesSettingsEnkm3.CurrentRow.Index;
                this.tbMessageNewStateSocketsEnkm3.Enabled = false;
                this.nudMessageTimeoutEnkm3.Value = (decimal)Convert.ToByte(this.dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesTimeoutEnkm3"].Value);
                this.nudMessageNewStateGPRSEnkm3.Value = (decimal)Convert.ToSByte(this.dgvMessagesSettingsEnkm3.Rows[(int)num].Cells["dgMessagesStateGPRSEnkm3"].Value);
                if (this.dgvMessagesSettingsEnkm3.Rows.Count <= 0)
                    this.nudMessageNewStateGPRSEnkm3.Value = 0;
                this.nudMessagesCountEnkm3.ValueChanged -= new EventHandler(this.nudMessagesCountEnkm3_3_ValueChanged);
                this.nudMessagesCountEnkm3.Value = (decimal)this.doc["enkmConfig"]["messages"].ChildNodes.Count;
                this.nudMessagesCountEnkm3.ValueChanged += new EventHandler(this.nudMessagesCountEnkm3_3_ValueChanged);
            }
        }

        /// <summary>
        /// Resizes the message list to the spinner value, in the grid and under
        /// enkmConfig/messages. For example, going from 2 to 4 messages adds rows with IDs "3" and
        /// "4" and notes "Message №3" and "Message №4", each with a matching message element.
        /// </summary>
        private void nudMessagesCountEnkm3_ValueChanged(object sender, EventArgs e)
        {
            while ((decimal)this.dgvMessagesSettingsEnkm3.RowCount > this.nudMessagesCountEnkm3.Value)
            {
                // SelectionChanged is detached around each removal, because removing the selected
                // row would otherwise load the detail controls in the middle of the loop.
                this.dgvMessagesSettingsEnkm3.SelectionChanged -= new EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
                this.dgvMessagesSettingsEnkm3.Rows.RemoveAt(this.dgvMessagesSettingsEnkm3.RowCount - 1);
                this.dgvMessagesSettingsEnkm3.SelectionChanged += new EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
            }
            // Trailing message elements are removed until their count matches the spinner, the
            // same way trailing rows are removed from the grid.
            while ((decimal)this.doc["enkmConfig"]["messages"].ChildNodes.Count > this.nudMessagesCountEnkm3.Value)
                this.doc["enkmConfig"]["messages"].RemoveChild(this.doc["enkmConfig"]["messages"].ChildNodes[this.doc["enkmConfig"]["messages"].ChildNodes.Count - 1]);
            while ((decimal)this.dgvMessagesSettingsEnkm3.RowCount < this.nudMessagesCountEnkm3.Value)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = (object)(this.dgvMessagesSettingsEnkm3.RowCount + 1).ToString();
                this.dgvMessagesSettingsEnkm3.SelectionChanged -= new EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
                this.dgvMessagesSettingsEnkm3.Rows.Add(row);
                // After the Add, RowCount is the new row's 1-based position, which becomes both
                // its ID and the number in its note.
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesIdEnkm3"].Value = (object)this.dgvMessagesSettingsEnkm3.RowCount.ToString();
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesValueEnkm3"].Value = (object)("Message №" + this.dgvMessagesSettingsEnkm3.RowCount.ToString());
                // The length cell holds the character count of the text in column index 2, as a
                // string. For a text of "Message №3" that count is 10.
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesLengthEnkm3"].Value = (object)this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells[2].Value.ToString().Length.ToString();
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesSocketsEnkm3"].Value = (object)"";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesTimeoutEnkm3"].Value = (object)"10";
                // New messages start with the filter off, so their sockets cell is styled
                // read-only and gray, matching the rule in the CellEndEdit handler.
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesFiltrEnkm3"].Value = (object)false;
                // The tooltip says that the option shows which sockets the answer applies to.
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesFiltrEnkm3"].ToolTipText = "Опция показывает на какие сокеты распространяется ответ";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesSocketsEnkm3"].Style.BackColor = System.Drawing.Color.LightGray;
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesSocketsEnkm3"].ReadOnly = true;
                // All state and flag cells start as "0", the same values given to the
                // state_sockets attributes below.
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesStateGPRSEnkm3"].Value = (object)"0";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesStateGPRSactualEnkm3"].Value = (object)"0";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesStateSocketsEnkm3"].Value = (object)"0";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesStateSocketsActualEnkm3"].Value = (object)"0";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesSelectSocketsEnkm3"].Value = (object)"0";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesIndex104Enkm3"].Value = (object)"0";
                this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesIndex104actualEnkm3"].Value = (object)"0";
                this.dgvMessagesSettingsEnkm3.SelectionChanged += new EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
                // Each message element gets six attributes taken from the new row's cells, plus a
                // state_sockets child element.
                XmlElement element = this.doc.CreateElement("message");
                XmlAttribute attribute1 = this.doc.CreateAttribute("messagesNo");
                XmlAttribute attribute2 = this.doc.CreateAttribute("length");
                XmlAttribute attribute3 = this.doc.CreateAttribute("note");
                XmlAttribute attribute4 = this.doc.CreateAttribute("index_in_answer");
                XmlAttribute attribute5 = this.doc.CreateAttribute("sockets");
                XmlAttribute attribute6 = this.doc.CreateAttribute("message_timeout");
                XmlElement element2 = this.doc.CreateElement("state_sockets");
                // Repeated AppendChild calls on the same element keep it as a single last child
                // and return it, so each statement adds one attribute. Attributes are added in the
                // order messagesNo, length, index_in_answer, note, sockets, message_timeout.
                this.doc["enkmConfig"]["messages"].AppendChild((XmlNode)element).Attributes.Append(attribute1).Value = this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesIdEnkm3"].Value.ToString();
                this.doc["enkmConfig"]["messages"].AppendChild((XmlNode)element).Attributes.Append(attribute2).Value = this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesLengthEnkm3"].Value.ToString();
                // index_in_answer stores the filter flag as "0" or "1". A new row's filter is
                // false, so it starts as "0".
                this.doc["enkmConfig"]["messages"].AppendChild((XmlNode)element).Attributes.Append(attribute4).Value = Convert.ToByte(Convert.ToBoolean(this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesFiltrEnkm3"].Value)).ToString();
                this.doc["enkmConfig"]["messages"].AppendChild((XmlNode)element).Attributes.Append(attribute3).Value = this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesValueEnkm3"].Value.ToString();
                this.doc["enkmConfig"]["messages"].AppendChild((XmlNode)element).Attributes.Append(attribute5).Value = this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesSocketsEnkm3"].Value.ToString();
                this.doc["enkmConfig"]["messages"].AppendChild((XmlNode)element).Attributes.Append(attribute6).Value = this.dgvMessagesSettingsEnkm3.Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesTimeoutEnkm3"].Value.ToString();
                // state_sockets must be attached before the chained calls below, which add its
                // seven attributes.
                this.doc["enkmConfig"]["messages"].AppendChild((XmlNode)element).AppendChild((XmlNode)element2);
                XmlAttribute attribute7 = this.doc.CreateAttribute("new_state_GPRS");
                XmlAttribute attribute8 = this.doc.CreateAttribute("new_state_GPRS_actual");
                XmlAttribute attribute9 = this.doc.CreateAttribute("new_state_sokets");
                XmlAttribute attribute10 = this.doc.CreateAttribute("new_state_sockets_actual");
                XmlAttribute attribute11 = this.doc.CreateAttribute("select_sokets");
                XmlAttribute attribute12 = this.doc.CreateAttribute("new_index104");
                XmlAttribute attribute13 = this.doc.CreateAttribute("new_index104_actual");
                // Each chain re-appends element and element2, which are already in place, and adds
                // one "0" attribute to element2.
                this.doc["enkmConfig"]["messages"]
                    .AppendChild((XmlNode)element)
                    .AppendChild((XmlNode)element2)
                    .Attributes.Append(attribute7).Value = "0";
                this.doc["enkmConfig"]["messages"]
                    .AppendChild((XmlNode)element)
                    .AppendChild((XmlNode)element2)
                    .Attributes.Append(attribute8).Value = "0";
                this.doc["enkmConfig"]["messages"]
                    .AppendChild((XmlNode)element)
                    .AppendChild((XmlNode)element2)
                    .Attributes.Append(attribute9).Value = "0";
                this.doc["enkmConfig"]["messages"]
                    .AppendChild((XmlNode)element)
                    .AppendChild((XmlNode)element2)
                    .Attributes.Append(attribute10).Value = "0";
                this.doc["enkmConfig"]["messages"]
                    .AppendChild((XmlNode)element)
                    .AppendChild((XmlNode)element2)
                    .Attributes.Append(attribute11).Value = "0";
                this.doc["enkmConfig"]["messages"]
                    .AppendChild((XmlNode)element)
                    .AppendChild((XmlNode)element2)
                    .Attributes.Append(attribute12).Value = "0";
                this.doc["enkmConfig"]["messages"]
                    .AppendChild((XmlNode)element)
                    .AppendChild((XmlNode)element2)
                    .Attributes.Append(attribute13).Value = "0";
            }
            // When messages exist, the last row is selected with the handler detached. The handler
            // is then called once, which loads the detail controls and resyncs the count spinner
            // from the XML. The grid scrolls to the new row, and the message group is enabled.
            if (this.dgvMessagesSettingsEnkm3.RowCount > 0)
            {
                this.dgvMessagesSettingsEnkm3.SelectionChanged -= new EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
                this.dgvMessagesSettingsEnkm3.CurrentCell = this.dgvMessagesSettingsEnkm3
                    .Rows[this.dgvMessagesSettingsEnkm3.RowCount - 1].Cells[2];
                this.dgvMessagesSettingsEnkm3.SelectionChanged += new EventHandler(this.dgvMessagesSettingsEnkm3_SelectionChanged);
                this.dgvMessagesSettingsEnkm3_SelectionChanged((object)this, (EventArgs)null);
                this.dgvMessagesSettingsEnkm3.FirstDisplayedScrollingRowIndex = this.dgvMessagesSettingsEnkm3.RowCount - 1;
                this.gbMessageSettingsEnkm3.Enabled = true;
            }
            else
                this.gbMessageSettingsEnkm3.Enabled = false;
        }
    }
}
