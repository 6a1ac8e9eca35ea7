using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator
    {
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // lblPingUnanswer
            // 
            this.lblPingUnanswer.Text = "Число неудачных попыток до сброса GSM-модуля";
            this.toolTip1.SetToolTip(this.lblPingUnanswer, "Число неудачных попыток до сброса GSM-модуля (от 3 до 10)");
            // 
            // nudPingUnanswer
            // 
            this.nudPingUnanswer.Location = new System.Drawing.Point(321, 107);
            this.nudPingUnanswer.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudPingUnanswer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPingUnanswer.Name = "nudPingUnanswer";
            this.nudPingUnanswer.Size = new System.Drawing.Size(93, 20);
            this.nudPingUnanswer.TabIndex = 41;
            this.toolTip1.SetToolTip(this.nudPingUnanswer, "Число неудачных попыток до сброса GSM-модуля (от 3 до 10)");
            this.nudPingUnanswer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPingWaitTime
            // 
            this.lblPingWaitTime.AutoSize = true;
            this.lblPingWaitTime.Location = new System.Drawing.Point(7, 86);
            this.lblPingWaitTime.Name = "lblPingWaitTime";
            this.lblPingWaitTime.Size = new System.Drawing.Size(157, 13);
            this.lblPingWaitTime.TabIndex = 40;
            this.lblPingWaitTime.Text = "Время ожидания ответа, сек.";
            this.toolTip1.SetToolTip(this.lblPingWaitTime, "Время ожидания ответа, сек. (минимальное время ожидания - 5, максимальное - 36)");
            // 
            // nudPingWaitTime
            // 
            this.nudPingWaitTime.Location = new System.Drawing.Point(321, 84);
            this.nudPingWaitTime.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudPingWaitTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPingWaitTime.Name = "nudPingWaitTime";
            this.nudPingWaitTime.Size = new System.Drawing.Size(93, 20);
            this.nudPingWaitTime.TabIndex = 39;
            this.toolTip1.SetToolTip(this.nudPingWaitTime, "Время ожидания ответа, сек. (минимальное время ожидания - 5, максимальное - 36)");
            this.nudPingWaitTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPingTime
            // 
            this.lblPingTime.AutoSize = true;
            this.lblPingTime.Location = new System.Drawing.Point(7, 62);
            this.lblPingTime.Name = "lblPingTime";
            this.lblPingTime.Size = new System.Drawing.Size(163, 13);
            this.lblPingTime.TabIndex = 38;
            this.lblPingTime.Text = "Периодичность проверки, сек.";
            // 
            // nudPingTime
            // 
            this.nudPingTime.Location = new System.Drawing.Point(321, 60);
            this.nudPingTime.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudPingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPingTime.Name = "nudPingTime";
            this.nudPingTime.Size = new System.Drawing.Size(93, 20);
            this.nudPingTime.TabIndex = 37;
            this.nudPingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chbPingProgressiveReset
            // 
            this.chbPingProgressiveReset.AutoSize = true;
            this.chbPingProgressiveReset.Location = new System.Drawing.Point(321, 157);
            this.chbPingProgressiveReset.Name = "chbPingProgressiveReset";
            this.chbPingProgressiveReset.Size = new System.Drawing.Size(15, 14);
            this.chbPingProgressiveReset.TabIndex = 3;
            this.toolTip1.SetToolTip(this.chbPingProgressiveReset, "Увеличивать время на перезагрузку GSM-модуля (каждая неудачная попытка перезагрузки увеличивает время на 15 сек., до 255 сек.)");
            this.chbPingProgressiveReset.UseVisualStyleBackColor = true;
            // 
            // lblPingProgressiveReset
            // 
            this.lblPingProgressiveReset.AutoSize = true;
            this.lblPingProgressiveReset.Location = new System.Drawing.Point(7, 156);
            this.lblPingProgressiveReset.Name = "lblPingProgressiveReset";
            this.lblPingProgressiveReset.Size = new System.Drawing.Size(262, 13);
            this.lblPingProgressiveReset.TabIndex = 2;
            this.lblPingProgressiveReset.Text = "Увеличивать время на перезагрузку GSM-модуля";
            this.toolTip1.SetToolTip(this.lblPingProgressiveReset, "Увеличивать время на перезагрузку GSM-модуля (каждая неудачная попытка перезагрузки увеличивает время на 15 сек., до 255 сек.)");
            // 
            // chbPingEnable
            // 
            this.chbPingEnable.AutoSize = true;
            this.chbPingEnable.Location = new System.Drawing.Point(321, 18);
            this.chbPingEnable.Name = "chbPingEnable";
            this.chbPingEnable.Size = new System.Drawing.Size(15, 14);
            this.chbPingEnable.TabIndex = 1;
            this.chbPingEnable.UseVisualStyleBackColor = true;
            // 
            // tbPingEnable
            // 
            this.tbPingEnable.AutoSize = true;
            this.tbPingEnable.Location = new System.Drawing.Point(7, 17);
            this.tbPingEnable.Name = "tbPingEnable";
            this.tbPingEnable.Size = new System.Drawing.Size(230, 13);
            this.tbPingEnable.TabIndex = 0;
            this.tbPingEnable.Text = "Активировать контроль соединения по Ping";
            // 
            // cmbDoCommand
            // 
            this.cmbDoCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoCommand.FormattingEnabled = true;
            this.cmbDoCommand.Location = new System.Drawing.Point(131, 83);
            this.cmbDoCommand.Name = "cmbDoCommand";
            this.cmbDoCommand.Size = new System.Drawing.Size(285, 21);
            this.cmbDoCommand.TabIndex = 31;
            // 
            // gbGSMadditionalSettingsEnkm3
            // 
            this.gbGSMadditionalSettingsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGSMadditionalSettingsEnkm3.Controls.Add(this.panelModemAdditionalSettings);
            this.gbGSMadditionalSettingsEnkm3.Controls.Add(this.chbTransparentMode485GSM);
            this.gbGSMadditionalSettingsEnkm3.Controls.Add(this.chbEnableFlashProgammingFromGSM);
            this.gbGSMadditionalSettingsEnkm3.Controls.Add(this.chbEnableDirectGSM485);
            this.gbGSMadditionalSettingsEnkm3.Controls.Add(this.chbEnableGSMto485);
            this.gbGSMadditionalSettingsEnkm3.Location = new System.Drawing.Point(4, 112);
            this.gbGSMadditionalSettingsEnkm3.Name = "gbGSMadditionalSettingsEnkm3";
            this.gbGSMadditionalSettingsEnkm3.Size = new System.Drawing.Size(515, 180);
            this.gbGSMadditionalSettingsEnkm3.TabIndex = 30;
            this.gbGSMadditionalSettingsEnkm3.TabStop = false;
            this.gbGSMadditionalSettingsEnkm3.Text = "Дополнительные настройки";
            // 
            // panelModemAdditionalSettings
            // 
            this.panelModemAdditionalSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelModemAdditionalSettings.Controls.Add(this.chbEnable_log_IPppp_packets);
            this.panelModemAdditionalSettings.Controls.Add(this.chbEnable_log_ppp_packets);
            this.panelModemAdditionalSettings.Controls.Add(this.cmbNoCarrierAnswer);
            this.panelModemAdditionalSettings.Controls.Add(this.chbSkvoznoiKanalMode);
            this.panelModemAdditionalSettings.Controls.Add(this.lblTuWaitRingModem);
            this.panelModemAdditionalSettings.Controls.Add(this.nudDataTransmitState);
            this.panelModemAdditionalSettings.Controls.Add(this.nudTuWaitRingModem);
            this.panelModemAdditionalSettings.Controls.Add(this.lblDataTransmitState);
            this.panelModemAdditionalSettings.Controls.Add(this.nudDataReadyState);
            this.panelModemAdditionalSettings.Controls.Add(this.lblNoCarrierAnswer_);
            this.panelModemAdditionalSettings.Controls.Add(this.lblDataReadyState);
            this.panelModemAdditionalSettings.Controls.Add(this.nudRingTimeout_);
            this.panelModemAdditionalSettings.Controls.Add(this.lblRingTimeout_);
            this.panelModemAdditionalSettings.Location = new System.Drawing.Point(5, 30);
            this.panelModemAdditionalSettings.Name = "panelModemAdditionalSettings";
            this.panelModemAdditionalSettings.Size = new System.Drawing.Size(505, 144);
            this.panelModemAdditionalSettings.TabIndex = 51;
            this.panelModemAdditionalSettings.Visible = false;
            // 
            // chbEnable_log_IPppp_packets
            // 
            this.chbEnable_log_IPppp_packets.AutoSize = true;
            this.chbEnable_log_IPppp_packets.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbEnable_log_IPppp_packets.Location = new System.Drawing.Point(4, 21);
            this.chbEnable_log_IPppp_packets.Name = "chbEnable_log_IPppp_packets";
            this.chbEnable_log_IPppp_packets.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbEnable_log_IPppp_packets.Size = new System.Drawing.Size(240, 17);
            this.chbEnable_log_IPppp_packets.TabIndex = 53;
            this.chbEnable_log_IPppp_packets.Text = "Разрешить сохранять в лог IP-ppp пакеты";
            this.chbEnable_log_IPppp_packets.UseVisualStyleBackColor = true;
            // 
            // chbEnable_log_ppp_packets
            // 
            this.chbEnable_log_ppp_packets.AutoSize = true;
            this.chbEnable_log_ppp_packets.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbEnable_log_ppp_packets.Location = new System.Drawing.Point(4, 3);
            this.chbEnable_log_ppp_packets.Name = "chbEnable_log_ppp_packets";
            this.chbEnable_log_ppp_packets.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbEnable_log_ppp_packets.Size = new System.Drawing.Size(515, 17);
            this.chbEnable_log_ppp_packets.TabIndex = 52;
            this.chbEnable_log_ppp_packets.Text = "Разрешить сохранять в лог ppp пакеты по установлению gprs-связи и поддержанию его работы";
            this.chbEnable_log_ppp_packets.UseVisualStyleBackColor = true;
            // 
            // cmbNoCarrierAnswer
            // 
            this.cmbNoCarrierAnswer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoCarrierAnswer.FormattingEnabled = true;
            this.cmbNoCarrierAnswer.Location = new System.Drawing.Point(234, 99);
            this.cmbNoCarrierAnswer.Name = "cmbNoCarrierAnswer";
            this.cmbNoCarrierAnswer.Size = new System.Drawing.Size(190, 21);
            this.cmbNoCarrierAnswer.TabIndex = 51;
            // 
            // chbSkvoznoiKanalMode
            // 
            this.chbSkvoznoiKanalMode.AutoSize = true;
            this.chbSkvoznoiKanalMode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbSkvoznoiKanalMode.Location = new System.Drawing.Point(4, 40);
            this.chbSkvoznoiKanalMode.Name = "chbSkvoznoiKanalMode";
            this.chbSkvoznoiKanalMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbSkvoznoiKanalMode.Size = new System.Drawing.Size(305, 17);
            this.chbSkvoznoiKanalMode.TabIndex = 43;
            this.chbSkvoznoiKanalMode.Text = "Определять служебный заголовок 05_06_длина кадра";
            this.chbSkvoznoiKanalMode.UseVisualStyleBackColor = true;
            // 
            // lblTuWaitRingModem
            // 
            this.lblTuWaitRingModem.AutoSize = true;
            this.lblTuWaitRingModem.Location = new System.Drawing.Point(1, 124);
            this.lblTuWaitRingModem.Name = "lblTuWaitRingModem";
            this.lblTuWaitRingModem.Size = new System.Drawing.Size(408, 13);
            this.lblTuWaitRingModem.TabIndex = 50;
            this.lblTuWaitRingModem.Text = "Адрес ТУ для открытия возможности CSD соединения для опросов счетчиков";
            // 
            // nudDataTransmitState
            // 
            this.nudDataTransmitState.Location = new System.Drawing.Point(155, 58);
            this.nudDataTransmitState.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudDataTransmitState.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDataTransmitState.Name = "nudDataTransmitState";
            this.nudDataTransmitState.Size = new System.Drawing.Size(37, 20);
            this.nudDataTransmitState.TabIndex = 34;
            this.nudDataTransmitState.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDataTransmitState.Visible = false;
            // 
            // nudTuWaitRingModem
            // 
            this.nudTuWaitRingModem.Location = new System.Drawing.Point(433, 119);
            this.nudTuWaitRingModem.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.nudTuWaitRingModem.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTuWaitRingModem.Name = "nudTuWaitRingModem";
            this.nudTuWaitRingModem.Size = new System.Drawing.Size(64, 20);
            this.nudTuWaitRingModem.TabIndex = 49;
            this.nudTuWaitRingModem.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDataTransmitState
            // 
            this.lblDataTransmitState.AutoSize = true;
            this.lblDataTransmitState.Location = new System.Drawing.Point(1, 60);
            this.lblDataTransmitState.Name = "lblDataTransmitState";
            this.lblDataTransmitState.Size = new System.Drawing.Size(151, 13);
            this.lblDataTransmitState.TabIndex = 35;
            this.lblDataTransmitState.Text = "Состояние передачи данных";
            this.lblDataTransmitState.Visible = false;
            // 
            // nudDataReadyState
            // 
            this.nudDataReadyState.Location = new System.Drawing.Point(387, 58);
            this.nudDataReadyState.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudDataReadyState.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDataReadyState.Name = "nudDataReadyState";
            this.nudDataReadyState.Size = new System.Drawing.Size(37, 20);
            this.nudDataReadyState.TabIndex = 36;
            this.nudDataReadyState.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDataReadyState.Visible = false;
            // 
            // lblNoCarrierAnswer_
            // 
            this.lblNoCarrierAnswer_.AutoSize = true;
            this.lblNoCarrierAnswer_.Location = new System.Drawing.Point(1, 102);
            this.lblNoCarrierAnswer_.Name = "lblNoCarrierAnswer_";
            this.lblNoCarrierAnswer_.Size = new System.Drawing.Size(225, 13);
            this.lblNoCarrierAnswer_.TabIndex = 47;
            this.lblNoCarrierAnswer_.Text = "Ответ перехода в режим ожидания звонка";
            // 
            // lblDataReadyState
            // 
            this.lblDataReadyState.AutoSize = true;
            this.lblDataReadyState.Location = new System.Drawing.Point(233, 60);
            this.lblDataReadyState.Name = "lblDataReadyState";
            this.lblDataReadyState.Size = new System.Drawing.Size(146, 13);
            this.lblDataReadyState.TabIndex = 37;
            this.lblDataReadyState.Text = "Состояние прослушивания ";
            this.lblDataReadyState.Visible = false;
            // 
            // nudRingTimeout_
            // 
            this.nudRingTimeout_.Location = new System.Drawing.Point(433, 79);
            this.nudRingTimeout_.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudRingTimeout_.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRingTimeout_.Name = "nudRingTimeout_";
            this.nudRingTimeout_.Size = new System.Drawing.Size(64, 20);
            this.nudRingTimeout_.TabIndex = 44;
            this.nudRingTimeout_.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblRingTimeout_
            // 
            this.lblRingTimeout_.AutoSize = true;
            this.lblRingTimeout_.Location = new System.Drawing.Point(1, 81);
            this.lblRingTimeout_.Name = "lblRingTimeout_";
            this.lblRingTimeout_.Size = new System.Drawing.Size(423, 13);
            this.lblRingTimeout_.TabIndex = 45;
            this.lblRingTimeout_.Text = "Максимальное время в сквозном режиме после вызова и поднятия трубки, мин.";
            // 
            // chbTransparentMode485GSM
            // 
            this.chbTransparentMode485GSM.AutoSize = true;
            this.chbTransparentMode485GSM.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbTransparentMode485GSM.Location = new System.Drawing.Point(242, 48);
            this.chbTransparentMode485GSM.Name = "chbTransparentMode485GSM";
            this.chbTransparentMode485GSM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbTransparentMode485GSM.Size = new System.Drawing.Size(269, 17);
            this.chbTransparentMode485GSM.TabIndex = 33;
            this.chbTransparentMode485GSM.Text = "Не организовывать сквозной канал при старте";
            this.chbTransparentMode485GSM.UseVisualStyleBackColor = true;
            this.chbTransparentMode485GSM.Visible = false;
            // 
            // chbEnableFlashProgammingFromGSM
            // 
            this.chbEnableFlashProgammingFromGSM.AutoSize = true;
            this.chbEnableFlashProgammingFromGSM.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbEnableFlashProgammingFromGSM.Location = new System.Drawing.Point(9, 48);
            this.chbEnableFlashProgammingFromGSM.Name = "chbEnableFlashProgammingFromGSM";
            this.chbEnableFlashProgammingFromGSM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbEnableFlashProgammingFromGSM.Size = new System.Drawing.Size(227, 17);
            this.chbEnableFlashProgammingFromGSM.TabIndex = 32;
            this.chbEnableFlashProgammingFromGSM.Text = "Разрешение программирования с GSM";
            this.chbEnableFlashProgammingFromGSM.UseVisualStyleBackColor = true;
            this.chbEnableFlashProgammingFromGSM.Visible = false;
            // 
            // chbEnableDirectGSM485
            // 
            this.chbEnableDirectGSM485.AutoSize = true;
            this.chbEnableDirectGSM485.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbEnableDirectGSM485.Location = new System.Drawing.Point(9, 14);
            this.chbEnableDirectGSM485.Name = "chbEnableDirectGSM485";
            this.chbEnableDirectGSM485.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbEnableDirectGSM485.Size = new System.Drawing.Size(497, 17);
            this.chbEnableDirectGSM485.TabIndex = 31;
            this.chbEnableDirectGSM485.Text = "Разрешение пересылки пакетов с GSM на первый порт и обратно напрямую без изменения";
            this.chbEnableDirectGSM485.UseVisualStyleBackColor = true;
            // 
            // chbEnableGSMto485
            // 
            this.chbEnableGSMto485.AutoSize = true;
            this.chbEnableGSMto485.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbEnableGSMto485.Location = new System.Drawing.Point(9, 31);
            this.chbEnableGSMto485.Name = "chbEnableGSMto485";
            this.chbEnableGSMto485.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbEnableGSMto485.Size = new System.Drawing.Size(473, 17);
            this.chbEnableGSMto485.TabIndex = 30;
            this.chbEnableGSMto485.Text = "Разрешение пересылки Modbus RTU пакетов на первый порт с GSM и ответов обратно";
            this.chbEnableGSMto485.UseVisualStyleBackColor = true;
            this.chbEnableGSMto485.Visible = false;
            // 
            // gbGSMadditionalSettingsEnkm2
            // 
            this.gbGSMadditionalSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGSMadditionalSettingsEnkm2.Controls.Add(this.lblCommandGprsOk);
            this.gbGSMadditionalSettingsEnkm2.Controls.Add(this.nudCommandGprsOk);
            this.gbGSMadditionalSettingsEnkm2.Controls.Add(this.lblSpisokTcpClose);
            this.gbGSMadditionalSettingsEnkm2.Controls.Add(this.lblCommandGprsOkComment);
            this.gbGSMadditionalSettingsEnkm2.Controls.Add(this.nudSpisokTcpClose);
            this.gbGSMadditionalSettingsEnkm2.Location = new System.Drawing.Point(4, 112);
            this.gbGSMadditionalSettingsEnkm2.Name = "gbGSMadditionalSettingsEnkm2";
            this.gbGSMadditionalSettingsEnkm2.Size = new System.Drawing.Size(514, 86);
            this.gbGSMadditionalSettingsEnkm2.TabIndex = 29;
            this.gbGSMadditionalSettingsEnkm2.TabStop = false;
            this.gbGSMadditionalSettingsEnkm2.Text = "Дополнительные настройки";
            // 
            // lblCommandGprsOk
            // 
            this.lblCommandGprsOk.AutoSize = true;
            this.lblCommandGprsOk.Location = new System.Drawing.Point(15, 24);
            this.lblCommandGprsOk.Name = "lblCommandGprsOk";
            this.lblCommandGprsOk.Size = new System.Drawing.Size(190, 13);
            this.lblCommandGprsOk.TabIndex = 21;
            this.lblCommandGprsOk.Text = "Ответ успешного соединения GPRS";
            // 
            // nudCommandGprsOk
            // 
            this.nudCommandGprsOk.Location = new System.Drawing.Point(265, 20);
            this.nudCommandGprsOk.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudCommandGprsOk.Name = "nudCommandGprsOk";
            this.nudCommandGprsOk.Size = new System.Drawing.Size(48, 20);
            this.nudCommandGprsOk.TabIndex = 22;
            // 
            // lblSpisokTcpClose
            // 
            this.lblSpisokTcpClose.AutoSize = true;
            this.lblSpisokTcpClose.Location = new System.Drawing.Point(15, 52);
            this.lblSpisokTcpClose.Name = "lblSpisokTcpClose";
            this.lblSpisokTcpClose.Size = new System.Drawing.Size(175, 13);
            this.lblSpisokTcpClose.TabIndex = 23;
            this.lblSpisokTcpClose.Text = "Список для разрыва соединения";
            // 
            // lblCommandGprsOkComment
            // 
            this.lblCommandGprsOkComment.AutoSize = true;
            this.lblCommandGprsOkComment.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblCommandGprsOkComment.Location = new System.Drawing.Point(319, 24);
            this.lblCommandGprsOkComment.Name = "lblCommandGprsOkComment";
            this.lblCommandGprsOkComment.Size = new System.Drawing.Size(35, 13);
            this.lblCommandGprsOkComment.TabIndex = 26;
            this.lblCommandGprsOkComment.Text = "label1";
            // 
            // nudSpisokTcpClose
            // 
            this.nudSpisokTcpClose.Location = new System.Drawing.Point(265, 48);
            this.nudSpisokTcpClose.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudSpisokTcpClose.Name = "nudSpisokTcpClose";
            this.nudSpisokTcpClose.Size = new System.Drawing.Size(48, 20);
            this.nudSpisokTcpClose.TabIndex = 24;
            // 
            // cmbChanBaudRate
            // 
            this.cmbChanBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanBaudRate.FormattingEnabled = true;
            this.cmbChanBaudRate.Location = new System.Drawing.Point(336, 12);
            this.cmbChanBaudRate.Name = "cmbChanBaudRate";
            this.cmbChanBaudRate.Size = new System.Drawing.Size(80, 21);
            this.cmbChanBaudRate.TabIndex = 28;
            // 
            // lblChanBaudRate
            // 
            this.lblChanBaudRate.AutoSize = true;
            this.lblChanBaudRate.Location = new System.Drawing.Point(2, 15);
            this.lblChanBaudRate.Name = "lblChanBaudRate";
            this.lblChanBaudRate.Size = new System.Drawing.Size(329, 13);
            this.lblChanBaudRate.TabIndex = 27;
            this.lblChanBaudRate.Text = "Скорость работы контроллера со встроенным модемом, бит/с";
            // 
            // nudNumAnswerEnkm2
            // 
            this.nudNumAnswerEnkm2.Location = new System.Drawing.Point(336, 60);
            this.nudNumAnswerEnkm2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudNumAnswerEnkm2.Name = "nudNumAnswerEnkm2";
            this.nudNumAnswerEnkm2.Size = new System.Drawing.Size(80, 20);
            this.nudNumAnswerEnkm2.TabIndex = 17;
            // 
            // nudGSMWaitTimeEnkm2
            // 
            this.nudGSMWaitTimeEnkm2.Location = new System.Drawing.Point(336, 36);
            this.nudGSMWaitTimeEnkm2.Maximum = new decimal(new int[] {
            525000,
            0,
            0,
            0});
            this.nudGSMWaitTimeEnkm2.Name = "nudGSMWaitTimeEnkm2";
            this.nudGSMWaitTimeEnkm2.Size = new System.Drawing.Size(80, 20);
            this.nudGSMWaitTimeEnkm2.TabIndex = 16;
            // 
            // lblNumIdenticalAnswerEnkm2
            // 
            this.lblNumIdenticalAnswerEnkm2.AutoSize = true;
            this.lblNumIdenticalAnswerEnkm2.Location = new System.Drawing.Point(2, 62);
            this.lblNumIdenticalAnswerEnkm2.Name = "lblNumIdenticalAnswerEnkm2";
            this.lblNumIdenticalAnswerEnkm2.Size = new System.Drawing.Size(243, 13);
            this.lblNumIdenticalAnswerEnkm2.TabIndex = 4;
            this.lblNumIdenticalAnswerEnkm2.Text = "Если количество одинаковых ответов модема";
            // 
            // lblGSMWaitTimeEnkm2
            // 
            this.lblGSMWaitTimeEnkm2.AutoSize = true;
            this.lblGSMWaitTimeEnkm2.Location = new System.Drawing.Point(2, 38);
            this.lblGSMWaitTimeEnkm2.Name = "lblGSMWaitTimeEnkm2";
            this.lblGSMWaitTimeEnkm2.Size = new System.Drawing.Size(140, 13);
            this.lblGSMWaitTimeEnkm2.TabIndex = 8;
            this.lblGSMWaitTimeEnkm2.Text = "Время ожидания GSM, мс";
            // 
            // lblCommandEnkm2
            // 
            this.lblCommandEnkm2.AutoSize = true;
            this.lblCommandEnkm2.Location = new System.Drawing.Point(2, 86);
            this.lblCommandEnkm2.Name = "lblCommandEnkm2";
            this.lblCommandEnkm2.Size = new System.Drawing.Size(125, 13);
            this.lblCommandEnkm2.TabIndex = 5;
            this.lblCommandEnkm2.Text = "то, выполнить команду";
            // 
            // tabPageCommandSettingsEnkm2
            // 
            this.tabPageCommandSettingsEnkm2.Controls.Add(this.panelCommandSettingsEnkm2);
            this.tabPageCommandSettingsEnkm2.Location = new System.Drawing.Point(4, 22);
            this.tabPageCommandSettingsEnkm2.Name = "tabPageCommandSettingsEnkm2";
            this.tabPageCommandSettingsEnkm2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCommandSettingsEnkm2.Size = new System.Drawing.Size(530, 473);
            this.tabPageCommandSettingsEnkm2.TabIndex = 1;
            this.tabPageCommandSettingsEnkm2.Text = "Настройка команд";
            this.tabPageCommandSettingsEnkm2.UseVisualStyleBackColor = true;
            // 
            // panelCommandSettingsEnkm2
            // 
            this.panelCommandSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCommandSettingsEnkm2.BackColor = System.Drawing.Color.White;
            this.panelCommandSettingsEnkm2.Controls.Add(this.gbAnswerSettingsEnkm2);
            this.panelCommandSettingsEnkm2.Controls.Add(this.gbCommandSettingsEnkm2);
            this.panelCommandSettingsEnkm2.Location = new System.Drawing.Point(0, 0);
            this.panelCommandSettingsEnkm2.Name = "panelCommandSettingsEnkm2";
            this.panelCommandSettingsEnkm2.Size = new System.Drawing.Size(844, 469);
            this.panelCommandSettingsEnkm2.TabIndex = 2;
            // 
            // gbAnswerSettingsEnkm2
            // 
            this.gbAnswerSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAnswerSettingsEnkm2.Controls.Add(this.nudMaxAnswerEnkm2);
            this.gbAnswerSettingsEnkm2.Controls.Add(this.dgvAnswerSettingsEnkm2);
            this.gbAnswerSettingsEnkm2.Location = new System.Drawing.Point(5, 240);
            this.gbAnswerSettingsEnkm2.Name = "gbAnswerSettingsEnkm2";
            this.gbAnswerSettingsEnkm2.Size = new System.Drawing.Size(521, 218);
            this.gbAnswerSettingsEnkm2.TabIndex = 2;
            this.gbAnswerSettingsEnkm2.TabStop = false;
            this.gbAnswerSettingsEnkm2.Text = "Ответы";
            // 
            // nudMaxAnswerEnkm2
            // 
            this.nudMaxAnswerEnkm2.Location = new System.Drawing.Point(8, 21);
            this.nudMaxAnswerEnkm2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudMaxAnswerEnkm2.Name = "nudMaxAnswerEnkm2";
            this.nudMaxAnswerEnkm2.Size = new System.Drawing.Size(49, 20);
            this.nudMaxAnswerEnkm2.TabIndex = 20;
            this.nudMaxAnswerEnkm2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxAnswerEnkm2.ValueChanged += new System.EventHandler(this.nudMaxAnswerEnkm2_ValueChanged);
            // 
            // dgvAnswerSettingsEnkm2
            // 
            this.dgvAnswerSettingsEnkm2.AllowUserToAddRows = false;
            this.dgvAnswerSettingsEnkm2.AllowUserToDeleteRows = false;
            this.dgvAnswerSettingsEnkm2.AllowUserToResizeColumns = false;
            this.dgvAnswerSettingsEnkm2.AllowUserToResizeRows = false;
            this.dgvAnswerSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAnswerSettingsEnkm2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAnswerSettingsEnkm2.BackgroundColor = System.Drawing.Color.White;
            this.dgvAnswerSettingsEnkm2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAnswerSettingsEnkm2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgId2,
            this.dgAnswer2,
            this.dgNumCommand2,
            this.dgAmountCommand2,
            this.dgAbsolut,
            this.dgTime2,
            this.dgLength2});
            this.dgvAnswerSettingsEnkm2.Location = new System.Drawing.Point(6, 19);
            this.dgvAnswerSettingsEnkm2.MultiSelect = false;
            this.dgvAnswerSettingsEnkm2.Name = "dgvAnswerSettingsEnkm2";
            this.dgvAnswerSettingsEnkm2.RowHeadersWidth = 50;
            this.dgvAnswerSettingsEnkm2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAnswerSettingsEnkm2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvAnswerSettingsEnkm2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAnswerSettingsEnkm2.Size = new System.Drawing.Size(510, 180);
            this.dgvAnswerSettingsEnkm2.TabIndex = 0;
            this.dgvAnswerSettingsEnkm2.Tag = "dgvAnswers";
            this.dgvAnswerSettingsEnkm2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAnswerSettingsEnkm2_CellValueChanged);
            this.dgvAnswerSettingsEnkm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAnswerSettingsEnkm2_KeyDown);
            // 
            // dgId2
            // 
            this.dgId2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgId2.HeaderText = "ID";
            this.dgId2.MinimumWidth = 20;
            this.dgId2.Name = "dgId2";
            this.dgId2.ReadOnly = true;
            this.dgId2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgId2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgId2.ToolTipText = "Идентификатор";
            this.dgId2.Visible = false;
            // 
            // dgAnswer2
            // 
            this.dgAnswer2.FillWeight = 136.957F;
            this.dgAnswer2.HeaderText = "Ответ";
            this.dgAnswer2.Name = "dgAnswer2";
            this.dgAnswer2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAnswer2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgNumCommand2
            // 
            this.dgNumCommand2.FillWeight = 87.1122F;
            this.dgNumCommand2.HeaderText = "Команды";
            this.dgNumCommand2.Name = "dgNumCommand2";
            this.dgNumCommand2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgNumCommand2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgAmountCommand2
            // 
            this.dgAmountCommand2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgAmountCommand2.HeaderText = "Количество команд";
            this.dgAmountCommand2.Name = "dgAmountCommand2";
            this.dgAmountCommand2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAmountCommand2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgAmountCommand2.Visible = false;
            this.dgAmountCommand2.Width = 10;
            // 
            // dgAbsolut
            // 
            this.dgAbsolut.FillWeight = 62.22535F;
            this.dgAbsolut.HeaderText = "Прерывать";
            this.dgAbsolut.Name = "dgAbsolut";
            this.dgAbsolut.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAbsolut.ToolTipText = "Опция устанавливает имеет ли данный ответ от модема право прервать цепочку выполня" +
                "емых команд и запустить новую последовательность команд";
            // 
            // dgTime2
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle1.Format = "N0";
            this.dgTime2.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgTime2.FillWeight = 113.7056F;
            this.dgTime2.HeaderText = "Время исполнения, мс";
            this.dgTime2.Name = "dgTime2";
            this.dgTime2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgLength2
            // 
            this.dgLength2.HeaderText = "Длина";
            this.dgLength2.Name = "dgLength2";
            this.dgLength2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgLength2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgLength2.Visible = false;
            // 
            // gbCommandSettingsEnkm2
            // 
            this.gbCommandSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCommandSettingsEnkm2.Controls.Add(this.nudMaxCommandEnkm2);
            this.gbCommandSettingsEnkm2.Controls.Add(this.dgvCommandSettingsEnkm2);
            this.gbCommandSettingsEnkm2.Location = new System.Drawing.Point(5, 5);
            this.gbCommandSettingsEnkm2.Name = "gbCommandSettingsEnkm2";
            this.gbCommandSettingsEnkm2.Size = new System.Drawing.Size(521, 225);
            this.gbCommandSettingsEnkm2.TabIndex = 1;
            this.gbCommandSettingsEnkm2.TabStop = false;
            this.gbCommandSettingsEnkm2.Text = "Команды";
            // 
            // nudMaxCommandEnkm2
            // 
            this.nudMaxCommandEnkm2.Location = new System.Drawing.Point(8, 17);
            this.nudMaxCommandEnkm2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudMaxCommandEnkm2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxCommandEnkm2.Name = "nudMaxCommandEnkm2";
            this.nudMaxCommandEnkm2.Size = new System.Drawing.Size(49, 20);
            this.nudMaxCommandEnkm2.TabIndex = 19;
            this.nudMaxCommandEnkm2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxCommandEnkm2.ValueChanged += new System.EventHandler(this.nudMaxCommandEnkm2_ValueChanged);
            // 
            // dgvCommandSettingsEnkm2
            // 
            this.dgvCommandSettingsEnkm2.AllowUserToAddRows = false;
            this.dgvCommandSettingsEnkm2.AllowUserToDeleteRows = false;
            this.dgvCommandSettingsEnkm2.AllowUserToResizeColumns = false;
            this.dgvCommandSettingsEnkm2.AllowUserToResizeRows = false;
            this.dgvCommandSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCommandSettingsEnkm2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCommandSettingsEnkm2.BackgroundColor = System.Drawing.Color.White;
            this.dgvCommandSettingsEnkm2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCommandSettingsEnkm2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgIDEnkm2,
            this.dgCommandEnkm2,
            this.dgCommentCommand,
            this.dgTimeEnkm2,
            this.dgLengthEnkm2});
            this.dgvCommandSettingsEnkm2.Location = new System.Drawing.Point(6, 15);
            this.dgvCommandSettingsEnkm2.MultiSelect = false;
            this.dgvCommandSettingsEnkm2.Name = "dgvCommandSettingsEnkm2";
            this.dgvCommandSettingsEnkm2.RowHeadersWidth = 50;
            this.dgvCommandSettingsEnkm2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCommandSettingsEnkm2.RowTemplate.Height = 20;
            this.dgvCommandSettingsEnkm2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCommandSettingsEnkm2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommandSettingsEnkm2.Size = new System.Drawing.Size(510, 202);
            this.dgvCommandSettingsEnkm2.TabIndex = 0;
            this.dgvCommandSettingsEnkm2.Tag = "dgvCommands";
            this.dgvCommandSettingsEnkm2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCommandSettingsEnkm2_CellValueChanged);
            this.dgvCommandSettingsEnkm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCommandSettingsEnkm2_KeyDown);
            // 
            // dgIDEnkm2
            // 
            dataGridViewCellStyle2.NullValue = null;
            this.dgIDEnkm2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgIDEnkm2.HeaderText = "ID";
            this.dgIDEnkm2.MinimumWidth = 20;
            this.dgIDEnkm2.Name = "dgIDEnkm2";
            this.dgIDEnkm2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgIDEnkm2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgIDEnkm2.ToolTipText = "Идентификатор";
            this.dgIDEnkm2.Visible = false;
            // 
            // dgCommandEnkm2
            // 
            this.dgCommandEnkm2.FillWeight = 122.5975F;
            this.dgCommandEnkm2.HeaderText = "Команда";
            this.dgCommandEnkm2.Name = "dgCommandEnkm2";
            this.dgCommandEnkm2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandEnkm2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgCommandEnkm2.ToolTipText = "Команда";
            // 
            // dgCommentCommand
            // 
            this.dgCommentCommand.FillWeight = 91.23142F;
            this.dgCommentCommand.HeaderText = "Описание";
            this.dgCommentCommand.Name = "dgCommentCommand";
            this.dgCommentCommand.ReadOnly = true;
            // 
            // dgTimeEnkm2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.dgTimeEnkm2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgTimeEnkm2.FillWeight = 85.71429F;
            this.dgTimeEnkm2.HeaderText = "Время исполнения, мс";
            this.dgTimeEnkm2.Name = "dgTimeEnkm2";
            this.dgTimeEnkm2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgLengthEnkm2
            // 
            this.dgLengthEnkm2.HeaderText = "Длина";
            this.dgLengthEnkm2.Name = "dgLengthEnkm2";
            this.dgLengthEnkm2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgLengthEnkm2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgLengthEnkm2.Visible = false;
            // 
            // tabPageAnswersSettingsEnkm3
            // 
            this.tabPageAnswersSettingsEnkm3.Controls.Add(this.gbAnswersEnkm3);
            this.tabPageAnswersSettingsEnkm3.Location = new System.Drawing.Point(4, 22);
            this.tabPageAnswersSettingsEnkm3.Name = "tabPageAnswersSettingsEnkm3";
            this.tabPageAnswersSettingsEnkm3.Size = new System.Drawing.Size(530, 473);
            this.tabPageAnswersSettingsEnkm3.TabIndex = 5;
            this.tabPageAnswersSettingsEnkm3.Text = "Ответы";
            this.tabPageAnswersSettingsEnkm3.UseVisualStyleBackColor = true;
            // 
            // gbAnswersEnkm3
            // 
            this.gbAnswersEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAnswersEnkm3.Controls.Add(this.nudAnswerCountEnkm3);
            this.gbAnswersEnkm3.Controls.Add(this.dgvAnswerSettingsEnkm3);
            this.gbAnswersEnkm3.Location = new System.Drawing.Point(2, 3);
            this.gbAnswersEnkm3.Name = "gbAnswersEnkm3";
            this.gbAnswersEnkm3.Size = new System.Drawing.Size(524, 466);
            this.gbAnswersEnkm3.TabIndex = 3;
            this.gbAnswersEnkm3.TabStop = false;
            this.gbAnswersEnkm3.Text = "Ответы";
            // 
            // nudAnswerCountEnkm3
            // 
            this.nudAnswerCountEnkm3.Location = new System.Drawing.Point(8, 21);
            this.nudAnswerCountEnkm3.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudAnswerCountEnkm3.Name = "nudAnswerCountEnkm3";
            this.nudAnswerCountEnkm3.Size = new System.Drawing.Size(49, 20);
            this.nudAnswerCountEnkm3.TabIndex = 20;
            this.nudAnswerCountEnkm3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dgvAnswerSettingsEnkm3
            // 
            this.dgvAnswerSettingsEnkm3.AllowUserToAddRows = false;
            this.dgvAnswerSettingsEnkm3.AllowUserToDeleteRows = false;
            this.dgvAnswerSettingsEnkm3.AllowUserToResizeColumns = false;
            this.dgvAnswerSettingsEnkm3.AllowUserToResizeRows = false;
            this.dgvAnswerSettingsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAnswerSettingsEnkm3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAnswerSettingsEnkm3.BackgroundColor = System.Drawing.Color.White;
            this.dgvAnswerSettingsEnkm3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAnswerSettingsEnkm3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgAnswerIdEnkm3,
            this.dgAnswerLengthEnkm3,
            this.dgAnswerValueEnkm3,
            this.dgAnswerFiltrEnkm3,
            this.dgAnswerFiltrSocketsEnkm3});
            this.dgvAnswerSettingsEnkm3.Location = new System.Drawing.Point(6, 19);
            this.dgvAnswerSettingsEnkm3.MultiSelect = false;
            this.dgvAnswerSettingsEnkm3.Name = "dgvAnswerSettingsEnkm3";
            this.dgvAnswerSettingsEnkm3.RowHeadersWidth = 50;
            this.dgvAnswerSettingsEnkm3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAnswerSettingsEnkm3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvAnswerSettingsEnkm3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAnswerSettingsEnkm3.Size = new System.Drawing.Size(508, 441);
            this.dgvAnswerSettingsEnkm3.TabIndex = 0;
            this.dgvAnswerSettingsEnkm3.Tag = "dgvAnswers";
            // 
            // dgAnswerIdEnkm3
            // 
            this.dgAnswerIdEnkm3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgAnswerIdEnkm3.HeaderText = "ID";
            this.dgAnswerIdEnkm3.MinimumWidth = 20;
            this.dgAnswerIdEnkm3.Name = "dgAnswerIdEnkm3";
            this.dgAnswerIdEnkm3.ReadOnly = true;
            this.dgAnswerIdEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAnswerIdEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgAnswerIdEnkm3.ToolTipText = "Идентификатор";
            this.dgAnswerIdEnkm3.Visible = false;
            // 
            // dgAnswerLengthEnkm3
            // 
            this.dgAnswerLengthEnkm3.HeaderText = "Длина";
            this.dgAnswerLengthEnkm3.Name = "dgAnswerLengthEnkm3";
            this.dgAnswerLengthEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAnswerLengthEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgAnswerLengthEnkm3.Visible = false;
            // 
            // dgAnswerValueEnkm3
            // 
            this.dgAnswerValueEnkm3.FillWeight = 185.0403F;
            this.dgAnswerValueEnkm3.HeaderText = "Ответ";
            this.dgAnswerValueEnkm3.Name = "dgAnswerValueEnkm3";
            this.dgAnswerValueEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAnswerValueEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgAnswerFiltrEnkm3
            // 
            this.dgAnswerFiltrEnkm3.FillWeight = 36.3318F;
            this.dgAnswerFiltrEnkm3.HeaderText = "Текущ.";
            this.dgAnswerFiltrEnkm3.Name = "dgAnswerFiltrEnkm3";
            this.dgAnswerFiltrEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAnswerFiltrEnkm3.ToolTipText = "Опция устанавливает имеет ли данный ответ от модема право прервать цепочку выполня" +
                "емых команд и запустить новую последовательность команд";
            // 
            // dgAnswerFiltrSocketsEnkm3
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightGray;
            this.dgAnswerFiltrSocketsEnkm3.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgAnswerFiltrSocketsEnkm3.FillWeight = 64.92252F;
            this.dgAnswerFiltrSocketsEnkm3.HeaderText = "Фильтр сокетов";
            this.dgAnswerFiltrSocketsEnkm3.Name = "dgAnswerFiltrSocketsEnkm3";
            this.dgAnswerFiltrSocketsEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAnswerFiltrSocketsEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPageCommandSettingsEnkm3
            // 
            this.tabPageCommandSettingsEnkm3.Controls.Add(this.gbCommandsEnkm3);
            this.tabPageCommandSettingsEnkm3.Location = new System.Drawing.Point(4, 22);
            this.tabPageCommandSettingsEnkm3.Name = "tabPageCommandSettingsEnkm3";
            this.tabPageCommandSettingsEnkm3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCommandSettingsEnkm3.Size = new System.Drawing.Size(530, 473);
            this.tabPageCommandSettingsEnkm3.TabIndex = 4;
            this.tabPageCommandSettingsEnkm3.Text = "Команды";
            this.tabPageCommandSettingsEnkm3.UseVisualStyleBackColor = true;
            // 
            // gbCommandsEnkm3
            // 
            this.gbCommandsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCommandsEnkm3.Controls.Add(this.gbComandSettingAdditionalEnkm3);
            this.gbCommandsEnkm3.Controls.Add(this.nudCommandCountEnkm3);
            this.gbCommandsEnkm3.Controls.Add(this.dgvCommandSettingsEnkm3);
            this.gbCommandsEnkm3.Location = new System.Drawing.Point(4, 3);
            this.gbCommandsEnkm3.Name = "gbCommandsEnkm3";
            this.gbCommandsEnkm3.Size = new System.Drawing.Size(522, 467);
            this.gbCommandsEnkm3.TabIndex = 2;
            this.gbCommandsEnkm3.TabStop = false;
            this.gbCommandsEnkm3.Text = "Команды";
            // 
            // gbComandSettingAdditionalEnkm3
            // 
            this.gbComandSettingAdditionalEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbComandSettingAdditionalEnkm3.Controls.Add(this.gbAnswerSettingsEnkm3);
            this.gbComandSettingAdditionalEnkm3.Controls.Add(this.nudCommandAnswerCountEnkm3);
            this.gbComandSettingAdditionalEnkm3.Controls.Add(this.lblCommandCountToResetEnkm3);
            this.gbComandSettingAdditionalEnkm3.Controls.Add(this.dgvComandSettingAdditionalEnkm3);
            this.gbComandSettingAdditionalEnkm3.Controls.Add(this.lblCommandTimeoutEnkm3);
            this.gbComandSettingAdditionalEnkm3.Controls.Add(this.nudCommandCountToResetEnkm3);
            this.gbComandSettingAdditionalEnkm3.Controls.Add(this.nudCommandTimeoutEnkm3);
            this.gbComandSettingAdditionalEnkm3.Location = new System.Drawing.Point(7, 213);
            this.gbComandSettingAdditionalEnkm3.Name = "gbComandSettingAdditionalEnkm3";
            this.gbComandSettingAdditionalEnkm3.Size = new System.Drawing.Size(505, 251);
            this.gbComandSettingAdditionalEnkm3.TabIndex = 36;
            this.gbComandSettingAdditionalEnkm3.TabStop = false;
            this.gbComandSettingAdditionalEnkm3.Text = "Дополнительные настройки команды";
            // 
            // gbAnswerSettingsEnkm3
            // 
            this.gbAnswerSettingsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAnswerSettingsEnkm3.Controls.Add(this.nudCommandTimeoutToNextCommand);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.lblCommandTimeoutToNextCommand);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.chbCommandNewStateGPRS);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.lblCommandSelectSockets);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.chbCommandNewStateSockets);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.tbCommandSelectSockets);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.chbCommandNewIndex104);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.nudCommandNewStateSockets);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.nudCommandNewStateGPRS);
            this.gbAnswerSettingsEnkm3.Controls.Add(this.nudCommandNewIndex104);
            this.gbAnswerSettingsEnkm3.Location = new System.Drawing.Point(341, 37);
            this.gbAnswerSettingsEnkm3.Name = "gbAnswerSettingsEnkm3";
            this.gbAnswerSettingsEnkm3.Size = new System.Drawing.Size(161, 211);
            this.gbAnswerSettingsEnkm3.TabIndex = 37;
            this.gbAnswerSettingsEnkm3.TabStop = false;
            this.gbAnswerSettingsEnkm3.Text = "Настроки ответа";
            // 
            // nudCommandTimeoutToNextCommand
            // 
            this.nudCommandTimeoutToNextCommand.Location = new System.Drawing.Point(8, 29);
            this.nudCommandTimeoutToNextCommand.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCommandTimeoutToNextCommand.Name = "nudCommandTimeoutToNextCommand";
            this.nudCommandTimeoutToNextCommand.Size = new System.Drawing.Size(142, 20);
            this.nudCommandTimeoutToNextCommand.TabIndex = 45;
            this.nudCommandTimeoutToNextCommand.ValueChanged += new System.EventHandler(this.nudCommandTimeoutToNextCommand_ValueChanged);
            // 
            // lblCommandTimeoutToNextCommand
            // 
            this.lblCommandTimeoutToNextCommand.AutoSize = true;
            this.lblCommandTimeoutToNextCommand.Location = new System.Drawing.Point(5, 14);
            this.lblCommandTimeoutToNextCommand.Name = "lblCommandTimeoutToNextCommand";
            this.lblCommandTimeoutToNextCommand.Size = new System.Drawing.Size(158, 13);
            this.lblCommandTimeoutToNextCommand.TabIndex = 44;
            this.lblCommandTimeoutToNextCommand.Text = "Время до след.команды, сек.";
            // 
            // chbCommandNewStateGPRS
            // 
            this.chbCommandNewStateGPRS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbCommandNewStateGPRS.AutoSize = true;
            this.chbCommandNewStateGPRS.Location = new System.Drawing.Point(8, 50);
            this.chbCommandNewStateGPRS.Name = "chbCommandNewStateGPRS";
            this.chbCommandNewStateGPRS.Size = new System.Drawing.Size(147, 17);
            this.chbCommandNewStateGPRS.TabIndex = 36;
            this.chbCommandNewStateGPRS.Text = "Новое состояние GPRS";
            this.chbCommandNewStateGPRS.UseVisualStyleBackColor = true;
            // 
            // lblCommandSelectSockets
            // 
            this.lblCommandSelectSockets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommandSelectSockets.AutoSize = true;
            this.lblCommandSelectSockets.Location = new System.Drawing.Point(5, 173);
            this.lblCommandSelectSockets.Name = "lblCommandSelectSockets";
            this.lblCommandSelectSockets.Size = new System.Drawing.Size(72, 13);
            this.lblCommandSelectSockets.TabIndex = 43;
            this.lblCommandSelectSockets.Text = "Для сокетов";
            // 
            // chbCommandNewStateSockets
            // 
            this.chbCommandNewStateSockets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbCommandNewStateSockets.AutoSize = true;
            this.chbCommandNewStateSockets.Location = new System.Drawing.Point(8, 132);
            this.chbCommandNewStateSockets.Name = "chbCommandNewStateSockets";
            this.chbCommandNewStateSockets.Size = new System.Drawing.Size(152, 17);
            this.chbCommandNewStateSockets.TabIndex = 37;
            this.chbCommandNewStateSockets.Text = "Новое состояние сокета";
            this.chbCommandNewStateSockets.UseVisualStyleBackColor = true;
            this.chbCommandNewStateSockets.CheckedChanged += new System.EventHandler(this.chbCommandNewStateSockets_CheckedChanged);
            // 
            // tbCommandSelectSockets
            // 
            this.tbCommandSelectSockets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCommandSelectSockets.Enabled = false;
            this.tbCommandSelectSockets.Location = new System.Drawing.Point(8, 187);
            this.tbCommandSelectSockets.Name = "tbCommandSelectSockets";
            this.tbCommandSelectSockets.Size = new System.Drawing.Size(142, 20);
            this.tbCommandSelectSockets.TabIndex = 42;
            this.tbCommandSelectSockets.TextChanged += new System.EventHandler(this.tbCommandSelectSockets_TextChanged);
            // 
            // chbCommandNewIndex104
            // 
            this.chbCommandNewIndex104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbCommandNewIndex104.AutoSize = true;
            this.chbCommandNewIndex104.Location = new System.Drawing.Point(8, 90);
            this.chbCommandNewIndex104.Name = "chbCommandNewIndex104";
            this.chbCommandNewIndex104.Size = new System.Drawing.Size(147, 17);
            this.chbCommandNewIndex104.TabIndex = 38;
            this.chbCommandNewIndex104.Text = "Новое индекс 104 прот.";
            this.chbCommandNewIndex104.UseVisualStyleBackColor = true;
            this.chbCommandNewIndex104.CheckedChanged += new System.EventHandler(this.chbCommandNewIndex104_CheckedChanged);
            // 
            // nudCommandNewStateSockets
            // 
            this.nudCommandNewStateSockets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCommandNewStateSockets.Enabled = false;
            this.nudCommandNewStateSockets.Location = new System.Drawing.Point(8, 151);
            this.nudCommandNewStateSockets.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudCommandNewStateSockets.Name = "nudCommandNewStateSockets";
            this.nudCommandNewStateSockets.Size = new System.Drawing.Size(142, 20);
            this.nudCommandNewStateSockets.TabIndex = 41;
            this.nudCommandNewStateSockets.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCommandNewStateSockets.ValueChanged += new System.EventHandler(this.nudCommandNewStateSockets_ValueChanged);
            // 
            // nudCommandNewStateGPRS
            // 
            this.nudCommandNewStateGPRS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCommandNewStateGPRS.Enabled = false;
            this.nudCommandNewStateGPRS.Location = new System.Drawing.Point(8, 69);
            this.nudCommandNewStateGPRS.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudCommandNewStateGPRS.Name = "nudCommandNewStateGPRS";
            this.nudCommandNewStateGPRS.Size = new System.Drawing.Size(142, 20);
            this.nudCommandNewStateGPRS.TabIndex = 39;
            this.nudCommandNewStateGPRS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCommandNewStateGPRS.ValueChanged += new System.EventHandler(this.nudCommandNewStateGPRS_ValueChanged);
            // 
            // nudCommandNewIndex104
            // 
            this.nudCommandNewIndex104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCommandNewIndex104.Enabled = false;
            this.nudCommandNewIndex104.Location = new System.Drawing.Point(8, 111);
            this.nudCommandNewIndex104.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudCommandNewIndex104.Name = "nudCommandNewIndex104";
            this.nudCommandNewIndex104.Size = new System.Drawing.Size(142, 20);
            this.nudCommandNewIndex104.TabIndex = 40;
            this.nudCommandNewIndex104.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCommandNewIndex104.ValueChanged += new System.EventHandler(this.nudCommandNewIndex104_ValueChanged);
            // 
            // nudCommandAnswerCountEnkm3
            // 
            this.nudCommandAnswerCountEnkm3.Location = new System.Drawing.Point(8, 38);
            this.nudCommandAnswerCountEnkm3.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCommandAnswerCountEnkm3.Name = "nudCommandAnswerCountEnkm3";
            this.nudCommandAnswerCountEnkm3.Size = new System.Drawing.Size(49, 20);
            this.nudCommandAnswerCountEnkm3.TabIndex = 44;
            this.nudCommandAnswerCountEnkm3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCommandCountToResetEnkm3
            // 
            this.lblCommandCountToResetEnkm3.AutoSize = true;
            this.lblCommandCountToResetEnkm3.Location = new System.Drawing.Point(5, 16);
            this.lblCommandCountToResetEnkm3.Name = "lblCommandCountToResetEnkm3";
            this.lblCommandCountToResetEnkm3.Size = new System.Drawing.Size(222, 13);
            this.lblCommandCountToResetEnkm3.TabIndex = 33;
            this.lblCommandCountToResetEnkm3.Text = "Количество отправлений до перезагрузки";
            // 
            // dgvComandSettingAdditionalEnkm3
            // 
            this.dgvComandSettingAdditionalEnkm3.AllowUserToAddRows = false;
            this.dgvComandSettingAdditionalEnkm3.AllowUserToDeleteRows = false;
            this.dgvComandSettingAdditionalEnkm3.AllowUserToResizeColumns = false;
            this.dgvComandSettingAdditionalEnkm3.AllowUserToResizeRows = false;
            this.dgvComandSettingAdditionalEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvComandSettingAdditionalEnkm3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvComandSettingAdditionalEnkm3.BackgroundColor = System.Drawing.Color.White;
            this.dgvComandSettingAdditionalEnkm3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvComandSettingAdditionalEnkm3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgCommandAnswerIdStopEnkm3,
            this.dgCommandIdParentEnkm3,
            this.dgCommandNumAnswerEnkm3,
            this.dgCommandAnswerDescriptionEnkm3,
            this.dgCommandTimeToNextCommandEnkm3,
            this.dgCommandTimeSocketStopEnkm3,
            this.dgCommandNewStateGPRSEnkm3,
            this.dgCommandNewStateGPRSactualEnkm3,
            this.dgCommandNeStateSocketEnkm3,
            this.dgCommandNeStateSocketActualEnkm3,
            this.dgCommandSelectSocketEnkm3,
            this.dgCommandNewIndex104Enkm3,
            this.dgCommandNewIndex104actualEnkm3});
            this.dgvComandSettingAdditionalEnkm3.Location = new System.Drawing.Point(6, 37);
            this.dgvComandSettingAdditionalEnkm3.MultiSelect = false;
            this.dgvComandSettingAdditionalEnkm3.Name = "dgvComandSettingAdditionalEnkm3";
            this.dgvComandSettingAdditionalEnkm3.RowHeadersWidth = 50;
            this.dgvComandSettingAdditionalEnkm3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvComandSettingAdditionalEnkm3.RowTemplate.Height = 20;
            this.dgvComandSettingAdditionalEnkm3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvComandSettingAdditionalEnkm3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvComandSettingAdditionalEnkm3.Size = new System.Drawing.Size(332, 209);
            this.dgvComandSettingAdditionalEnkm3.TabIndex = 35;
            this.dgvComandSettingAdditionalEnkm3.Tag = "dgvCommands";
            // 
            // dgCommandAnswerIdStopEnkm3
            // 
            dataGridViewCellStyle10.NullValue = null;
            this.dgCommandAnswerIdStopEnkm3.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgCommandAnswerIdStopEnkm3.HeaderText = "ID";
            this.dgCommandAnswerIdStopEnkm3.MinimumWidth = 20;
            this.dgCommandAnswerIdStopEnkm3.Name = "dgCommandAnswerIdStopEnkm3";
            this.dgCommandAnswerIdStopEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandAnswerIdStopEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgCommandAnswerIdStopEnkm3.ToolTipText = "Идентификатор";
            this.dgCommandAnswerIdStopEnkm3.Visible = false;
            // 
            // dgCommandIdParentEnkm3
            // 
            this.dgCommandIdParentEnkm3.HeaderText = "Команда";
            this.dgCommandIdParentEnkm3.Name = "dgCommandIdParentEnkm3";
            this.dgCommandIdParentEnkm3.ReadOnly = true;
            this.dgCommandIdParentEnkm3.Visible = false;
            // 
            // dgCommandNumAnswerEnkm3
            // 
            this.dgCommandNumAnswerEnkm3.FillWeight = 71.20609F;
            this.dgCommandNumAnswerEnkm3.HeaderText = "Номер ответа";
            this.dgCommandNumAnswerEnkm3.MinimumWidth = 60;
            this.dgCommandNumAnswerEnkm3.Name = "dgCommandNumAnswerEnkm3";
            this.dgCommandNumAnswerEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandNumAnswerEnkm3.ToolTipText = "Номер ответа";
            // 
            // dgCommandAnswerDescriptionEnkm3
            // 
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.dgCommandAnswerDescriptionEnkm3.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgCommandAnswerDescriptionEnkm3.FillWeight = 162.5872F;
            this.dgCommandAnswerDescriptionEnkm3.HeaderText = "Описание";
            this.dgCommandAnswerDescriptionEnkm3.MinimumWidth = 170;
            this.dgCommandAnswerDescriptionEnkm3.Name = "dgCommandAnswerDescriptionEnkm3";
            this.dgCommandAnswerDescriptionEnkm3.ReadOnly = true;
            // 
            // dgCommandTimeToNextCommandEnkm3
            // 
            this.dgCommandTimeToNextCommandEnkm3.FillWeight = 80.03559F;
            this.dgCommandTimeToNextCommandEnkm3.HeaderText = "Таймаут ожидания";
            this.dgCommandTimeToNextCommandEnkm3.Name = "dgCommandTimeToNextCommandEnkm3";
            this.dgCommandTimeToNextCommandEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandTimeToNextCommandEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgCommandTimeToNextCommandEnkm3.Visible = false;
            // 
            // dgCommandTimeSocketStopEnkm3
            // 
            this.dgCommandTimeSocketStopEnkm3.HeaderText = "Таймаут сокета";
            this.dgCommandTimeSocketStopEnkm3.Name = "dgCommandTimeSocketStopEnkm3";
            this.dgCommandTimeSocketStopEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandTimeSocketStopEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgCommandTimeSocketStopEnkm3.Visible = false;
            // 
            // dgCommandNewStateGPRSEnkm3
            // 
            this.dgCommandNewStateGPRSEnkm3.HeaderText = "Новое состояние GPRS";
            this.dgCommandNewStateGPRSEnkm3.Name = "dgCommandNewStateGPRSEnkm3";
            this.dgCommandNewStateGPRSEnkm3.ReadOnly = true;
            this.dgCommandNewStateGPRSEnkm3.Visible = false;
            // 
            // dgCommandNewStateGPRSactualEnkm3
            // 
            this.dgCommandNewStateGPRSactualEnkm3.HeaderText = "Новое состояние GPRS актуально";
            this.dgCommandNewStateGPRSactualEnkm3.Name = "dgCommandNewStateGPRSactualEnkm3";
            this.dgCommandNewStateGPRSactualEnkm3.ReadOnly = true;
            this.dgCommandNewStateGPRSactualEnkm3.Visible = false;
            // 
            // dgCommandNeStateSocketEnkm3
            // 
            this.dgCommandNeStateSocketEnkm3.HeaderText = "Новое состояние сокета";
            this.dgCommandNeStateSocketEnkm3.Name = "dgCommandNeStateSocketEnkm3";
            this.dgCommandNeStateSocketEnkm3.ReadOnly = true;
            this.dgCommandNeStateSocketEnkm3.Visible = false;
            // 
            // dgCommandNeStateSocketActualEnkm3
            // 
            this.dgCommandNeStateSocketActualEnkm3.HeaderText = "Новое состояние сокета актуально";
            this.dgCommandNeStateSocketActualEnkm3.Name = "dgCommandNeStateSocketActualEnkm3";
            this.dgCommandNeStateSocketActualEnkm3.ReadOnly = true;
            this.dgCommandNeStateSocketActualEnkm3.Visible = false;
            // 
            // dgCommandSelectSocketEnkm3
            // 
            this.dgCommandSelectSocketEnkm3.HeaderText = "Выбранные сокеты";
            this.dgCommandSelectSocketEnkm3.Name = "dgCommandSelectSocketEnkm3";
            this.dgCommandSelectSocketEnkm3.ReadOnly = true;
            this.dgCommandSelectSocketEnkm3.Visible = false;
            // 
            // dgCommandNewIndex104Enkm3
            // 
            this.dgCommandNewIndex104Enkm3.HeaderText = "Новый индекс 104 протокола";
            this.dgCommandNewIndex104Enkm3.Name = "dgCommandNewIndex104Enkm3";
            this.dgCommandNewIndex104Enkm3.ReadOnly = true;
            this.dgCommandNewIndex104Enkm3.Visible = false;
        }
    }
}
