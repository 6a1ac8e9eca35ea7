/*
 * Keeps the ENKM3 message grid and the message nodes of the XML config in step, copies the
 * per-message detail controls into the current grid row, and edits status tree nodes that refer to
 * command numbers. The count handler grows or trims both the grid and enkmConfig/messages, then
 * selects the last row and calls the selection handler itself so the detail group shows that row.
 * The other control handlers write only into the cells of the current row. The status tree's
 * double-click and after-edit handlers work as a pair: the first cuts a node down to its two-digit
 * command number for editing, and the second parses, clamps and rebuilds the label from
 * enkmConfig/commands. The two quick-settings readers scan the note attributes of commands and
 * answers for known AT command prefixes and copy their parameters into the quick-settings fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Xml;

namespace Enkm_Configurator {
    public partial class EnkmConfigurator : Form {

        /// <summary>
        /// Resizes the message list to the numeric count: surplus grid rows and message nodes are
        /// dropped from the end, and missing rows are added together with a matching message
        /// element that carries default values.
        /// </summary>
        private void nudMessagesCountEnkm3_3_ValueChanged(object sender, EventArgs e) {
            while (dgvMessagesSettingsEnkm3.RowCount > nudMessagesCountEnkm3.Value) {
                // The selection handler is detached around each removal so the selection changes
                // caused by deleting rows do not run it on a half-updated grid.
                dgvMessagesSettingsEnkm3.SelectionChanged -= dgvMessagesSettingsEnkm3_3_SelectionChanged;
                dgvMessagesSettingsEnkm3.Rows.RemoveAt(dgvMessagesSettingsEnkm3.RowCount - 1);
                dgvMessagesSettingsEnkm3.SelectionChanged += dgvMessagesSettingsEnkm3_3_SelectionChanged;
            }
            //триму в конфиге
            while (doc["enkmConfig"]["messages"].ChildNodes.Count > nudMessagesCountEnkm3.Value) {
                // Trims the config separately from the grid, always removing the last message node
                // until the node count is no greater than the count control.
                doc["enkmConfig"]["messages"].RemoveChild(doc["enkmConfig"]["messages"].ChildNodes[doc["enkmConfig"]["messages"].ChildNodes.Count - 1]);
            }

            // Each new row gets the next 1-based number as its header, its id and its default
            // text, so the third row added becomes id "3" with text "Message №3".
            while (dgvMessagesSettingsEnkm3.RowCount < nudMessagesCountEnkm3.Value) {
                //добавлею табличку
                DataGridViewRow addRow = new DataGridViewRow();
                addRow.HeaderCell.Value = (dgvMessagesSettingsEnkm3.RowCount + 1).ToString();
                dgvMessagesSettingsEnkm3.SelectionChanged -= dgvMessagesSettingsEnkm3_3_SelectionChanged;
                dgvMessagesSettingsEnkm3.Rows.Add(addRow);
                dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesIdEnkm3"].Value = dgvMessagesSettingsEnkm3.RowCount.ToString();
                dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesValueEnkm3"].Value = "Message №" + dgvMessagesSettingsEnkm3.RowCount.ToString();
                // Length is the character count of the text in cell index 2. For "Message №3" that
                // is 10, stored as the string "10".
                dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesLengthEnkm3"].Value = dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells[2].Value.ToString().Length.ToString();
                // Every new message starts with timeout "10" and GPRS state "0". These same
                // strings are copied into the XML attributes below.
                dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesTimeoutEnkm3"].Value = "10";
                dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesStateGPRSEnkm3"].Value = "0";
                dgvMessagesSettingsEnkm3.SelectionChanged += dgvMessagesSettingsEnkm3_3_SelectionChanged;

                //добавлеем в конфиг
                XmlElement root = doc.CreateElement("message");
                XmlAttribute att2 = doc.CreateAttribute("messagesNo");
                XmlAttribute att3 = doc.CreateAttribute("length");
                XmlAttribute att4 = doc.CreateAttribute("note");
                XmlAttribute att5 = doc.CreateAttribute("message_timeout");
                XmlAttribute att14 = doc.CreateAttribute("new_status");

                // root is already the last child after the first AppendChild, so the later calls
                // only return it again and leave its place unchanged. Each line adds one attribute
                // whose value is taken from the row just filled.
                doc["enkmConfig"]["messages"].AppendChild(root).Attributes.Append(att2).Value = dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesIdEnkm3"].Value.ToString();
                doc["enkmConfig"]["messages"].AppendChild(root).Attributes.Append(att3).Value = dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesLengthEnkm3"].Value.ToString();
                doc["enkmConfig"]["messages"].AppendChild(root).Attributes.Append(att4).Value = dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesValueEnkm3"].Value.ToString();
                doc["enkmConfig"]["messages"].AppendChild(root).Attributes.Append(att5).Value = dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesTimeoutEnkm3"].Value.ToString();
                doc["enkmConfig"]["messages"].AppendChild(root).Attributes.Append(att14).Value = dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells["dgMessagesStateGPRSEnkm3"].Value.ToString();
            }

            if (dgvMessagesSettingsEnkm3.RowCount > 0) {
                dgvMessagesSettingsEnkm3.SelectionChanged -= dgvMessagesSettingsEnkm3_3_SelectionChanged;
                // Focuses the last row with the handler detached, so the selection event does not
                // fire while the current cell moves.
                dgvMessagesSettingsEnkm3.CurrentCell = dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.RowCount - 1].Cells[2];
                dgvMessagesSettingsEnkm3.SelectionChanged += dgvMessagesSettingsEnkm3_3_SelectionChanged;
                // Runs the selection handler once by hand, with null event args, so the detail
                // controls load the newly selected last row.
                dgvMessagesSettingsEnkm3_3_SelectionChanged(this, null);
                dgvMessagesSettingsEnkm3.FirstDisplayedScrollingRowIndex = dgvMessagesSettingsEnkm3.RowCount - 1;
                gbMessageSettingsEnkm3.Enabled = true;
            } else {
                // With zero messages there is no row to edit, so the detail group is disabled.
                gbMessageSettingsEnkm3.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the GPRS state input only while the box is ticked and stores the tick as 1 or 0
        /// in the row's "actual" cell, because Convert.ToByte turns true into 1 and false into 0.
        /// </summary>
        private void chbMessageNewStateGPRSEnkm3_CheckedChanged(object sender, EventArgs e) {
            if (chbMessageNewStateGPRSEnkm3.Checked)
                nudMessageNewStateGPRSEnkm3.Enabled = true;
            else
                nudMessageNewStateGPRSEnkm3.Enabled = false;
            if (dgvMessagesSettingsEnkm3.CurrentRow != null) {
                dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesStateGPRSactualEnkm3"].Value = Convert.ToByte(chbMessageNewStateGPRSEnkm3.Checked);
            }
        }

        /// <summary>
        /// Unlike the handler above, an unticked box is set back to ticked here, which raises
        /// CheckedChanged again. As a result the row's GPRS "actual" cell ends up as 1.
        /// </summary>
        private void chbMessageNewStateGPRSEnkm3_3_CheckedChanged(object sender, EventArgs e) {
            if (chbMessageNewStateGPRSEnkm3.Checked)
                nudMessageNewStateGPRSEnkm3.Enabled = true;
            else
                chbMessageNewStateGPRSEnkm3.Checked = true;
            if (dgvMessagesSettingsEnkm3.CurrentRow != null) {
                dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesStateGPRSactualEnkm3"].Value = Convert.ToByte(chbMessageNewStateGPRSEnkm3.Checked);
            }
        }

        private void chbMessageNewState104ProtocolEnkm3_CheckedChanged(object sender, EventArgs e) {
            if (chbMessageNewState104ProtocolEnkm3.Checked)
                nudMessageNewState104ProtocolEnkm3.Enabled = true;
            else
                nudMessageNewState104ProtocolEnkm3.Enabled = false;
            // Relies on a current row existing, since CurrentRow is dereferenced without a check.
            dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesIndex104actualEnkm3"].Value = Convert.ToByte(chbMessageNewState104ProtocolEnkm3.Checked);
        }

        private void chbMessageNewStateSocketsEnkm3_CheckedChanged(object sender, EventArgs e) {
            if (chbMessageNewStateSocketsEnkm3.Checked) {
                nudMessageNewStateSocketsEnkm3.Enabled = true;
                // Convert.ToBoolean on an empty (null) filter cell gives false, so the socket text
                // box is enabled unless the row's filter cell holds a true value.
                if (!Convert.ToBoolean(dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesFiltrEnkm3"].Value))
                    tbMessageNewStateSocketsEnkm3.Enabled = true;
            } else {
                nudMessageNewStateSocketsEnkm3.Enabled = false;
                // Unticking disables both the socket number and the socket text, but the values
                // already stored in the row are kept.
                tbMessageNewStateSocketsEnkm3.Enabled = false;
            }
            dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesStateSocketsActualEnkm3"].Value = Convert.ToByte(chbMessageNewStateSocketsEnkm3.Checked);
        }

        private void nudMessageNewStateGPRSEnkm3_ValueChanged(object sender, EventArgs e) {
            // Stores the decimal Value itself, not a string, in the row's GPRS state cell.
            dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesStateGPRSEnkm3"].Value = nudMessageNewStateGPRSEnkm3.Value;
        }

        private void nudMessageNewState104ProtocolEnkm3_ValueChanged(object sender, EventArgs e) {
            dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesIndex104Enkm3"].Value = nudMessageNewState104ProtocolEnkm3.Value;
        }

        private void nudMessageTimeoutEnkm3_ValueChanged(object sender, EventArgs e) {
            dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesTimeoutEnkm3"].Value = nudMessageTimeoutEnkm3.Value;
        }

        private void nudMessageNewStateSocketsEnkm3_ValueChanged(object sender, EventArgs e) {
            dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesStateSocketsEnkm3"].Value = nudMessageNewStateSocketsEnkm3.Value;
        }

        private void tbMessageNewStateSocketsEnkm3_TextChanged(object sender, EventArgs e) {
            // Stores the string form of whatever GetSelectSockets returns for the typed text.
            dgvMessagesSettingsEnkm3.Rows[dgvMessagesSettingsEnkm3.CurrentRow.Index].Cells["dgMessagesSelectSocketsEnkm3"].Value = GetSelectSockets(tbMessageNewStateSocketsEnkm3.Text).ToString();
        }

        private void treeViewStatus_DoubleClick(object sender, EventArgs e) {
            if (treeViewStatus.SelectedNode != null) {
                // Only nodes with image index 1 can be edited. For any other node, label editing
                // is switched off.
                if (treeViewStatus.SelectedNode.ImageIndex == 1) {
                    treeViewStatus.LabelEdit = true;
                    // The full label is kept in StatusCommand before the node text is overwritten
                    // for editing.
                    StatusCommand = treeViewStatus.SelectedNode.Text;
                    String[] mass = StatusCommand.Split(new char[] {'№'});
                    string val = "";
                    // Takes the two characters after '№'. For "03: команда №05: ..." the split
                    // gives "05: ..." and the edit text becomes "05". A label without '№' uses its
                    // own first two characters, and a piece shorter than two characters makes
                    // Substring throw.
                    if (mass.Length > 1)
                        val = mass[1].ToString().Substring(0, 2);
                    else
                        val = mass[0].ToString().Substring(0, 2);
                    treeViewStatus.SelectedNode.Text = val;
                    // Opens the in-place editor on the shortened text. AfterLabelEdit then
                    // rebuilds the full label.
                    treeViewStatus.SelectedNode.BeginEdit();
                } else {
                    treeViewStatus.LabelEdit = false;
                }
            }
        }

        private void treeViewStatus_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {

        }

        private void treeViewStatus_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
            // Cancelling the edit stops the TreeView from applying the typed label itself; the
            // code below sets Text explicitly.
            e.Node.EndEdit(false);
            e.CancelEdit = true;
            byte answerNo = 0;
            try {
                // e.Label is null when the user left the text unchanged, so the current node text
                // is parsed instead.
                if (e.Label != null)
                    answerNo = Convert.ToByte(e.Label);
                else
                    answerNo = Convert.ToByte(e.Node.Text);
            } catch {
                // Non-numeric text and values above 255, which make Convert.ToByte throw, both
                // fall back to 0.
                answerNo = 0;
            }
            // Clamps to the configured command count, so typing 40 with 12 commands gives command
            // 12.
            if (answerNo > nudCommandCountEnkm3.Value)
                answerNo = (byte)nudCommandCountEnkm3.Value;
            if (answerNo == 0) {
                // Command 0 means no command. The node at index 2 becomes "03: команда №00" and
                // loses its children.
                e.Node.Text = (e.Node.Index + 1).ToString().PadLeft(2, '0') + ": команда №00";
                // Because i is decremented after each removal, it stays at 0. The loop therefore
                // repeats until the node has no children, always removing the last one.
                for (int i = 0; i < e.Node.Nodes.Count; i++) {
                    e.Node.Nodes[e.Node.Nodes.Count - 1].Remove();
                    i--;
                }
            } else {
                // Command numbers are 1-based, so answer 7 reads the note and time of commands
                // child index 6. For node index 2 the result is "03: команда №07: <note>, время
                // исполнения <time> сек.".
                e.Node.Text = String.Format("{0}: команда №{1}: {2}, время исполнения {3} сек.", (e.Node.Index + 1).ToString().PadLeft(2, '0'), answerNo.ToString().PadLeft(2, '0'), doc["enkmConfig"]["commands"].ChildNodes[answerNo - 1].Attributes["note"].Value.ToString(), doc["enkmConfig"]["commands"].ChildNodes[answerNo - 1].Attributes["time"].Value.ToString());
                for (int i = 0; i < e.Node.Nodes.Count; i++) {
                    e.Node.Nodes[e.Node.Nodes.Count - 1].Remove();
                    i--;
                }
                // The answers for the chosen command are loaded under this node only while the
                // selected node is an editable one; the parent index and this node's index are
                // passed on.
                if(treeViewStatus.SelectedNode != null && treeViewStatus.SelectedNode.ImageIndex == 1)
                    GetAnswers(answerNo, treeViewStatus.SelectedNode.Parent.Index, e.Node.Index);
                e.Node.Expand();
            }
            // Editing is switched off again, so only another double-click can reopen the editor.
            treeViewStatus.LabelEdit = false;
        }

        /// <summary>
        /// Fills the quick-settings form from the loaded config: it first picks a matching
        /// template, then reads APN, login, password, ports, client address and server channel
        /// addresses out of AT command notes.
        /// </summary>
        private void QsAfterselect() {
            // The outer try swallows any exception, for example a missing commands or answers
            // element, and stops the scan without any message.
            try {
                for (int i = 0; i < cmbQuickSettihgsTemplate.Items.Count; i++) {
                    // The custom-settings entry is never checked against the config; it serves
                    // only as the fallback.
                    if (cmbQuickSettihgsTemplate.Items[i] != "Пользовательские настройки") {
                        // Selects the first template for which CheckQs, called with false, reports
                        // a match.
                        if (CheckQs(false, cmbQuickSettihgsTemplate.Items[i].ToString())) {
                            cmbQuickSettihgsTemplate.SelectedItem = cmbQuickSettihgsTemplate.Items[i];
                            break;
                        }
                    }
                }
                // If no template matched, the first item in the list is selected.
                if (cmbQuickSettihgsTemplate.Items.Count > 0)
                    if (cmbQuickSettihgsTemplate.SelectedItem == null)
                        cmbQuickSettihgsTemplate.SelectedIndex = 0;

                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++) {
                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 15) {
                        try {
                            // The "…2,6,11" test must come before "…2,6,1", because a note that
                            // starts with the first also starts with the second. Only notes longer
                            // than 15 characters get here, and the value is the text between the
                            // first pair of single quotes.
                            if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 15) == "at+wipbr=2,6,11") {
                                string[] a = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '\'' });
                                tbQsApn.Text = a[1];
                            }
                            else
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 14) == "at+wipbr=2,6,0") {
                                    string[] a = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '\'' });
                                    tbQsLogin.Text = a[1];
                                }
                                else
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 14) == "at+wipbr=2,6,1") {
                                        string[] a = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '\'' });
                                        tbQsPassword.Text = a[1];
                                    }
                        } catch { }
                    }
                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 16) {
                        try {
                            // The lowercase prefix is matched case-sensitively. The port is the
                            // third comma-separated field, so "at+wipcreate=3,1,5000" gives 5000;
                            // a value outside the control's range throws and is skipped.
                            if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 16) == "at+wipcreate=3,1") {
                                string[] a = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { ',' });
                                nudQsPortConnection.Value = Convert.ToInt32(a[2]);
                            }
                        } catch { }
                    }
                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 16) {
                        try {
                            // For the uppercase client-create command, the third comma field with
                            // its single quotes removed becomes the client address, and the fourth
                            // field becomes the client port.
                            if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 16) == "AT+WIPCREATE=2,5") {
                                string[] a = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { ',' });
                                tbQsIpClient.Text = a[2].Replace("'", "");
                                nudQsPortClient.Value = Convert.ToInt32(a[3]);
                            }
                        } catch { }
                    }
                }
                // Counts the "+WIPOPT: 2,2" answers found so far; the order in the answers list
                // decides which channel each address goes to.
                int y = 0;
                for (int i = 0; i < doc["enkmConfig"]["answers"].ChildNodes.Count; i++) {
                    if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Length > 12) {
                        try {
                            if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Substring(0, 12) == "+WIPOPT: 2,2") {
                                // Answers one to four fill server channels 1 to 4 from the text
                                // between the first single quotes. A fifth or later match is
                                // counted but fills nothing.
                                switch (y) {
                                    case 0:
                                        string[] chan1 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '\'' });
                                        tbQsIpServerChan1.Text = chan1[1];
                                        break;
                                    case 1:
                                        string[] chan2 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '\'' });
                                        tbQsIpServerChan2.Text = chan2[1];
                                        break;
                                    case 2:
                                        string[] chan3 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '\'' });
                                        tbQsIpServerChan3.Text = chan3[1];
                                        break;
                                    case 3:
                                        string[] chan4 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '\'' });
                                        tbQsIpServerChan4.Text = chan4[1];
                                        break;
                                }
                                // y advances only after the address was read, because a failed
                                // split jumps to the catch first, so a malformed answer does not
                                // use up a channel slot.
                                y++;
                            }
                        } catch { }
                    }
                }
            } catch { }
        }

        /// <summary>
        /// Reads the APN and dial number for the other device variant from the command notes,
        /// skipping any command whose note cannot be parsed.
        /// </summary>
        private void QsAfterselect3_3() {
            try {
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++) {
                    try {
                        if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 13) {
                            if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 13) == "AT+CGDCONT=1,") {
                                // Both separators are the double-quote character. For
                                // AT+CGDCONT=1,"IP","x" the parts are "AT+CGDCONT=1,", "IP", ",",
                                // "x", "", so a[3] is the APN.
                                string[] a = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(new char[] { '"', '\"' });
                                tbAPN.Text = a[3];
                            }
                        }
                        if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length >= 4) {
                            if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 4) == "ATDT") {
                                // The number is the note after "ATDT", cut to the stored length
                                // attribute minus 4. Note "ATDT12345" with length 9 gives "12345".
                                // A length larger than the note, or above 255, throws and skips
                                // the command.
                                tbTeleNumber.Text = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(4, Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["length"].Value) - 4);
                            }
                        }
                    } catch { }
                }
            } catch { }
        }
    }
}
