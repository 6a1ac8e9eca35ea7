using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        #region afterSelect
        /// <summary>
        /// Counterpart of beforeSelect: loads the document of the selected ENKM, then shows and
        /// fills the panel of the node by version and kind (1 ENKM, 2 port, 3 channel, 4 channel
        /// leaf). Each panel is loaded from the very attributes its saver writes.
        /// </summary>
        private void treeViewObject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The panel being left was saved and hidden by BeforeSelect; whatever is left over
            // (leaf and copy panels, settings pages) is cleared before the new panel is shown.
            AllUnVisible();
            tabControlMainSettingsEnkm2.TabPages.Clear();
            if (e.Node == null || e.Node.Level == 0 || ReloadXml(false) == "")
            {
                cmsiDeleteObject.Visible = true;
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ReloadXml(true);
                EnkmVersion = hexStr.GetVersion(doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString());
                TreeNode node = e.Node;
                int portCount = doc["enkmConfig"]["ports"] == null ? 0 : doc["enkmConfig"]["ports"].ChildNodes.Count;

                if (EnkmVersion.id_device == 0 && EnkmVersion.subver_microprogramms == 1)
                {
                    // ЭНКМ-1 has neither ports nor channels in the tree, only its own panel;
                    // PanelVisible has no branch for it.
                    if (node.ImageIndex == 1) MainEnkmAfterselect();
                }
                else if (node.ImageIndex >= 1 && node.ImageIndex <= 4)
                {
                    PanelVisibleAfterselect((byte)node.ImageIndex);
                    if (node.ImageIndex == 1)
                    {
                        // The savers write the 104 timers and the port range of the common page only
                        // while enabled: the 25.2.3 and 26.x loaders enable them by their attributes,
                        // the other versions do not load them, nor 0.x.2 the 104 flag.
                        foreach (Control c in new Control[] { nud104ProtocolTimer1, nud104ProtocolTimer2, nud104ProtocolTimer3, nud104ProtocolMaxNumbrOfMessage, nud104ProtocolNumbrOfUnconMessage, nudPortsRangeFrom, nudPortsRangeTo })
                            c.Enabled = false;
                        chbEnable104Enkm3.Enabled = EnkmVersion.id_device != 0;
                        if (EnkmVersion.id_device == 0)
                        {
                            CommonAfterselect3_1();
                            GroupAfterselect();
                        }
                        else if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms < 3)
                        {
                            CommonAfterselect();
                            QsAfterselect();
                            CountAfterselect();
                            GroupAfterselect();
                            // The command page checks its answer numbers against the answer grid,
                            // whichever page is opened first (so do the 25.2.3 and 26.x branches).
                            AnswerAfterselect();
                        }
                        else if (EnkmVersion.id_device == 25)
                        {
                            CommonAfterselect3_3();
                            ModemAfterselect3_3();
                            AnswerAfterselect3_3();
                            if (EnkmVersion.subver_microprogramms >= 3 && EnkmVersion.ver_proshivka >= 1)
                                PingAfterselect();
                            GroupAfterselect();
                        }
                        else if (EnkmVersion.id_device == 26)
                        {
                            // The common page is loaded in the format its tab handler uses.
                            if (EnkmVersion.ver_proshivka != 0)
                                CommonAfterselect26_3_1();
                            else
                                CommonAfterselect3_3();
                            ModemAfterselect3_3();
                            AnswerAfterselect3_3();
                            if (EnkmVersion.subver_microprogramms >= 1 && EnkmVersion.ver_proshivka >= 2)
                                PingAfterselect();
                            InternalMeasurementAfterselect();
                        }
                    }
                    else if (node.ImageIndex == 2)
                    {
                        // Ports are the first nodes under the ENKM node.
                        if (EnkmVersion.id_device == 26)
                            panelIEC101.AfterSelect(doc["enkmConfig"]["ports"].ChildNodes[node.Index], doc);
                        else
                            PortAfterselect(node.Index);
                    }
                    else if (node.ImageIndex == 3)
                    {
                        // Channel nodes follow the port nodes, so the channel index is the node
                        // index minus the port count.
                        ChannelAfterselect(node.Index - portCount);
                    }
                    else
                    {
                        int chanNo = node.Parent.Index - portCount;
                        if (node.Text == "Алгоритмы") ChanAlgoritmAfterselect(chanNo);
                        else if (node.Text == "Команды 100/101") ChanCommandAfterselect(chanNo);
                        else if (node.Text == "Таблица") ChanTableAfterselect(chanNo);
                        else if (node.Text == "Настройка типа блока данных") ChanSettingAfterselect(chanNo);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Ошибка чтения файла " + e.Node.ToString() + ".enkm");
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Shows the panel of IndexPanel with the PanelVisible_* of the version, as the savers
        /// hide it. PanelVisible_Enkm26_3_1 has no leaf panels; the leaf part of
        /// PanelVisible_Enkm3_3 does not depend on the version.
        /// </summary>
        private void PanelVisibleAfterselect(byte IndexPanel)
        {
            if (EnkmVersion.id_device == 0) PanelVisible_Enkm3_1(IndexPanel, true);
            else if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms < 3) PanelVisible_Enkm3_2(IndexPanel, true);
            else if (EnkmVersion.id_device == 25 || IndexPanel == 4) PanelVisible_Enkm3_3(IndexPanel, true);
            else if (EnkmVersion.id_device == 26) PanelVisible_Enkm26_3_1(IndexPanel, true);
        }

        /// <summary>
        /// Refreshes the 25.2.x view after a quick-settings template was applied (btnQsSet).
        /// </summary>
        private void afterSelect3()
        {
            QsAfterselect();
            AnswerAfterselect();
            CommandAfterselect();
            MessageAfterselect();
            StatusAfterselect();
            CountAfterselect();
        }

        /// <summary>
        /// 25.2.1-2: the answer and command counts, which AnswerAfterselect and CommandAfterselect
        /// do not show (their 3_3 forms do). The count handlers add or drop answers and commands
        /// in doc, so they are off while the counts are shown.
        /// </summary>
        private void CountAfterselect()
        {
            nudAnswerCountEnkm3.ValueChanged -= nudAnswerCountEnkm3_ValueChanged;
            nudCommandCountEnkm3.ValueChanged -= nudCommandCountEnkm3_ValueChanged;
            nudAnswerCountEnkm3.Value = doc["enkmConfig"]["answers"].ChildNodes.Count;
            nudCommandCountEnkm3.Value = doc["enkmConfig"]["commands"].ChildNodes.Count;
            nudAnswerCountEnkm3.ValueChanged += nudAnswerCountEnkm3_ValueChanged;
            nudCommandCountEnkm3.ValueChanged += nudCommandCountEnkm3_ValueChanged;
        }

        // "Расширенные настройки": the answer, command, message and status pages.
        private void lLblQsExpertSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddExpertSettingsPages();
        }

        private void lLblExpertSettingsEnkm3_3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddExpertSettingsPages();
        }

        private void AddExpertSettingsPages()
        {
            TabPage[] pages = { tabPageAnswersSettingsEnkm3, tabPageCommandSettingsEnkm3, tabPageMessageSettingsEnkm3, tabPageStatusSettingsEnkm3 };
            foreach (TabPage page in pages)
                if (!tabControlMainSettingsEnkm2.TabPages.Contains(page))
                    tabControlMainSettingsEnkm2.TabPages.Add(page);
        }
        #endregion

        #region Загрузка панелей
        /// <summary>
        /// ЭНКМ-1: panelMainEnkm, read back from what beforeSelect() writes. The uart attributes
        /// are written from the connection panel (gbCOM, gbTcpServer), so they are not loaded.
        /// </summary>
        private void MainEnkmAfterselect()
        {
            XmlNode root = doc["enkmConfig"];
            panelMainEnkm.Visible = true;
            panelCommon.Visible = true;
            panelCommandSettings.Visible = true;
            btnLoadToEnkm.Enabled = true;
            cmsiEnkmCreateHex.Visible = true;
            cmsiDeleteObject.Visible = true;
            cmsiLoadConfigToEnkm.Visible = true;

            tbConfigDate.Enabled = root.Attributes["Date"] != null;
            if (tbConfigDate.Enabled) tbConfigDate.Text = root.Attributes["Date"].Value;
            tbEnkmComment.Text = root.Attributes["commentEnkm"] != null ? root.Attributes["commentEnkm"].Value : "";

            nudMaxCommand.ValueChanged -= new EventHandler(nudMaxCommand_ValueChanged);
            nudMaxAnswer.ValueChanged -= new EventHandler(nudMaxAnswer_ValueChanged);
            nudCommand.ValueChanged -= new EventHandler(nudCommand_ValueChanged);
            dgvCommandSettings.Rows.Clear();
            dgvAnswerSettings.Rows.Clear();
            XmlNode common = null;
            foreach (XmlNode child in root.ChildNodes)
            {
                if (child.Name == "common") common = child;
                else if (child.Name == "gsm")
                {
                    SelectItem(cmbGSMBaudrate, child, "baudrate");
                    NudAfterselect(nudGSMWaitTime, child, "time");
                    NudAfterselect(nudNumAnswer, child, "NumSingleAnswer");
                    NudAfterselect(nudMaxCommand, child, "commandCount");
                    NudAfterselect(nudMaxAnswer, child, "answerCount");
                    NudAfterselect(nudCommand, child, "commandSend");
                }
                else if (child.Name == "port") SelectItem(cmbPortBaudrate, child, "baudrate");
                else if (child.Name == "command")
                {
                    string note = AttrValue(child, "note").Replace("'", "\"");
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dgvCommandSettings, AttrValue(child, "commandNo"), note, CommandComments(note), AttrValue(child, "time"), AttrValue(child, "length"));
                    row.HeaderCell.Value = dgvCommandSettings.RowCount.ToString();
                    dgvCommandSettings.Rows.Add(row);
                }
                else if (child.Name == "answer")
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dgvAnswerSettings, AttrValue(child, "answerNo"), AttrValue(child, "note").Replace("'", "\""),
                        AttrValue(child, "command"), AttrValue(child, "time"), AttrValue(child, "numb"), AttrValue(child, "length"));
                    row.HeaderCell.Value = (dgvAnswerSettings.RowCount + 1).ToString();
                    dgvAnswerSettings.Rows.Add(row);
                }
            }
            nudMaxCommand.ValueChanged += new EventHandler(nudMaxCommand_ValueChanged);
            nudMaxAnswer.ValueChanged += new EventHandler(nudMaxAnswer_ValueChanged);
            nudCommand.ValueChanged += new EventHandler(nudCommand_ValueChanged);
            // The selected command is checked against the count and its comment is shown.
            try { nudCommand_ValueChanged(this, null); }
            catch { }

            // The type goes first and the pass-through flag last: the version and type handlers
            // show or clear the controls that follow them.
            if (common != null)
            {
                NudAfterselect(nudTimeout, common, "timeout");
                SelectItem(cmbType, common, "type");
            }
            // The text handler would rewrite enkmVersion, so it is off while the version is shown.
            cmbConfigVer.TextChanged -= new EventHandler(cmbConfigVer_TextChanged);
            int index = cmbConfigVer.FindStringExact(root.Attributes["enkmVersion"].Value.Split('.')[3]);
            if (index != -1) cmbConfigVer.SelectedIndex = index;
            cmbConfigVer.Enabled = index != -1;
            cmbConfigVer.TextChanged += new EventHandler(cmbConfigVer_TextChanged);
            if (common != null && common.Attributes["skvoznoiRezim"] != null)
                cbSkvoznoiRezim.Checked = XmlFlag(common.Attributes["skvoznoiRezim"].Value);
        }

        /// <summary>
        /// Old ЭНКМ-3 (0.x.2): common, GSM, command and answer settings of panelMainEnkm2, read
        /// back from what beforeSelect2 writes.
        /// </summary>
        private void CommonAfterselect3_1()
        {
            XmlNode root = doc["enkmConfig"];
            XmlNode common = root["common"];
            XmlNode modem = root["modem"];
            VersionAfterselect(verEnkm2);
            NudAfterselect(nudTimeoutEnkm2, common, "timeout");
            SelectItem(cmbTypeEnkm2, common, "type");
            NudAfterselect(nudTimeRefreshEnkm2, common, "timeRefresh");
            if (common.Attributes["dayLight"] != null) chbSummerTimeEnkm2.Checked = XmlFlag(common.Attributes["dayLight"].Value);
            ModemAfterselect(modem);
            NudAfterselect(nudSpisokTcpClose, modem, "spisokTcpClose");
            NudAfterselect(nudRingTimeout, modem, "RING_timeout");
            NudAfterselect(nudRingWaitTimeout, modem, "RING_wait_timeout");
            NudAfterselect(nudTuResetModem, modem, "TU_reset_modem");
            if (modem.Attributes["ring_enable"] != null) chbEnableCsdMode_command103.Checked = modem.Attributes["ring_enable"].Value == "1";

            dgvCommandSettingsEnkm2.Rows.Clear();
            foreach (XmlNode command in root["commands"].ChildNodes)
            {
                string note = AttrValue(command, "note").Replace("'", "\"");
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvCommandSettingsEnkm2, AttrValue(command, "commandNo"), note, CommandComments(note), AttrValue(command, "time"), AttrValue(command, "length"));
                row.HeaderCell.Value = dgvCommandSettingsEnkm2.RowCount.ToString();
                dgvCommandSettingsEnkm2.Rows.Add(row);
            }
            dgvAnswerSettingsEnkm2.Rows.Clear();
            foreach (XmlNode answer in root["answers"].ChildNodes)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvAnswerSettingsEnkm2, AttrValue(answer, "answerNo"), AttrValue(answer, "note").Replace("'", "\""),
                    AttrValue(answer, "command"), AttrValue(answer, "numb"), XmlFlag(AttrValue(answer, "absolut")), AttrValue(answer, "time"), AttrValue(answer, "length"));
                row.HeaderCell.Value = dgvAnswerSettingsEnkm2.RowCount.ToString();
                dgvAnswerSettingsEnkm2.Rows.Add(row);
            }
            // The count handlers would add or drop commands and answers in doc, so they are off
            // while the stored counts are shown; the answer selectors are checked afterwards.
            nudMaxCommandEnkm2.ValueChanged -= new EventHandler(nudMaxCommandEnkm2_ValueChanged);
            nudMaxAnswerEnkm2.ValueChanged -= new EventHandler(nudMaxAnswerEnkm2_ValueChanged);
            nudCommandGprsOk.ValueChanged -= new EventHandler(nudCommandGprsOk_ValueChanged);
            nudRingAnswer.ValueChanged -= new EventHandler(nudRingAnswer_ValueChanged);
            nudNoCarrierAnswer.ValueChanged -= new EventHandler(nudNoCarrierAnswer_ValueChanged);
            NudAfterselect(nudMaxCommandEnkm2, root["commands"], "amount");
            NudAfterselect(nudMaxAnswerEnkm2, root["answers"], "amount");
            NudAfterselect(nudCommandGprsOk, modem, "connectionAnswer");
            NudAfterselect(nudRingAnswer, modem, "RING_answer");
            NudAfterselect(nudNoCarrierAnswer, modem, "NO_CARRIER_answer");
            nudMaxCommandEnkm2.ValueChanged += new EventHandler(nudMaxCommandEnkm2_ValueChanged);
            nudMaxAnswerEnkm2.ValueChanged += new EventHandler(nudMaxAnswerEnkm2_ValueChanged);
            nudCommandGprsOk.ValueChanged += new EventHandler(nudCommandGprsOk_ValueChanged);
            nudRingAnswer.ValueChanged += new EventHandler(nudRingAnswer_ValueChanged);
            nudNoCarrierAnswer.ValueChanged += new EventHandler(nudNoCarrierAnswer_ValueChanged);
            try
            {
                nudCommandGprsOk_ValueChanged(this, null);
                nudRingAnswer_ValueChanged(this, null);
                nudNoCarrierAnswer_ValueChanged(this, null);
            }
            catch { }
        }

        /// <summary>
        /// ЭНКМ-3 25.2.1-2: the common and modem settings that beforeSelectV25_2 writes (quick
        /// settings, answers, commands, messages and status have their own loaders).
        /// </summary>
        private void CommonAfterselect()
        {
            XmlNode root = doc["enkmConfig"];
            XmlNode common = root["common"];
            VersionAfterselect(verEnkm3);
            tbUserName.Text = AttrValue(root, "user_name_string");
            tbUserPassword.Text = AttrValue(root, "password_string");
            NudAfterselect(nudTimeoutEnkm2, common, "timeout");
            SelectItem(cmbTypeEnkm2, common, "type");
            NudAfterselect(nudTimeRefreshEnkm2, root["protocol104"], "timeRefresh");
            CheckBox[] flags = { chbEnable104Enkm3, chbEnableGSMto485, chbEnableDirectGSM485, chbEnableFlashProgammingFromGSM, chbTransparentMode485GSM };
            string[] attributes = { "enable_104", "enable_GSM_to_485", "enable_directGSM_485", "enable_Flash_progamming_from_GSM", "enable_transparent_mode_485_GSM" };
            for (int i = 0; i < flags.Length; i++)
                flags[i].Checked = common.Attributes[attributes[i]] != null && XmlFlag(common.Attributes[attributes[i]].Value);
            ModemAfterselect(root["modem"]);
            NudAfterselect(nudShiftFromUTC, root["modem"], "shift_from_UTC");
        }

        /// <summary>
        /// DateVer, the configuration version and the comment, as beforeSelect2 and
        /// beforeSelectV25_2 write them. versions are the choices of the configuration version.
        /// </summary>
        private void VersionAfterselect(System.Collections.ArrayList versions)
        {
            XmlNode root = doc["enkmConfig"];
            // The savers write DateVer only while tbConfigDate is enabled.
            tbConfigDate.Enabled = root.Attributes["DateVer"] != null;
            tbConfigDateEnkm2.Text = AttrValue(root, "DateVer");
            tbEnkm2Comment.Text = AttrValue(root, "commentEnkm");
            // The version handlers would write the pick back into doc, so they are off here.
            cmbConfigVerEnkm2.TextChanged -= new EventHandler(cmbConfigVerEnkm2_TextChanged);
            cmbConfigVerEnkm2.SelectedValueChanged -= new EventHandler(cmbConfigVerEnkm2_SelectedValueChanged);
            cmbConfigVerEnkm2.Items.Clear();
            cmbConfigVerEnkm2.Items.AddRange(versions.ToArray());
            cmbConfigVerEnkm2.SelectedIndex = cmbConfigVerEnkm2.FindStringExact(root.Attributes["enkmVersion"].Value.Split('.')[3]);
            cmbConfigVerEnkm2.Enabled = cmbConfigVerEnkm2.SelectedIndex != -1;
            cmbConfigVerEnkm2.TextChanged += new EventHandler(cmbConfigVerEnkm2_TextChanged);
            cmbConfigVerEnkm2.SelectedValueChanged += new EventHandler(cmbConfigVerEnkm2_SelectedValueChanged);
        }

        /// <summary>
        /// The modem attributes that beforeSelect2 and beforeSelectV25_2 both write.
        /// </summary>
        private void ModemAfterselect(XmlNode modem)
        {
            cmbChanBaudRate.Items.Clear();
            cmbChanBaudRate.Items.AddRange(bodGSM);
            SelectItem(cmbChanBaudRate, modem, "baudrateGsm");
            NudAfterselect(nudGSMWaitTimeEnkm2, modem, "timeoutTcpModbus");
            NudAfterselect(nudNumAnswerEnkm2, modem, "repeatAnswer");
            // resetCommand is 1-based, the list holds the commands in document order.
            cmbDoCommand.Items.Clear();
            foreach (XmlNode command in doc["enkmConfig"]["commands"].ChildNodes)
                cmbDoCommand.Items.Add(AttrValue(command, "note") == "" ? "Empty" : AttrValue(command, "note"));
            try
            {
                cmbDoCommand.SelectedIndex = Convert.ToInt32(modem.Attributes["resetCommand"].Value) - 1;
            }
            catch
            {
                cmbDoCommand.SelectedIndex = cmbDoCommand.Items.Count - 1;
            }
        }

        /// <summary>
        /// The group grid, read back from the group part of the ENKM savers.
        /// </summary>
        private void GroupAfterselect()
        {
            string[] GroupTypeWithNames = { "ТС", "Дискретная информ.", "Масштаб. сумма", "Инт. сумма" };
            dgvGroupSettingsEnkm2.Rows.Clear();
            for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
            {
                XmlNode group = doc["enkmConfig"]["groups"].ChildNodes[i];
                XmlNode descriptor = group["descriptor"];
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvGroupSettingsEnkm2);
                row.HeaderCell.Value = (i + 1).ToString();
                row.Cells[dgGroupID.Index].Value = AttrValue(group, "groupNo");
                row.Cells[dgGroupTitle.Index].Value = AttrValue(group, "note");
                row.Cells[dgGroupSign.Index].Value = XmlFlag(AttrValue(descriptor, "sign"));
                int type;
                if (int.TryParse(AttrValue(descriptor, "type"), out type) && type >= 0 && type < GroupTypeWithNames.Length)
                    row.Cells[dgGroupType.Index].Value = GroupTypeWithNames[type];
                row.Cells[dgGroupAbsAlg.Index].Value = XmlFlag(AttrValue(descriptor, "absAdaptivAlg"));
                row.Cells[dgGroupOtnAlg.Index].Value = XmlFlag(AttrValue(descriptor, "relAdaptivAlg"));
                row.Cells[dgGroupLimAlg.Index].Value = XmlFlag(AttrValue(descriptor, "limAdaptivAlg"));
                // "Текущее" is the only choice; the savers read this cell without a null check.
                row.Cells[dgGroupTime.Index].Value = "Текущее";
                dgvGroupSettingsEnkm2.Rows.Add(row);
            }
        }

        /// <summary>
        /// A port of panelPort: its settings and device list, read back from the port part of
        /// the savers and from SaveDev; the selected device's parameters come from
        /// dgvListDeviceInPort_click.
        /// </summary>
        private void PortAfterselect(int portIndex)
        {
            XmlNode port = doc["enkmConfig"]["ports"].ChildNodes[portIndex];
            // The savers write each port setting only while its control is enabled.
            chbPortCutSmallCurrAndVoltage.Enabled = port.Attributes["volt_curr_cut"] != null;
            chbPortCutSmallCurrAndVoltage.Checked = XmlFlag(AttrValue(port, "volt_curr_cut"));
            chbPortFiltrFrequency.Enabled = port.Attributes["freq_filtr"] != null;
            chbPortFiltrFrequency.Checked = XmlFlag(AttrValue(port, "freq_filtr"));
            cmbPortBaud.Enabled = port.Attributes["baudrate"] != null;
            SelectItem(cmbPortBaud, port, "baudrate");

            clicer = false;
            dgvListDeviceInPort.CellValueChanged -= new DataGridViewCellEventHandler(dgvListDeviceInPort_CellValueChanged);
            dgvListDeviceInPort.CurrentCellChanged -= new EventHandler(dgvListDeviceInPort_CurrentCellChanged);
            dgvListDeviceInPort.Rows.Clear();
            dgvPortSettingDevice.Rows.Clear();
            XmlNode devices = port["devices"];
            for (int i = 0; i < devices.ChildNodes.Count; i++)
            {
                XmlNode device = devices.ChildNodes[i];
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvListDeviceInPort, AttrValue(device, "devAddress").ToUpper().PadLeft(2, '0'));
                row.HeaderCell.Value = (i + 1).ToString();
                // SaveDev writes the model's tag and type id; the model is found by either.
                for (int j = 0; j < t_p.Length; j++)
                    if (t_p[j].tag == AttrValue(device, "devTypeTag") || (device.Attributes["devTypeTag"] == null && t_p[j].type.ToString() == AttrValue(device, "deviceId")))
                    {
                        XmlDocument model = new XmlDocument();
                        model.Load(PathEXE + "//Модели устройств//" + t_p[j].name);
                        row.Cells[1].Value = t_p[j].PC;
                        row.Cells[2].Value = model["deviceModel"].Attributes["protocol"].Value;
                        break;
                    }
                dgvListDeviceInPort.Rows.Add(row);
            }
            // The count handler would add or drop devices, so it is off while the count is shown.
            nudPortAmountDevice.ValueChanged -= new EventHandler(nudPortAmountDevice_ValueChanged);
            try { nudPortAmountDevice.Value = devices.ChildNodes.Count; }
            catch { }
            nudPortAmountDevice.ValueChanged += new EventHandler(nudPortAmountDevice_ValueChanged);
            if (dgvListDeviceInPort.RowCount > 0)
                dgvListDeviceInPort.CurrentCell = dgvListDeviceInPort.Rows[0].Cells[0];
            dgvListDeviceInPort.CellValueChanged += new DataGridViewCellEventHandler(dgvListDeviceInPort_CellValueChanged);
            dgvListDeviceInPort.CurrentCellChanged += new EventHandler(dgvListDeviceInPort_CurrentCellChanged);
            dgvListDeviceInPort_click();
        }

        /// <summary>
        /// A channel: channelsMain and its modules, the form's IEC-104 and through-mode modules
        /// that the savers write right after it, the 104 timers, and the list of configurations
        /// to copy a channel from.
        /// </summary>
        private void ChannelAfterselect(int chanNo)
        {
            // The channel modules sit above the copy group of panelChanCommon.
            panelChanCommon.Visible = true;
            if (!Controls.Contains(channelsMain)) Controls.Add(channelsMain);
            channelsMain.Location = panelChanCommon.Location;
            channelsMain.Size = new Size(panelChanCommon.Width, gbChanExportSettings.Top);
            channelsMain.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            channelsMain.BringToFront();
            // The savers write the form's IEC-104 and through-mode modules right after
            // channelsMain (and 25.2.1-2 writes only them): they are channelsMain's own, so the
            // values shown and edited are the values saved, not a hidden copy of them.
            channel_IEC104_Settings = channelsMain.channel_IEC104_Settings;
            channel_ThroughtMode = channelsMain.channel_ThroughtMode;
            channelsMain.AfterSelect(chanNo, doc);
            channel_IEC104_Settings.AfterSelect(chanNo, doc);
            channel_ThroughtMode.AfterSelect(chanNo, doc);
            // The 104 timers are written by the channel savers of 0.x.2 (per channel) and
            // 25.2.1-2 (common to the configuration).
            XmlNode protocol104 = null;
            if (EnkmVersion.id_device == 0) protocol104 = doc["enkmConfig"]["channels"].ChildNodes[chanNo]["protocol104"];
            else if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms < 3) protocol104 = doc["enkmConfig"]["protocol104"];
            if (protocol104 != null)
            {
                NumericUpDown[] timers = { nud104ProtocolTimer1, nud104ProtocolTimer2, nud104ProtocolTimer3, nud104ProtocolMaxNumbrOfMessage, nud104ProtocolNumbrOfUnconMessage };
                string[] attributes = { "timer1", "timer2", "timer3", "maxNumbrOfMessage", "numbrOfUnconMessage" };
                for (int i = 0; i < timers.Length; i++)
                    timers[i].Enabled = NudAfterselect(timers[i], protocol104, attributes[i]);
            }
            // Each item is the ENKM node itself, shown by its path in the tree: CopyChannel
            // loads that node's own working copy.
            cmbEnkmListChannels.Items.Clear();
            cmbEnkmListChannels.DisplayMember = "FullPath";
            foreach (TreeNode objectNode in treeViewObject.Nodes)
                foreach (TreeNode enkmNode in objectNode.Nodes)
                    cmbEnkmListChannels.Items.Add(enkmNode);
        }

        /// <summary>
        /// "Алгоритмы": the super-adaptive flag of the channel and the three algorithm lists, one
        /// item per group.
        /// </summary>
        private void ChanAlgoritmAfterselect(int chanNo)
        {
            XmlAttribute superAdaptiv = doc["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableSuperAdaptiv"];
            chbChanOptimizAdaptAlgForTS.Enabled = superAdaptiv != null;
            chbChanOptimizAdaptAlgForTS.Checked = superAdaptiv != null && XmlFlag(superAdaptiv.Value);
            chListBoxChanAdaptAlg.Items.Clear();
            chListBoxChanPeriodAlg.Items.Clear();
            chListBoxChanFonScanAlg.Items.Clear();
            foreach (XmlNode group in doc["enkmConfig"]["groups"].ChildNodes)
            {
                XmlNode config = group["channels"].ChildNodes[chanNo]["config"];
                chListBoxChanAdaptAlg.Items.Add(AttrValue(group, "note"), XmlFlag(AttrValue(config["adaptivAlg"], "enabled")));
                chListBoxChanPeriodAlg.Items.Add(AttrValue(group, "note"), XmlFlag(AttrValue(config["periodicAlg"], "enabled")));
                chListBoxChanFonScanAlg.Items.Add(AttrValue(group, "note"), XmlFlag(AttrValue(config["backgndAlg"], "enabled")));
            }
        }

        /// <summary>
        /// "Команды 100/101": the group lists and the group counts; the checks of the chosen
        /// request group come from its SelectedValueChanged loaders.
        /// </summary>
        private void ChanCommandAfterselect(int chanNo)
        {
            XmlNode groups = doc["enkmConfig"]["groups"];
            chListBoxChan100Command.Items.Clear();
            chListBoxChan101Command.Items.Clear();
            // Without query100 (26.3.1) the lists stay empty, and the savers write nothing.
            if (groups.ChildNodes.Count == 0 || groups.ChildNodes[0]["channels"].ChildNodes[chanNo]["query100"] == null)
                return;
            foreach (XmlNode group in groups.ChildNodes)
            {
                if (AttrValue(group["descriptor"], "type") != "3") chListBoxChan100Command.Items.Add(AttrValue(group, "note"));
                else chListBoxChan101Command.Items.Add(AttrValue(group, "note"));
            }
            // Versions "0.x" keep the counts on the channel's query element.
            XmlNode amounts = doc["enkmConfig"]["channels"].ChildNodes[chanNo];
            if (doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.')[0] == "0") amounts = amounts["query"];
            // The count handlers write to doc; the request lists follow the counts as they build
            // them: item 0 "Общий запрос" and then one item per 100 group, one per 101 group.
            nudChanAmountGroupFor100Command.ValueChanged -= new EventHandler(nudChanAmountGroupFor100Command_ValueChanged);
            nudChanAmountGroupFor101Command.ValueChanged -= new EventHandler(nudChanAmountGroupFor101Command_ValueChanged);
            NudAfterselect(nudChanAmountGroupFor100Command, amounts, "amount100");
            NudAfterselect(nudChanAmountGroupFor101Command, amounts, "amount101");
            nudChanAmountGroupFor100Command.ValueChanged += new EventHandler(nudChanAmountGroupFor100Command_ValueChanged);
            nudChanAmountGroupFor101Command.ValueChanged += new EventHandler(nudChanAmountGroupFor101Command_ValueChanged);
            while (cmbChanListGroupFor100Command.Items.Count > 1)
                cmbChanListGroupFor100Command.Items.RemoveAt(cmbChanListGroupFor100Command.Items.Count - 1);
            for (int i = 1; i <= nudChanAmountGroupFor100Command.Value; i++)
                cmbChanListGroupFor100Command.Items.Add("Группа " + i);
            cmbChanListGroupFor101Command.Items.Clear();
            for (int i = 0; i < nudChanAmountGroupFor101Command.Value; i++)
                cmbChanListGroupFor101Command.Items.Add("Группа " + i);
            cmbChanListGroupFor100Command.SelectedIndex = 0;
            cmbChanListGroupFor101Command.SelectedIndex = 0;
            cmbChanListGroupFor100Command_SelectedValueChanged(this, null);
            cmbChanListGroupFor101Command_SelectedValueChanged(this, null);
        }

        /// <summary>
        /// "Таблица": one row per group, as the table savers write it back.
        /// </summary>
        private void ChanTableAfterselect(int chanNo)
        {
            dgvChanTable.Rows.Clear();
            foreach (XmlNode group in doc["enkmConfig"]["groups"].ChildNodes)
            {
                XmlNode config = group["channels"].ChildNodes[chanNo]["config"];
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = AttrValue(group, "note");
                row.CreateCells(dgvChanTable,
                    Convert.ToDecimal(AttrValue(config["periodicAlg"]["timeTransmit"], "minute")),
                    Convert.ToDecimal(AttrValue(config["periodicAlg"]["timeTransmit"], "shift")),
                    Convert.ToDecimal(AttrValue(config["adaptivAlg"], "deltaAbs")),
                    PercentToPopugai(Convert.ToDecimal(AttrValue(config["adaptivAlg"], "deltaRel")), false),
                    Convert.ToDecimal(AttrValue(config["adaptivAlg"]["bounds"], "upper")),
                    Convert.ToDecimal(AttrValue(config["adaptivAlg"]["bounds"], "lower")));
                dgvChanTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// "Настройка типа блока данных": rows are the settings cellendedit6 writes (0 backgndAlg,
        /// 1 adaptivAlg, 2 periodicAlg, 3 queryTI, 4 request 100/101), columns the group types.
        /// A cell shows the value its groups share, or "Свои настройки" when they differ; the
        /// per-group values are loaded by dgvChanSetting_Click for the current cell.
        /// </summary>
        private void ChanSettingAfterselect(int chanNo)
        {
            string[] blocks = { "Фоновое сканирование", "Адаптивный алгоритм", "Периодический алгоритм", "Команда 102", "Команда 100/101" };
            X_coord = -1;
            Y_coord = -1;
            dgvChanSetting.Rows.Clear();
            dgvChanSettingOneType.Rows.Clear();
            for (int y = 0; y < blocks.Length; y++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvChanSetting);
                row.HeaderCell.Value = blocks[y];
                for (int x = 0; x < dgvChanSetting.ColumnCount; x++)
                {
                    string value = null;
                    bool same = true;
                    foreach (XmlNode group in doc["enkmConfig"]["groups"].ChildNodes)
                        if (AttrValue(group["descriptor"], "type") == x.ToString())
                        {
                            XmlNode config = group["channels"].ChildNodes[chanNo]["config"];
                            string ti;
                            if (y == 0) ti = AttrValue(config["backgndAlg"], "TI");
                            else if (y == 1) ti = AttrValue(config["adaptivAlg"], "TI");
                            else if (y == 2) ti = AttrValue(config["periodicAlg"], "TI");
                            else if (y == 3) ti = AttrValue(config, "queryTI");
                            else if (doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.')[0] == "0") ti = AttrValue(config, "query100101TI");
                            else ti = AttrValue(config["request_100_101"], "TI");
                            if (ti == "") { value = null; same = true; break; }
                            if (value != null && value != ti) same = false;
                            value = ti;
                        }
                    DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvChanSetting.Columns[x];
                    if (value != null && (!same || !column.Items.Contains(value)))
                        value = column.Items.Contains("Свои настройки") ? "Свои настройки" : null;
                    row.Cells[x].Value = value;
                }
                dgvChanSetting.Rows.Add(row);
            }
            // A change of the current cell loads the per-group grid of that cell.
            dgvChanSetting.CurrentCell = null;
            dgvChanSetting.CurrentCell = dgvChanSetting.Rows[0].Cells[0];
        }
        #endregion

        #region Вспомогательные функции загрузки
        // The attribute's value, "" when the node or the attribute is missing.
        private static string AttrValue(XmlNode node, string name)
        {
            if (node == null || node.Attributes == null || node.Attributes[name] == null) return "";
            return node.Attributes[name].Value;
        }

        // Flags are stored as "1"/"0" or as "true"/"false" depending on the version.
        private static bool XmlFlag(string value)
        {
            return value == "1" || value.ToLower() == "true";
        }

        // Shows the attribute in the control; false when it is missing or out of range.
        private static bool NudAfterselect(NumericUpDown nud, XmlNode node, string name)
        {
            try
            {
                nud.Value = Convert.ToDecimal(node.Attributes[name].Value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static void SelectItem(ComboBox cmb, XmlNode node, string name)
        {
            int index = cmb.FindStringExact(AttrValue(node, name));
            if (index != -1) cmb.SelectedIndex = index;
        }
        #endregion
    }
}
