using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO; // Подключаем потоки ввода/вывода

using System.Xml; // Подключаем xml
using System.Xml.Serialization; // Подключаем для сериализации / десериализации
using System.Text.RegularExpressions; // Подключаем для поиска в строках

using System.Resources; // Подключаем ресурсы
using Enkm_Configurator.Properties;

using System.Globalization;              // Подключим для Invatiant
using System.Drawing;                    // Подключим для ресурсов/иконок

namespace Enkm_Configurator
{
  public partial class EnkmConfigurator : Form
  {
    /// <summary>
    /// Continues the layout. panelAutorization and panelRing sit at the same point (1, 172). Each
    /// Value is set after its Minimum/Maximum, because NumericUpDown throws on out-of-range values.
    /// </summary>
    private void InitializeComponentPart3()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnkmConfigurator));
      //
      // nudPortsRangeFrom
      //
      this.nudPortsRangeFrom.TabIndex = 9;
      //
      // lblPortsRangeTo
      //
      this.lblPortsRangeTo.AutoSize = true;
      this.lblPortsRangeTo.Location = new System.Drawing.Point(415, 23);
      this.lblPortsRangeTo.Name = "lblPortsRangeTo";
      this.lblPortsRangeTo.Size = new System.Drawing.Size(19, 13);
      this.lblPortsRangeTo.TabIndex = 8;
      this.lblPortsRangeTo.Text = "до";
      //
      // lblPortsRangeFrom
      //
      this.lblPortsRangeFrom.AutoSize = true;
      this.lblPortsRangeFrom.Location = new System.Drawing.Point(331, 23);
      this.lblPortsRangeFrom.Name = "lblPortsRangeFrom";
      this.lblPortsRangeFrom.Size = new System.Drawing.Size(18, 13);
      this.lblPortsRangeFrom.TabIndex = 7;
      this.lblPortsRangeFrom.Text = "от";
      //
      // lblPortsRange
      //
      this.lblPortsRange.AutoSize = true;
      this.lblPortsRange.Location = new System.Drawing.Point(164, 23);
      this.lblPortsRange.Name = "lblPortsRange";
      this.lblPortsRange.Size = new System.Drawing.Size(169, 13);
      this.lblPortsRange.TabIndex = 5;
      this.lblPortsRange.Text = "Использовать диапозон портов";
      //
      //panelAutorization
      //
      this.panelAutorization.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.panelAutorization.Controls.Add(this.gbAutorization);
      this.panelAutorization.Location = new System.Drawing.Point(1, 172);
      this.panelAutorization.Name = "panelAutorization";
      this.panelAutorization.Size = new System.Drawing.Size(520, 111);
      this.panelAutorization.TabIndex = 43;

      this.gbAutorization.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.gbAutorization.Controls.Add(this.lLblExpertSettings);
      this.gbAutorization.Controls.Add(this.tbTeleNumber);
      this.gbAutorization.Controls.Add(this.lblTeleNumber);
      this.gbAutorization.Controls.Add(this.label4);
      this.gbAutorization.Controls.Add(this.tbAPN);
      this.gbAutorization.Controls.Add(this.lblAPN);
      this.gbAutorization.Controls.Add(this.tbUserName);
      this.gbAutorization.Controls.Add(this.lblUserPassword);
      this.gbAutorization.Controls.Add(this.lblUserName);
      this.gbAutorization.Controls.Add(this.tbUserPassword);
      this.gbAutorization.Location = new System.Drawing.Point(5, 0);
      this.gbAutorization.Name = "gbAutorization";
      this.gbAutorization.Size = new System.Drawing.Size(514, 106);
      this.gbAutorization.TabIndex = 8;
      this.gbAutorization.TabStop = false;
      this.gbAutorization.Text = "Настройки авторизации";

      this.lLblExpertSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.lLblExpertSettings.AutoSize = true;
      this.lLblExpertSettings.Location = new System.Drawing.Point(376, 12);
      this.lLblExpertSettings.Name = "lLblExpertSettings";
      this.lLblExpertSettings.Size = new System.Drawing.Size(134, 13);
      this.lLblExpertSettings.TabIndex = 21;
      this.lLblExpertSettings.TabStop = true;
      this.lLblExpertSettings.Text = "Расширенные настройки";

      this.tbTeleNumber.Location = new System.Drawing.Point(410, 39);
      this.tbTeleNumber.Name = "tbTeleNumber";
      this.tbTeleNumber.Size = new System.Drawing.Size(99, 20);
      this.tbTeleNumber.TabIndex = 20;
      this.lblTeleNumber.AutoSize = true;
      this.lblTeleNumber.Location = new System.Drawing.Point(318, 42);
      this.lblTeleNumber.Name = "lblTeleNumber";
      this.lblTeleNumber.Size = new System.Drawing.Size(86, 13);
      this.lblTeleNumber.TabIndex = 19;
      this.lblTeleNumber.Text = "Номер дозвона";

      this.label4.AutoSize = true;
      this.label4.ForeColor = System.Drawing.Color.Red;
      this.label4.Location = new System.Drawing.Point(5, 87);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(377, 13);
      this.label4.TabIndex = 15;
      this.label4.Text = "* необходимо убедиться, что защита PIN-кодом на SIM-карте не активна";

      this.tbAPN.Location = new System.Drawing.Point(62, 15);
      this.tbAPN.Name = "tbAPN";
      this.tbAPN.Size = new System.Drawing.Size(192, 20);
      this.tbAPN.TabIndex = 9;

      this.lblAPN.AutoSize = true;
      this.lblAPN.Location = new System.Drawing.Point(6, 19);
      this.lblAPN.Name = "lblAPN";
      this.lblAPN.Size = new System.Drawing.Size(29, 13);
      this.lblAPN.TabIndex = 8;
      this.lblAPN.Text = "APN";

      this.tbUserName.Location = new System.Drawing.Point(62, 39);
      this.tbUserName.Name = "tbUserName";
      this.tbUserName.Size = new System.Drawing.Size(192, 20);
      this.tbUserName.TabIndex = 4;

      this.lblUserPassword.AutoSize = true;
      this.lblUserPassword.Location = new System.Drawing.Point(6, 65);
      this.lblUserPassword.Name = "lblUserPassword";
      this.lblUserPassword.Size = new System.Drawing.Size(52, 13);
      this.lblUserPassword.TabIndex = 7;
      this.lblUserPassword.Text = "password";

      this.lblUserName.AutoSize = true;
      this.lblUserName.Location = new System.Drawing.Point(6, 42);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new System.Drawing.Size(29, 13);
      this.lblUserName.TabIndex = 5;
      this.lblUserName.Text = "login";

      this.tbUserPassword.Location = new System.Drawing.Point(62, 62);
      this.tbUserPassword.Name = "tbUserPassword";
      this.tbUserPassword.Size = new System.Drawing.Size(192, 20);
      this.tbUserPassword.TabIndex = 6;
      //
      //gbTimeZoneSettingsEnkm2
      //
      this.gbTimeZoneSettingsEnkm2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.gbTimeZoneSettingsEnkm2.Controls.Add(this.chbSummerTimeEnkm2);
      this.gbTimeZoneSettingsEnkm2.Location = new System.Drawing.Point(5, 123);
      this.gbTimeZoneSettingsEnkm2.Name = "gbTimeZoneSettingsEnkm2";
      this.gbTimeZoneSettingsEnkm2.Size = new System.Drawing.Size(514, 46);
      this.gbTimeZoneSettingsEnkm2.TabIndex = 27;
      this.gbTimeZoneSettingsEnkm2.TabStop = false;
      this.gbTimeZoneSettingsEnkm2.Text = "Настройки временной зоны";

      this.chbSummerTimeEnkm2.AutoSize = true;
      this.chbSummerTimeEnkm2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chbSummerTimeEnkm2.Location = new System.Drawing.Point(5, 11);
      this.chbSummerTimeEnkm2.Name = "chbSummerTimeEnkm2";
      this.chbSummerTimeEnkm2.Size = new System.Drawing.Size(245, 17);
      this.chbSummerTimeEnkm2.TabIndex = 24;
      this.chbSummerTimeEnkm2.Text = "Автоматический переход на летнее время ";
      this.chbSummerTimeEnkm2.UseVisualStyleBackColor = true;
      //
      //panelRing
      //
      this.panelRing.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.panelRing.Controls.Add(this.panelRingProperties);
      this.panelRing.Controls.Add(this.chbEnableCsdMode_command103);
      this.panelRing.Location = new System.Drawing.Point(1, 172);
      this.panelRing.Name = "panelRing";
      this.panelRing.Size = new System.Drawing.Size(522, 111);
      this.panelRing.TabIndex = 42;

      this.panelRingProperties.Controls.Add(this.lblRingWaitTimeout);
      this.panelRingProperties.Controls.Add(this.lblNoCarrierAnswerVisible);
      this.panelRingProperties.Controls.Add(this.lblRingTimeout);
      this.panelRingProperties.Controls.Add(this.nudTuResetModem);
      this.panelRingProperties.Controls.Add(this.lblRingAnswer);
      this.panelRingProperties.Controls.Add(this.nudNoCarrierAnswer);
      this.panelRingProperties.Controls.Add(this.nudRingTimeout);
      this.panelRingProperties.Controls.Add(this.lblTuResetModem);
      this.panelRingProperties.Controls.Add(this.nudRingAnswer);
      this.panelRingProperties.Controls.Add(this.lblNoCarrierAnswer);
      this.panelRingProperties.Controls.Add(this.lblRingAnswerVisible);
      this.panelRingProperties.Controls.Add(this.nudRingWaitTimeout);
      this.panelRingProperties.Location = new System.Drawing.Point(0, 24);
      this.panelRingProperties.Name = "panelRingProperties";
      this.panelRingProperties.Size = new System.Drawing.Size(511, 87);
      this.panelRingProperties.TabIndex = 42;
      // 
      // lblRingWaitTimeout
      // 
      this.lblRingWaitTimeout.AutoSize = true;
      this.lblRingWaitTimeout.Location = new System.Drawing.Point(1, 3);
      this.lblRingWaitTimeout.Name = "lblRingWaitTimeout";
      this.lblRingWaitTimeout.Size = new System.Drawing.Size(239, 13);
      this.lblRingWaitTimeout.TabIndex = 32;
      this.lblRingWaitTimeout.Text = "Таймаут ожидания подключения по CSD, мин";
      // 
      // lblNoCarrierAnswerVisible
      // 
      this.lblNoCarrierAnswerVisible.AutoSize = true;
      this.lblNoCarrierAnswerVisible.ForeColor = System.Drawing.Color.DodgerBlue;
      this.lblNoCarrierAnswerVisible.Location = new System.Drawing.Point(321, 69);
      this.lblNoCarrierAnswerVisible.Name = "lblNoCarrierAnswerVisible";
      this.lblNoCarrierAnswerVisible.Size = new System.Drawing.Size(35, 13);
      this.lblNoCarrierAnswerVisible.TabIndex = 40;
      this.lblNoCarrierAnswerVisible.Text = "label1";
      // 
      // lblRingTimeout
      // 
      this.lblRingTimeout.AutoSize = true;
      this.lblRingTimeout.Location = new System.Drawing.Point(1, 24);
      this.lblRingTimeout.Name = "lblRingTimeout";
      this.lblRingTimeout.Size = new System.Drawing.Size(262, 13);
      this.lblRingTimeout.TabIndex = 34;
      this.lblRingTimeout.Text = "Максимальное время работы в режиме CSD, мин";
      // 
      // nudTuResetModem
      // 
      this.nudTuResetModem.Location = new System.Drawing.Point(407, 11);
      this.nudTuResetModem.Maximum = new decimal(new int[] {
            52500000,
            0,
            0,
            0});
      this.nudTuResetModem.Name = "nudTuResetModem";
      this.nudTuResetModem.Size = new System.Drawing.Size(76, 20);
      this.nudTuResetModem.TabIndex = 29;
      // 
      // lblRingAnswer
      // 
      this.lblRingAnswer.AutoSize = true;
      this.lblRingAnswer.Location = new System.Drawing.Point(1, 45);
      this.lblRingAnswer.Name = "lblRingAnswer";
      this.lblRingAnswer.Size = new System.Drawing.Size(262, 13);
      this.lblRingAnswer.TabIndex = 35;
      this.lblRingAnswer.Text = "Переход в сквозной режим при ответе от модема";
      // 
      // nudNoCarrierAnswer
      // 
      this.nudNoCarrierAnswer.Location = new System.Drawing.Point(267, 64);
      this.nudNoCarrierAnswer.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
      this.nudNoCarrierAnswer.Name = "nudNoCarrierAnswer";
      this.nudNoCarrierAnswer.Size = new System.Drawing.Size(53, 20);
      this.nudNoCarrierAnswer.TabIndex = 39;
      this.nudNoCarrierAnswer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // nudRingTimeout
      // 
      this.nudRingTimeout.Location = new System.Drawing.Point(267, 22);
      this.nudRingTimeout.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
      this.nudRingTimeout.Name = "nudRingTimeout";
      this.nudRingTimeout.Size = new System.Drawing.Size(53, 20);
      this.nudRingTimeout.TabIndex = 33;
      // 
      // lblTuResetModem
      // 
      this.lblTuResetModem.AutoSize = true;
      this.lblTuResetModem.Location = new System.Drawing.Point(346, 14);
      this.lblTuResetModem.Name = "lblTuResetModem";
      this.lblTuResetModem.Size = new System.Drawing.Size(56, 13);
      this.lblTuResetModem.TabIndex = 30;
      this.lblTuResetModem.Text = "Адрес ТУ";
      // 
      // nudRingAnswer
      // 
      this.nudRingAnswer.Location = new System.Drawing.Point(267, 43);
      this.nudRingAnswer.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
      this.nudRingAnswer.Name = "nudRingAnswer";
      this.nudRingAnswer.Size = new System.Drawing.Size(53, 20);
      this.nudRingAnswer.TabIndex = 36;
      this.nudRingAnswer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudRingAnswer.ValueChanged += new EventHandler(this.nudRingAnswer_ValueChanged);
      // 
      // lblNoCarrierAnswer
      // 
      this.lblNoCarrierAnswer.AutoSize = true;
      this.lblNoCarrierAnswer.Location = new System.Drawing.Point(1, 66);
      this.lblNoCarrierAnswer.Name = "lblNoCarrierAnswer";
      this.lblNoCarrierAnswer.Size = new System.Drawing.Size(193, 13);
      this.lblNoCarrierAnswer.TabIndex = 38;
      this.lblNoCarrierAnswer.Text = "Выходи из сквозного режима и CSD";
      // 
      // lblRingAnswerVisible
      // 
      this.lblRingAnswerVisible.AutoSize = true;
      this.lblRingAnswerVisible.ForeColor = System.Drawing.Color.DodgerBlue;
      this.lblRingAnswerVisible.Location = new System.Drawing.Point(321, 48);
      this.lblRingAnswerVisible.Name = "lblRingAnswerVisible";
      this.lblRingAnswerVisible.Size = new System.Drawing.Size(35, 13);
      this.lblRingAnswerVisible.TabIndex = 37;
      this.lblRingAnswerVisible.Text = "label1";
      // 
      // nudRingWaitTimeout
      // 
      this.nudRingWaitTimeout.Location = new System.Drawing.Point(267, 1);
      this.nudRingWaitTimeout.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
      this.nudRingWaitTimeout.Name = "nudRingWaitTimeout";
      this.nudRingWaitTimeout.Size = new System.Drawing.Size(53, 20);
      this.nudRingWaitTimeout.TabIndex = 31;
      // 
      // chbEnableCsdMode_command103
      // 
      this.chbEnableCsdMode_command103.AutoSize = true;
      this.chbEnableCsdMode_command103.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chbEnableCsdMode_command103.Location = new System.Drawing.Point(5, 5);
      this.chbEnableCsdMode_command103.Name = "chbEnableCsdMode_command103";
      this.chbEnableCsdMode_command103.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.chbEnableCsdMode_command103.Size = new System.Drawing.Size(293, 17);
      this.chbEnableCsdMode_command103.TabIndex = 41;
      this.chbEnableCsdMode_command103.Text = "Включение режима CSD при получении команды ТУ";
      this.chbEnableCsdMode_command103.UseVisualStyleBackColor = true;
      this.chbEnableCsdMode_command103.CheckedChanged += new System.EventHandler(this.chbEnableCsdMode_command103_CheckedChanged);
      //
      //gbTimeZoneSettingsEnkm3
      //
      this.gbTimeZoneSettingsEnkm3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.gbTimeZoneSettingsEnkm3.Controls.Add(this.lblShiftFromUTC);
      this.gbTimeZoneSettingsEnkm3.Controls.Add(this.nudShiftFromUTC);
      this.gbTimeZoneSettingsEnkm3.Location = new System.Drawing.Point(6, 123);
      this.gbTimeZoneSettingsEnkm3.Name = "gbTimeZoneSettingsEnkm3";
      this.gbTimeZoneSettingsEnkm3.Size = new System.Drawing.Size(506, 46);
      this.gbTimeZoneSettingsEnkm3.TabIndex = 28;
      this.gbTimeZoneSettingsEnkm3.TabStop = false;
      this.gbTimeZoneSettingsEnkm3.Text = "Настройки временной зоны";

      this.lblShiftFromUTC.AutoSize = true;
      this.lblShiftFromUTC.Location = new System.Drawing.Point(5, 20);
      this.lblShiftFromUTC.Name = "lblShiftFromUTC";
      this.lblShiftFromUTC.Size = new System.Drawing.Size(206, 13);
      this.lblShiftFromUTC.TabIndex = 21;
      this.lblShiftFromUTC.Text = "Смещение времени относительно UTC";

      this.nudShiftFromUTC.Location = new System.Drawing.Point(214, 16);
      this.nudShiftFromUTC.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.nudShiftFromUTC.Minimum = new decimal(new int[] {
            23,
            0,
            0,
            -2147483648});
      this.nudShiftFromUTC.Name = "nudShiftFromUTC";
      this.nudShiftFromUTC.Size = new System.Drawing.Size(76, 20);
      this.nudShiftFromUTC.TabIndex = 20;

      this.chbEnable104Enkm3.AutoSize = true;
      this.chbEnable104Enkm3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chbEnable104Enkm3.Location = new System.Drawing.Point(8, 343);
      this.chbEnable104Enkm3.Name = "chbEnable104Enkm3";
      this.chbEnable104Enkm3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.chbEnable104Enkm3.Size = new System.Drawing.Size(207, 17);
      this.chbEnable104Enkm3.TabIndex = 26;
      this.chbEnable104Enkm3.Text = "Разрешение ГОСТ Р МЭК 870-5-104";
      this.chbEnable104Enkm3.UseVisualStyleBackColor = true;
      //
      // lblTimeRefreshEnkm2
      // 
      this.lblTimeRefreshEnkm2.AutoSize = true;
      this.lblTimeRefreshEnkm2.Location = new System.Drawing.Point(89, 94);
      this.lblTimeRefreshEnkm2.Name = "lblTimeRefreshEnkm2";
      this.lblTimeRefreshEnkm2.Size = new System.Drawing.Size(242, 13);
      this.lblTimeRefreshEnkm2.TabIndex = 22;
      this.lblTimeRefreshEnkm2.Text = "Периодичность опроса преобразователей, мс";
      //
      // nudTimeRefreshEnkm2
      // 
      this.nudTimeRefreshEnkm2.Location = new System.Drawing.Point(7, 90);
      this.nudTimeRefreshEnkm2.Maximum = new decimal(new int[] {
            52500000,
            0,
            0,
            0});
      this.nudTimeRefreshEnkm2.Name = "nudTimeRefreshEnkm2";
      this.nudTimeRefreshEnkm2.Size = new System.Drawing.Size(76, 20);
      this.nudTimeRefreshEnkm2.TabIndex = 21;
      //
      // lblWorkEnkm2
      // 
      this.lblWorkEnkm2.AutoSize = true;
      this.lblWorkEnkm2.Location = new System.Drawing.Point(331, 71);
      this.lblWorkEnkm2.Name = "lblWorkEnkm2";
      this.lblWorkEnkm2.Size = new System.Drawing.Size(82, 13);
      this.lblWorkEnkm2.TabIndex = 20;
      this.lblWorkEnkm2.Text = "Режим работы";
      //
      // lblTimeoutToResetEnkm2
      // 
      this.lblTimeoutToResetEnkm2.AutoSize = true;
      this.lblTimeoutToResetEnkm2.Location = new System.Drawing.Point(89, 69);
      this.lblTimeoutToResetEnkm2.Name = "lblTimeoutToResetEnkm2";
      this.lblTimeoutToResetEnkm2.Size = new System.Drawing.Size(201, 13);
      this.lblTimeoutToResetEnkm2.TabIndex = 19;
      this.lblTimeoutToResetEnkm2.Text = "Время ожидания до перезагрузки, мс";
      //
      // cmbTypeEnkm2
      // 
      this.cmbTypeEnkm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTypeEnkm2.Location = new System.Drawing.Point(443, 66);
      this.cmbTypeEnkm2.Name = "cmbTypeEnkm2";
      this.cmbTypeEnkm2.Size = new System.Drawing.Size(76, 21);
      this.cmbTypeEnkm2.TabIndex = 25;
      //
      // nudTimeoutEnkm2
      // 
      this.nudTimeoutEnkm2.Location = new System.Drawing.Point(7, 65);
      this.nudTimeoutEnkm2.Maximum = new decimal(new int[] {
            52500000,
            0,
            0,
            0});
      this.nudTimeoutEnkm2.Name = "nudTimeoutEnkm2";
      this.nudTimeoutEnkm2.Size = new System.Drawing.Size(76, 20);
      this.nudTimeoutEnkm2.TabIndex = 17;
      //
      // lblEnkmCommentEnkm2
      // 
      this.lblEnkmCommentEnkm2.AutoSize = true;
      this.lblEnkmCommentEnkm2.Location = new System.Drawing.Point(5, 23);
      this.lblEnkmCommentEnkm2.Name = "lblEnkmCommentEnkm2";
      this.lblEnkmCommentEnkm2.Size = new System.Drawing.Size(91, 13);
      this.lblEnkmCommentEnkm2.TabIndex = 3;
      this.lblEnkmCommentEnkm2.Text = "Описание ЭНКМ";
      //
      // tbEnkm2Comment
      // 
      this.tbEnkm2Comment.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
      this.tbEnkm2Comment.Location = new System.Drawing.Point(131, 17);
      this.tbEnkm2Comment.Name = "tbEnkm2Comment";
      this.tbEnkm2Comment.Size = new System.Drawing.Size(388, 20);
      this.tbEnkm2Comment.TabIndex = 0;
      //
      // tbConfigDateEnkm2
      // 
      this.tbConfigDateEnkm2.Enabled = false;
      this.tbConfigDateEnkm2.Location = new System.Drawing.Point(443, 42);
      this.tbConfigDateEnkm2.Name = "tbConfigDateEnkm2";
      this.tbConfigDateEnkm2.Size = new System.Drawing.Size(76, 20);
      this.tbConfigDateEnkm2.TabIndex = 13;
      //
      // lblConfigVerEnkm2
      // 
      this.lblConfigVerEnkm2.AutoSize = true;
      this.lblConfigVerEnkm2.Location = new System.Drawing.Point(5, 46);
      this.lblConfigVerEnkm2.Name = "lblConfigVerEnkm2";
      this.lblConfigVerEnkm2.Size = new System.Drawing.Size(119, 13);
      this.lblConfigVerEnkm2.TabIndex = 1;
      this.lblConfigVerEnkm2.Text = "Версия конфигурации";
      //
      // cmbConfigVerEnkm2
      // 
      this.cmbConfigVerEnkm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbConfigVerEnkm2.FormattingEnabled = true;
      this.cmbConfigVerEnkm2.Location = new System.Drawing.Point(131, 42);
      this.cmbConfigVerEnkm2.Name = "cmbConfigVerEnkm2";
      this.cmbConfigVerEnkm2.Size = new System.Drawing.Size(76, 21);
      this.cmbConfigVerEnkm2.TabIndex = 12;
      this.cmbConfigVerEnkm2.SelectedValueChanged += new System.EventHandler(this.cmbConfigVerEnkm2_SelectedValueChanged);
      this.cmbConfigVerEnkm2.TextChanged += new System.EventHandler(cmbConfigVerEnkm2_TextChanged);
      //
      // lblConfigDateEnkm2
      // 
      this.lblConfigDateEnkm2.AutoSize = true;
      this.lblConfigDateEnkm2.Location = new System.Drawing.Point(331, 45);
      this.lblConfigDateEnkm2.Name = "lblConfigDateEnkm2";
      this.lblConfigDateEnkm2.Size = new System.Drawing.Size(108, 13);
      this.lblConfigDateEnkm2.TabIndex = 2;
      this.lblConfigDateEnkm2.Text = "Дата конфигурации";
      //
      // panelCommon
      //
      this.panelCommon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.panelCommon.BackColor = Color.White;
      this.panelCommon.Controls.Add(this.gbGSMsettings);
      this.panelCommon.Controls.Add(this.gbCommonSettings);
      this.panelCommon.Location = new System.Drawing.Point(0, 0);
      this.panelCommon.Name = "panelCommon";
      this.panelCommon.Size = new System.Drawing.Size(534, 475);
      this.panelCommon.TabIndex = 6;
      //
      // gbGSMsettings
      // 
      this.gbGSMsettings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
      this.gbGSMsettings.Controls.Add(this.lblCommandComment);
      this.gbGSMsettings.Controls.Add(this.nudCommand);
      this.gbGSMsettings.Controls.Add(this.nudNumAnswer);
      this.gbGSMsettings.Controls.Add(this.nudGSMWaitTime);
      this.gbGSMsettings.Controls.Add(this.cmbGSMBaudrate);
      this.gbGSMsettings.Controls.Add(this.lblNumIdenticalAnswer);
      this.gbGSMsettings.Controls.Add(this.lblGSMBaudrate);
      this.gbGSMsettings.Controls.Add(this.lblGSMWaitTime);
      this.gbGSMsettings.Controls.Add(this.lblCommand);
      this.gbGSMsettings.Location = new System.Drawing.Point(3, 241);
      this.gbGSMsettings.Name = "gbGSMsettings";
      this.gbGSMsettings.Size = new System.Drawing.Size(522, 226);
      this.gbGSMsettings.TabIndex = 11;
      this.gbGSMsettings.TabStop = false;
      this.gbGSMsettings.Text = "GSM";
      // 
      // lblCommandComment
      // 
      this.lblCommandComment.AutoSize = true;
      this.lblCommandComment.ForeColor = System.Drawing.Color.DodgerBlue;
      this.lblCommandComment.Location = new System.Drawing.Point(351, 113);
      this.lblCommandComment.Name = "lblCommandComment";
      this.lblCommandComment.Size = new System.Drawing.Size(35, 13);
      this.lblCommandComment.TabIndex = 26;
      this.lblCommandComment.Text = "label1";
      // 
      // nudCommand
      // 
      this.nudCommand.Location = new System.Drawing.Point(266, 111);
      this.nudCommand.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
      this.nudCommand.Name = "nudCommand";
      this.nudCommand.Size = new System.Drawing.Size(76, 20);
      this.nudCommand.TabIndex = 20;
      this.nudCommand.ValueChanged += new EventHandler(this.nudCommand_ValueChanged);
      // 
      // nudNumAnswer
      // 
      this.nudNumAnswer.Location = new System.Drawing.Point(266, 87);
      this.nudNumAnswer.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.nudNumAnswer.Name = "nudNumAnswer";
      this.nudNumAnswer.Size = new System.Drawing.Size(76, 20);
      this.nudNumAnswer.TabIndex = 17;
      // 
      // nudGSMWaitTime
      // 
      this.nudGSMWaitTime.Location = new System.Drawing.Point(266, 60);
      this.nudGSMWaitTime.Maximum = new decimal(new int[] {
            525000,
            0,
            0,
            0});
      this.nudGSMWaitTime.Name = "nudGSMWaitTime";
      this.nudGSMWaitTime.Size = new System.Drawing.Size(76, 20);
      this.nudGSMWaitTime.TabIndex = 16;
      // 
      // cmbGSMBaudrate
      // 
      this.cmbGSMBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbGSMBaudrate.FormattingEnabled = true;
      this.cmbGSMBaudrate.Location = new System.Drawing.Point(266, 33);
      this.cmbGSMBaudrate.Name = "cmbGSMBaudrate";
      this.cmbGSMBaudrate.Size = new System.Drawing.Size(76, 21);
      this.cmbGSMBaudrate.TabIndex = 15;
      // 
      // lblNumIdenticalAnswer
      // 
      this.lblNumIdenticalAnswer.AutoSize = true;
      this.lblNumIdenticalAnswer.Location = new System.Drawing.Point(20, 89);
      this.lblNumIdenticalAnswer.Name = "lblNumIdenticalAnswer";
      this.lblNumIdenticalAnswer.Size = new System.Drawing.Size(243, 13);
      this.lblNumIdenticalAnswer.TabIndex = 4;
      this.lblNumIdenticalAnswer.Text = "Если количество одинаковых ответов модема";
      // 
      // lblGSMBaudrate
      // 
      this.lblGSMBaudrate.AutoSize = true;
      this.lblGSMBaudrate.Location = new System.Drawing.Point(20, 36);
      this.lblGSMBaudrate.Name = "lblGSMBaudrate";
      this.lblGSMBaudrate.Size = new System.Drawing.Size(82, 13);
      this.lblGSMBaudrate.TabIndex = 6;
      this.lblGSMBaudrate.Text = "Скорость GSM";
      // 
      // lblGSMWaitTime
      // 
      this.lblGSMWaitTime.AutoSize = true;
      this.lblGSMWaitTime.Location = new System.Drawing.Point(20, 62);
      this.lblGSMWaitTime.Name = "lblGSMWaitTime";
      this.lblGSMWaitTime.Size = new System.Drawing.Size(140, 13);
      this.lblGSMWaitTime.TabIndex = 8;
      this.lblGSMWaitTime.Text = "Время ожидания GSM, мс";
      // 
      // lblCommand
      // 
      this.lblCommand.AutoSize = true;
      this.lblCommand.Location = new System.Drawing.Point(137, 113);
      this.lblCommand.Name = "lblCommand";
      this.lblCommand.Size = new System.Drawing.Size(125, 13);
      this.lblCommand.TabIndex = 5;
      this.lblCommand.Text = ",то выполнить команду";
      // 
      //cmsInObject
      // 
      this.cmsInObject.Items.AddRange(new ToolStripItem[] {
            this.cmsiCreateEnkm,
            this.cmsiAddEnkmConfigFromFile,
            this.toolStripSeparator2,
            this.cmsiLoadEnkmFromHex,
            this.cmsiEnkmCreateHex,
            this.toolStripSeparator3,
            this.cmsiReadConfigFromEnkm,
            this.cmsiLoadConfigToEnkm,
            this.toolStripSeparator8,
            this.cmsiRenameObject,
            this.toolStripSeparator4,
            this.cmsiDeleteObject});
      this.cmsInObject.Name = "cmsInObject";
      this.cmsInObject.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.cmsInObject.Size = new System.Drawing.Size(262, 204);
      // 
      // cmsiCreateEnkm
      // 
      this.cmsiCreateEnkm.Image = ((System.Drawing.Image)(resources.GetObject("cmsiCreateEnkm.Image")));
      this.cmsiCreateEnkm.Name = "cmsiCreateEnkm";
      this.cmsiCreateEnkm.Size = new System.Drawing.Size(261, 22);
      this.cmsiCreateEnkm.Text = "Создать";
      // 
      // cmsiAddEnkmConfigFromFile
      // 
      this.cmsiAddEnkmConfigFromFile.Image = ((System.Drawing.Image)(resources.GetObject("cmsiAddEnkmConfigFromFile.Image")));
      this.cmsiAddEnkmConfigFromFile.Name = "cmsiAddEnkmConfigFromFile";
      this.cmsiAddEnkmConfigFromFile.Size = new System.Drawing.Size(261, 22);
      this.cmsiAddEnkmConfigFromFile.Text = "Добавить";
      this.cmsiAddEnkmConfigFromFile.Click += new System.EventHandler(this.cmsiAddEnkmConfigFromFile_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(258, 6);
      // 
      // cmsiLoadEnkmFromHex
      // 
      this.cmsiLoadEnkmFromHex.Image = ((System.Drawing.Image)(resources.GetObject("cmsiLoadEnkmFromHex.Image")));
      this.cmsiLoadEnkmFromHex.Name = "cmsiLoadEnkmFromHex";
      this.cmsiLoadEnkmFromHex.Size = new System.Drawing.Size(261, 22);
      this.cmsiLoadEnkmFromHex.Text = "Загрузить из Hex-файла";
      this.cmsiLoadEnkmFromHex.Click += new System.EventHandler(this.cmsiLoadEnkmFromHex_Click);
      // 
      // cmsiEnkmCreateHex
      // 
      this.cmsiEnkmCreateHex.Image = ((System.Drawing.Image)(resources.GetObject("cmsiEnkmCreateHex.Image")));
      this.cmsiEnkmCreateHex.Name = "cmsiEnkmCreateHex";
      this.cmsiEnkmCreateHex.Size = new System.Drawing.Size(261, 22);
      this.cmsiEnkmCreateHex.Text = "Создать Hex-файл";
      this.cmsiEnkmCreateHex.Click += new System.EventHandler(this.cmsiEnkmCreateHex_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(258, 6);
      // 
      // cmsiReadConfigFromEnkm
      // 
      this.cmsiReadConfigFromEnkm.Image = global::Enkm_Configurator.Properties.Resources.encs_read1;
      this.cmsiReadConfigFromEnkm.Name = "cmsiReadConfigFromEnkm";
      this.cmsiReadConfigFromEnkm.Size = new System.Drawing.Size(261, 22);
      this.cmsiReadConfigFromEnkm.Text = "Считать конфигурацию из ЭНКМ";
      this.cmsiReadConfigFromEnkm.Click += new System.EventHandler(this.cmsiReadConfigFromEnkm_Click);
      // 
      // cmsiLoadConfigToEnkm
      // 
      this.cmsiLoadConfigToEnkm.Image = global::Enkm_Configurator.Properties.Resources.encs_write_red;
      this.cmsiLoadConfigToEnkm.Name = "cmsiLoadConfigToEnkm";
      this.cmsiLoadConfigToEnkm.Size = new System.Drawing.Size(261, 22);
      this.cmsiLoadConfigToEnkm.Text = "Загрузить конфигурацию в ЭНКМ";
      this.cmsiLoadConfigToEnkm.Click += new System.EventHandler(this.cmsiLoadConfigToEnkm_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(258, 6);
      // 
      // cmsiRenameObject
      // 
      this.cmsiRenameObject.Image = ((System.Drawing.Image)(resources.GetObject("cmsiRenameObject.Image")));
      this.cmsiRenameObject.Name = "cmsiRenameObject";
      this.cmsiRenameObject.Size = new System.Drawing.Size(261, 22);
      this.cmsiRenameObject.Text = "Переименовать";
      this.cmsiRenameObject.Click += new System.EventHandler(this.cmsiRenameObject_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(258, 6);
      // 
      // cmsiDeleteObject
      // 
      this.cmsiDeleteObject.Image = ((System.Drawing.Image)(resources.GetObject("cmsiDeleteObject.Image")));
      this.cmsiDeleteObject.Name = "cmsiDeleteObject";
      this.cmsiDeleteObject.Size = new System.Drawing.Size(261, 22);
      this.cmsiDeleteObject.Text = "Удалить";
      this.cmsiDeleteObject.Click += new System.EventHandler(this.cmsiDeleteObject_Click);
      // 
      // serialPort
      // 
      this.serialPort.PortName = "COM2";
      this.serialPort.ReadTimeout = 1000;
      this.serialPort.WriteTimeout = 1000;
      // 
      // timer1
      // 
      this.timer1.Interval = 15000;
      // 
      // timer2
      // 
      this.timer2.Interval = 1000;
      //
      // panelMainEnkm2
      //
      this.panelMainEnkm2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left | AnchorStyles.Right)));
      this.panelMainEnkm2.BackColor = System.Drawing.Color.White;
      this.panelMainEnkm2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelMainEnkm2.Controls.Add(this.tabControlMainSettingsEnkm2);
      this.panelMainEnkm2.Location = new System.Drawing.Point(253, 66);
      this.panelMainEnkm2.Name = "panelMainEnkm2";
      this.panelMainEnkm2.Size = new System.Drawing.Size(543, 500);
      this.panelMainEnkm2.TabIndex = 6;
      // 
      // tabControlMainSettingsEnkm2
      // 
      this.tabControlMainSettingsEnkm2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right)));
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageStatusSettingsEnkm3);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageQuickSettingsEnkm3);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageCommonSettingsEnkm2);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageModemSettingsEnkm3);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageCommandSettingsEnkm2);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageAnswersSettingsEnkm3);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageCommandSettingsEnkm3);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageMessageSettingsEnkm3);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageGroupSettingsEnkm2);
      this.tabControlMainSettingsEnkm2.Controls.Add(this.tabPageInternalMeasurement);
      this.tabControlMainSettingsEnkm2.Location = new System.Drawing.Point(0, 0);
      this.tabControlMainSettingsEnkm2.Name = "tabControlMainSettingsEnkm2";
      this.tabControlMainSettingsEnkm2.SelectedIndex = 0;
      this.tabControlMainSettingsEnkm2.Size = new System.Drawing.Size(538, 499);
      this.tabControlMainSettingsEnkm2.TabIndex = 6;
      // 
      // tabPageStatusSettingsEnkm3
      // 
      this.tabPageStatusSettingsEnkm3.Controls.Add(this.gbSocketState);
      this.tabPageStatusSettingsEnkm3.Controls.Add(this.treeViewStatus);
      this.tabPageStatusSettingsEnkm3.Location = new System.Drawing.Point(4, 22);
      this.tabPageStatusSettingsEnkm3.Name = "tabPageStatusSettingsEnkm3";
      this.tabPageStatusSettingsEnkm3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageStatusSettingsEnkm3.Size = new System.Drawing.Size(530, 473);
      this.tabPageStatusSettingsEnkm3.TabIndex = 7;
      this.tabPageStatusSettingsEnkm3.Text = "Состояния";
      this.tabPageStatusSettingsEnkm3.UseVisualStyleBackColor = true;
      // 
      // gbSocketState
      // 
      this.gbSocketState.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
      this.gbSocketState.Controls.Add(this.lblWaitRingState);
      this.gbSocketState.Controls.Add(this.nudWaitRingState);
      this.gbSocketState.Controls.Add(this.lblRingState);
      this.gbSocketState.Controls.Add(this.nudRingState);
      this.gbSocketState.Controls.Add(this.lblSocketStateDefault);
      this.gbSocketState.Controls.Add(this.nudTimeoutResetWismo);
      this.gbSocketState.Controls.Add(this.nudSocketStateDefault);
      this.gbSocketState.Controls.Add(this.lblTimeoutResetWismo);
      this.gbSocketState.Controls.Add(this.lblSocketStateClose);
      this.gbSocketState.Controls.Add(this.nudSocketStateClose);
      this.gbSocketState.Location = new System.Drawing.Point(1, 361);
      this.gbSocketState.Name = "gbSocketState";
      this.gbSocketState.Size = new System.Drawing.Size(527, 106);
      this.gbSocketState.TabIndex = 7;
      this.gbSocketState.TabStop = false;
      this.gbSocketState.Text = "Настройки сокета";
      // 
      // lblWaitRingState
      // 
      this.lblWaitRingState.AutoSize = true;
      this.lblWaitRingState.Location = new System.Drawing.Point(5, 84);
      this.lblWaitRingState.Name = "lblWaitRingState";
      this.lblWaitRingState.Size = new System.Drawing.Size(283, 13);
      this.lblWaitRingState.TabIndex = 9;
      this.lblWaitRingState.Text = "Состояние после закрытия РРР для ожидании звонка";
      this.lblWaitRingState.Visible = false;
      // 
      // nudWaitRingState
      // 
      this.nudWaitRingState.Location = new System.Drawing.Point(302, 82);
      this.nudWaitRingState.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.nudWaitRingState.Name = "nudWaitRingState";
      this.nudWaitRingState.Size = new System.Drawing.Size(61, 20);
      this.nudWaitRingState.TabIndex = 10;
      this.nudWaitRingState.Visible = false;
      // 
      // lblRingState
      // 
      this.lblRingState.AutoSize = true;
      this.lblRingState.Location = new System.Drawing.Point(257, 18);
      this.lblRingState.Name = "lblRingState";
      this.lblRingState.Size = new System.Drawing.Size(197, 13);
      this.lblRingState.TabIndex = 7;
      this.lblRingState.Text = "Состояние по умолчанию при вызове";
      this.lblRingState.Visible = false;
      // 
      // nudRingState
      // 
      this.nudRingState.Location = new System.Drawing.Point(455, 16);
      this.nudRingState.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.nudRingState.Name = "nudRingState";
      this.nudRingState.Size = new System.Drawing.Size(61, 20);
      this.nudRingState.TabIndex = 8;
      this.nudRingState.Visible = false;
      // 
      // lblSocketStateDefault
      // 
      this.lblSocketStateDefault.AutoSize = true;
      this.lblSocketStateDefault.Location = new System.Drawing.Point(5, 18);
      this.lblSocketStateDefault.Name = "lblSocketStateDefault";
      this.lblSocketStateDefault.Size = new System.Drawing.Size(168, 13);
      this.lblSocketStateDefault.TabIndex = 1;
      this.lblSocketStateDefault.Text = "Состояние GPRS по умолчанию";
      // 
      // nudTimeoutResetWismo
      // 
      this.nudTimeoutResetWismo.Location = new System.Drawing.Point(400, 61);
      this.nudTimeoutResetWismo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.nudTimeoutResetWismo.Name = "nudTimeoutResetWismo";
      this.nudTimeoutResetWismo.Size = new System.Drawing.Size(116, 20);
      this.nudTimeoutResetWismo.TabIndex = 6;
      // 
      // nudSocketStateDefault
      // 
      this.nudSocketStateDefault.Location = new System.Drawing.Point(175, 15);
      this.nudSocketStateDefault.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.nudSocketStateDefault.Name = "nudSocketStateDefault";
      this.nudSocketStateDefault.Size = new System.Drawing.Size(61, 20);
      this.nudSocketStateDefault.TabIndex = 2;
      // 
      // lblTimeoutResetWismo
      // 
      this.lblTimeoutResetWismo.AutoSize = true;
      this.lblTimeoutResetWismo.Location = new System.Drawing.Point(5, 63);
      this.lblTimeoutResetWismo.Name = "lblTimeoutResetWismo";
      this.lblTimeoutResetWismo.Size = new System.Drawing.Size(389, 13);
      this.lblTimeoutResetWismo.TabIndex = 5;
      this.lblTimeoutResetWismo.Text = "Время сброса модема, если GPRS не попадает в состояние по умолчанию";
      // 
      // lblSocketStateClose
      // 
      this.lblSocketStateClose.AutoSize = true;
      this.lblSocketStateClose.Location = new System.Drawing.Point(5, 40);
      this.lblSocketStateClose.Name = "lblSocketStateClose";
      this.lblSocketStateClose.Size = new System.Drawing.Size(146, 13);
      this.lblSocketStateClose.TabIndex = 3;
      this.lblSocketStateClose.Text = "Состояние закрытия GPRS";
      // 
      // nudSocketStateClose
      // 
      this.nudSocketStateClose.Location = new System.Drawing.Point(175, 38);
      this.nudSocketStateClose.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.nudSocketStateClose.Name = "nudSocketStateClose";
      this.nudSocketStateClose.Size = new System.Drawing.Size(61, 20);
      this.nudSocketStateClose.TabIndex = 4;
      // 
      // treeViewStatus
      // 
      this.treeViewStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
      this.treeViewStatus.Location = new System.Drawing.Point(1, 1);
      this.treeViewStatus.Name = "treeViewStatus";
      this.treeViewStatus.Size = new System.Drawing.Size(528, 354);
      this.treeViewStatus.TabIndex = 0;
      this.treeViewStatus.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewStatus_BeforeLabelEdit);
      this.treeViewStatus.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewStatus_AfterLabelEdit);
      this.treeViewStatus.DoubleClick += new System.EventHandler(this.treeViewStatus_DoubleClick);
      // 
      // tabPageQuickSettingsEnkm3
      // 
      this.tabPageQuickSettingsEnkm3.Controls.Add(this.gbQsSettingsServer);
      this.tabPageQuickSettingsEnkm3.Controls.Add(this.lLblQsExpertSettings);
      this.tabPageQuickSettingsEnkm3.Controls.Add(this.btnQsSet);
      this.tabPageQuickSettingsEnkm3.Controls.Add(this.gbQsSettingsClient);
      this.tabPageQuickSettingsEnkm3.Controls.Add(this.lblQuickSettihgsTemplate);
      this.tabPageQuickSettingsEnkm3.Controls.Add(this.cmbQuickSettihgsTemplate);
      this.tabPageQuickSettingsEnkm3.Controls.Add(this.gbQsSettingOperatorConnection);
      this.tabPageQuickSettingsEnkm3.Location = new System.Drawing.Point(4, 22);
      this.tabPageQuickSettingsEnkm3.Name = "tabPageQuickSettingsEnkm3";
      this.tabPageQuickSettingsEnkm3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageQuickSettingsEnkm3.Size = new System.Drawing.Size(530, 473);
      this.tabPageQuickSettingsEnkm3.TabIndex = 8;
      this.tabPageQuickSettingsEnkm3.Text = "Быстрые настройки";
      this.tabPageQuickSettingsEnkm3.UseVisualStyleBackColor = true;
      // 
      //gbQsSettingsServer
      //
      this.gbQsSettingsServer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.gbQsSettingsServer.Controls.Add(this.lblQsSettingsServerIpComments);
      this.gbQsSettingsServer.Controls.Add(this.tbQsIpServerChan4);
      this.gbQsSettingsServer.Controls.Add(this.lblQsSettingServerIPClient4);
      this.gbQsSettingsServer.Controls.Add(this.tbQsIpServerChan3);
      this.gbQsSettingsServer.Controls.Add(this.lblQsSettingServerIPClient3);
      this.gbQsSettingsServer.Controls.Add(this.tbQsIpServerChan2);
      this.gbQsSettingsServer.Controls.Add(this.lblQsSettingServerIPClient2);
      this.gbQsSettingsServer.Controls.Add(this.nudQsPortConnection);
      this.gbQsSettingsServer.Controls.Add(this.tbQsIpServerChan1);
      this.gbQsSettingsServer.Controls.Add(this.lblQsSettingServerIPClient1);
      this.gbQsSettingsServer.Controls.Add(this.lblQsPortListening);
      this.gbQsSettingsServer.Location = new System.Drawing.Point(7, 176);
      this.gbQsSettingsServer.Name = "gbQsSettingsServer";
      this.gbQsSettingsServer.Size = new System.Drawing.Size(520, 158);
      this.gbQsSettingsServer.TabIndex = 4;
      this.gbQsSettingsServer.TabStop = false;
      this.gbQsSettingsServer.Text = "Настройка режима сервера";
      // 
      // lblQsSettingsServerIpComments
      // 
      this.lblQsSettingsServerIpComments.AutoSize = true;
      this.lblQsSettingsServerIpComments.Location = new System.Drawing.Point(7, 137);
      this.lblQsSettingsServerIpComments.Name = "lblQsSettingsServerIpComments";
      this.lblQsSettingsServerIpComments.Size = new System.Drawing.Size(391, 13);
      this.lblQsSettingsServerIpComments.TabIndex = 13;
      this.lblQsSettingsServerIpComments.Text = "* для разрешения подключения с любого IP-адреса оставить поля пустыми";
      this.lblQsSettingsServerIpComments.Visible = false;
      // 
      //tbQsIpServerChan4
      // 
      this.tbQsIpServerChan4.Location = new System.Drawing.Point(350, 111);
      this.tbQsIpServerChan4.Name = "tbQsIpServerChan4";
      this.tbQsIpServerChan4.Size = new System.Drawing.Size(97, 20);
      this.tbQsIpServerChan4.TabIndex = 12;
      this.tbQsIpServerChan4.Leave += new System.EventHandler(this.tbQsIpServerChan4_Leave);
      // 
      //lblQsSettingServerIPClient4
      // 
      this.lblQsSettingServerIPClient4.AutoSize = true;
      this.lblQsSettingServerIPClient4.Location = new System.Drawing.Point(7, 114);
      this.lblQsSettingServerIPClient4.Name = "lblQsSettingServerIPClient4";
      this.lblQsSettingServerIPClient4.Size = new System.Drawing.Size(307, 13);
      this.lblQsSettingServerIPClient4.TabIndex = 11;
      this.lblQsSettingServerIPClient4.Text = "Разрешенный для подключения IP-адрес клиента (канал 4)";
      // 
      //tbQsIpServerChan3
      // 
      this.tbQsIpServerChan3.Location = new System.Drawing.Point(350, 88);
      this.tbQsIpServerChan3.Name = "tbQsIpServerChan3";
      this.tbQsIpServerChan3.Size = new System.Drawing.Size(97, 20);
      this.tbQsIpServerChan3.TabIndex = 10;
      this.tbQsIpServerChan3.Leave += new System.EventHandler(this.tbQsIpServerChan3_Leave);
      // 
      //lblQsSettingServerIPClient3
      // 
      this.lblQsSettingServerIPClient3.AutoSize = true;
      this.lblQsSettingServerIPClient3.Location = new System.Drawing.Point(7, 91);
      this.lblQsSettingServerIPClient3.Name = "lblQsSettingServerIPClient3";
      this.lblQsSettingServerIPClient3.Size = new System.Drawing.Size(307, 13);
      this.lblQsSettingServerIPClient3.TabIndex = 9;
      this.lblQsSettingServerIPClient3.Text = "Разрешенный для подключения IP-адрес клиента (канал 3)";
      // 
      //tbQsIpServerChan2
      // 
      this.tbQsIpServerChan2.Location = new System.Drawing.Point(350, 65);
      this.tbQsIpServerChan2.Name = "tbQsIpServerChan2";
      this.tbQsIpServerChan2.Size = new System.Drawing.Size(97, 20);
      this.tbQsIpServerChan2.TabIndex = 8;
      this.tbQsIpServerChan2.Leave += new System.EventHandler(this.tbQsIpServerChan2_Leave);
      // 
      //lblQsSettingServerIPClient2
      // 
      this.lblQsSettingServerIPClient2.AutoSize = true;
      this.lblQsSettingServerIPClient2.Location = new System.Drawing.Point(7, 67);
      this.lblQsSettingServerIPClient2.Name = "lblQsSettingServerIPClient2";
      this.lblQsSettingServerIPClient2.Size = new System.Drawing.Size(307, 13);
      this.lblQsSettingServerIPClient2.TabIndex = 7;
      this.lblQsSettingServerIPClient2.Text = "Разрешенный для подключения IP-адрес клиента (канал 2)";
      // 
      //nudQsPortConnection
      // 
      this.nudQsPortConnection.Location = new System.Drawing.Point(142, 20);
      this.nudQsPortConnection.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nudQsPortConnection.Name = "nudQsPortConnection";
      this.nudQsPortConnection.Size = new System.Drawing.Size(73, 20);
      this.nudQsPortConnection.TabIndex = 6;
      // 
      //tbQsIpServerChan1
      // 
      this.tbQsIpServerChan1.Location = new System.Drawing.Point(350, 42);
      this.tbQsIpServerChan1.Name = "tbQsIpServerChan1";
      this.tbQsIpServerChan1.Size = new System.Drawing.Size(97, 20);
      this.tbQsIpServerChan1.TabIndex = 3;
      this.tbQsIpServerChan1.Leave += new System.EventHandler(this.tbQsIpServerChan1_Leave);
      // 
      //lblQsSettingServerIPClient1
      // 
      this.lblQsSettingServerIPClient1.AutoSize = true;
      this.lblQsSettingServerIPClient1.Location = new System.Drawing.Point(7, 45);
      this.lblQsSettingServerIPClient1.Name = "lblQsSettingServerIPClient1";
      this.lblQsSettingServerIPClient1.Size = new System.Drawing.Size(307, 13);
      this.lblQsSettingServerIPClient1.TabIndex = 2;
      this.lblQsSettingServerIPClient1.Text = "Разрешенный для подключения IP-адрес клиента (канал 1)";
      // 
      // lblQsPortListening
      // 
      this.lblQsPortListening.AutoSize = true;
      this.lblQsPortListening.Location = new System.Drawing.Point(7, 22);
      this.lblQsPortListening.Name = "lblQsPortListening";
      this.lblQsPortListening.Size = new System.Drawing.Size(124, 13);
      this.lblQsPortListening.TabIndex = 0;
      this.lblQsPortListening.Text = "Прослушиваемый порт";
      // 
      // lLblQsExpertSettings
      // 
      this.lLblQsExpertSettings.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.lLblQsExpertSettings.AutoSize = true;
      this.lLblQsExpertSettings.Location = new System.Drawing.Point(397, 8);
      this.lLblQsExpertSettings.Name = "lLblQsExpertSettings";
      this.lLblQsExpertSettings.Size = new System.Drawing.Size(134, 13);
      this.lLblQsExpertSettings.TabIndex = 7;
      this.lLblQsExpertSettings.TabStop = true;
      this.lLblQsExpertSettings.Text = "Расширенные настройки";
      // 
      //btnQsSet
      // 
      this.btnQsSet.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.btnQsSet.Location = new System.Drawing.Point(328, 419);
      this.btnQsSet.Name = "btnQsSet";
      this.btnQsSet.Size = new System.Drawing.Size(199, 23);
      this.btnQsSet.TabIndex = 6;
      this.btnQsSet.Text = "Применить быстрые настройки";
      this.btnQsSet.UseVisualStyleBackColor = true;
      this.btnQsSet.Visible = false;
      this.btnQsSet.Click += new System.EventHandler(this.btnQsSet_Click);
      // 
      //gbQsSettingsClient
      //
      this.gbQsSettingsClient.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
      this.gbQsSettingsClient.Controls.Add(this.nudQsPortClient);
      this.gbQsSettingsClient.Controls.Add(this.tbQsIpClient);
      this.gbQsSettingsClient.Controls.Add(this.lblQsPort);
      this.gbQsSettingsClient.Controls.Add(this.lblQsSettingServerIPServer);
      this.gbQsSettingsClient.Location = new System.Drawing.Point(7, 335);
      this.gbQsSettingsClient.Name = "gbQsSettingsClient";
      this.gbQsSettingsClient.Size = new System.Drawing.Size(520, 77);
      this.gbQsSettingsClient.TabIndex = 5;
      this.gbQsSettingsClient.TabStop = false;
      this.gbQsSettingsClient.Text = "Настройка режима клиента";
      // 
      //nudQsPortClient
      // 
      this.nudQsPortClient.Location = new System.Drawing.Point(47, 44);
      this.nudQsPortClient.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nudQsPortClient.Name = "nudQsPortClient";
      this.nudQsPortClient.Size = new System.Drawing.Size(73, 20);
      this.nudQsPortClient.TabIndex = 11;
      // 
      //tbQsIpClient
      // 
      this.tbQsIpClient.Location = new System.Drawing.Point(200, 18);
      this.tbQsIpClient.Name = "tbQsIpClient";
      this.tbQsIpClient.Size = new System.Drawing.Size(97, 20);
      this.tbQsIpClient.TabIndex = 5;
      this.tbQsIpClient.Leave += new System.EventHandler(this.tbQsIpClient_Leave);
      // 
      // lblQsPort
      // 
      this.lblQsPort.AutoSize = true;
      this.lblQsPort.Location = new System.Drawing.Point(7, 46);
      this.lblQsPort.Name = "lblQsPort";
      this.lblQsPort.Size = new System.Drawing.Size(32, 13);
      this.lblQsPort.TabIndex = 10;
      this.lblQsPort.Text = "Порт";
      // 
      // lblQsSettingServerIPServer
      // 
      this.lblQsSettingServerIPServer.AutoSize = true;
      this.lblQsSettingServerIPServer.Location = new System.Drawing.Point(7, 22);
      this.lblQsSettingServerIPServer.Name = "lblQsSettingServerIPServer";
      this.lblQsSettingServerIPServer.Size = new System.Drawing.Size(186, 13);
      this.lblQsSettingServerIPServer.TabIndex = 9;
      this.lblQsSettingServerIPServer.Text = "IP-адрес сервера для подключения";
      // 
      // lblQuickSettihgsTemplate
      // 
      this.lblQuickSettihgsTemplate.AutoSize = true;
      this.lblQuickSettihgsTemplate.Location = new System.Drawing.Point(14, 40);
      this.lblQuickSettihgsTemplate.Name = "lblQuickSettihgsTemplate";
      this.lblQuickSettihgsTemplate.Size = new System.Drawing.Size(82, 13);
      this.lblQuickSettihgsTemplate.TabIndex = 3;
      this.lblQuickSettihgsTemplate.Text = "Режим работы";
      // 
      // cmbQuickSettihgsTemplate
      // 
      this.cmbQuickSettihgsTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbQuickSettihgsTemplate.Location = new System.Drawing.Point(112, 36);
      this.cmbQuickSettihgsTemplate.Name = "cmbQuickSettihgsTemplate";
      this.cmbQuickSettihgsTemplate.Size = new System.Drawing.Size(411, 21);
      this.cmbQuickSettihgsTemplate.TabIndex = 2;
      this.cmbQuickSettihgsTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbQuickSettihgsTemplate_SelectedIndexChanged);
      // 
      // gbQsSettingOperatorConnection
      // 
      this.gbQsSettingOperatorConnection.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.gbQsSettingOperatorConnection.Controls.Add(this.label1);
      this.gbQsSettingOperatorConnection.Controls.Add(this.tbQsPassword);
      this.gbQsSettingOperatorConnection.Controls.Add(this.lblQsPassword);
      this.gbQsSettingOperatorConnection.Controls.Add(this.tbQsLogin);
      this.gbQsSettingOperatorConnection.Controls.Add(this.lblQsLogin);
      this.gbQsSettingOperatorConnection.Controls.Add(this.tbQsApn);
      this.gbQsSettingOperatorConnection.Controls.Add(this.lblQsApn);
      this.gbQsSettingOperatorConnection.Location = new System.Drawing.Point(7, 59);
      this.gbQsSettingOperatorConnection.Name = "gbQsSettingOperatorConnection";
      this.gbQsSettingOperatorConnection.Size = new System.Drawing.Size(519, 116);
      this.gbQsSettingOperatorConnection.TabIndex = 0;
      this.gbQsSettingOperatorConnection.TabStop = false;
      this.gbQsSettingOperatorConnection.Text = "Настройка оператора связи";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.ForeColor = System.Drawing.Color.Red;
      this.label1.Location = new System.Drawing.Point(7, 92);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(377, 13);
      this.label1.TabIndex = 14;
      this.label1.Text = "* необходимо убедиться, что защита PIN-кодом на SIM-карте не активна";
      // 
      // tbQsPassword
      // 
      this.tbQsPassword.Location = new System.Drawing.Point(63, 66);
      this.tbQsPassword.Name = "tbQsPassword";
      this.tbQsPassword.Size = new System.Drawing.Size(192, 20);
      this.tbQsPassword.TabIndex = 5;
      // 
      // lblQsPassword
      // 
      this.lblQsPassword.AutoSize = true;
      this.lblQsPassword.Location = new System.Drawing.Point(7, 68);
      this.lblQsPassword.Name = "lblQsPassword";
      this.lblQsPassword.Size = new System.Drawing.Size(52, 13);
      this.lblQsPassword.TabIndex = 4;
      this.lblQsPassword.Text = "password";
      // 
      // tbQsLogin
      // 
      this.tbQsLogin.Location = new System.Drawing.Point(63, 42);
      this.tbQsLogin.Name = "tbQsLogin";
      this.tbQsLogin.Size = new System.Drawing.Size(192, 20);
      this.tbQsLogin.TabIndex = 3;
      // 
      // lblQsLogin
      // 
      this.lblQsLogin.AutoSize = true;
      this.lblQsLogin.Location = new System.Drawing.Point(7, 45);
      this.lblQsLogin.Name = "lblQsLogin";
      this.lblQsLogin.Size = new System.Drawing.Size(29, 13);
      this.lblQsLogin.TabIndex = 2;
      this.lblQsLogin.Text = "login";
      // 
      // tbQsApn
      // 
      this.tbQsApn.Location = new System.Drawing.Point(63, 18);
      this.tbQsApn.Name = "tbQsApn";
      this.tbQsApn.Size = new System.Drawing.Size(192, 20);
      this.tbQsApn.TabIndex = 1;
      // 
      // lblQsApn
      // 
      this.lblQsApn.AutoSize = true;
      this.lblQsApn.Location = new System.Drawing.Point(7, 22);
      this.lblQsApn.Name = "lblQsApn";
      this.lblQsApn.Size = new System.Drawing.Size(29, 13);
      this.lblQsApn.TabIndex = 0;
      this.lblQsApn.Text = "APN";
      //
      // tabPageCommonSettingsEnkm2
      // 
      this.tabPageCommonSettingsEnkm2.Controls.Add(this.panelCommonEnkm2);
      this.tabPageCommonSettingsEnkm2.Location = new System.Drawing.Point(4, 22);
      this.tabPageCommonSettingsEnkm2.Name = "tabPageCommonSettingsEnkm2";
      this.tabPageCommonSettingsEnkm2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageCommonSettingsEnkm2.Size = new System.Drawing.Size(530, 473);
      this.tabPageCommonSettingsEnkm2.TabIndex = 0;
      this.tabPageCommonSettingsEnkm2.Text = "Общие настройки";
      this.tabPageCommonSettingsEnkm2.UseVisualStyleBackColor = true;
      // 
      // tabPageModemSettingsEnkm3
      //
      this.tabPageModemSettingsEnkm3.Controls.Add(this.gbGSMsettingsEnkm2);
      this.tabPageModemSettingsEnkm3.Location = new System.Drawing.Point(4, 22);
      this.tabPageModemSettingsEnkm3.Name = "tabPageModemSettingsEnkm3";
      this.tabPageModemSettingsEnkm3.Size = new System.Drawing.Size(530, 473);
      this.tabPageModemSettingsEnkm3.TabIndex = 9;
      this.tabPageModemSettingsEnkm3.Text = "Настройки модема";
      this.tabPageModemSettingsEnkm3.UseVisualStyleBackColor = true;
      //
      // gbGSMsettingsEnkm2
      // 
      this.gbGSMsettingsEnkm2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      this.gbGSMsettingsEnkm2.Controls.Add(this.gbPingSettings);
      this.gbGSMsettingsEnkm2.Controls.Add(this.cmbDoCommand);
      this.gbGSMsettingsEnkm2.Controls.Add(this.gbGSMadditionalSettingsEnkm3);
      this.gbGSMsettingsEnkm2.Controls.Add(this.gbGSMadditionalSettingsEnkm2);
      this.gbGSMsettingsEnkm2.Controls.Add(this.cmbChanBaudRate);
      this.gbGSMsettingsEnkm2.Controls.Add(this.lblChanBaudRate);
      this.gbGSMsettingsEnkm2.Controls.Add(this.nudNumAnswerEnkm2);
      this.gbGSMsettingsEnkm2.Controls.Add(this.nudGSMWaitTimeEnkm2);
      this.gbGSMsettingsEnkm2.Controls.Add(this.lblNumIdenticalAnswerEnkm2);
      this.gbGSMsettingsEnkm2.Controls.Add(this.lblGSMWaitTimeEnkm2);
      this.gbGSMsettingsEnkm2.Controls.Add(this.lblCommandEnkm2);
      this.gbGSMsettingsEnkm2.Location = new System.Drawing.Point(1, 1);
      this.gbGSMsettingsEnkm2.Name = "gbGSMsettingsEnkm2";
      this.gbGSMsettingsEnkm2.Size = new System.Drawing.Size(525, 465);
      this.gbGSMsettingsEnkm2.TabIndex = 12;
      this.gbGSMsettingsEnkm2.TabStop = false;
      this.gbGSMsettingsEnkm2.Text = "GSM";
      //
      // gbPingSettings
      // 
      this.gbPingSettings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.gbPingSettings.Controls.Add(this.tbPingAdr);
      this.gbPingSettings.Controls.Add(this.lblPingAdr);
      this.gbPingSettings.Controls.Add(this.lblPingResetTime);
      this.gbPingSettings.Controls.Add(this.nudPingResetTime);
      this.gbPingSettings.Controls.Add(this.lblPingUnanswer);
      this.gbPingSettings.Controls.Add(this.nudPingUnanswer);
      this.gbPingSettings.Controls.Add(this.lblPingWaitTime);
      this.gbPingSettings.Controls.Add(this.nudPingWaitTime);
      this.gbPingSettings.Controls.Add(this.lblPingTime);
      this.gbPingSettings.Controls.Add(this.nudPingTime);
      this.gbPingSettings.Controls.Add(this.chbPingProgressiveReset);
      this.gbPingSettings.Controls.Add(this.lblPingProgressiveReset);
      this.gbPingSettings.Controls.Add(this.chbPingEnable);
      this.gbPingSettings.Controls.Add(this.tbPingEnable);
      this.gbPingSettings.Location = new System.Drawing.Point(4, 295);
      this.gbPingSettings.Name = "gbPingSettings";
      this.gbPingSettings.Size = new System.Drawing.Size(514, 175);
      this.gbPingSettings.TabIndex = 32;
      this.gbPingSettings.TabStop = false;
      this.gbPingSettings.Text = "Настройка Ping";
      // 
      // tbPingAdr
      // 
      this.tbPingAdr.Location = new System.Drawing.Point(321, 37);
      this.tbPingAdr.Name = "tbPingAdr";
      this.tbPingAdr.Size = new System.Drawing.Size(93, 20);
      this.tbPingAdr.TabIndex = 47;
      this.tbPingAdr.Leave += new System.EventHandler(this.tbPingAdr_Leave);
      // 
      // lblPingAdr
      // 
      this.lblPingAdr.AutoSize = true;
      this.lblPingAdr.Location = new System.Drawing.Point(7, 38);
      this.lblPingAdr.Name = "lblPingAdr";
      this.lblPingAdr.Size = new System.Drawing.Size(50, 13);
      this.lblPingAdr.TabIndex = 46;
      this.lblPingAdr.Text = "IP адрес";
      // 
      // lblPingResetTime
      // 
      this.lblPingResetTime.AutoSize = true;
      this.lblPingResetTime.Location = new System.Drawing.Point(6, 134);
      this.lblPingResetTime.Name = "lblPingResetTime";
      this.lblPingResetTime.Size = new System.Drawing.Size(279, 13);
      this.lblPingResetTime.TabIndex = 44;
      this.lblPingResetTime.Text = "Время отводимое на перезагрузку GSM-модуля, сек.";
      this.toolTip1.SetToolTip(this.lblPingResetTime, "Время отводимое на перезагрузку GSM-модуля, сек.");
      // 
      // nudPingResetTime
      // 
      this.nudPingResetTime.Location = new System.Drawing.Point(321, 131);
      this.nudPingResetTime.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
      this.nudPingResetTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudPingResetTime.Name = "nudPingResetTime";
      this.nudPingResetTime.Size = new System.Drawing.Size(93, 20);
      this.nudPingResetTime.TabIndex = 43;
      this.toolTip1.SetToolTip(this.nudPingResetTime, "Время отводимое на перезагрузку GSM-модуля, сек.");
      this.nudPingResetTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lblPingUnanswer
      // 
      this.lblPingUnanswer.AutoSize = true;
      this.lblPingUnanswer.Location = new System.Drawing.Point(7, 109);
      this.lblPingUnanswer.Name = "lblPingUnanswer";
      this.lblPingUnanswer.Size = new System.Drawing.Size(262, 13);
      this.lblPingUnanswer.TabIndex = 42;
    }
  }
}
