/*
 * Keeps a grid of commands and a grid of that command's answers in step with the XML held in doc
 * under enkmConfig/commands, where each command node has a state_sockets child holding one state
 * element per answer. When the command selection changes or a command row is left, the answer rows
 * still on screen are written back to the command they were loaded from, then the answer grid is
 * rebuilt from the current command's XML and the answer count spinner is set to match. One set of
 * handlers uses a ten-attribute state layout and the "_3" set uses a three-attribute layout
 * (num_answer, time_to_next_command, new_status). In the "_3" set, RowLeave only saves and
 * SelectionChanged only reloads, so the save has to run before the reload clears the grid, which
 * is the only copy of unsaved answer edits. Event handlers are detached while grids and the
 * spinner are filled from code, and a separate handler copies the selected answer row into the
 * detail controls.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml;
using System.Timers;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        //------------------------------------------------------------------------------------------------------------------------------------//
        /// <summary>
        /// метод вызываем при изменении строк в таблице (тормозит работу контроллера!!!)
        /// </summary>
        private void dgvCommandSettingsEnkm3_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing runs without a current command row, because every XML lookup below is
            // indexed by that row's position in the grid.
            if (dgvCommandSettingsEnkm3.CurrentRow != null)
            {
                string[] ver = doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.');

                //вывод параметров выбранной строки
                byte index = (byte)dgvCommandSettingsEnkm3.CurrentRow.Index;
                // The index above is held in a byte, so this path covers command rows 0 to 255.
                // Convert.ToByte turns a null cell into 0 and throws on text outside 0–255, and
                // the spinner throws if the byte lies outside its own Minimum–Maximum.
                nudCommandCountToResetEnkm3.Value = Convert.ToByte(dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandCountToResetEnkm3"].Value);
                nudCommandTimeoutEnkm3.Value = Convert.ToByte(dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandTimeEnkm3"].Value);
                // The socket selection box starts disabled for every command; only
                // dgvComandSettingAdditionalEnkm3_SelectionChanged turns it back on, and only when
                // the answer's socket flag is set and the command's socket filter is off.
                tbCommandSelectSockets.Enabled = false;

                //вывод параметров для 3.072.00 и выше
                if (tabControlMainSettingsEnkm2.SelectedTab.Name == "tabPageCommandSettingsEnkm3")
                {
                    // Save-back needs at least one answer row; with zero rows the command's
                    // existing state_sockets children are left as they are rather than being
                    // cleared.
                    if (dgvComandSettingAdditionalEnkm3.Rows.Count > 0)
                    {
                        // Each answer row carries the index of the command it was loaded from, so
                        // the write goes to that command and not to index: rows loaded for command
                        // 2 are saved to ChildNodes[2] even when index is now 5.
                        byte id = Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[0].Cells["dgCommandIdParentEnkm3"].Value.ToString());
                        // The stored id must still be below the command grid's row count before
                        // ChildNodes[id] is used; this relies on the commands node having one
                        // child per grid row.
                        if (id < dgvCommandSettingsEnkm3.Rows.Count)
                        {
                            //маркер для проверки перелета строк при неправильной скорости
                            doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].RemoveAll();
                            // RemoveAll above drops every child and every attribute of
                            // state_sockets; the loop then recreates one state element per grid
                            // row in grid order, so the XML ends up mirroring the grid exactly.
                            for (int i = 0; i < dgvComandSettingAdditionalEnkm3.Rows.Count; i++)
                            {
                                // One new element per answer row, with all ten attributes created
                                // first and attached below. Attribute spellings such as
                                // time_soket_stop, new_state_sokets and select_sokets must match
                                // the names the reload loop reads.
                                XmlElement xstate_socket_command = doc.CreateElement("state");
                                XmlAttribute xnum_answer = doc.CreateAttribute("num_answer");
                                XmlAttribute xpassword_type = doc.CreateAttribute("time_to_next_command");
                                XmlAttribute xtime_socket_stop = doc.CreateAttribute("time_soket_stop");
                                XmlAttribute xnew_status = doc.CreateAttribute("new_state_GPRS");
                                XmlAttribute xnew_status_type = doc.CreateAttribute("new_state_GPRS_actual");
                                XmlAttribute xnew_socket = doc.CreateAttribute("new_state_sokets");
                                XmlAttribute xnew_socket_type = doc.CreateAttribute("new_state_sockets_actual");
                                XmlAttribute xsoket_select = doc.CreateAttribute("select_sokets");
                                XmlAttribute xindex104 = doc.CreateAttribute("new_index104");
                                XmlAttribute xindex104_type = doc.CreateAttribute("new_index104_actual");

                                // The first AppendChild adds the element; each later call
                                // re-appends a node that is already the last child, which leaves
                                // it where it is and returns it so the next attribute can be
                                // chained on. Each cell must hold a value, since ToString on a
                                // null cell value throws.
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnum_answer).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xpassword_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeToNextCommandEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xtime_socket_stop).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeSocketStopEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_status).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_status_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSactualEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_socket).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_socket_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketActualEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xsoket_select).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandSelectSocketEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xindex104).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104Enkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xindex104_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104actualEnkm3"].Value.ToString();
                            }
                        }
                    }
                }
                // The answer grid is cleared only after the write-back above, because until then
                // it holds the only copy of edits to the previous command's answers.
                dgvComandSettingAdditionalEnkm3.Rows.Clear();
                // Rebuild from the current command's XML: one row per state child, headers
                // numbered from 1, and the parent id set to index so the next save-back knows
                // which command to write.
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.HeaderCell.Value = (i + 1).ToString();
                    // The answer selection handler is taken off before each Add and put back once
                    // the row's cells are filled, so it cannot run against a row whose cells are
                    // still empty. Removing a freshly built delegate works because delegates
                    // compare equal by target and method.
                    dgvComandSettingAdditionalEnkm3.SelectionChanged -= new System.EventHandler(dgvComandSettingAdditionalEnkm3_SelectionChanged);
                    dgvComandSettingAdditionalEnkm3.Rows.Add(row);
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandIdParentEnkm3"].Value = index.ToString();
                    // Every state element must carry all ten attributes; for a missing one
                    // Attributes[...] returns null and reading Value throws.
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeToNextCommandEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeSocketStopEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["time_soket_stop"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSactualEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS_actual"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_sokets"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketActualEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_sockets_actual"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandSelectSocketEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["select_sokets"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104Enkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_index104"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104actualEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_index104_actual"].Value;
                    dgvComandSettingAdditionalEnkm3.SelectionChanged += new System.EventHandler(dgvComandSettingAdditionalEnkm3_SelectionChanged);
                }
                // With the handler attached again, switching row 0's selection off and then on
                // forces a real change even if row 0 was already selected after the adds, so the
                // handler fills the answer detail controls from the first answer.
                if (doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count > 0)
                {
                    dgvComandSettingAdditionalEnkm3.Rows[0].Selected = false;
                    dgvComandSettingAdditionalEnkm3.Rows[0].Selected = true;
                }
                // With no answers there is no row for the detail handler to read, so the detail
                // controls are reset here by hand.
                if (!(dgvComandSettingAdditionalEnkm3.Rows.Count > 0))
                {
                    chbCommandNewStateGPRS.Checked = false;
                    nudCommandNewStateGPRS.Value = 0;
                    chbCommandNewStateSockets.Checked = false;
                    nudCommandNewStateSockets.Value = 0;
                    nudCommandTimeoutToNextCommand.Value = 0;
                    tbCommandSelectSockets.Text = "";
                    chbCommandNewIndex104.Checked = false;
                    nudCommandNewIndex104.Value = 0;
                }

                // The spinner is set with nudCommandAnswerCountEnkm3_ValueChanged detached, so
                // showing the stored count does not run that handler; a command with three state
                // children shows 3, and a count above the spinner's Maximum throws.
                nudCommandAnswerCountEnkm3.ValueChanged -= new System.EventHandler(nudCommandAnswerCountEnkm3_ValueChanged); //задаем обработики изменений
                nudCommandAnswerCountEnkm3.Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count; //изменили
                nudCommandAnswerCountEnkm3.ValueChanged += new System.EventHandler(nudCommandAnswerCountEnkm3_ValueChanged); //задаем обработики изменений
            }
        }
        //------------------------------------------------------------------------------------------------------------------------------------//
        private void dgvCommandSettingsEnkm3_3_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Three-attribute save only: this handler writes the answer grid back but does not
            // reload it. The reload is left to dgvCommandSettingsEnkm3_3_SelectionChanged, which
            // clears the grid, so this save must come first or the edits are lost.
            if (dgvCommandSettingsEnkm3.CurrentRow != null)
            {
                //вывод параметров выбранной строки
                byte index = (byte)dgvCommandSettingsEnkm3.CurrentRow.Index;

                //вывод параметров для 3.072.00 и выше
                if (tabControlMainSettingsEnkm2.SelectedTab == tabPageCommandSettingsEnkm3)
                {
                    // As in the ten-attribute save, an empty answer grid writes nothing and leaves
                    // the command's XML untouched.
                    if (dgvComandSettingAdditionalEnkm3.Rows.Count > 0)
                    {
                        // Parent id stored in the rows by the loader, so the rows go back to the
                        // command they came from; it must parse as 0–255 or Convert.ToByte throws.
                        byte id = Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[0].Cells["dgCommandIdParentEnkm3"].Value.ToString());
                        if (id < dgvCommandSettingsEnkm3.Rows.Count)
                        {
                            //маркер для проверки перелета строк при неправильной скорости
                            doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].RemoveAll();
                            // In this layout a state element has three attributes. new_status is
                            // filled from the GPRS state column, the same column
                            // dgvCommandSettingsEnkm3_3_SelectionChanged fills from new_status, so
                            // a save followed by a reload gives back the same values.
                            for (int i = 0; i < dgvComandSettingAdditionalEnkm3.Rows.Count; i++)
                            {
                                XmlElement xstate_socket_command = doc.CreateElement("state");
                                XmlAttribute xnum_answer = doc.CreateAttribute("num_answer");
                                XmlAttribute xpassword_type = doc.CreateAttribute("time_to_next_command");
                                XmlAttribute xnew_status = doc.CreateAttribute("new_status");

                                // Re-appending the same last child keeps exactly one state element
                                // per grid row while the attributes are chained onto it.
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnum_answer).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xpassword_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeToNextCommandEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_status).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSEnkm3"].Value.ToString();
                            }
                        }
                    }
                }
            }
        }
        //------------------------------------------------------------------------------------------------------------------------------------//
        /// <summary>
        /// метод вызываем при изменении строк в таблице
        /// </summary>
        private void dgvCommandSettingsEnkm3_SelectionChanged(object sender, EventArgs e)
        {
            // Same save-then-reload as dgvCommandSettingsEnkm3_RowLeave. If both run for one
            // selection, the second pass is harmless: it writes the rows just loaded back to the
            // same command and reloads the same rows.
            if (dgvCommandSettingsEnkm3.CurrentRow != null)
            {
                //вывод параметров выбранной строки
                byte index = (byte)dgvCommandSettingsEnkm3.CurrentRow.Index;
                // Spinners take the selected command's reset count and timeout; the same byte and
                // Minimum–Maximum limits apply as in the RowLeave handler.
                nudCommandCountToResetEnkm3.Value = Convert.ToByte(dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandCountToResetEnkm3"].Value);
                nudCommandTimeoutEnkm3.Value = Convert.ToByte(dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandTimeEnkm3"].Value);
                tbCommandSelectSockets.Enabled = false;
                
                //вывод параметров для 3.072.00 и выше
                if (tabControlMainSettingsEnkm2.SelectedTab == tabPageCommandSettingsEnkm3)
                {
                    // With zero answer rows nothing is saved and the command's state_sockets stay
                    // as stored.
                    if (dgvComandSettingAdditionalEnkm3.Rows.Count > 0)
                    {
                        byte id = Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[0].Cells["dgCommandIdParentEnkm3"].Value.ToString());
                        // Range check on the stored parent id before ChildNodes[id] is used, as in
                        // the RowLeave handler.
                        if (id < dgvCommandSettingsEnkm3.Rows.Count)
                        {
                            //маркер для проверки перелета строк при неправильной скорости
                            doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].RemoveAll();
                            // One state element per answer row, rebuilt in grid order after
                            // RemoveAll has cleared state_sockets.
                            for (int i = 0; i < dgvComandSettingAdditionalEnkm3.Rows.Count; i++)
                            {
                                XmlElement xstate_socket_command = doc.CreateElement("state");
                                XmlAttribute xnum_answer = doc.CreateAttribute("num_answer");
                                XmlAttribute xpassword_type = doc.CreateAttribute("time_to_next_command");
                                XmlAttribute xtime_socket_stop = doc.CreateAttribute("time_soket_stop");
                                XmlAttribute xnew_status = doc.CreateAttribute("new_state_GPRS");
                                XmlAttribute xnew_status_type = doc.CreateAttribute("new_state_GPRS_actual");
                                XmlAttribute xnew_socket = doc.CreateAttribute("new_state_sokets");
                                XmlAttribute xnew_socket_type = doc.CreateAttribute("new_state_sockets_actual");
                                XmlAttribute xsoket_select = doc.CreateAttribute("select_sokets");
                                XmlAttribute xindex104 = doc.CreateAttribute("new_index104");
                                XmlAttribute xindex104_type = doc.CreateAttribute("new_index104_actual");

                                // Chained appends add one element and attach all ten attributes to
                                // it; every cell must hold a value for ToString.
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnum_answer).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xpassword_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeToNextCommandEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xtime_socket_stop).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeSocketStopEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_status).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_status_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSactualEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_socket).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xnew_socket_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketActualEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xsoket_select).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandSelectSocketEnkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xindex104).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104Enkm3"].Value.ToString();
                                doc["enkmConfig"]["commands"].ChildNodes[id]["state_sockets"].AppendChild(xstate_socket_command).Attributes.Append(xindex104_type).Value = dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104actualEnkm3"].Value.ToString();
                            }
                        }
                    }
                }
                // Clearing must stay after the write-back, because the grid holds the only copy of
                // the previous command's answer edits.
                dgvComandSettingAdditionalEnkm3.Rows.Clear();
                // Reload one row per state child of the current command, stamping each row with
                // index as its parent id.
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.HeaderCell.Value = (i + 1).ToString();
                    // Handler detached per row so that Add cannot trigger it against a half-filled
                    // row; it is attached again once the row's cells are set.
                    dgvComandSettingAdditionalEnkm3.SelectionChanged -= new System.EventHandler(dgvComandSettingAdditionalEnkm3_SelectionChanged);
                    dgvComandSettingAdditionalEnkm3.Rows.Add(row);
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandIdParentEnkm3"].Value = index.ToString();
                    // All ten attributes must be present on each state element, or reading Value
                    // on the missing one throws.
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeToNextCommandEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeSocketStopEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["time_soket_stop"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSactualEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS_actual"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_sokets"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNeStateSocketActualEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_state_sockets_actual"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandSelectSocketEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["select_sokets"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104Enkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_index104"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewIndex104actualEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_index104_actual"].Value;
                    dgvComandSettingAdditionalEnkm3.SelectionChanged += new System.EventHandler(dgvComandSettingAdditionalEnkm3_SelectionChanged);
                }
                // Dropping and restoring row 0's selection forces a change that the re-attached
                // handler sees, so the detail controls show the first answer.
                if (doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count > 0)
                {
                    dgvComandSettingAdditionalEnkm3.Rows[0].Selected = false;
                    dgvComandSettingAdditionalEnkm3.Rows[0].Selected = true;
                }
                // With no answers the detail controls are reset; unlike the RowLeave path, the
                // answer settings group is also disabled here.
                if (!(dgvComandSettingAdditionalEnkm3.Rows.Count > 0))
                {
                    chbCommandNewStateGPRS.Checked = false;
                    nudCommandNewStateGPRS.Value = 0;
                    chbCommandNewStateSockets.Checked = false;
                    nudCommandNewStateSockets.Value = 0;
                    nudCommandTimeoutToNextCommand.Value = 0;
                    tbCommandSelectSockets.Text = "";
                    chbCommandNewIndex104.Checked = false;
                    nudCommandNewIndex104.Value = 0;
                    gbAnswerSettingsEnkm3.Enabled = false;
                }

                // Stored count shown with the count handler detached, so setting it from code does
                // not run nudCommandAnswerCountEnkm3_ValueChanged.
                nudCommandAnswerCountEnkm3.ValueChanged -= new System.EventHandler(nudCommandAnswerCountEnkm3_ValueChanged); //задаем обработики изменений
                nudCommandAnswerCountEnkm3.Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count; //изменили
                nudCommandAnswerCountEnkm3.ValueChanged += new System.EventHandler(nudCommandAnswerCountEnkm3_ValueChanged); //задаем обработики изменений
            }
        }
        //------------------------------------------------------------------------------------------------------------------------------------//
        private void dgvCommandSettingsEnkm3_3_SelectionChanged(object sender, EventArgs e)
        {
            // Three-attribute reload only: this handler does not save, and relies on
            // dgvCommandSettingsEnkm3_3_RowLeave having written the previous command's answers
            // back first.
            if (dgvCommandSettingsEnkm3.CurrentRow != null)
            {
                //вывод параметров выбранной строки
                byte index = (byte)dgvCommandSettingsEnkm3.CurrentRow.Index;
                // Same byte and spinner-range limits as the ten-attribute handlers.
                nudCommandCountToResetEnkm3.Value = Convert.ToByte(dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandCountToResetEnkm3"].Value);
                nudCommandTimeoutEnkm3.Value = Convert.ToByte(dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandTimeEnkm3"].Value);
                tbCommandSelectSockets.Enabled = false;

                //вывод параметров для 3.072.00 и выше
                dgvComandSettingAdditionalEnkm3.SelectionChanged -= new System.EventHandler(dgvComandSettingAdditionalEnkm3_3_SelectionChanged);
                // Here the _3 answer handler is detached once around both the clear and the whole
                // refill, not per row as in the ten-attribute handlers.
                dgvComandSettingAdditionalEnkm3.Rows.Clear();
                // Only num_answer, time_to_next_command and new_status are read; the grid's other
                // columns stay empty in this layout. Each state element must carry all three
                // attributes, or reading Value throws.
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.HeaderCell.Value = (i + 1).ToString();
                    dgvComandSettingAdditionalEnkm3.Rows.Add(row);
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandIdParentEnkm3"].Value = index.ToString();
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandTimeToNextCommandEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value;
                    dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNewStateGPRSEnkm3"].Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[i].Attributes["new_status"].Value;
                }
                // Re-attached before the row 0 toggle so that the toggle reaches
                // dgvComandSettingAdditionalEnkm3_3_SelectionChanged.
                dgvComandSettingAdditionalEnkm3.SelectionChanged += new System.EventHandler(dgvComandSettingAdditionalEnkm3_3_SelectionChanged);
                // The same off-then-on toggle of row 0 forces a selection change even if row 0 was
                // already selected.
                if (doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count > 0)
                {
                    dgvComandSettingAdditionalEnkm3.Rows[0].Selected = false;
                    dgvComandSettingAdditionalEnkm3.Rows[0].Selected = true;
                }
                // With no answers only the two spinners this layout uses are reset, and the answer
                // settings group is disabled.
                if (!(dgvComandSettingAdditionalEnkm3.Rows.Count > 0))
                {
                    nudCommandNewStateGPRS.Value = 0;
                    nudCommandTimeoutToNextCommand.Value = 0;
                    gbAnswerSettingsEnkm3.Enabled = false;
                }

                // Count shown with nudCommandAnswerCountEnkm3_3_ValueChanged detached, so setting
                // it from code does not trigger that handler.
                nudCommandAnswerCountEnkm3.ValueChanged -= new System.EventHandler(nudCommandAnswerCountEnkm3_3_ValueChanged); //задаем обработики изменений
                nudCommandAnswerCountEnkm3.Value = doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count; //изменили
                nudCommandAnswerCountEnkm3.ValueChanged += new System.EventHandler(nudCommandAnswerCountEnkm3_3_ValueChanged); //задаем обработики изменений
            }
        }
        //------------------------------------------------------------------------------------------------------------------------------------//
        private void dgvCommandSettingsEnkm3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the command text column are handled. The two writes below go to other
            // columns, so the CellValueChanged events they raise fail this test and the handler
            // does not recurse.
            if (dgvCommandSettingsEnkm3.Columns[e.ColumnIndex] == dgvCommandSettingsEnkm3.Columns["dgCommandValueEnkm3"])
            {
                // Skipped when the grid has no current cell; the row and column used below come
                // from the event arguments, not from CurrentCell.
                if (dgvCommandSettingsEnkm3.CurrentCell != null)
                {
                    // The description column gets whatever CommandComments returns for the command
                    // text; a null cell value makes ToString throw.
                    dgvCommandSettingsEnkm3.Rows[e.RowIndex].Cells["dgCommandDesEnkm3"].Value = CommandComments(dgvCommandSettingsEnkm3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    // Length is the character count of the text, stored as a string: "ABC" gives
                    // "3".
                    dgvCommandSettingsEnkm3.Rows[e.RowIndex].Cells["dgCommandLengthEnkm3"].Value = dgvCommandSettingsEnkm3.Rows[e.RowIndex].Cells["dgCommandValueEnkm3"].Value.ToString().Length.ToString();
                }
            }
        }
        //------------------------------------------------------------------------------------------------------------------------------------//
        private void dgvComandSettingAdditionalEnkm3_SelectionChanged(object sender, EventArgs e)
        {
            // Copies the selected answer row into the detail controls; with no current row the
            // answer settings group is disabled instead.
            if (dgvComandSettingAdditionalEnkm3.CurrentRow != null)
            {
                //вывод параметров выбранной строки
                string[] ver = doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.');

                // The current row's index as a byte; Rows[index] below is that same row.
                byte index = (byte)dgvComandSettingAdditionalEnkm3.CurrentRow.Index;
                // Flags go through Convert.ToByte and then Convert.ToBoolean: "0" gives false, "1"
                // or any other value from 1 to 255 gives true, and text outside 0–255 throws.
                chbCommandNewStateGPRS.Checked = Convert.ToBoolean(Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandNewStateGPRSactualEnkm3"].Value));
                nudCommandNewStateGPRS.Value = Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandNewStateGPRSEnkm3"].Value);

                // The socket flag ticks its box; a null cell gives 0 and so false.
                chbCommandNewStateSockets.Checked = Convert.ToBoolean(Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandNeStateSocketActualEnkm3"].Value));
                // The select box is only ever enabled here. Convert.ToBoolean of the filter cell
                // gives false for null, uses a bool as it is, and accepts a string only if it
                // reads True or False in any case; other text throws.
                if (chbCommandNewStateSockets.Checked)
                    if (!Convert.ToBoolean(dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandsFiltrSocketsEnkm3"].Value))
                        tbCommandSelectSockets.Enabled = true; //только если не активированы бит фильтра сокетов
                // Spinner limits apply: the byte must lie within the spinner's Minimum–Maximum.
                nudCommandNewStateSockets.Value = Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandNeStateSocketEnkm3"].Value);

                // After this timeout, the socket mask is read as a byte and passed to
                // GetIndexSockets; any exception on the way, such as "300" overflowing a byte or
                // non-numeric text, leaves the text box empty instead of stopping the handler.
                nudCommandTimeoutToNextCommand.Value = Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandTimeToNextCommandEnkm3"].Value);

                //ищем какие сокеты изменяются
                try { tbCommandSelectSockets.Text = GetIndexSockets(Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandSelectSocketEnkm3"].Value.ToString())); }
                catch { tbCommandSelectSockets.Text = ""; }

                // The index flag is decoded like the other flags: 0 gives false and any nonzero
                // byte gives true.
                chbCommandNewIndex104.Checked = Convert.ToBoolean(Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandNewIndex104actualEnkm3"].Value));
                nudCommandNewIndex104.Value = Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[index].Cells["dgCommandNewIndex104Enkm3"].Value);
                // The answer settings group is enabled only once a current answer row exists and
                // all its fields have been loaded.
                gbAnswerSettingsEnkm3.Enabled = true;
            }
            else gbAnswerSettingsEnkm3.Enabled = false;
        }
        //------------------------------------------------------------------------------------------------------------------------------------//
    }
}
