using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using Enkm_Configurator.Properties;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// Sets up the command, message, group, input and port controls; all must already exist.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnkmConfigurator));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgCommandNewIndex104actualEnkm3.HeaderText = "индекс 104 протокола актуально";
            this.dgCommandNewIndex104actualEnkm3.Name = "dgCommandNewIndex104actualEnkm3";
            this.dgCommandNewIndex104actualEnkm3.ReadOnly = true;
            this.dgCommandNewIndex104actualEnkm3.Visible = false;
            // 
            // lblCommandTimeoutEnkm3
            // 
            this.lblCommandTimeoutEnkm3.AutoSize = true;
            this.lblCommandTimeoutEnkm3.Location = new System.Drawing.Point(312, 16);
            this.lblCommandTimeoutEnkm3.Name = "lblCommandTimeoutEnkm3";
            this.lblCommandTimeoutEnkm3.Size = new System.Drawing.Size(130, 13);
            this.lblCommandTimeoutEnkm3.TabIndex = 31;
            this.lblCommandTimeoutEnkm3.Text = "Время исполнения, сек.";
            // 
            // nudCommandCountToResetEnkm3
            // 
            this.nudCommandCountToResetEnkm3.Location = new System.Drawing.Point(227, 14);
            this.nudCommandCountToResetEnkm3.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nudCommandCountToResetEnkm3.Name = "nudCommandCountToResetEnkm3";
            this.nudCommandCountToResetEnkm3.Size = new System.Drawing.Size(45, 20);
            this.nudCommandCountToResetEnkm3.TabIndex = 34;
            this.nudCommandCountToResetEnkm3.ValueChanged += new System.EventHandler(this.nudCommandCountToResetEnkm3_ValueChanged);
            // 
            // nudCommandTimeoutEnkm3
            // 
            this.nudCommandTimeoutEnkm3.Location = new System.Drawing.Point(446, 14);
            this.nudCommandTimeoutEnkm3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCommandTimeoutEnkm3.Name = "nudCommandTimeoutEnkm3";
            this.nudCommandTimeoutEnkm3.Size = new System.Drawing.Size(45, 20);
            this.nudCommandTimeoutEnkm3.TabIndex = 32;
            this.nudCommandTimeoutEnkm3.ValueChanged += new System.EventHandler(this.nudCommandTimeoutEnkm3_ValueChanged);
            // 
            // nudCommandCountEnkm3
            // 
            this.nudCommandCountEnkm3.Location = new System.Drawing.Point(8, 17);
            this.nudCommandCountEnkm3.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudCommandCountEnkm3.Name = "nudCommandCountEnkm3";
            this.nudCommandCountEnkm3.Size = new System.Drawing.Size(49, 20);
            this.nudCommandCountEnkm3.TabIndex = 19;
            this.nudCommandCountEnkm3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dgvCommandSettingsEnkm3
            // 
            this.dgvCommandSettingsEnkm3.AllowUserToAddRows = false;
            this.dgvCommandSettingsEnkm3.AllowUserToDeleteRows = false;
            this.dgvCommandSettingsEnkm3.AllowUserToResizeColumns = false;
            this.dgvCommandSettingsEnkm3.AllowUserToResizeRows = false;
            this.dgvCommandSettingsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCommandSettingsEnkm3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCommandSettingsEnkm3.BackgroundColor = System.Drawing.Color.White;
            this.dgvCommandSettingsEnkm3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCommandSettingsEnkm3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgCommandIdEnkm3,
            this.dgCommandLengthEnkm3,
            this.dgCommandValueEnkm3,
            this.dgCommandDesEnkm3,
            this.dgCommandsFiltrSocketsEnkm3,
            this.dgCommandSocketsEnkm3,
            this.dgCommandCountToResetEnkm3,
            this.dgCommandTimeEnkm3});
            this.dgvCommandSettingsEnkm3.Location = new System.Drawing.Point(6, 15);
            this.dgvCommandSettingsEnkm3.MultiSelect = false;
            this.dgvCommandSettingsEnkm3.Name = "dgvCommandSettingsEnkm3";
            this.dgvCommandSettingsEnkm3.RowHeadersWidth = 50;
            this.dgvCommandSettingsEnkm3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCommandSettingsEnkm3.RowTemplate.Height = 20;
            this.dgvCommandSettingsEnkm3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCommandSettingsEnkm3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommandSettingsEnkm3.Size = new System.Drawing.Size(507, 194);
            this.dgvCommandSettingsEnkm3.TabIndex = 0;
            this.dgvCommandSettingsEnkm3.Tag = "dgvCommands";
            // 
            // dgCommandIdEnkm3
            // 
            dataGridViewCellStyle14.NullValue = null;
            this.dgCommandIdEnkm3.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgCommandIdEnkm3.HeaderText = "ID";
            this.dgCommandIdEnkm3.MinimumWidth = 20;
            this.dgCommandIdEnkm3.Name = "dgCommandIdEnkm3";
            this.dgCommandIdEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandIdEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgCommandIdEnkm3.ToolTipText = "Идентификатор";
            this.dgCommandIdEnkm3.Visible = false;
            // 
            // dgCommandLengthEnkm3
            // 
            this.dgCommandLengthEnkm3.HeaderText = "Длина";
            this.dgCommandLengthEnkm3.Name = "dgCommandLengthEnkm3";
            this.dgCommandLengthEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandLengthEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgCommandLengthEnkm3.Visible = false;
            // 
            // dgCommandValueEnkm3
            // 
            this.dgCommandValueEnkm3.FillWeight = 158.4606F;
            this.dgCommandValueEnkm3.HeaderText = "Команда";
            this.dgCommandValueEnkm3.Name = "dgCommandValueEnkm3";
            this.dgCommandValueEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandValueEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgCommandValueEnkm3.ToolTipText = "Команда";
            // 
            // dgCommandDesEnkm3
            // 
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            this.dgCommandDesEnkm3.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgCommandDesEnkm3.FillWeight = 107.7199F;
            this.dgCommandDesEnkm3.HeaderText = "Описание";
            this.dgCommandDesEnkm3.Name = "dgCommandDesEnkm3";
            this.dgCommandDesEnkm3.ReadOnly = true;
            // 
            // dgCommandsFiltrSocketsEnkm3
            // 
            this.dgCommandsFiltrSocketsEnkm3.FillWeight = 53.11893F;
            this.dgCommandsFiltrSocketsEnkm3.HeaderText = "Текущ.";
            this.dgCommandsFiltrSocketsEnkm3.Name = "dgCommandsFiltrSocketsEnkm3";
            // 
            // dgCommandSocketsEnkm3
            // 
            this.dgCommandSocketsEnkm3.FillWeight = 94.52944F;
            this.dgCommandSocketsEnkm3.HeaderText = "Фильтр сокетов";
            this.dgCommandSocketsEnkm3.Name = "dgCommandSocketsEnkm3";
            // 
            // dgCommandCountToResetEnkm3
            // 
            this.dgCommandCountToResetEnkm3.HeaderText = "Количество до ресета";
            this.dgCommandCountToResetEnkm3.Name = "dgCommandCountToResetEnkm3";
            this.dgCommandCountToResetEnkm3.ReadOnly = true;
            this.dgCommandCountToResetEnkm3.Visible = false;
            // 
            // dgCommandTimeEnkm3
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = null;
            this.dgCommandTimeEnkm3.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgCommandTimeEnkm3.FillWeight = 85.71429F;
            this.dgCommandTimeEnkm3.HeaderText = "Время исполнения, мс";
            this.dgCommandTimeEnkm3.Name = "dgCommandTimeEnkm3";
            this.dgCommandTimeEnkm3.ReadOnly = true;
            this.dgCommandTimeEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCommandTimeEnkm3.Visible = false;
            // 
            // tabPageMessageSettingsEnkm3
            // 
            this.tabPageMessageSettingsEnkm3.Controls.Add(this.gbMessagesEnkm3);
            this.tabPageMessageSettingsEnkm3.Location = new System.Drawing.Point(4, 22);
            this.tabPageMessageSettingsEnkm3.Name = "tabPageMessageSettingsEnkm3";
            this.tabPageMessageSettingsEnkm3.Size = new System.Drawing.Size(530, 473);
            this.tabPageMessageSettingsEnkm3.TabIndex = 6;
            this.tabPageMessageSettingsEnkm3.Text = "Сообщения";
            this.tabPageMessageSettingsEnkm3.UseVisualStyleBackColor = true;
            // 
            // gbMessagesEnkm3
            // 
            this.gbMessagesEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMessagesEnkm3.Controls.Add(this.gbMessageSettingsEnkm3);
            this.gbMessagesEnkm3.Controls.Add(this.nudMessagesCountEnkm3);
            this.gbMessagesEnkm3.Controls.Add(this.dgvMessagesSettingsEnkm3);
            this.gbMessagesEnkm3.Location = new System.Drawing.Point(4, 3);
            this.gbMessagesEnkm3.Name = "gbMessagesEnkm3";
            this.gbMessagesEnkm3.Size = new System.Drawing.Size(521, 466);
            this.gbMessagesEnkm3.TabIndex = 4;
            this.gbMessagesEnkm3.TabStop = false;
            this.gbMessagesEnkm3.Text = "Сообщения";
            // 
            // gbMessageSettingsEnkm3
            // 
            this.gbMessageSettingsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMessageSettingsEnkm3.Controls.Add(this.chbMessageNewStateGPRSEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.lblMessageNewStateSocketsEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.nudMessageTimeoutEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.tbMessageNewStateSocketsEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.nudMessageNewStateSocketsEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.chbMessageNewState104ProtocolEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.chbMessageNewStateSocketsEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.lblMessageTimeoutEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.nudMessageNewStateGPRSEnkm3);
            this.gbMessageSettingsEnkm3.Controls.Add(this.nudMessageNewState104ProtocolEnkm3);
            this.gbMessageSettingsEnkm3.Location = new System.Drawing.Point(6, 379);
            this.gbMessageSettingsEnkm3.Name = "gbMessageSettingsEnkm3";
            this.gbMessageSettingsEnkm3.Size = new System.Drawing.Size(505, 82);
            this.gbMessageSettingsEnkm3.TabIndex = 31;
            this.gbMessageSettingsEnkm3.TabStop = false;
            this.gbMessageSettingsEnkm3.Text = "Настройки сообщения";
            // 
            // chbMessageNewStateGPRSEnkm3
            // 
            this.chbMessageNewStateGPRSEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbMessageNewStateGPRSEnkm3.AutoSize = true;
            this.chbMessageNewStateGPRSEnkm3.Location = new System.Drawing.Point(12, 18);
            this.chbMessageNewStateGPRSEnkm3.Name = "chbMessageNewStateGPRSEnkm3";
            this.chbMessageNewStateGPRSEnkm3.Size = new System.Drawing.Size(147, 17);
            this.chbMessageNewStateGPRSEnkm3.TabIndex = 21;
            this.chbMessageNewStateGPRSEnkm3.Text = "Новое состояние GPRS";
            this.chbMessageNewStateGPRSEnkm3.UseVisualStyleBackColor = true;
            // 
            // lblMessageNewStateSocketsEnkm3
            // 
            this.lblMessageNewStateSocketsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMessageNewStateSocketsEnkm3.AutoSize = true;
            this.lblMessageNewStateSocketsEnkm3.Location = new System.Drawing.Point(254, 42);
            this.lblMessageNewStateSocketsEnkm3.Name = "lblMessageNewStateSocketsEnkm3";
            this.lblMessageNewStateSocketsEnkm3.Size = new System.Drawing.Size(72, 13);
            this.lblMessageNewStateSocketsEnkm3.TabIndex = 28;
            this.lblMessageNewStateSocketsEnkm3.Text = "Для сокетов";
            // 
            // nudMessageTimeoutEnkm3
            // 
            this.nudMessageTimeoutEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMessageTimeoutEnkm3.Location = new System.Drawing.Point(167, 58);
            this.nudMessageTimeoutEnkm3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMessageTimeoutEnkm3.Name = "nudMessageTimeoutEnkm3";
            this.nudMessageTimeoutEnkm3.Size = new System.Drawing.Size(66, 20);
            this.nudMessageTimeoutEnkm3.TabIndex = 30;
            this.nudMessageTimeoutEnkm3.ValueChanged += new System.EventHandler(this.nudMessageTimeoutEnkm3_ValueChanged);
            // 
            // tbMessageNewStateSocketsEnkm3
            // 
            this.tbMessageNewStateSocketsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbMessageNewStateSocketsEnkm3.Enabled = false;
            this.tbMessageNewStateSocketsEnkm3.Location = new System.Drawing.Point(331, 39);
            this.tbMessageNewStateSocketsEnkm3.Name = "tbMessageNewStateSocketsEnkm3";
            this.tbMessageNewStateSocketsEnkm3.Size = new System.Drawing.Size(132, 20);
            this.tbMessageNewStateSocketsEnkm3.TabIndex = 27;
            this.tbMessageNewStateSocketsEnkm3.TextChanged += new System.EventHandler(this.tbMessageNewStateSocketsEnkm3_TextChanged);
            // 
            // nudMessageNewStateSocketsEnkm3
            // 
            this.nudMessageNewStateSocketsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMessageNewStateSocketsEnkm3.Enabled = false;
            this.nudMessageNewStateSocketsEnkm3.Location = new System.Drawing.Point(415, 13);
            this.nudMessageNewStateSocketsEnkm3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMessageNewStateSocketsEnkm3.Name = "nudMessageNewStateSocketsEnkm3";
            this.nudMessageNewStateSocketsEnkm3.Size = new System.Drawing.Size(47, 20);
            this.nudMessageNewStateSocketsEnkm3.TabIndex = 25;
            this.nudMessageNewStateSocketsEnkm3.ValueChanged += new System.EventHandler(this.nudMessageNewStateSocketsEnkm3_ValueChanged);
            // 
            // chbMessageNewState104ProtocolEnkm3
            // 
            this.chbMessageNewState104ProtocolEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbMessageNewState104ProtocolEnkm3.AutoSize = true;
            this.chbMessageNewState104ProtocolEnkm3.Location = new System.Drawing.Point(12, 37);
            this.chbMessageNewState104ProtocolEnkm3.Name = "chbMessageNewState104ProtocolEnkm3";
            this.chbMessageNewState104ProtocolEnkm3.Size = new System.Drawing.Size(174, 17);
            this.chbMessageNewState104ProtocolEnkm3.TabIndex = 23;
            this.chbMessageNewState104ProtocolEnkm3.Text = "Новое индекс 104 протокола";
            this.chbMessageNewState104ProtocolEnkm3.UseVisualStyleBackColor = true;
            this.chbMessageNewState104ProtocolEnkm3.CheckedChanged += new System.EventHandler(this.chbMessageNewState104ProtocolEnkm3_CheckedChanged);
            // 
            // chbMessageNewStateSocketsEnkm3
            // 
            this.chbMessageNewStateSocketsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbMessageNewStateSocketsEnkm3.AutoSize = true;
            this.chbMessageNewStateSocketsEnkm3.Location = new System.Drawing.Point(257, 15);
            this.chbMessageNewStateSocketsEnkm3.Name = "chbMessageNewStateSocketsEnkm3";
            this.chbMessageNewStateSocketsEnkm3.Size = new System.Drawing.Size(152, 17);
            this.chbMessageNewStateSocketsEnkm3.TabIndex = 22;
            this.chbMessageNewStateSocketsEnkm3.Text = "Новое состояние сокета";
            this.chbMessageNewStateSocketsEnkm3.UseVisualStyleBackColor = true;
            this.chbMessageNewStateSocketsEnkm3.CheckedChanged += new System.EventHandler(this.chbMessageNewStateSocketsEnkm3_CheckedChanged);
            // 
            // lblMessageTimeoutEnkm3
            // 
            this.lblMessageTimeoutEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMessageTimeoutEnkm3.AutoSize = true;
            this.lblMessageTimeoutEnkm3.Location = new System.Drawing.Point(8, 60);
            this.lblMessageTimeoutEnkm3.Name = "lblMessageTimeoutEnkm3";
            this.lblMessageTimeoutEnkm3.Size = new System.Drawing.Size(153, 13);
            this.lblMessageTimeoutEnkm3.TabIndex = 29;
            this.lblMessageTimeoutEnkm3.Text = "Таймаут после обнаружения";
            // 
            // nudMessageNewStateGPRSEnkm3
            // 
            this.nudMessageNewStateGPRSEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMessageNewStateGPRSEnkm3.Enabled = false;
            this.nudMessageNewStateGPRSEnkm3.Location = new System.Drawing.Point(186, 14);
            this.nudMessageNewStateGPRSEnkm3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudMessageNewStateGPRSEnkm3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudMessageNewStateGPRSEnkm3.Name = "nudMessageNewStateGPRSEnkm3";
            this.nudMessageNewStateGPRSEnkm3.Size = new System.Drawing.Size(47, 20);
            this.nudMessageNewStateGPRSEnkm3.TabIndex = 24;
            this.nudMessageNewStateGPRSEnkm3.ValueChanged += new System.EventHandler(this.nudMessageNewStateGPRSEnkm3_ValueChanged);
            // 
            // nudMessageNewState104ProtocolEnkm3
            // 
            this.nudMessageNewState104ProtocolEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMessageNewState104ProtocolEnkm3.Enabled = false;
            this.nudMessageNewState104ProtocolEnkm3.Location = new System.Drawing.Point(186, 36);
            this.nudMessageNewState104ProtocolEnkm3.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudMessageNewState104ProtocolEnkm3.Name = "nudMessageNewState104ProtocolEnkm3";
            this.nudMessageNewState104ProtocolEnkm3.Size = new System.Drawing.Size(47, 20);
            this.nudMessageNewState104ProtocolEnkm3.TabIndex = 26;
            this.nudMessageNewState104ProtocolEnkm3.ValueChanged += new System.EventHandler(this.nudMessageNewState104ProtocolEnkm3_ValueChanged);
            // 
            // nudMessagesCountEnkm3
            // 
            this.nudMessagesCountEnkm3.Location = new System.Drawing.Point(8, 21);
            this.nudMessagesCountEnkm3.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.nudMessagesCountEnkm3.Name = "nudMessagesCountEnkm3";
            this.nudMessagesCountEnkm3.Size = new System.Drawing.Size(49, 20);
            this.nudMessagesCountEnkm3.TabIndex = 20;
            this.nudMessagesCountEnkm3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dgvMessagesSettingsEnkm3
            // 
            this.dgvMessagesSettingsEnkm3.AllowUserToAddRows = false;
            this.dgvMessagesSettingsEnkm3.AllowUserToDeleteRows = false;
            this.dgvMessagesSettingsEnkm3.AllowUserToResizeColumns = false;
            this.dgvMessagesSettingsEnkm3.AllowUserToResizeRows = false;
            this.dgvMessagesSettingsEnkm3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMessagesSettingsEnkm3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMessagesSettingsEnkm3.BackgroundColor = System.Drawing.Color.White;
            this.dgvMessagesSettingsEnkm3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMessagesSettingsEnkm3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgMessagesIdEnkm3,
            this.dgMessagesLengthEnkm3,
            this.dgMessagesValueEnkm3,
            this.dgMessagesFiltrEnkm3,
            this.dgMessagesSocketsEnkm3,
            this.dgMessagesStateGPRSactualEnkm3,
            this.dgMessagesStateGPRSEnkm3,
            this.dgMessagesStateSocketsActualEnkm3,
            this.dgMessagesStateSocketsEnkm3,
            this.dgMessagesSelectSocketsEnkm3,
            this.dgMessagesIndex104actualEnkm3,
            this.dgMessagesIndex104Enkm3,
            this.dgMessagesTimeoutEnkm3});
            this.dgvMessagesSettingsEnkm3.Location = new System.Drawing.Point(6, 19);
            this.dgvMessagesSettingsEnkm3.MultiSelect = false;
            this.dgvMessagesSettingsEnkm3.Name = "dgvMessagesSettingsEnkm3";
            this.dgvMessagesSettingsEnkm3.RowHeadersWidth = 50;
            this.dgvMessagesSettingsEnkm3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMessagesSettingsEnkm3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMessagesSettingsEnkm3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMessagesSettingsEnkm3.Size = new System.Drawing.Size(505, 356);
            this.dgvMessagesSettingsEnkm3.TabIndex = 0;
            this.dgvMessagesSettingsEnkm3.Tag = "dgvAnswers";
            // 
            // dgMessagesIdEnkm3
            // 
            this.dgMessagesIdEnkm3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgMessagesIdEnkm3.HeaderText = "ID";
            this.dgMessagesIdEnkm3.MinimumWidth = 20;
            this.dgMessagesIdEnkm3.Name = "dgMessagesIdEnkm3";
            this.dgMessagesIdEnkm3.ReadOnly = true;
            this.dgMessagesIdEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMessagesIdEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgMessagesIdEnkm3.ToolTipText = "Идентификатор";
            this.dgMessagesIdEnkm3.Visible = false;
            // 
            // dgMessagesLengthEnkm3
            // 
            this.dgMessagesLengthEnkm3.HeaderText = "Длина";
            this.dgMessagesLengthEnkm3.Name = "dgMessagesLengthEnkm3";
            this.dgMessagesLengthEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMessagesLengthEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgMessagesLengthEnkm3.Visible = false;
            // 
            // dgMessagesValueEnkm3
            // 
            this.dgMessagesValueEnkm3.FillWeight = 184.9003F;
            this.dgMessagesValueEnkm3.HeaderText = "Сообщение";
            this.dgMessagesValueEnkm3.Name = "dgMessagesValueEnkm3";
            this.dgMessagesValueEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMessagesValueEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgMessagesFiltrEnkm3
            // 
            this.dgMessagesFiltrEnkm3.FillWeight = 35.99705F;
            this.dgMessagesFiltrEnkm3.HeaderText = "Текущ.";
            this.dgMessagesFiltrEnkm3.Name = "dgMessagesFiltrEnkm3";
            this.dgMessagesFiltrEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMessagesFiltrEnkm3.ToolTipText = "Опция устанавливает имеет ли данный ответ от модема право прервать цепочку выполн" +
    "яемых команд и запустить новую последовательность команд";
            // 
            // dgMessagesSocketsEnkm3
            // 
            this.dgMessagesSocketsEnkm3.FillWeight = 65.39724F;
            this.dgMessagesSocketsEnkm3.HeaderText = "Фильтр сокетов";
            this.dgMessagesSocketsEnkm3.Name = "dgMessagesSocketsEnkm3";
            this.dgMessagesSocketsEnkm3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMessagesSocketsEnkm3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgMessagesStateGPRSactualEnkm3
            // 
            this.dgMessagesStateGPRSactualEnkm3.HeaderText = "GPRS состояние актуальность";
            this.dgMessagesStateGPRSactualEnkm3.Name = "dgMessagesStateGPRSactualEnkm3";
            this.dgMessagesStateGPRSactualEnkm3.ReadOnly = true;
            this.dgMessagesStateGPRSactualEnkm3.Visible = false;
            // 
            // dgMessagesStateGPRSEnkm3
            // 
            this.dgMessagesStateGPRSEnkm3.HeaderText = "GPRS состояние";
            this.dgMessagesStateGPRSEnkm3.Name = "dgMessagesStateGPRSEnkm3";
            this.dgMessagesStateGPRSEnkm3.ReadOnly = true;
            this.dgMessagesStateGPRSEnkm3.Visible = false;
            // 
            // dgMessagesStateSocketsActualEnkm3
            // 
            this.dgMessagesStateSocketsActualEnkm3.HeaderText = "Состояние сокетов актуальность";
            this.dgMessagesStateSocketsActualEnkm3.Name = "dgMessagesStateSocketsActualEnkm3";
            this.dgMessagesStateSocketsActualEnkm3.ReadOnly = true;
            this.dgMessagesStateSocketsActualEnkm3.Visible = false;
            // 
            // dgMessagesStateSocketsEnkm3
            // 
            this.dgMessagesStateSocketsEnkm3.HeaderText = "Состояние сокетов";
            this.dgMessagesStateSocketsEnkm3.Name = "dgMessagesStateSocketsEnkm3";
            this.dgMessagesStateSocketsEnkm3.ReadOnly = true;
            this.dgMessagesStateSocketsEnkm3.Visible = false;
            // 
            // dgMessagesSelectSocketsEnkm3
            // 
            this.dgMessagesSelectSocketsEnkm3.HeaderText = "Сокеты";
            this.dgMessagesSelectSocketsEnkm3.Name = "dgMessagesSelectSocketsEnkm3";
            this.dgMessagesSelectSocketsEnkm3.ReadOnly = true;
            this.dgMessagesSelectSocketsEnkm3.Visible = false;
            // 
            // dgMessagesIndex104actualEnkm3
            // 
            this.dgMessagesIndex104actualEnkm3.HeaderText = "Индекс 104 актуальность";
            this.dgMessagesIndex104actualEnkm3.Name = "dgMessagesIndex104actualEnkm3";
            this.dgMessagesIndex104actualEnkm3.ReadOnly = true;
            this.dgMessagesIndex104actualEnkm3.Visible = false;
            // 
            // dgMessagesIndex104Enkm3
            // 
            this.dgMessagesIndex104Enkm3.HeaderText = "Индекс 104 протокола";
            this.dgMessagesIndex104Enkm3.Name = "dgMessagesIndex104Enkm3";
            this.dgMessagesIndex104Enkm3.ReadOnly = true;
            this.dgMessagesIndex104Enkm3.Visible = false;
            // 
            // dgMessagesTimeoutEnkm3
            // 
            this.dgMessagesTimeoutEnkm3.HeaderText = "Таймаут";
            this.dgMessagesTimeoutEnkm3.Name = "dgMessagesTimeoutEnkm3";
            this.dgMessagesTimeoutEnkm3.ReadOnly = true;
            this.dgMessagesTimeoutEnkm3.Visible = false;
            // 
            // tabPageGroupSettingsEnkm2
            // 
            this.tabPageGroupSettingsEnkm2.Controls.Add(this.panelGroupSettingsEnkm2);
            this.tabPageGroupSettingsEnkm2.Location = new System.Drawing.Point(4, 22);
            this.tabPageGroupSettingsEnkm2.Name = "tabPageGroupSettingsEnkm2";
            this.tabPageGroupSettingsEnkm2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGroupSettingsEnkm2.Size = new System.Drawing.Size(530, 473);
            this.tabPageGroupSettingsEnkm2.TabIndex = 3;
            this.tabPageGroupSettingsEnkm2.Text = "Настройка групп";
            this.tabPageGroupSettingsEnkm2.UseVisualStyleBackColor = true;
            // 
            // panelGroupSettingsEnkm2
            // 
            this.panelGroupSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGroupSettingsEnkm2.BackColor = System.Drawing.Color.White;
            this.panelGroupSettingsEnkm2.Controls.Add(this.btnGroupDownEnkm2);
            this.panelGroupSettingsEnkm2.Controls.Add(this.btnGroupUpEnkm2);
            this.panelGroupSettingsEnkm2.Controls.Add(this.btnDeleteGroupInEnkm);
            this.panelGroupSettingsEnkm2.Controls.Add(this.btnAddGroupInEnkm);
            this.panelGroupSettingsEnkm2.Controls.Add(this.dgvGroupSettingsEnkm2);
            this.panelGroupSettingsEnkm2.Location = new System.Drawing.Point(0, 0);
            this.panelGroupSettingsEnkm2.Name = "panelGroupSettingsEnkm2";
            this.panelGroupSettingsEnkm2.Size = new System.Drawing.Size(531, 481);
            this.panelGroupSettingsEnkm2.TabIndex = 0;
            // 
            // btnGroupDownEnkm2
            // 
            this.btnGroupDownEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGroupDownEnkm2.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupDownEnkm2.Image")));
            this.btnGroupDownEnkm2.Location = new System.Drawing.Point(497, 9);
            this.btnGroupDownEnkm2.Name = "btnGroupDownEnkm2";
            this.btnGroupDownEnkm2.Size = new System.Drawing.Size(22, 23);
            this.btnGroupDownEnkm2.TabIndex = 5;
            this.btnGroupDownEnkm2.UseVisualStyleBackColor = true;
            this.btnGroupDownEnkm2.Click += new System.EventHandler(this.btnGroupDownEnkm2_Click);
            // 
            // btnGroupUpEnkm2
            // 
            this.btnGroupUpEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGroupUpEnkm2.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupUpEnkm2.Image")));
            this.btnGroupUpEnkm2.Location = new System.Drawing.Point(473, 9);
            this.btnGroupUpEnkm2.Name = "btnGroupUpEnkm2";
            this.btnGroupUpEnkm2.Size = new System.Drawing.Size(22, 23);
            this.btnGroupUpEnkm2.TabIndex = 4;
            this.btnGroupUpEnkm2.UseVisualStyleBackColor = true;
            this.btnGroupUpEnkm2.Click += new System.EventHandler(this.btnGroupUpEnkm2_Click);
            // 
            // btnDeleteGroupInEnkm
            // 
            this.btnDeleteGroupInEnkm.Location = new System.Drawing.Point(90, 9);
            this.btnDeleteGroupInEnkm.Name = "btnDeleteGroupInEnkm";
            this.btnDeleteGroupInEnkm.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteGroupInEnkm.TabIndex = 3;
            this.btnDeleteGroupInEnkm.Text = "Удалить";
            this.btnDeleteGroupInEnkm.UseVisualStyleBackColor = true;
            this.btnDeleteGroupInEnkm.Click += new System.EventHandler(this.btnDeleteGroupInEnkm_Click);
            // 
            // btnAddGroupInEnkm
            // 
            this.btnAddGroupInEnkm.Location = new System.Drawing.Point(9, 9);
            this.btnAddGroupInEnkm.Name = "btnAddGroupInEnkm";
            this.btnAddGroupInEnkm.Size = new System.Drawing.Size(75, 23);
            this.btnAddGroupInEnkm.TabIndex = 2;
            this.btnAddGroupInEnkm.Text = "Добавить";
            this.btnAddGroupInEnkm.UseVisualStyleBackColor = true;
            this.btnAddGroupInEnkm.Click += new System.EventHandler(this.btnAddGroupInEnkm_Click);
            // 
            // dgvGroupSettingsEnkm2
            // 
            this.dgvGroupSettingsEnkm2.AllowUserToAddRows = false;
            this.dgvGroupSettingsEnkm2.AllowUserToDeleteRows = false;
            this.dgvGroupSettingsEnkm2.AllowUserToResizeColumns = false;
            this.dgvGroupSettingsEnkm2.AllowUserToResizeRows = false;
            this.dgvGroupSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGroupSettingsEnkm2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGroupSettingsEnkm2.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvGroupSettingsEnkm2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroupSettingsEnkm2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvGroupSettingsEnkm2.ColumnHeadersHeight = 37;
            this.dgvGroupSettingsEnkm2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroupSettingsEnkm2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgGroupID,
            this.dgGroupTitle,
            this.dgGroupSign,
            this.dgGroupType,
            this.Column15,
            this.dgGroupAbsAlg,
            this.dgGroupOtnAlg,
            this.dgGroupLimAlg,
            this.Column17,
            this.dgGroupTime});
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGroupSettingsEnkm2.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvGroupSettingsEnkm2.Location = new System.Drawing.Point(3, 38);
            this.dgvGroupSettingsEnkm2.Name = "dgvGroupSettingsEnkm2";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroupSettingsEnkm2.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvGroupSettingsEnkm2.RowHeadersWidth = 50;
            this.dgvGroupSettingsEnkm2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvGroupSettingsEnkm2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvGroupSettingsEnkm2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroupSettingsEnkm2.Size = new System.Drawing.Size(524, 440);
            this.dgvGroupSettingsEnkm2.TabIndex = 1;
            this.dgvGroupSettingsEnkm2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvGroupSettingsEnkm2_CellBeginEdit);
            this.dgvGroupSettingsEnkm2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupSettingsEnkm2_CellEndEdit);
            this.dgvGroupSettingsEnkm2.CurrentCellChanged += new System.EventHandler(this.dgvGroupSettingsEnkm2_CurrentCellChanged);
            this.dgvGroupSettingsEnkm2.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGroupSettingsEnkm2_CurrentCellDirtyStateChanged);
            this.dgvGroupSettingsEnkm2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvGroupSettingsEnkm2_DataError);
            this.dgvGroupSettingsEnkm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvGroupSettingsEnkm2_KeyDown);
            // 
            // dgGroupID
            // 
            this.dgGroupID.FillWeight = 20F;
            this.dgGroupID.HeaderText = "ID";
            this.dgGroupID.MaxInputLength = 3;
            this.dgGroupID.Name = "dgGroupID";
            this.dgGroupID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgGroupID.ToolTipText = "Идентификатор";
            this.dgGroupID.Visible = false;
            // 
            // dgGroupTitle
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgGroupTitle.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgGroupTitle.FillWeight = 36.63741F;
            this.dgGroupTitle.HeaderText = "Название";
            this.dgGroupTitle.MaxInputLength = 100;
            this.dgGroupTitle.MinimumWidth = 20;
            this.dgGroupTitle.Name = "dgGroupTitle";
            this.dgGroupTitle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgGroupTitle.ToolTipText = "Название";
            // 
            // dgGroupSign
            // 
            this.dgGroupSign.FillWeight = 11.99816F;
            this.dgGroupSign.HeaderText = "Знак";
            this.dgGroupSign.Name = "dgGroupSign";
            this.dgGroupSign.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupSign.ToolTipText = "Использование знака";
            // 
            // dgGroupType
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Snow;
            this.dgGroupType.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgGroupType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgGroupType.DropDownWidth = 115;
            this.dgGroupType.FillWeight = 42.99255F;
            this.dgGroupType.HeaderText = "Тип";
            this.dgGroupType.Items.AddRange(new object[] {
            "ТС",
            "Дискретная информ.",
            "Масштаб. сумма",
            "Инт. сумма"});
            this.dgGroupType.Name = "dgGroupType";
            this.dgGroupType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupType.ToolTipText = "Тип";
            // 
            // Column15
            // 
            this.Column15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Black;
            this.Column15.DefaultCellStyle = dataGridViewCellStyle22;
            this.Column15.FillWeight = 2F;
            this.Column15.HeaderText = "";
            this.Column15.MinimumWidth = 2;
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column15.Width = 2;
            // 
            // dgGroupAbsAlg
            // 
            this.dgGroupAbsAlg.FillWeight = 16.41226F;
            this.dgGroupAbsAlg.HeaderText = "Абс.";
            this.dgGroupAbsAlg.Name = "dgGroupAbsAlg";
            this.dgGroupAbsAlg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupAbsAlg.ToolTipText = "Абсолютный адаптивный алгоритм";
            // 
            // dgGroupOtnAlg
            // 
            this.dgGroupOtnAlg.FillWeight = 16.76724F;
            this.dgGroupOtnAlg.HeaderText = "Отн.";
            this.dgGroupOtnAlg.Name = "dgGroupOtnAlg";
            this.dgGroupOtnAlg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupOtnAlg.ToolTipText = "Относительный адаптивный алгоритм";
            // 
            // dgGroupLimAlg
            // 
            this.dgGroupLimAlg.FillWeight = 16.61277F;
            this.dgGroupLimAlg.HeaderText = "Лим.";
            this.dgGroupLimAlg.Name = "dgGroupLimAlg";
            this.dgGroupLimAlg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupLimAlg.ToolTipText = "Лимитный адаптивный алгоритм";
            // 
            // Column17
            // 
            this.Column17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Black;
            this.Column17.DefaultCellStyle = dataGridViewCellStyle23;
            this.Column17.FillWeight = 2F;
            this.Column17.HeaderText = "";
            this.Column17.MinimumWidth = 2;
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column17.Width = 2;
            // 
            // dgGroupTime
            // 
            this.dgGroupTime.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgGroupTime.DropDownWidth = 74;
            this.dgGroupTime.FillWeight = 29.16796F;
            this.dgGroupTime.HeaderText = "Время";
            this.dgGroupTime.Items.AddRange(new object[] {
            "Текущее"});
            this.dgGroupTime.MinimumWidth = 20;
            this.dgGroupTime.Name = "dgGroupTime";
            this.dgGroupTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroupTime.ToolTipText = "Время группы";
            this.dgGroupTime.Visible = false;
            // 
            // tabPageInternalMeasurement
            // 
            this.tabPageInternalMeasurement.Controls.Add(this.llDisableInternalTs2);
            this.tabPageInternalMeasurement.Controls.Add(this.llDisableInternalTs3);
            this.tabPageInternalMeasurement.Controls.Add(this.llDisableInternalTs4);
            this.tabPageInternalMeasurement.Controls.Add(this.llDisableInternalTs1);
            this.tabPageInternalMeasurement.Controls.Add(this.llDisableInternelCurrent2);
            this.tabPageInternalMeasurement.Controls.Add(this.llDisableInternelCurrent1);
            this.tabPageInternalMeasurement.Controls.Add(this.cmbInternalCurrentTi);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalCurrentTi);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalRetransmitTimeTI);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalRetransmitTimeTI);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalRetransmitTimeTS);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalRetransmitTimeTS);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalRelativeDelta);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalRelativeDelta);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalAbsoluteDelta);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalAbsoluteDelta);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalCoeffCurrent2);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalCoeffCurrent2);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalCoeffCurrent1);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalCoeffCurrent1);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalAddressCurrent2);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalAddressCurrent2);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalAddressCurrent1);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalAddressCurrent1);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalAddressTs4);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalAddressTs4);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalAddressTs3);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalAddressTs3);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalAddressTs2);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalAddressTs2);
            this.tabPageInternalMeasurement.Controls.Add(this.nudInternalAddressTs1);
            this.tabPageInternalMeasurement.Controls.Add(this.lblInternalAddressTs1);
            this.tabPageInternalMeasurement.Location = new System.Drawing.Point(4, 22);
            this.tabPageInternalMeasurement.Name = "tabPageInternalMeasurement";
            this.tabPageInternalMeasurement.Size = new System.Drawing.Size(530, 473);
            this.tabPageInternalMeasurement.TabIndex = 10;
            this.tabPageInternalMeasurement.Text = "DI, AI ЭНКМ";
            this.tabPageInternalMeasurement.UseVisualStyleBackColor = true;
            // 
            // llDisableInternalTs2
            // 
            this.llDisableInternalTs2.AutoSize = true;
            this.llDisableInternalTs2.Location = new System.Drawing.Point(455, 37);
            this.llDisableInternalTs2.Name = "llDisableInternalTs2";
            this.llDisableInternalTs2.Size = new System.Drawing.Size(62, 13);
            this.llDisableInternalTs2.TabIndex = 32;
            this.llDisableInternalTs2.TabStop = true;
            this.llDisableInternalTs2.Text = "Отключить";
            this.llDisableInternalTs2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDisableInternalTs2_LinkClicked);
            // 
            // llDisableInternalTs3
            // 
            this.llDisableInternalTs3.AutoSize = true;
            this.llDisableInternalTs3.Location = new System.Drawing.Point(455, 61);
            this.llDisableInternalTs3.Name = "llDisableInternalTs3";
            this.llDisableInternalTs3.Size = new System.Drawing.Size(62, 13);
            this.llDisableInternalTs3.TabIndex = 31;
            this.llDisableInternalTs3.TabStop = true;
            this.llDisableInternalTs3.Text = "Отключить";
            this.llDisableInternalTs3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDisableInternalTs3_LinkClicked);
            // 
            // llDisableInternalTs4
            // 
            this.llDisableInternalTs4.AutoSize = true;
            this.llDisableInternalTs4.Location = new System.Drawing.Point(455, 85);
            this.llDisableInternalTs4.Name = "llDisableInternalTs4";
            this.llDisableInternalTs4.Size = new System.Drawing.Size(62, 13);
            this.llDisableInternalTs4.TabIndex = 30;
            this.llDisableInternalTs4.TabStop = true;
            this.llDisableInternalTs4.Text = "Отключить";
            this.llDisableInternalTs4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDisableInternalTs4_LinkClicked);
            // 
            // llDisableInternalTs1
            // 
            this.llDisableInternalTs1.AutoSize = true;
            this.llDisableInternalTs1.Location = new System.Drawing.Point(455, 13);
            this.llDisableInternalTs1.Name = "llDisableInternalTs1";
            this.llDisableInternalTs1.Size = new System.Drawing.Size(62, 13);
            this.llDisableInternalTs1.TabIndex = 29;
            this.llDisableInternalTs1.TabStop = true;
            this.llDisableInternalTs1.Text = "Отключить";
            this.llDisableInternalTs1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDisableInternalTs1_LinkClicked);
            // 
            // llDisableInternelCurrent2
            // 
            this.llDisableInternelCurrent2.AutoSize = true;
            this.llDisableInternelCurrent2.Location = new System.Drawing.Point(211, 60);
            this.llDisableInternelCurrent2.Name = "llDisableInternelCurrent2";
            this.llDisableInternelCurrent2.Size = new System.Drawing.Size(62, 13);
            this.llDisableInternelCurrent2.TabIndex = 28;
            this.llDisableInternelCurrent2.TabStop = true;
            this.llDisableInternelCurrent2.Text = "Отключить";
            this.llDisableInternelCurrent2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDisableInternelCurrent2_LinkClicked);
            // 
            // llDisableInternelCurrent1
            // 
            this.llDisableInternelCurrent1.AutoSize = true;
            this.llDisableInternelCurrent1.Location = new System.Drawing.Point(211, 13);
            this.llDisableInternelCurrent1.Name = "llDisableInternelCurrent1";
            this.llDisableInternelCurrent1.Size = new System.Drawing.Size(62, 13);
            this.llDisableInternelCurrent1.TabIndex = 27;
            this.llDisableInternelCurrent1.TabStop = true;
            this.llDisableInternelCurrent1.Text = "Отключить";
            this.llDisableInternelCurrent1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDisableInternelCurrent1_LinkClicked);
            // 
            // cmbInternalCurrentTi
            // 
            this.cmbInternalCurrentTi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInternalCurrentTi.Items.AddRange(new object[] {
            "11",
            "13",
            "35",
            "36"});
            this.cmbInternalCurrentTi.Location = new System.Drawing.Point(193, 225);
            this.cmbInternalCurrentTi.Name = "cmbInternalCurrentTi";
            this.cmbInternalCurrentTi.Size = new System.Drawing.Size(68, 21);
            this.cmbInternalCurrentTi.TabIndex = 26;
            // 
            // lblInternalCurrentTi
            // 
            this.lblInternalCurrentTi.AutoSize = true;
            this.lblInternalCurrentTi.Location = new System.Drawing.Point(4, 228);
            this.lblInternalCurrentTi.Name = "lblInternalCurrentTi";
            this.lblInternalCurrentTi.Size = new System.Drawing.Size(149, 13);
            this.lblInternalCurrentTi.TabIndex = 25;
            this.lblInternalCurrentTi.Text = "Тип блока передачи данных";
            // 
            // nudInternalRetransmitTimeTI
            // 
            this.nudInternalRetransmitTimeTI.Location = new System.Drawing.Point(193, 200);
            this.nudInternalRetransmitTimeTI.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalRetransmitTimeTI.Name = "nudInternalRetransmitTimeTI";
            this.nudInternalRetransmitTimeTI.Size = new System.Drawing.Size(68, 20);
            this.nudInternalRetransmitTimeTI.TabIndex = 24;
            // 
            // lblInternalRetransmitTimeTI
            // 
            this.lblInternalRetransmitTimeTI.AutoSize = true;
            this.lblInternalRetransmitTimeTI.Location = new System.Drawing.Point(4, 202);
            this.lblInternalRetransmitTimeTI.Name = "lblInternalRetransmitTimeTI";
            this.lblInternalRetransmitTimeTI.Size = new System.Drawing.Size(183, 13);
            this.lblInternalRetransmitTimeTI.TabIndex = 23;
            this.lblInternalRetransmitTimeTI.Text = "Время повторной передачи AI, сек";
            // 
            // nudInternalRetransmitTimeTS
            // 
            this.nudInternalRetransmitTimeTS.Location = new System.Drawing.Point(193, 176);
            this.nudInternalRetransmitTimeTS.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalRetransmitTimeTS.Name = "nudInternalRetransmitTimeTS";
            this.nudInternalRetransmitTimeTS.Size = new System.Drawing.Size(68, 20);
            this.nudInternalRetransmitTimeTS.TabIndex = 22;
            // 
            // lblInternalRetransmitTimeTS
            // 
            this.lblInternalRetransmitTimeTS.AutoSize = true;
            this.lblInternalRetransmitTimeTS.Location = new System.Drawing.Point(4, 178);
            this.lblInternalRetransmitTimeTS.Name = "lblInternalRetransmitTimeTS";
            this.lblInternalRetransmitTimeTS.Size = new System.Drawing.Size(184, 13);
            this.lblInternalRetransmitTimeTS.TabIndex = 21;
            this.lblInternalRetransmitTimeTS.Text = "Время повторной передачи DI, сек";
            // 
            // nudInternalRelativeDelta
            // 
            this.nudInternalRelativeDelta.Location = new System.Drawing.Point(130, 130);
            this.nudInternalRelativeDelta.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalRelativeDelta.Name = "nudInternalRelativeDelta";
            this.nudInternalRelativeDelta.Size = new System.Drawing.Size(68, 20);
            this.nudInternalRelativeDelta.TabIndex = 20;
            // 
            // lblInternalRelativeDelta
            // 
            this.lblInternalRelativeDelta.AutoSize = true;
            this.lblInternalRelativeDelta.Location = new System.Drawing.Point(4, 131);
            this.lblInternalRelativeDelta.Name = "lblInternalRelativeDelta";
            this.lblInternalRelativeDelta.Size = new System.Drawing.Size(125, 13);
            this.lblInternalRelativeDelta.TabIndex = 19;
            this.lblInternalRelativeDelta.Text = "Относит. изменение, %";
            // 
            // nudInternalAbsoluteDelta
            // 
            this.nudInternalAbsoluteDelta.Location = new System.Drawing.Point(130, 107);
            this.nudInternalAbsoluteDelta.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalAbsoluteDelta.Name = "nudInternalAbsoluteDelta";
            this.nudInternalAbsoluteDelta.Size = new System.Drawing.Size(68, 20);
            this.nudInternalAbsoluteDelta.TabIndex = 18;
            // 
            // lblInternalAbsoluteDelta
            // 
            this.lblInternalAbsoluteDelta.AutoSize = true;
            this.lblInternalAbsoluteDelta.Location = new System.Drawing.Point(4, 109);
            this.lblInternalAbsoluteDelta.Name = "lblInternalAbsoluteDelta";
            this.lblInternalAbsoluteDelta.Size = new System.Drawing.Size(127, 13);
            this.lblInternalAbsoluteDelta.TabIndex = 17;
            this.lblInternalAbsoluteDelta.Text = "Абсол. изменение, мкА";
            // 
            // lblInternalCoeffCurrent2
            // 
            this.lblInternalCoeffCurrent2.AutoSize = true;
            this.lblInternalCoeffCurrent2.Location = new System.Drawing.Point(4, 84);
            this.lblInternalCoeffCurrent2.Name = "lblInternalCoeffCurrent2";
            this.lblInternalCoeffCurrent2.Size = new System.Drawing.Size(124, 13);
            this.lblInternalCoeffCurrent2.TabIndex = 16;
            this.lblInternalCoeffCurrent2.Text = "Масштабный коэф. AI2";
            // 
            // nudInternalCoeffCurrent2
            // 
            this.nudInternalCoeffCurrent2.DecimalPlaces = 3;
            this.nudInternalCoeffCurrent2.Location = new System.Drawing.Point(130, 81);
            this.nudInternalCoeffCurrent2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalCoeffCurrent2.Name = "nudInternalCoeffCurrent2";
            this.nudInternalCoeffCurrent2.Size = new System.Drawing.Size(68, 20);
            this.nudInternalCoeffCurrent2.TabIndex = 15;
            this.nudInternalCoeffCurrent2.ValueChanged += new System.EventHandler(this.nudInternalCoeffCurrent2_ValueChanged);
            // 
            // nudInternalCoeffCurrent1
            // 
            this.nudInternalCoeffCurrent1.DecimalPlaces = 3;
            this.nudInternalCoeffCurrent1.Location = new System.Drawing.Point(130, 35);
            this.nudInternalCoeffCurrent1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalCoeffCurrent1.Name = "nudInternalCoeffCurrent1";
            this.nudInternalCoeffCurrent1.Size = new System.Drawing.Size(68, 20);
            this.nudInternalCoeffCurrent1.TabIndex = 13;
            this.nudInternalCoeffCurrent1.ValueChanged += new System.EventHandler(this.nudInternalCoeffCurrent1_ValueChanged);
            // 
            // lblInternalCoeffCurrent1
            // 
            this.lblInternalCoeffCurrent1.AutoSize = true;
            this.lblInternalCoeffCurrent1.Location = new System.Drawing.Point(4, 37);
            this.lblInternalCoeffCurrent1.Name = "lblInternalCoeffCurrent1";
            this.lblInternalCoeffCurrent1.Size = new System.Drawing.Size(124, 13);
            this.lblInternalCoeffCurrent1.TabIndex = 12;
            this.lblInternalCoeffCurrent1.Text = "Масштабный коэф. AI1";
            // 
            // nudInternalAddressCurrent2
            // 
            this.nudInternalAddressCurrent2.Location = new System.Drawing.Point(130, 58);
            this.nudInternalAddressCurrent2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalAddressCurrent2.Name = "nudInternalAddressCurrent2";
            this.nudInternalAddressCurrent2.Size = new System.Drawing.Size(68, 20);
            this.nudInternalAddressCurrent2.TabIndex = 11;
            this.nudInternalAddressCurrent2.ValueChanged += new System.EventHandler(this.nudInternalAddressCurrent2_ValueChanged);
            // 
            // lblInternalAddressCurrent2
            // 
            this.lblInternalAddressCurrent2.AutoSize = true;
            this.lblInternalAddressCurrent2.Location = new System.Drawing.Point(71, 60);
            this.lblInternalAddressCurrent2.Name = "lblInternalAddressCurrent2";
            this.lblInternalAddressCurrent2.Size = new System.Drawing.Size(57, 13);
            this.lblInternalAddressCurrent2.TabIndex = 10;
            this.lblInternalAddressCurrent2.Text = "Адрес AI2";
            // 
            // nudInternalAddressCurrent1
            // 
            this.nudInternalAddressCurrent1.Location = new System.Drawing.Point(130, 11);
            this.nudInternalAddressCurrent1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalAddressCurrent1.Name = "nudInternalAddressCurrent1";
            this.nudInternalAddressCurrent1.Size = new System.Drawing.Size(68, 20);
            this.nudInternalAddressCurrent1.TabIndex = 9;
            this.nudInternalAddressCurrent1.ValueChanged += new System.EventHandler(this.nudInternalAddressCurrent1_ValueChanged);
            // 
            // lblInternalAddressCurrent1
            // 
            this.lblInternalAddressCurrent1.AutoSize = true;
            this.lblInternalAddressCurrent1.Location = new System.Drawing.Point(71, 14);
            this.lblInternalAddressCurrent1.Name = "lblInternalAddressCurrent1";
            this.lblInternalAddressCurrent1.Size = new System.Drawing.Size(57, 13);
            this.lblInternalAddressCurrent1.TabIndex = 8;
            this.lblInternalAddressCurrent1.Text = "Адрес AI1";
            // 
            // nudInternalAddressTs4
            // 
            this.nudInternalAddressTs4.Location = new System.Drawing.Point(378, 84);
            this.nudInternalAddressTs4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalAddressTs4.Name = "nudInternalAddressTs4";
            this.nudInternalAddressTs4.Size = new System.Drawing.Size(68, 20);
            this.nudInternalAddressTs4.TabIndex = 7;
            this.nudInternalAddressTs4.ValueChanged += new System.EventHandler(this.nudInternalAddressTs4_ValueChanged);
            // 
            // lblInternalAddressTs4
            // 
            this.lblInternalAddressTs4.AutoSize = true;
            this.lblInternalAddressTs4.Location = new System.Drawing.Point(312, 87);
            this.lblInternalAddressTs4.Name = "lblInternalAddressTs4";
            this.lblInternalAddressTs4.Size = new System.Drawing.Size(58, 13);
            this.lblInternalAddressTs4.TabIndex = 6;
            this.lblInternalAddressTs4.Text = "Адрес DI4";
            // 
            // nudInternalAddressTs3
            // 
            this.nudInternalAddressTs3.Location = new System.Drawing.Point(378, 60);
            this.nudInternalAddressTs3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalAddressTs3.Name = "nudInternalAddressTs3";
            this.nudInternalAddressTs3.Size = new System.Drawing.Size(68, 20);
            this.nudInternalAddressTs3.TabIndex = 5;
            this.nudInternalAddressTs3.ValueChanged += new System.EventHandler(this.nudInternalAddressTs3_ValueChanged);
            // 
            // lblInternalAddressTs3
            // 
            this.lblInternalAddressTs3.AutoSize = true;
            this.lblInternalAddressTs3.Location = new System.Drawing.Point(312, 63);
            this.lblInternalAddressTs3.Name = "lblInternalAddressTs3";
            this.lblInternalAddressTs3.Size = new System.Drawing.Size(58, 13);
            this.lblInternalAddressTs3.TabIndex = 4;
            this.lblInternalAddressTs3.Text = "Адрес DI3";
            // 
            // nudInternalAddressTs2
            // 
            this.nudInternalAddressTs2.Location = new System.Drawing.Point(378, 36);
            this.nudInternalAddressTs2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalAddressTs2.Name = "nudInternalAddressTs2";
            this.nudInternalAddressTs2.Size = new System.Drawing.Size(68, 20);
            this.nudInternalAddressTs2.TabIndex = 3;
            this.nudInternalAddressTs2.ValueChanged += new System.EventHandler(this.nudInternalAddressTs2_ValueChanged);
            // 
            // lblInternalAddressTs2
            // 
            this.lblInternalAddressTs2.AutoSize = true;
            this.lblInternalAddressTs2.Location = new System.Drawing.Point(312, 39);
            this.lblInternalAddressTs2.Name = "lblInternalAddressTs2";
            this.lblInternalAddressTs2.Size = new System.Drawing.Size(58, 13);
            this.lblInternalAddressTs2.TabIndex = 2;
            this.lblInternalAddressTs2.Text = "Адрес DI2";
            // 
            // nudInternalAddressTs1
            // 
            this.nudInternalAddressTs1.Location = new System.Drawing.Point(378, 12);
            this.nudInternalAddressTs1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudInternalAddressTs1.Name = "nudInternalAddressTs1";
            this.nudInternalAddressTs1.Size = new System.Drawing.Size(68, 20);
            this.nudInternalAddressTs1.TabIndex = 1;
            this.nudInternalAddressTs1.ValueChanged += new System.EventHandler(this.nudInternalAddressTs1_ValueChanged);
            // 
            // lblInternalAddressTs1
            // 
            this.lblInternalAddressTs1.AutoSize = true;
            this.lblInternalAddressTs1.Location = new System.Drawing.Point(312, 15);
            this.lblInternalAddressTs1.Name = "lblInternalAddressTs1";
            this.lblInternalAddressTs1.Size = new System.Drawing.Size(58, 13);
            this.lblInternalAddressTs1.TabIndex = 0;
            this.lblInternalAddressTs1.Text = "Адрес DI1";
            // 
            // panelPort
            // 
            this.panelPort.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPort.BackColor = System.Drawing.Color.White;
            this.panelPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPort.Controls.Add(this.gbPortPolling);
            this.panelPort.Controls.Add(this.btnDeviceDown);
            this.panelPort.Controls.Add(this.btnDeviceUp);
            this.panelPort.Controls.Add(this.dgvListDeviceInPort);
            this.panelPort.Controls.Add(this.tabControlPortEnkm2);
            this.panelPort.Location = new System.Drawing.Point(253, 66);
            this.panelPort.Name = "panelPort";
            this.panelPort.Size = new System.Drawing.Size(543, 500);
            this.panelPort.TabIndex = 35;
            // 
            // gbPortPolling
            // 
            this.gbPortPolling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPortPolling.Controls.Add(this.chbPortSynh);
            this.gbPortPolling.Controls.Add(this.chbPortDisablePolling);
            this.gbPortPolling.Enabled = false;
            this.gbPortPolling.Location = new System.Drawing.Point(289, 24);
            this.gbPortPolling.Name = "gbPortPolling";
            this.gbPortPolling.Size = new System.Drawing.Size(244, 53);
            this.gbPortPolling.TabIndex = 8;
            this.gbPortPolling.TabStop = false;
            this.gbPortPolling.Text = "Настройки опроса и синхронизации";
            // 
            // chbPortSynh
            // 
            this.chbPortSynh.AutoSize = true;
            this.chbPortSynh.Location = new System.Drawing.Point(19, 33);
            this.chbPortSynh.Name = "chbPortSynh";
            this.chbPortSynh.Size = new System.Drawing.Size(168, 17);
            this.chbPortSynh.TabIndex = 1;
            this.chbPortSynh.Text = "Отключение синхронизации";
            this.chbPortSynh.UseVisualStyleBackColor = true;
            // 
            // chbPortDisablePolling
            // 
            this.chbPortDisablePolling.AutoSize = true;
            this.chbPortDisablePolling.Location = new System.Drawing.Point(19, 15);
            this.chbPortDisablePolling.Name = "chbPortDisablePolling";
            this.chbPortDisablePolling.Size = new System.Drawing.Size(187, 17);
            this.chbPortDisablePolling.TabIndex = 0;
            this.chbPortDisablePolling.Text = "Отключение опроса устройства";
            this.chbPortDisablePolling.UseVisualStyleBackColor = true;
            // 
            // btnDeviceDown
            // 
            this.btnDeviceDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeviceDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceDown.Image")));
            this.btnDeviceDown.Location = new System.Drawing.Point(511, 1);
            this.btnDeviceDown.Name = "btnDeviceDown";
            this.btnDeviceDown.Size = new System.Drawing.Size(22, 23);
            this.btnDeviceDown.TabIndex = 7;
            this.btnDeviceDown.UseVisualStyleBackColor = true;
            this.btnDeviceDown.Click += new System.EventHandler(this.btnDeviceDown_Click);
            // 
            // btnDeviceUp
            // 
            this.btnDeviceUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeviceUp.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceUp.Image")));
            this.btnDeviceUp.Location = new System.Drawing.Point(483, 1);
            this.btnDeviceUp.Name = "btnDeviceUp";
            this.btnDeviceUp.Size = new System.Drawing.Size(22, 23);
            this.btnDeviceUp.TabIndex = 6;
            this.btnDeviceUp.UseVisualStyleBackColor = true;
        }
    }
}
