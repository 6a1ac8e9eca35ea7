/*
 * Loads parts of the shared XML document `doc` into the status tree and the internal-measurement
 * controls when a settings tab is shown, and writes edits back into `doc` when the tab is left.
 * The tab-control Selected and Deselected handlers route each page to a load (Afterselect) or save
 * (Beforeselect) method, with separate "3_3" variants chosen through EnkmVersion fields. WinForms
 * raises Deselected for the old page before Selected for the new one, so a page's edits reach
 * `doc` before another page reads it. The status tree has three levels: channel nodes, state nodes
 * naming a command, and answer nodes. Saving parses the command number back out of the state node
 * text, so the label format and the parser must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// Only used in the error messages, where the selected node's string form is put into the
        /// file name shown to the user.
        /// </summary>
        private TreeView treeViewObject;
        private TabPage tabPageCommonSettingsEnkm2;
        private TabPage tabPageCommandSettingsEnkm3;
        private TabPage tabPageAnswersSettingsEnkm3;
        private TabPage tabPageMessageSettingsEnkm3;
        private NumericUpDown nudMessagesCountEnkm3;
        private DataGridView dgvMessagesSettingsEnkm3;
        private CheckBox chbMessageNewStateGPRSEnkm3;
        private CheckBox chbMessageNewStateSocketsEnkm3;
        private CheckBox chbMessageNewState104ProtocolEnkm3;
        private NumericUpDown nudMessageNewState104ProtocolEnkm3;
        private NumericUpDown nudMessageNewStateSocketsEnkm3;
        private NumericUpDown nudMessageNewStateGPRSEnkm3;
        private TextBox tbMessageNewStateSocketsEnkm3;
        private NumericUpDown nudMessageTimeoutEnkm3;
        private TabPage tabPageStatusSettingsEnkm3;
        /// <summary>
        /// Three-level tree rebuilt from `doc` on every status-page load: ImageIndex 0 for
        /// channels, 1 for command states, 2 for answers.
        /// </summary>
        private TreeView treeViewStatus;
        /// <summary>
        /// The grid columns below are read through Cells["..."] with string names, so renaming a
        /// column breaks those lookups without a compile error.
        /// </summary>
        private DataGridViewCheckBoxColumn dgMessagesFiltrEnkm3;
        private DataGridViewTextBoxColumn dgMessagesStateGPRSactualEnkm3;
        private DataGridViewTextBoxColumn dgMessagesStateGPRSEnkm3;
        private DataGridViewTextBoxColumn dgMessagesStateSocketsActualEnkm3;
        private DataGridViewTextBoxColumn dgMessagesStateSocketsEnkm3;
        private DataGridViewTextBoxColumn dgMessagesSelectSocketsEnkm3;
        private DataGridViewTextBoxColumn dgMessagesIndex104actualEnkm3;
        private DataGridViewTextBoxColumn dgMessagesIndex104Enkm3;
        private DataGridViewTextBoxColumn dgMessagesTimeoutEnkm3;
        private TabPage tabPageQuickSettingsEnkm3;
        private TabPage tabPageModemSettingsEnkm3;
        private TabPage tabPageInternalMeasurement;
        private NumericUpDown nudInternalAddressTs1;
        private NumericUpDown nudInternalAddressCurrent2;
        private NumericUpDown nudInternalAddressCurrent1;
        private NumericUpDown nudInternalAddressTs4;
        private NumericUpDown nudInternalAddressTs3;
        private NumericUpDown nudInternalAddressTs2;
        private NumericUpDown nudInternalCoeffCurrent2;
        private NumericUpDown nudInternalCoeffCurrent1;
        private NumericUpDown nudInternalRelativeDelta;
        private NumericUpDown nudInternalAbsoluteDelta;
        private NumericUpDown nudInternalRetransmitTimeTI;
        private NumericUpDown nudInternalRetransmitTimeTS;
        private ComboBox cmbInternalCurrentTi;

        /// <summary>
        /// Rebuilds the status tree from the programming_Wismo section, then refreshes the
        /// message-page controls from the grid's current row. Any exception in either part, such as
        /// a missing node, a bad number or an out-of-range control value, is caught by the outer
        /// handler, which shows one message box and leaves the tree partly built.
        /// </summary>
        private void StatusAfterselect()
        {
            try
            {
                // Получение списка состояний GPRS
                treeViewStatus.Nodes.Clear();
                // One top node per programming_Wismo child; index 0 is labelled GPRS and the rest
                // Socket, e.g. three children give "0(GPRS)", "1(Socket)", "2(Socket)".
                for (int i = 0; i < doc["enkmConfig"]["programming_Wismo"].ChildNodes.Count; i++)
                {
                    if (i == 0)
                        treeViewStatus.Nodes.Add(string.Format("{0}(GPRS)", i.ToString()));
                    else
                        treeViewStatus.Nodes.Add(string.Format("{0}(Socket)", i.ToString()));

                    // Each grandchild is one state of that channel and gets one tree node, so
                    // state node j lines up with grandchild j, the pairing StatusBeforeselect
                    // relies on when saving.
                    for (int j = 0; j < doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes.Count; j++)
                    {
                        // CommandNo 0 means no command; any other value is a 1-based index into
                        // the commands section. A non-numeric value, or one above 255, makes
                        // Convert.ToByte throw into the outer catch.
                        byte CommandNum = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value);
                        // если команда не выбрана
                        if (CommandNum == 0)
                            treeViewStatus.Nodes[i].Nodes.Add(string.Format("{0}: команда №00", (j + 1).ToString().PadLeft(2, '0')));
                        // если команда выбрана
                        else
                        {
                            // For j = 0 and CommandNum = 7 this reads commands child 6 and gives
                            // "01: команда №07: <note>, время исполнения <time> сек."; the two
                            // digits after '№' are what StatusBeforeselect reads back.
                            treeViewStatus.Nodes[i].Nodes.Add(
                                string.Format("{0}: команда №{1}: {2}, время исполнения {3} сек.",
                                (j + 1).ToString().PadLeft(2, '0'),
                                CommandNum.ToString().PadLeft(2, '0'),
                                doc["enkmConfig"]["commands"].ChildNodes[CommandNum - 1].Attributes["note"].Value,
                                doc["enkmConfig"]["commands"].ChildNodes[CommandNum - 1].Attributes["time"].Value));
                            // Runs after the state node is added, because GetAnswers appends its
                            // answer nodes under Nodes[i].Nodes[j].
                            GetAnswers(CommandNum, i, j);
                        }
                        // The node just added is the last one, so counting from the end selects
                        // the state node for this j.
                        treeViewStatus.Nodes[i].Nodes[treeViewStatus.Nodes[i].Nodes.Count - 1].ImageIndex = 1;
                    }
                    // The last top node is the channel node added for this i.
                    treeViewStatus.Nodes[treeViewStatus.Nodes.Count - 1].ImageIndex = 0;
                }
                // Copies the selected messages-grid row into the message editing controls; with no
                // current row these controls keep their values.
                if (dgvMessagesSettingsEnkm3.CurrentRow != null)
                {
                    byte z = (byte)dgvMessagesSettingsEnkm3.CurrentRow.Index;
                    // Disabled first; it is re-enabled only when the row's socket flag is set and
                    // its filter cell is false.
                    tbMessageNewStateSocketsEnkm3.Enabled = false;
                    nudMessageTimeoutEnkm3.Value = Convert.ToByte(dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesTimeoutEnkm3"].Value);
                    // Flag cells hold numbers; converting through byte and then bool turns 0 into
                    // false and any nonzero value into true.
                    chbMessageNewStateGPRSEnkm3.Checked = Convert.ToBoolean(Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesStateGPRSactualEnkm3"].Value));
                    nudMessageNewStateGPRSEnkm3.Value = Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesStateGPRSEnkm3"].Value);
                    chbMessageNewStateSocketsEnkm3.Checked = Convert.ToBoolean(Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesStateSocketsActualEnkm3"].Value));
                    if (chbMessageNewStateSocketsEnkm3.Checked)
                        if (!Convert.ToBoolean(dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesFiltrEnkm3"].Value))
                            tbMessageNewStateSocketsEnkm3.Enabled = true;
                    nudMessageNewStateSocketsEnkm3.Value = Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesStateSocketsEnkm3"].Value);
                    // A cell value GetIndexSockets cannot handle, or an empty cell, leaves the
                    // text box blank instead of aborting the whole refresh.
                    try
                    {
                        tbMessageNewStateSocketsEnkm3.Text = GetIndexSockets(Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesSelectSocketsEnkm3"].Value.ToString()));
                    }
                    catch
                    {
                        tbMessageNewStateSocketsEnkm3.Text = "";
                    }
                    chbMessageNewState104ProtocolEnkm3.Checked = Convert.ToBoolean(Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesIndex104actualEnkm3"].Value));
                    nudMessageNewState104ProtocolEnkm3.Value = Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesIndex104Enkm3"].Value);
                    if (!(dgvMessagesSettingsEnkm3.Rows.Count > 0))
                    {
                        chbMessageNewStateGPRSEnkm3.Checked = false;
                        nudMessageNewStateGPRSEnkm3.Value = 0;
                        chbMessageNewStateSocketsEnkm3.Checked = false;
                        nudMessageNewStateSocketsEnkm3.Value = 0;
                        tbMessageNewStateSocketsEnkm3.Text = "";
                        chbMessageNewState104ProtocolEnkm3.Checked = false;
                        nudMessageNewState104ProtocolEnkm3.Value = 0;
                    }
                    // The handler is detached so that setting the count from `doc` does not run
                    // nudMessagesCountEnkm3_ValueChanged, and it is reattached straight after.
                    nudMessagesCountEnkm3.ValueChanged -= new System.EventHandler(nudMessagesCountEnkm3_ValueChanged);
                    nudMessagesCountEnkm3.Value = doc["enkmConfig"]["messages"].ChildNodes.Count;
                    nudMessagesCountEnkm3.ValueChanged += new System.EventHandler(nudMessagesCountEnkm3_ValueChanged);
                }
            }
            catch
            {
                // Reached on any failure above; the selected node of treeViewObject supplies the
                // file name in the message.
                string NameC = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (состояния)" + NameC + ".enkm");
            }

         

        }

        /// <summary>
        /// Writes the command number of every state node back into `doc`, after first calling
        /// treeViewStatus_BeforeSelect with null arguments. Tree positions must still match the
        /// programming_Wismo layout, since node [i][j] is written to grandchild [i][j].
        /// </summary>
        private void StatusBeforeselect()
        {
            treeViewStatus_BeforeSelect(null, null);
            for (int i = 0; i < treeViewStatus.Nodes.Count; i++)
            {
                for (int j = 0; j < treeViewStatus.Nodes[i].Nodes.Count; j++)
                {
                    // Takes the two characters after '№': "01: команда №07: ..." stores "07", and
                    // a node with no command stores "00". Text without '№' makes index 1 throw,
                    // and this method has no catch.
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value = treeViewStatus.Nodes[i].Nodes[j].Text.Split('№')[1].Substring(0, 2);
                }
            }
        }

        /// <summary>
        /// Rebuilds PortAdressing from the port and device parameters, then fills the
        /// internal-measurement controls from `doc`, using 1 (or the first combo item) for any
        /// value that cannot be read.
        /// </summary>
        private void InternalMeasurementAfterselect()
        {
            // Cleared first so that addresses from a previous load, or from values removed since,
            // do not stay in the list.
            PortAdressing.Clear();
            for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
            {
                int j = 0;
                // A while loop over the devices; a device with no child nodes is skipped, and one
                // with children must contain a "parameters" element.
                while (j < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count)
                {
                    if (!doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].HasChildNodes)
                        j++;
                    else
                    {
                        // Each parameter's value is added once, in the order first seen: values 5,
                        // 3, 5 give the list 5, 3. This loop has no try block, so a value that is
                        // not a 0–65535 integer ends the method before any control is filled.
                        for (int k = 0; k < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j]["parameters"].ChildNodes.Count; k++)
                        {
                            ushort adr = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j]["parameters"].ChildNodes[k].Attributes["value"].Value);
                            if (PortAdressing.IndexOf(adr) < 0)
                                PortAdressing.Add(adr);
                        }
                        j++;
                    }
                }
            }
            // Each control is loaded in its own try, so a missing node or an unparsable value
            // resets only that control to 1 and the rest still load.
            try { nudInternalAddressTs1.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[0].Attributes["value"].Value); }
            catch (Exception) { nudInternalAddressTs1.Value = 1; }
            try { nudInternalAddressTs2.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[1].Attributes["value"].Value); }
            catch (Exception) { nudInternalAddressTs2.Value = 1; }
            try { nudInternalAddressTs3.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[2].Attributes["value"].Value); }
            catch (Exception) { nudInternalAddressTs3.Value = 1; }
            try { nudInternalAddressTs4.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[3].Attributes["value"].Value); }
            catch (Exception) { nudInternalAddressTs4.Value = 1; }
            try { nudInternalAddressCurrent1.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes[0].Attributes["value"].Value); }
            catch (Exception) { nudInternalAddressCurrent1.Value = 1; }
            try { nudInternalAddressCurrent2.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes[1].Attributes["value"].Value); }
            catch (Exception) { nudInternalAddressCurrent2.Value = 1; }
            // Coefficients are stored with a decimal comma; swapping it for a dot and parsing with
            // the invariant culture turns "1,25" into 1.25 whatever the machine's culture.
            try { nudInternalCoeffCurrent1.Value = Convert.ToDecimal(doc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes[0].Attributes["value"].Value.Replace(',', '.'), CultureInfo.InvariantCulture); }
            catch (Exception) { nudInternalCoeffCurrent1.Value = 1; }
            try { nudInternalCoeffCurrent2.Value = Convert.ToDecimal(doc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes[1].Attributes["value"].Value.Replace(',', '.'), CultureInfo.InvariantCulture); }
            catch (Exception) { nudInternalCoeffCurrent2.Value = 1; }
            try { nudInternalAbsoluteDelta.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["current"].Attributes["absolut_delta"].Value); }
            catch (Exception) { nudInternalAbsoluteDelta.Value = 1; }
            try { nudInternalRelativeDelta.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["current"].Attributes["relative_delta"].Value); }
            catch (Exception) { nudInternalRelativeDelta.Value = 1; }
            try { nudInternalRetransmitTimeTI.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["current"].Attributes["retransmit_time_TI"].Value); }
            catch (Exception) { nudInternalRetransmitTimeTI.Value = 1; }
            try { nudInternalRetransmitTimeTS.Value = Convert.ToInt32(doc["enkmConfig"]["internal_measurement"]["ts"].Attributes["retransmit_time_TS"].Value); }
            catch (Exception) { nudInternalRetransmitTimeTS.Value = 1; }
            // The TI attribute is matched as a string against the combo items; any exception falls
            // back to the first item.
            try { cmbInternalCurrentTi.SelectedItem = doc["enkmConfig"]["internal_measurement"]["current"].Attributes["TI"].Value.ToString(); }
            catch (Exception) { cmbInternalCurrentTi.SelectedIndex = 0; }
        }

        /// <summary>
        /// Writes every internal-measurement control back into `doc`. There is no try block, so the
        /// doc must already contain four ts addresses, two current addresses, two coefficients and
        /// all the attributes used, and the combo must have a selected item.
        /// </summary>
        private void InternalMeasurementBeforeselect()
        {
            doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[0].Attributes["value"].Value = nudInternalAddressTs1.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[1].Attributes["value"].Value = nudInternalAddressTs2.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[2].Attributes["value"].Value = nudInternalAddressTs3.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[3].Attributes["value"].Value = nudInternalAddressTs4.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes[0].Attributes["value"].Value = nudInternalAddressCurrent1.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes[1].Attributes["value"].Value = nudInternalAddressCurrent2.Value.ToString();
            // Decimal.ToString uses the current culture; swapping '.' for ',' keeps the stored
            // form with a comma, e.g. 1.25 is stored as "1,25", matching how the load parses it.
            doc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes[0].Attributes["value"].Value = nudInternalCoeffCurrent1.Value.ToString().Replace('.', ',');
            doc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes[1].Attributes["value"].Value = nudInternalCoeffCurrent2.Value.ToString().Replace('.', ',');
            doc["enkmConfig"]["internal_measurement"]["current"].Attributes["absolut_delta"].Value = nudInternalAbsoluteDelta.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["current"].Attributes["relative_delta"].Value = nudInternalRelativeDelta.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["current"].Attributes["retransmit_time_TI"].Value = nudInternalRetransmitTimeTI.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["ts"].Attributes["retransmit_time_TS"].Value = nudInternalRetransmitTimeTS.Value.ToString();
            doc["enkmConfig"]["internal_measurement"]["current"].Attributes["TI"].Value = cmbInternalCurrentTi.SelectedItem.ToString();
        }

        /// <summary>
        /// Adds one answer node under state node [nodeInd][stateInd] for each state_sockets child
        /// of command cNo, which is 1-based, so cNo 3 reads commands child 2.
        /// </summary>
        private void GetAnswers(byte cNo, int nodeInd, int stateInd)
        {
            for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes.Count; i++)
            {
                // num_answer 0 gives the empty-quote label; otherwise it is a 1-based index into
                // the answers section, whose note is quoted in the label.
                byte AnswerNum = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value);
                if (AnswerNum == 0)
                    treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes.Add(
                        string.Format("{0}: '', время ожидания до посылки следующей команды {1} сек., следующее состояние GPRS {2}, следующее состояние Socket {3}",
                        (i + 1).ToString().PadLeft(2, '0'),
                        doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value,
                        Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS_actual"].Value)) ?
                            doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS"].Value : "отсутствует",
                        Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_sockets_actual"].Value)) ?
                            doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_sokets"].Value : "отсутствует"));
                else
                    treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes.Add(
                        string.Format("{0}: '{1}', время ожидания до посылки следующей команды {2} сек., следующее состояние GPRS {3}, следующее состояние Socket {4}",
                        (i + 1).ToString().PadLeft(2, '0'),
                        doc["enkmConfig"]["answers"].ChildNodes[AnswerNum - 1].Attributes["note"].Value,
                        doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value,
                        Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS_actual"].Value)) ?
                            doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_GPRS"].Value : "отсутствует",
                        Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_sockets_actual"].Value)) ?
                            doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_state_sokets"].Value : "отсутствует"));
                // The node just added is the last child of the state node, and ImageIndex 2 marks
                // it as an answer.
                treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes[treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes.Count - 1].ImageIndex = 2;
            }
        }

        #region Интерфейс и вкладки
        // выбор вкладки
        private void tabControlMainSettingsEnkm2_Selected(object sender, TabControlEventArgs e)
        {
            // Handles the non-3.3 layout: each supported page is reloaded from `doc` every time it
            // is shown, so edits saved by another page's Deselected handler appear here.
            if (e.TabPage != null)
            {
                if (e.TabPage == tabPageAnswersSettingsEnkm3)
                    AnswerAfterselect();
                else if (e.TabPage == tabPageCommandSettingsEnkm3)
                    CommandAfterselect();
                else if (e.TabPage == tabPageMessageSettingsEnkm3)
                    MessageAfterselect();
                else if (e.TabPage == tabPageStatusSettingsEnkm3)
                    StatusAfterselect();
            }
        }
        // выбор вкладки для "ЭНКМ3.3".
        private void tabControlMainSettingsEnkm3_3_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage != null)
            {
                // The common page has two loaders: when EnkmVersion.id_device equals 0x1a and
                // ver_proshivka is nonzero, the 26_3_1 variant is used, otherwise the 3_3 one. The
                // matching save in the Deselected handler uses the same test, so load and save
                // stay paired.
                if (e.TabPage == tabPageCommonSettingsEnkm2)
                {
                    if (EnkmVersion.id_device == 0x1a && EnkmVersion.ver_proshivka != 0)
                        CommonAfterselect26_3_1();
                    else
                        CommonAfterselect3_3();
                }
                else if (e.TabPage == tabPageModemSettingsEnkm3)
                    ModemAfterselect3_3();
                else if (e.TabPage == tabPageAnswersSettingsEnkm3)
                    AnswerAfterselect3_3();
                else if (e.TabPage == tabPageCommandSettingsEnkm3)
                    CommandAfterselect3_3();
                else if (e.TabPage == tabPageMessageSettingsEnkm3)
                    MessageAfterselect3_3();
                else if (e.TabPage == tabPageStatusSettingsEnkm3)
                    StatusAfterselect3_3();
                else if (e.TabPage == tabPageInternalMeasurement)
                    InternalMeasurementAfterselect();
            }
        }

        // освобождение вкладки
        private void tabControlMainSettingsEnkm2_Deselected(object sender, TabControlEventArgs e)
        {
            // Saves the page being left into `doc`; pages with no branch here are not written back
            // by this handler.
            if (e.TabPage != null)
            {
                if (e.TabPage == tabPageQuickSettingsEnkm3)
                    QsBeforeselect();
                else if (e.TabPage == tabPageAnswersSettingsEnkm3)
                    AnswerBeforeselect();
                else if (e.TabPage == tabPageCommandSettingsEnkm3)
                    CommandBeforeselect();
                else if (e.TabPage == tabPageMessageSettingsEnkm3)
                    MessageBeforeselect();
                else if (e.TabPage == tabPageStatusSettingsEnkm3)
                    StatusBeforeselect();
            }
        }
        // освобождение вкладки для "ЭНКМ3.3"
        private void tabControlMainSettingsEnkm3_3_Deselected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage != null)
            {
                // Same dispatch for the 3.3 layout, with the common page split by the same version
                // test as in the Selected handler.
                if (e.TabPage == tabPageQuickSettingsEnkm3)
                    QsBeforeselect3_3();
                else if (e.TabPage == tabPageAnswersSettingsEnkm3)
                    AnswerBeforeselect3_3();
                else if (e.TabPage == tabPageCommonSettingsEnkm2)
                {
                    if (EnkmVersion.id_device == 0x1a && EnkmVersion.ver_proshivka != 0)
                        CommonBeforeselect26_3_1();
                    else
                        CommonBeforeselect3_3();
                }
                else if (e.TabPage == tabPageModemSettingsEnkm3)
                {
                    // Modem settings are always saved; ping settings are saved as well only for
                    // the listed device and version combinations.
                    ModemBeforeselect3_3();
                    // E.g. id_device 0x19 with subver 3 and ver 1 saves ping settings, while
                    // id_device 0x1a with subver 1 and ver 1 does not, since that device needs
                    // ver_proshivka of at least 2.
                    if ((EnkmVersion.id_device == 0x19 && EnkmVersion.subver_microprogramms >= 3 && EnkmVersion.ver_proshivka >= 1) ||
                        (EnkmVersion.id_device == 0x1a && EnkmVersion.subver_microprogramms >= 1 && EnkmVersion.ver_proshivka >= 2))
                        PingBeforeselect();
                }
                else if (e.TabPage == tabPageCommandSettingsEnkm3)
                    CommandBeforeselect3_3();
                else if (e.TabPage == tabPageMessageSettingsEnkm3)
                    MessageBeforeselect3_3();
                else if (e.TabPage == tabPageStatusSettingsEnkm3)
                    StatusBeforeselect3_3();
                else if (e.TabPage == tabPageInternalMeasurement)
                    InternalMeasurementBeforeselect();
            }
        }
        #endregion

        /// <summary>
        /// Builds the same tree as StatusAfterselect, but uses GetAnswers3_3 for the answer nodes.
        /// Only the timeout and GPRS-state controls of the message page are refreshed, and the
        /// count is set with the 3_3 ValueChanged handler detached.
        /// </summary>
        private void StatusAfterselect3_3()
        {
            try
            {
                // Получение списка состояний GPRS
                treeViewStatus.Nodes.Clear();
                // As in the other layout, node 0 is labelled GPRS and the others Socket, and each
                // grandchild adds exactly one state node, so indexes line up for saving.
                for (int i = 0; i < doc["enkmConfig"]["programming_Wismo"].ChildNodes.Count; i++)
                {
                    if (i == 0)
                        treeViewStatus.Nodes.Add(i + "(GPRS)");
                    else
                        treeViewStatus.Nodes.Add(i + "(Socket)");

                    for (int j = 0; j < doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes.Count; j++)
                    {
                        // 0 means no command; other values are 1-based indexes into commands, and
                        // a bad value throws into the catch below.
                        byte CommandNum = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value);
                        // если команда не выбрана
                        if (CommandNum == 0)
                            treeViewStatus.Nodes[i].Nodes.Add((j + 1).ToString().PadLeft(2, '0') + ": команда №00");
                        // если команда выбрана
                        else
                        {
                            // The label keeps the "№NN" two-digit form that StatusBeforeselect3_3
                            // parses back.
                            treeViewStatus.Nodes[i].Nodes.Add(
                                string.Format("{0}: команда №{1}: {2}, время исполнения {3} сек.",
                                (j + 1).ToString().PadLeft(2, '0'),
                                CommandNum.ToString().PadLeft(2, '0'),
                                doc["enkmConfig"]["commands"].ChildNodes[CommandNum - 1].Attributes["note"].Value,
                                doc["enkmConfig"]["commands"].ChildNodes[CommandNum - 1].Attributes["time"].Value));
                            // Must follow the Add above so that Nodes[i].Nodes[j] exists for the
                            // answer nodes.
                            GetAnswers3_3(CommandNum, i, j);
                        }
                        treeViewStatus.Nodes[i].Nodes[treeViewStatus.Nodes[i].Nodes.Count - 1].ImageIndex = 1;
                    }
                    treeViewStatus.Nodes[treeViewStatus.Nodes.Count - 1].ImageIndex = 0;
                }
                // With no current row, the message controls keep their values.
                if (dgvMessagesSettingsEnkm3.CurrentRow != null)
                {
                    byte z = (byte)dgvMessagesSettingsEnkm3.CurrentRow.Index;
                    tbMessageNewStateSocketsEnkm3.Enabled = false;
                    nudMessageTimeoutEnkm3.Value = Convert.ToByte(dgvMessagesSettingsEnkm3.CurrentRow.Cells["dgMessagesTimeoutEnkm3"].Value);
                    nudMessageNewStateGPRSEnkm3.Value = Convert.ToByte(dgvMessagesSettingsEnkm3.Rows[z].Cells["dgMessagesStateGPRSEnkm3"].Value);
                    if (!(dgvMessagesSettingsEnkm3.Rows.Count > 0))
                    {
                        nudMessageNewStateGPRSEnkm3.Value = 0;
                    }
                    // Detached so that the programmatic count update does not run
                    // nudMessagesCountEnkm3_3_ValueChanged.
                    nudMessagesCountEnkm3.ValueChanged -= new System.EventHandler(nudMessagesCountEnkm3_3_ValueChanged);
                    nudMessagesCountEnkm3.Value = doc["enkmConfig"]["messages"].ChildNodes.Count;
                    nudMessagesCountEnkm3.ValueChanged += new System.EventHandler(nudMessagesCountEnkm3_3_ValueChanged);
                }
            }
            catch
            {
                string NameC = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка чтения файла (состояния)" + NameC + ".enkm");
            }
        }

        /// <summary>
        /// Same write-back as StatusBeforeselect, but it first calls treeViewStatus_BeforeSelect3_3
        /// with null arguments.
        /// </summary>
        private void StatusBeforeselect3_3()
        {
            treeViewStatus_BeforeSelect3_3(null, null);
            for (int i = 0; i < treeViewStatus.Nodes.Count; i++)
            {
                for (int j = 0; j < treeViewStatus.Nodes[i].Nodes.Count; j++)
                {
                    // "02: команда №15: ..." stores "15"; node [i][j] must still correspond to
                    // programming_Wismo grandchild [i][j].
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value = treeViewStatus.Nodes[i].Nodes[j].Text.Split('№')[1].Substring(0, 2);
                }
            }
        }

        /// <summary>
        /// Answer nodes for the 3.3 layout: each state_sockets child shows one new_status value
        /// with no "_actual" flag check, unlike GetAnswers.
        /// </summary>
        private void GetAnswers3_3(byte cNo, int nodeInd, int stateInd)
        {
            for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes.Count; i++)
            {
                // 0 leaves the answer text empty; other values are 1-based indexes into the
                // answers section.
                byte AnswerNum = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value);
                if (AnswerNum == 0)
                    treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes.Add(
                        string.Format("{0}: '', время ожидания до посылки следующей команды {1} сек., следующее состояние {2}",
                        (i + 1).ToString().PadLeft(2, '0'),
                        doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value,
                        doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_status"].Value));
                else
                    treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes.Add(
                        string.Format("{0}: '{1}', время ожидания до посылки следующей команды {2} сек., следующее состояние {3}",
                        (i + 1).ToString().PadLeft(2, '0'),
                        doc["enkmConfig"]["answers"].ChildNodes[AnswerNum - 1].Attributes["note"].Value,
                        doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["time_to_next_command"].Value,
                        doc["enkmConfig"]["commands"].ChildNodes[cNo - 1]["state_sockets"].ChildNodes[i].Attributes["new_status"].Value));
                // Marks the answer node just appended, the last child of the state node, with
                // image 2.
                treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes[treeViewStatus.Nodes[nodeInd].Nodes[stateInd].Nodes.Count - 1].ImageIndex = 2;
            }
        }
    }
}
