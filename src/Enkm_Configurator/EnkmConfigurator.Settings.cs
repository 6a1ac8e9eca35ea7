/*
 * Shows or hides the property panels, tab pages, menu items and input limits of the configurator
 * form for one device family or firmware layout at a time, each method taking a panel index and a
 * visible flag. PanelVisible branches on EnkmVersion itself; the Enkm3_1, Enkm3_2, Enkm3_3 and
 * Enkm26_3_1 variants each handle one layout. Enkm3_3 and Enkm26_3_1 share CommonEnkmProperties
 * for their main panel. The Enkm3_2 and CommonEnkmProperties paths also attach event handlers on
 * show and detach them on hide, so a show call must be paired with a hide call before the next
 * show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;


using Enkms.Devices;



namespace Enkm_Configurator
{
    public partial class EnkmConfigurator
    {
        #region Панель Свойств
        /// <summary>
        /// Index 1 is the main device panel, 2 the port panel, 3 the channel area and 4 a channel
        /// sub-panel. The branch taken depends on EnkmVersion.id_device and subver_microprogramms,
        /// not on the index alone; an index with no matching case changes nothing except the
        /// per-device controls set before the index checks.
        /// </summary>
        private void PanelVisible(byte IndexPanel, bool visible)
        {
            // Both conditions are always evaluated because of the non-short-circuit &. The result
            // is the same as with &&.
            if ((EnkmVersion.id_device == 0) & (EnkmVersion.subver_microprogramms == 2))
            {
                // In this branch the report button is set to shown whatever visible is. Hiding a
                // panel does not hide it.
                tsBtnCreateReport.Visible = true;
                if (IndexPanel == 1)
                {
                    panelMainEnkm2.Visible = visible;
                    btnLoadToEnkm.Enabled= visible;
                    
                    cmsiEnkmCreateHex.Visible = visible;
                    cmsiDeleteObject.Visible = visible;

                    cmsiLoadConfigToEnkm.Visible = visible;

                    gbGSMadditionalSettingsEnkm2.Visible = visible;
                    gbTimeZoneSettingsEnkm2.Visible = visible;
                    // panelRing is shown only when the fourth dot-separated part of the loaded
                    // document's enkmVersion attribute parses as a byte of 3 or more. A missing
                    // element or attribute, fewer than four parts or a non-numeric part all land
                    // in the catch, which hides the panel.
                    try { if (Convert.ToByte(doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split(new char[] { '.' })[3]) >= 3) panelRing.Visible = visible; else panelRing.Visible = false; }
                    catch{ panelRing.Visible = false; }
                }
                else if (IndexPanel == 2)
                {
                    panelPort.Visible = visible;
                }
                else if (IndexPanel == 3)
                {
                    // Here the channel area is a control added to and removed from the form
                    // itself, not a panel toggled in place. Adding and removing must therefore
                    // alternate.
                    if (visible) Controls.Add(channelsMain);
                    else Controls.Remove(channelsMain);
                }
                else if (IndexPanel == 4)
                {
                    // The sub-panel is chosen by comparing the selected tree node's text with
                    // fixed captions. Text that matches none of the four leaves every channel
                    // panel unchanged.
                    if (treeViewObject.SelectedNode.Text == "Алгоритмы") panelChanAlgoritm.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных") panelChanSetting.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Таблица") panelChanTable.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Команды 100/101") panelChanCommand.Visible = visible;
                }
            }
            else if (EnkmVersion.id_device == 25)
            {
                // The authorization panel is touched only when subver_microprogramms is 3 or more.
                // On older firmware it keeps whatever state it had.
                if (EnkmVersion.subver_microprogramms >= 3) panelAutorization.Visible = visible;
                tsBtnCreateReport.Visible = visible;
                if (IndexPanel == 1)
                {
                    panelMainEnkm2.Visible = visible;
                    btnLoadToEnkm.Enabled = visible;

                    cmsiEnkmCreateHex.Visible = visible;
                    cmsiDeleteObject.Visible = visible;

                    cmsiLoadConfigToEnkm.Visible = visible;

                    gbGSMadditionalSettingsEnkm3.Visible = visible;
                    gbTimeZoneSettingsEnkm3.Visible = visible;
                }
                else if (IndexPanel == 2)
                {
                    panelPort.Visible = visible;
                }
                else if (IndexPanel == 3)
                {
                    panelChanCommon.Visible = visible;
                }
                else if (IndexPanel == 4)
                {
                    if (treeViewObject.SelectedNode.Text == "Алгоритмы") panelChanAlgoritm.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных") panelChanSetting.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Таблица") panelChanTable.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Команды 100/101") panelChanCommand.Visible = visible;
                }
            }
            else if (EnkmVersion.id_device == 26)
            {
                // Device 26 always toggles authorization and has no case for index 4, so channel
                // sub-panels are never switched here for it.
                panelAutorization.Visible = visible;
                tsBtnCreateReport.Visible = visible;
                if (IndexPanel == 1)
                {
                    panelMainEnkm2.Visible = visible;
                    btnLoadToEnkm.Enabled = visible;

                    cmsiEnkmCreateHex.Visible = visible;
                    cmsiDeleteObject.Visible = visible;

                    cmsiLoadConfigToEnkm.Visible = visible;

                    gbGSMadditionalSettingsEnkm3.Visible = visible;
                    gbTimeZoneSettingsEnkm3.Visible = visible;
                }
                else if (IndexPanel == 2)
                {
                    panelPort.Visible = visible;
                }
                else if (IndexPanel == 3)
                {
                    panelChanCommon.Visible = visible;
                }
            }
            else
            {
                // For any other device the index is ignored. visible shows the object-management
                // menu items and hides the device property panels through the negated flag, so one
                // call switches between the two views.
                cmsiCreateEnkm.Visible = visible;
                cmsiRenameObject.Visible = visible;
                toolStripSeparator1.Visible = visible;
                toolStripSeparator2.Visible = visible;
                toolStripSeparator3.Visible = visible;
                cmsiAddEnkmConfigFromFile.Visible = visible;

                cmsiLoadEnkmFromHex.Visible = visible;
                cmsiEnkmCreateHex.Visible = visible;
                cmsiDeleteObject.Visible = visible;

                panelCommonEnkm2.Visible = !visible;
                panelCommandSettings.Visible = !visible;

                panelChanAlgoritm.Visible = !visible;
                panelGroupSettingsEnkm2.Visible = !visible;
                panelFlasher.Visible = !visible;
                // Enabling the load button follows !visible here, the inverse of the device
                // branches above.
                btnLoadToEnkm.Enabled = !visible;
            }
        }
        /// <summary>
        /// Acts only for device 0 with subver_microprogramms 2; for every other device the call
        /// does nothing. Unlike PanelVisible, it also adds or removes the main tab pages and the
        /// GSM option checkboxes.
        /// </summary>
        private void PanelVisible_Enkm3_1(byte IndexPanel, bool visible)
        {
            if ((EnkmVersion.id_device == 0) & (EnkmVersion.subver_microprogramms == 2))
            {
                if (IndexPanel == 1)
                {
                    if (visible) 
                    {
                        // Pages are appended in this order, so the tab order is common, command,
                        // group.
                        tabControlMainSettingsEnkm2.TabPages.Add(tabPageCommonSettingsEnkm2);
                        tabControlMainSettingsEnkm2.TabPages.Add(tabPageCommandSettingsEnkm2);
                        tabControlMainSettingsEnkm2.TabPages.Add(tabPageGroupSettingsEnkm2);
                    }
                    else
                    {
                        tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommonSettingsEnkm2);
                        tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommandSettingsEnkm2);
                        tabControlMainSettingsEnkm2.TabPages.Remove(tabPageGroupSettingsEnkm2);
                    }

                    panelMainEnkm2.Visible = visible;
                    btnLoadToEnkm.Enabled = visible;

                    // Here the report button follows visible, unlike the device 0 branch of
                    // PanelVisible, which always shows it.
                    tsBtnCreateReport.Visible = visible;

                    cmsiEnkmCreateHex.Visible = visible;
                    cmsiDeleteObject.Visible = visible;

                    cmsiLoadConfigToEnkm.Visible = visible;

                    gbGSMadditionalSettingsEnkm2.Visible = visible;
                    gbTimeZoneSettingsEnkm2.Visible = visible;

                    chbEnableGSMto485.Visible = visible;
                    chbEnableFlashProgammingFromGSM.Visible = visible;
                    chbTransparentMode485GSM.Visible = visible;

                    // When ver_proshivka is below 3, panelRing is left in whatever state it had,
                    // for showing and hiding alike.
                    try { if (EnkmVersion.ver_proshivka >= 3) panelRing.Visible = visible; }
                    catch { }
                }
                else if (IndexPanel == 2)
                {
                    panelPort.Visible = visible;
                }
                else if (IndexPanel == 3)
                {
                    if (visible) Controls.Add(channelsMain);
                    else Controls.Remove(channelsMain);
                }
                else if (IndexPanel == 4)
                {
                    if (treeViewObject.SelectedNode.Text == "Алгоритмы") panelChanAlgoritm.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных") panelChanSetting.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Таблица") panelChanTable.Visible = visible;
                    else if (treeViewObject.SelectedNode.Text == "Команды 100/101") panelChanCommand.Visible = visible;
                }
            }
        }
        /// <summary>
        /// Main panel layout for the second ENKM 3 variant. It needs no device check and applies
        /// its own fixed limits of 15. Its handler set is the plain one, not the _3_3 set used by
        /// CommonEnkmProperties.
        /// </summary>
        private void PanelVisible_Enkm3_2(byte IndexPanel, bool visible)
        {
            // The flasher panel is hidden for every index, before any other step.
            panelFlasher.Visible = false;
            //ЭНКМ 3 исполнение 2
            if (IndexPanel == 1)
            {
                // Handlers are detached before the tab pages are removed, so the page removals and
                // any Selected or Deselected events they raise do not reach this layout's
                // handlers.
                if (!visible)
                {
                    tabControlMainSettingsEnkm2.Selected -= tabControlMainSettingsEnkm2_Selected;
                    tabControlMainSettingsEnkm2.Deselected -= tabControlMainSettingsEnkm2_Deselected;
                    dgvAnswerSettingsEnkm3.CellEndEdit -= dgvAnswerSettingsEnkm3_CellEndEdit;
                    dgvComandSettingAdditionalEnkm3.CellValueChanged -= dgvComandSettingAdditionalEnkm3_CellValueChanged;
                    dgvComandSettingAdditionalEnkm3.SelectionChanged -= dgvComandSettingAdditionalEnkm3_SelectionChanged;
                    dgvCommandSettingsEnkm3.CellEndEdit -= dgvCommandSettingsEnkm3_CellEndEdit;
                    dgvCommandSettingsEnkm3.CellValueChanged -= dgvCommandSettingsEnkm3_CellValueChanged;
                    dgvCommandSettingsEnkm3.RowLeave -= dgvCommandSettingsEnkm3_RowLeave;
                    dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_SelectionChanged;
                    dgvMessagesSettingsEnkm3.CellEndEdit -= dgvMessagesSettingsEnkm3_CellEndEdit;
                    dgvMessagesSettingsEnkm3.SelectionChanged -= dgvMessagesSettingsEnkm3_SelectionChanged;
                    nudAnswerCountEnkm3.ValueChanged -= nudAnswerCountEnkm3_ValueChanged;
                    nudCommandCountEnkm3.ValueChanged -= nudCommandCountEnkm3_ValueChanged;
                    nudMessagesCountEnkm3.ValueChanged -= nudMessagesCountEnkm3_ValueChanged;
                    nudCommandAnswerCountEnkm3.ValueChanged -= nudCommandAnswerCountEnkm3_ValueChanged;
                    lLblQsExpertSettings.LinkClicked -= lLblQsExpertSettings_LinkClicked;
                    chbCommandNewStateGPRS.CheckedChanged -= chbCommandNewStateGPRS_CheckedChanged;
                    chbMessageNewStateGPRSEnkm3.CheckedChanged -= chbMessageNewStateGPRSEnkm3_CheckedChanged;
                    treeViewStatus.AfterSelect -= treeViewStatus_AfterSelect;
                    treeViewStatus.BeforeSelect -= treeViewStatus_BeforeSelect;
                }
                // On show the pages are appended as quick, common, modem, group.
                if (visible)
                {
                    tabControlMainSettingsEnkm2.TabPages.Add(tabPageQuickSettingsEnkm3);
                    tabControlMainSettingsEnkm2.TabPages.Add(tabPageCommonSettingsEnkm2);
                    tabControlMainSettingsEnkm2.TabPages.Add(tabPageModemSettingsEnkm3);
                    tabControlMainSettingsEnkm2.TabPages.Add(tabPageGroupSettingsEnkm2);
                }
                else
                {
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageQuickSettingsEnkm3);
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommonSettingsEnkm2);
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageModemSettingsEnkm3);
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageGroupSettingsEnkm2);

                    // Hiding also removes the answer, command, message and status pages, which
                    // this show branch does not add, so none of them remains after a hide.
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageAnswersSettingsEnkm3);
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommandSettingsEnkm3);
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageMessageSettingsEnkm3);
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageStatusSettingsEnkm3);
                }

                panelMainEnkm2.Visible = visible;
                btnLoadToEnkm.Enabled = visible;
                btnQsSet.Visible = visible;

                tsBtnCreateReport.Visible = visible;

                cmsiEnkmCreateHex.Visible = visible;
                cmsiDeleteObject.Visible = visible;
                cmsiLoadConfigToEnkm.Visible = visible;
                
                gbGSMadditionalSettingsEnkm3.Visible = visible;
                gbTimeZoneSettingsEnkm3.Visible = visible;

                gbQsSettingsClient.Visible = visible;

                // The socket state group is hidden whether showing or hiding.
                gbSocketState.Visible = false;
                
                lblQuickSettihgsTemplate.Visible = visible;
                cmbQuickSettihgsTemplate.Visible = visible;

                lblQsPortListening.Visible = visible;
                nudQsPortConnection.Visible = visible;
                lblDataTransmitState.Visible = visible;
                nudDataTransmitState.Visible = visible;
                lblDataReadyState.Visible = visible;
                nudDataReadyState.Visible = visible;
                lblQsSettingsServerIpComments.Visible = visible;

                // The type selector and its label take the negated flag, so they show only when
                // the main panel is hidden.
                cmbTypeEnkm2.Visible = !visible;
                lblWorkEnkm2.Visible = !visible;

                // The caption is replaced on every call, showing or hiding, and
                // CommonEnkmProperties sets a different one.
                chbEnableDirectGSM485.Text = "Разрешение пересылки пакетов с GSM на первый порт и обратно напрямую без изменения";

                chbEnableGSMto485.Visible = visible;
                chbEnableFlashProgammingFromGSM.Visible = visible;
                chbTransparentMode485GSM.Visible = visible;

                // Maxima are set before the handlers are attached. A lowered maximum can pull a
                // control's value down, and doing it first keeps any resulting ValueChanged event
                // away from the handlers.
                if (visible)
                {
                    Enkms.Devices.Enkm3V25_2_3 enkm = new Enkms.Devices.Enkm3V25_2_3(this.EnkmVersion);
                    nudCommandNewStateGPRS.Maximum = (decimal)15;
                    nudMessageNewStateGPRSEnkm3.Maximum = (decimal)15;

                    nudRingState.Maximum = (decimal)15;
                    nudDataReadyState.Maximum = (decimal)15;
                    nudDataTransmitState.Maximum = (decimal)15;
                    nudSocketStateClose.Maximum = (decimal)15;
                    nudSocketStateDefault.Maximum = (decimal)15;

                    nudCommandCountEnkm3.Maximum = 40;
                }

                // Each += here mirrors a -= in the hide branch. Two shows without a hide in
                // between would subscribe each handler twice, and it would then run twice per
                // event.
                if (visible)
                {
                    tabControlMainSettingsEnkm2.Selected += tabControlMainSettingsEnkm2_Selected;
                    tabControlMainSettingsEnkm2.Deselected += tabControlMainSettingsEnkm2_Deselected;

                    dgvAnswerSettingsEnkm3.CellEndEdit += dgvAnswerSettingsEnkm3_CellEndEdit;
                    dgvComandSettingAdditionalEnkm3.CellValueChanged += dgvComandSettingAdditionalEnkm3_CellValueChanged;
                    dgvComandSettingAdditionalEnkm3.SelectionChanged += dgvComandSettingAdditionalEnkm3_SelectionChanged;
                    dgvCommandSettingsEnkm3.CellEndEdit += dgvCommandSettingsEnkm3_CellEndEdit;
                    dgvCommandSettingsEnkm3.CellValueChanged += dgvCommandSettingsEnkm3_CellValueChanged;
                    dgvCommandSettingsEnkm3.RowLeave += dgvCommandSettingsEnkm3_RowLeave;
                    dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_SelectionChanged;
                    dgvMessagesSettingsEnkm3.CellEndEdit += dgvMessagesSettingsEnkm3_CellEndEdit;
                    dgvMessagesSettingsEnkm3.SelectionChanged += dgvMessagesSettingsEnkm3_SelectionChanged;
                    nudAnswerCountEnkm3.ValueChanged += nudAnswerCountEnkm3_ValueChanged;
                    nudCommandCountEnkm3.ValueChanged += nudCommandCountEnkm3_ValueChanged;
                    nudMessagesCountEnkm3.ValueChanged += nudMessagesCountEnkm3_ValueChanged;
                    nudCommandAnswerCountEnkm3.ValueChanged += nudCommandAnswerCountEnkm3_ValueChanged;
                    lLblQsExpertSettings.LinkClicked += lLblQsExpertSettings_LinkClicked;
                    chbCommandNewStateGPRS.CheckedChanged += chbCommandNewStateGPRS_CheckedChanged;
                    chbMessageNewStateGPRSEnkm3.CheckedChanged += chbMessageNewStateGPRSEnkm3_CheckedChanged;
                    treeViewStatus.AfterSelect += treeViewStatus_AfterSelect;
                    treeViewStatus.BeforeSelect += treeViewStatus_BeforeSelect;
                }

            }
            else if (IndexPanel == 2)
            {
                panelPort.Visible = visible;
            }
            else if (IndexPanel == 3)
            {
                if (visible) Controls.Add(channelsMain);
                else Controls.Remove(channelsMain);
            }
            else if (IndexPanel == 4)
            {
                if (treeViewObject.SelectedNode.Text == "Алгоритмы") panelChanAlgoritm.Visible = visible;
                else if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных") panelChanSetting.Visible = visible;
                else if (treeViewObject.SelectedNode.Text == "Таблица") panelChanTable.Visible = visible;
                else if (treeViewObject.SelectedNode.Text == "Команды 100/101") panelChanCommand.Visible = visible;
            }

        }
        /// <summary>
        /// Builds the main panel for the Enkm3_3 and Enkm26_3_1 layouts. Showing adds only the
        /// common and modem pages, and the callers append their own pages afterwards. Hiding
        /// removes every main-panel page either caller can add. Handlers use the _3_3 set, except
        /// the command grid's CellValueChanged, which is the same handler used by
        /// PanelVisible_Enkm3_2.
        /// </summary>
        private void CommonEnkmProperties(bool visible)
        {
            // Detaching first means the page removals below and the unchecking at the end run none
            // of these handlers.
            if (!visible)
            {
                tabControlMainSettingsEnkm2.Selected -= tabControlMainSettingsEnkm3_3_Selected;
                tabControlMainSettingsEnkm2.Deselected -= tabControlMainSettingsEnkm3_3_Deselected;
                dgvAnswerSettingsEnkm3.CellEndEdit -= dgvAnswerSettingsEnkm3_3_CellEndEdit;
                dgvComandSettingAdditionalEnkm3.CellValueChanged -= dgvComandSettingAdditionalEnkm3_3_CellValueChanged;
                dgvComandSettingAdditionalEnkm3.SelectionChanged -= dgvComandSettingAdditionalEnkm3_3_SelectionChanged;
                dgvCommandSettingsEnkm3.CellEndEdit -= dgvCommandSettingsEnkm3_3_CellEndEdit;
                dgvCommandSettingsEnkm3.CellValueChanged -= dgvCommandSettingsEnkm3_CellValueChanged;
                dgvCommandSettingsEnkm3.RowLeave -= dgvCommandSettingsEnkm3_3_RowLeave;
                dgvCommandSettingsEnkm3.SelectionChanged -= dgvCommandSettingsEnkm3_3_SelectionChanged;
                dgvMessagesSettingsEnkm3.CellEndEdit -= dgvMessagesSettingsEnkm3_3_CellEndEdit;
                dgvMessagesSettingsEnkm3.SelectionChanged -= dgvMessagesSettingsEnkm3_3_SelectionChanged;
                nudAnswerCountEnkm3.ValueChanged -= nudAnswerCountEnkm3_3_ValueChanged;
                nudCommandCountEnkm3.ValueChanged -= nudCommandCountEnkm3_3_ValueChanged;
                nudMessagesCountEnkm3.ValueChanged -= nudMessagesCountEnkm3_3_ValueChanged;
                nudCommandAnswerCountEnkm3.ValueChanged -= nudCommandAnswerCountEnkm3_3_ValueChanged;
                lLblExpertSettings.LinkClicked -= lLblExpertSettingsEnkm3_3_LinkClicked;
                chbCommandNewStateGPRS.CheckedChanged -= chbCommandNewStateGPRSEnkm3_3_CheckedChanged;
                chbMessageNewStateGPRSEnkm3.CheckedChanged -= chbMessageNewStateGPRSEnkm3_3_CheckedChanged;
                treeViewStatus.AfterSelect -= treeViewStatus_AfterSelect3_3;
                treeViewStatus.BeforeSelect -= treeViewStatus_BeforeSelect3_3;
            }

            if (visible)
            {
                tabControlMainSettingsEnkm2.TabPages.Add(tabPageCommonSettingsEnkm2);
                tabControlMainSettingsEnkm2.TabPages.Add(tabPageModemSettingsEnkm3);
            }
            else
            {
                // Nine pages are removed, including quick settings, group and internal
                // measurement, so the callers need no remove step of their own for the group page.
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageQuickSettingsEnkm3);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommonSettingsEnkm2);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageModemSettingsEnkm3);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageGroupSettingsEnkm2);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageAnswersSettingsEnkm3);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommandSettingsEnkm3);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageMessageSettingsEnkm3);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageStatusSettingsEnkm3);
                tabControlMainSettingsEnkm2.TabPages.Remove(tabPageInternalMeasurement);
            }

            panelMainEnkm2.Visible = visible;
            // Unlike PanelVisible_Enkm3_2, authorization and the extra modem settings panel are
            // shown with this layout.
            panelAutorization.Visible = visible;
            panelModemAdditionalSettings.Visible = visible;
            btnLoadToEnkm.Enabled = visible;

            tsBtnCreateReport.Visible = visible;

            cmsiEnkmCreateHex.Visible = visible;
            cmsiDeleteObject.Visible = visible;
            cmsiLoadConfigToEnkm.Visible = visible;

            gbGSMadditionalSettingsEnkm3.Visible = visible;
            gbTimeZoneSettingsEnkm3.Visible = visible;

            gbSocketState.Visible = false;
            
            lblTeleNumber.Visible = visible;
            tbTeleNumber.Visible = visible;

            lblRingState.Visible = visible;
            nudRingState.Visible = visible;

            lblWaitRingState.Visible = visible;
            nudWaitRingState.Visible = visible;

            lblMyIpEth.Visible = visible;
            tbMyIpEth.Visible = visible;

            cmbTypeEnkm2.Visible = !visible;
            lblWorkEnkm2.Visible = !visible;

            // The caption replaces the one set by PanelVisible_Enkm3_2 and stays until that method
            // runs again.
            chbEnableDirectGSM485.Text = "Разрешение команд перехода в сквозной режим";

            if (visible)
            {
                Enkms.Devices.Enkm3V25_2_3 enkm = new Enkms.Devices.Enkm3V25_2_3(this.EnkmVersion);
                // Socket state numbers start at 0, so each limit is one below
                // enkm.defines.max_state_of_soket rather than the fixed 15 used by
                // PanelVisible_Enkm3_2.
                nudCommandNewStateGPRS.Maximum = enkm.defines.max_state_of_soket - 1;
                nudMessageNewStateGPRSEnkm3.Maximum = enkm.defines.max_state_of_soket - 1;

                nudRingState.Maximum = enkm.defines.max_state_of_soket - 1;
                nudDataReadyState.Maximum = enkm.defines.max_state_of_soket - 1;
                nudDataTransmitState.Maximum = enkm.defines.max_state_of_soket - 1;
                nudSocketStateClose.Maximum = enkm.defines.max_state_of_soket - 1;
                nudSocketStateDefault.Maximum = enkm.defines.max_state_of_soket - 1;

                // The command count limit comes from the device definitions instead of a fixed 40.
                nudCommandCountEnkm3.Maximum = enkm.defines.max_command;

                // Ping ranges: interval and reset time 1–128, wait time 5–36, unanswered count
                // 3–10.
                nudPingTime.Minimum = 1;
                nudPingTime.Maximum = 128;

                nudPingWaitTime.Minimum = 5;
                nudPingWaitTime.Maximum = 36;

                nudPingUnanswer.Minimum = 3;
                nudPingUnanswer.Maximum = 10;

                nudPingResetTime.Minimum = 1;
                nudPingResetTime.Maximum = 128;
            }

            // Attached only after the pages and limits are in place, mirroring the detach list
            // above one for one.
            if (visible)
            {
                tabControlMainSettingsEnkm2.Selected += tabControlMainSettingsEnkm3_3_Selected;
                tabControlMainSettingsEnkm2.Deselected += tabControlMainSettingsEnkm3_3_Deselected;

                dgvAnswerSettingsEnkm3.CellEndEdit += dgvAnswerSettingsEnkm3_3_CellEndEdit;
                dgvComandSettingAdditionalEnkm3.CellValueChanged += dgvComandSettingAdditionalEnkm3_3_CellValueChanged;
                dgvComandSettingAdditionalEnkm3.SelectionChanged += dgvComandSettingAdditionalEnkm3_3_SelectionChanged;
                dgvCommandSettingsEnkm3.CellEndEdit += dgvCommandSettingsEnkm3_3_CellEndEdit;
                dgvCommandSettingsEnkm3.CellValueChanged += dgvCommandSettingsEnkm3_CellValueChanged;
                dgvCommandSettingsEnkm3.RowLeave += dgvCommandSettingsEnkm3_3_RowLeave;
                dgvCommandSettingsEnkm3.SelectionChanged += dgvCommandSettingsEnkm3_3_SelectionChanged;
                dgvMessagesSettingsEnkm3.CellEndEdit += dgvMessagesSettingsEnkm3_3_CellEndEdit;
                dgvMessagesSettingsEnkm3.SelectionChanged += dgvMessagesSettingsEnkm3_3_SelectionChanged;
                nudAnswerCountEnkm3.ValueChanged += nudAnswerCountEnkm3_3_ValueChanged;
                nudCommandCountEnkm3.ValueChanged += nudCommandCountEnkm3_3_ValueChanged;
                nudMessagesCountEnkm3.ValueChanged += nudMessagesCountEnkm3_3_ValueChanged;
                nudCommandAnswerCountEnkm3.ValueChanged += nudCommandAnswerCountEnkm3_3_ValueChanged;
                lLblExpertSettings.LinkClicked += lLblExpertSettingsEnkm3_3_LinkClicked;
                chbCommandNewStateGPRS.CheckedChanged += chbCommandNewStateGPRSEnkm3_3_CheckedChanged;
                chbMessageNewStateGPRSEnkm3.CheckedChanged += chbMessageNewStateGPRSEnkm3_3_CheckedChanged;
                treeViewStatus.AfterSelect += treeViewStatus_AfterSelect3_3;
                treeViewStatus.BeforeSelect += treeViewStatus_BeforeSelect3_3;
            }
            // These run after the attach step. Showing checks both boxes with their handlers
            // active, so any CheckedChanged logic runs; hiding unchecks them with the handlers
            // already detached.
            chbMessageNewStateGPRSEnkm3.Checked = visible;
            chbCommandNewStateGPRS.Checked = visible;
        }
        /// <summary>
        /// Layout for ENKM 3 firmware using the shared common properties. Index 3 is a deliberate
        /// no-op in this method: the channel area is neither added nor removed.
        /// </summary>
        private void PanelVisible_Enkm3_3(byte IndexPanel, bool visible)
        {
            panelFlasher.Visible = false;
            if (IndexPanel == 1)
            {
                // CommonEnkmProperties runs first so the group page lands after common and modem
                // in the tab order.
                CommonEnkmProperties(visible);
                if (visible) 
                {
                    tabControlMainSettingsEnkm2.TabPages.Add(tabPageGroupSettingsEnkm2);
                }
                // Ping settings need device 25, subver_microprogramms 3 or more and ver_proshivka
                // 1 or more. Any other combination hides them even when visible is true.
                if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms >= 3 && EnkmVersion.ver_proshivka >= 1) gbPingSettings.Visible = visible;
                else gbPingSettings.Visible = false;
            }
            else if (IndexPanel == 2)
            {
                panelPort.Visible = visible;
                // Port polling is enabled or disabled along with the port panel's visibility.
                gbPortPolling.Enabled = visible;
            }
            else if (IndexPanel == 3)
            {
            }
            else if (IndexPanel == 4)
            {
                if (treeViewObject.SelectedNode.Text == "Алгоритмы") panelChanAlgoritm.Visible = visible;
                else if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных") panelChanSetting.Visible = visible;
                else if (treeViewObject.SelectedNode.Text == "Таблица") panelChanTable.Visible = visible;
                else if (treeViewObject.SelectedNode.Text == "Команды 100/101") panelChanCommand.Visible = visible;
            }
        }
        /// <summary>
        /// Layout for device 26. It shares CommonEnkmProperties, but index 2 swaps the port panel
        /// for an IEC 101 panel placed on the form, and index 3 does nothing.
        /// </summary>
        private void PanelVisible_Enkm26_3_1(byte IndexPanel, bool visible)
        {
            panelFlasher.Visible = false;
            if (IndexPanel == 1)
            {
                CommonEnkmProperties(visible);
                
                if (visible)
                {
                    // Added after CommonEnkmProperties, so internal measurement follows the common
                    // and modem pages.
                    tabControlMainSettingsEnkm2.TabPages.Add(tabPageInternalMeasurement);
                }
                else
                {
                    // CommonEnkmProperties has already removed this page when hiding, so this
                    // second removal finds nothing to remove.
                    tabControlMainSettingsEnkm2.TabPages.Remove(tabPageInternalMeasurement);
                }

                // The sync checkbox takes the place of the refresh-time input, which takes the
                // negated flag.
                chbSynch26.Visible = visible;
                nudTimeRefreshEnkm2.Visible = !visible;
                lblTimeRefreshEnkm2.Visible = !visible;

                // Ping settings need device 26, subver_microprogramms 1 or more and ver_proshivka
                // 2 or more; otherwise they stay hidden.
                if (EnkmVersion.id_device == 26 && EnkmVersion.subver_microprogramms >= 1 && EnkmVersion.ver_proshivka >= 2) gbPingSettings.Visible = visible;
                else gbPingSettings.Visible = false;


            }
            else if (IndexPanel == 2)
            {
                if (visible)
                {
                    // The panel is placed to the right of the tree, matched to its height and
                    // sized to the form width minus the tree width and a 10-pixel margin.
                    // Anchoring on all four sides lets it resize with the form.
                    panelIEC101.Location = new Point(253, 66);
                    panelIEC101.Height = treeViewObject.Height;
                    panelIEC101.Width = this.Width - treeViewObject.Width - 10;
                    panelIEC101.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                    Controls.Add(panelIEC101);
                }
                else
                {
                    // Removing it from the form's Controls leaves the panel object in place for
                    // the next show.
                    Controls.Remove(panelIEC101);
                }
                // Polling is enabled with the IEC 101 panel and not with panelPort, which this
                // index leaves unchanged.
                gbPortPolling.Enabled = visible;
            }
            else if (IndexPanel == 3)
            {
            }
        }
        #endregion
    }
}
