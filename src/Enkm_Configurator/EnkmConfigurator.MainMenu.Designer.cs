namespace Enkm_Configurator
{
    partial class EnkmConfigurator
    {
        private System.Windows.Forms.GroupBox gbChan101Command;
        private System.Windows.Forms.Label lblChanAmountGroupFor101Command;
        private System.Windows.Forms.NumericUpDown nudChanAmountGroupFor101Command;
        private System.Windows.Forms.CheckedListBox chListBoxChan101Command;
        private System.Windows.Forms.Label lblChanListGroupFor101Command;
        private System.Windows.Forms.ComboBox cmbChanListGroupFor101Command;
        private System.Windows.Forms.GroupBox gbChan100Command;
        private System.Windows.Forms.Label lblChanAmountGroupFor100Command;
        private System.Windows.Forms.NumericUpDown nudChanAmountGroupFor100Command;
        private System.Windows.Forms.Label lblChanListGroupFor100Command;
        private System.Windows.Forms.CheckedListBox chListBoxChan100Command;
        private System.Windows.Forms.ComboBox cmbChanListGroupFor100Command;
        private System.Windows.Forms.Panel panelChanCommon;
        private System.Windows.Forms.GroupBox gbChanExportSettings;
        private System.Windows.Forms.ComboBox cmbEnkmListChannels;
        private System.Windows.Forms.ComboBox cmbChanListChannels;
        private System.Windows.Forms.Button btnChanSelectConfig;
        private System.Windows.Forms.Panel panelChanTable;
        private System.Windows.Forms.DataGridView dgvChanTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgChanTableTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgChanTableShift;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgChanTableAperturaAbs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgChanTableAperturaOtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgChanTableMaxPredel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgChanTableMinPedel;
        private System.Windows.Forms.Panel panelChanSetting;
        private System.Windows.Forms.GroupBox gbChanSettingInfo3;
        private System.Windows.Forms.Label lblChanSettingInfo3_30;
        private System.Windows.Forms.Label lblChanSettingInfo3_2;
        private System.Windows.Forms.Label lblChanSettingInfo3_1;
        private System.Windows.Forms.GroupBox gbChanSettingInfo1;
        private System.Windows.Forms.Label lblChanSettingInfo2_36;
        private System.Windows.Forms.Label lblChanSettingInfo2_14;
        private System.Windows.Forms.Label lblChanSettingInfo2_13;
        private System.Windows.Forms.Label lblChanSettingInfo2_35;
        private System.Windows.Forms.Label lblChanSettingInfo2_12;
        private System.Windows.Forms.Label lblChanSettingInfo2_144;
        private System.Windows.Forms.Label lblChanSettingInfo2_11;
        private System.Windows.Forms.GroupBox gbChanSettingInfo2;
        private System.Windows.Forms.Label lblChanSettingInfo2_37;
        private System.Windows.Forms.Label lblChanSettingInfo2_15;
        private System.Windows.Forms.Label lblChanSettingInfo2_16;
        private System.Windows.Forms.Button btnChanSettingForAll;
        private System.Windows.Forms.GroupBox gbChanSettingInfo4;
        private System.Windows.Forms.Label lblChanSettingInfo4_32;
        private System.Windows.Forms.Label lblChanSettingInfo4_6;
        private System.Windows.Forms.Label lblChanSettingInfo4_5;
        private System.Windows.Forms.DataGridView dgvChanSettingOneType;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgChanSettingCommand;
        private System.Windows.Forms.TextBox tbChanSettingDopInf2;
        private System.Windows.Forms.TextBox tbChanSettingDopInf1;
        private System.Windows.Forms.DataGridView dgvChanSetting;
        private System.Windows.Forms.ContextMenuStrip cmsContextMenuInDeviceList;
        private System.Windows.Forms.ToolStripMenuItem cmsiSetSettingsDevice;
        private System.Windows.Forms.ToolStripMenuItem cmsiAddDevice;
        private System.Windows.Forms.ToolStripMenuItem cmsiDeleteDevice;
        private System.Windows.Forms.ToolStripMenuItem cmsiTransferDevice;
        private System.Windows.Forms.Panel panelFlasher;
        private System.Windows.Forms.GroupBox gbFlasher;
        private System.Windows.Forms.GroupBox gbTcpClient;
        private System.Windows.Forms.Button btnTcpClientDisconnect;
        private System.Windows.Forms.Button btnTcpClientConnect;
        private System.Windows.Forms.Label lblTcpAddress;
        private System.Windows.Forms.TextBox tbTcpAddress;
        private System.Windows.Forms.Label lblTcpClientPort;
        private System.Windows.Forms.NumericUpDown nudTcpClientPort;
        private System.Windows.Forms.GroupBox gbCOM;
        private System.Windows.Forms.Button btnRefreshComPort;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.Button btnDisconnectCSD;
        private System.Windows.Forms.Button btnConnectCSD;
        private System.Windows.Forms.NumericUpDown nudRingNumber;
        private System.Windows.Forms.Label lblRingNumber;
        private System.Windows.Forms.ComboBox cmbComPort;
        private System.Windows.Forms.Label lblCOM;
        private System.Windows.Forms.ComboBox cmbComPortSpeed;
        private System.Windows.Forms.Label lblBaudrateComPort;

        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnkmConfigurator));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbChan101Command.Text = "101 Команда";
            this.lblChanAmountGroupFor101Command.AutoSize = true;
            this.lblChanAmountGroupFor101Command.Location = new System.Drawing.Point(11, 16);
            this.lblChanAmountGroupFor101Command.Name = "lblChanAmountGroupFor101Command";
            this.lblChanAmountGroupFor101Command.Size = new System.Drawing.Size(126, 26);
            this.lblChanAmountGroupFor101Command.TabIndex = 15;
            this.lblChanAmountGroupFor101Command.Text = "Количество описанных\r\nгрупп для 101 команды";
            this.nudChanAmountGroupFor101Command.Location = new System.Drawing.Point(148, 19);
            this.nudChanAmountGroupFor101Command.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.nudChanAmountGroupFor101Command.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudChanAmountGroupFor101Command.Name = "nudChanAmountGroupFor101Command";
            this.nudChanAmountGroupFor101Command.Size = new System.Drawing.Size(38, 20);
            this.nudChanAmountGroupFor101Command.TabIndex = 17;
            this.nudChanAmountGroupFor101Command.Value = new decimal(new int[] {5, 0, 0, 0});
            this.nudChanAmountGroupFor101Command.ValueChanged += new System.EventHandler(this.nudChanAmountGroupFor101Command_ValueChanged);
            this.chListBoxChan101Command.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.chListBoxChan101Command.CheckOnClick = true;
            this.chListBoxChan101Command.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chListBoxChan101Command.FormattingEnabled = true;
            this.chListBoxChan101Command.Location = new System.Drawing.Point(8, 86);
            this.chListBoxChan101Command.MultiColumn = true;
            this.chListBoxChan101Command.Name = "chListBoxChan101Command";
            this.chListBoxChan101Command.Size = new System.Drawing.Size(250, 394);
            this.chListBoxChan101Command.TabIndex = 14;
            this.chListBoxChan101Command.SelectedIndexChanged += new System.EventHandler(this.chListBoxChan101Command_SelectedIndexChanged);
            this.lblChanListGroupFor101Command.AutoSize = true;
            this.lblChanListGroupFor101Command.Location = new System.Drawing.Point(11, 52);
            this.lblChanListGroupFor101Command.Name = "lblChanListGroupFor101Command";
            this.lblChanListGroupFor101Command.Size = new System.Drawing.Size(126, 26);
            this.lblChanListGroupFor101Command.TabIndex = 19;
            this.lblChanListGroupFor101Command.Text = "Настройка параметров\r\nдля группы";
            this.cmbChanListGroupFor101Command.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanListGroupFor101Command.FormattingEnabled = true;
            this.cmbChanListGroupFor101Command.Items.AddRange(new object[] {"Группа 5"});
            this.cmbChanListGroupFor101Command.Location = new System.Drawing.Point(143, 57);
            this.cmbChanListGroupFor101Command.Name = "cmbChanListGroupFor101Command";
            this.cmbChanListGroupFor101Command.Size = new System.Drawing.Size(115, 21);
            this.cmbChanListGroupFor101Command.TabIndex = 22;
            this.cmbChanListGroupFor101Command.SelectedValueChanged += new System.EventHandler(this.cmbChanListGroupFor101Command_SelectedValueChanged);
            this.cmbChanListGroupFor101Command.Click += new System.EventHandler(this.cmbChanListGroupFor101Command_Click);
            this.gbChan100Command.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom))));
            this.gbChan100Command.Controls.Add(this.lblChanAmountGroupFor100Command);
            this.gbChan100Command.Controls.Add(this.nudChanAmountGroupFor100Command);
            this.gbChan100Command.Controls.Add(this.lblChanListGroupFor100Command);
            this.gbChan100Command.Controls.Add(this.chListBoxChan100Command);
            this.gbChan100Command.Controls.Add(this.cmbChanListGroupFor100Command);
            this.gbChan100Command.Location = new System.Drawing.Point(4, 0);
            this.gbChan100Command.Name = "gbChan100Command";
            this.gbChan100Command.Size = new System.Drawing.Size(265, 493);
            this.gbChan100Command.TabIndex = 31;
            this.gbChan100Command.TabStop = false;
            this.gbChan100Command.Text = "100 Команда";
            this.lblChanAmountGroupFor100Command.AutoSize = true;
            this.lblChanAmountGroupFor100Command.Location = new System.Drawing.Point(11, 16);
            this.lblChanAmountGroupFor100Command.Name = "lblChanAmountGroupFor100Command";
            this.lblChanAmountGroupFor100Command.Size = new System.Drawing.Size(126, 26);
            this.lblChanAmountGroupFor100Command.TabIndex = 15;
            this.lblChanAmountGroupFor100Command.Text = "Количество описанных\r\nгрупп для 100 команды";
            this.nudChanAmountGroupFor100Command.Location = new System.Drawing.Point(148, 19);
            this.nudChanAmountGroupFor100Command.Maximum = new decimal(new int[] {16, 0, 0, 0});
            this.nudChanAmountGroupFor100Command.Name = "nudChanAmountGroupFor100Command";
            this.nudChanAmountGroupFor100Command.Size = new System.Drawing.Size(38, 20);
            this.nudChanAmountGroupFor100Command.TabIndex = 17;
            this.nudChanAmountGroupFor100Command.Value = new decimal(new int[] {8, 0, 0, 0});
            this.nudChanAmountGroupFor100Command.ValueChanged += new System.EventHandler(this.nudChanAmountGroupFor100Command_ValueChanged);
            this.lblChanListGroupFor100Command.AutoSize = true;
            this.lblChanListGroupFor100Command.Location = new System.Drawing.Point(11, 52);
            this.lblChanListGroupFor100Command.Name = "lblChanListGroupFor100Command";
            this.lblChanListGroupFor100Command.Size = new System.Drawing.Size(126, 26);
            this.lblChanListGroupFor100Command.TabIndex = 19;
            this.lblChanListGroupFor100Command.Text = "Настройка параметров\r\nдля группы";
            this.chListBoxChan100Command.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.chListBoxChan100Command.CheckOnClick = true;
            this.chListBoxChan100Command.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chListBoxChan100Command.FormattingEnabled = true;
            this.chListBoxChan100Command.HorizontalScrollbar = true;
            this.chListBoxChan100Command.Location = new System.Drawing.Point(8, 86);
            this.chListBoxChan100Command.MultiColumn = true;
            this.chListBoxChan100Command.Name = "chListBoxChan100Command";
            this.chListBoxChan100Command.Size = new System.Drawing.Size(250, 394);
            this.chListBoxChan100Command.TabIndex = 13;
            this.chListBoxChan100Command.SelectedIndexChanged += new System.EventHandler(this.chListBoxChan100Command_SelectedIndexChanged);
            this.cmbChanListGroupFor100Command.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanListGroupFor100Command.FormattingEnabled = true;
            this.cmbChanListGroupFor100Command.Items.AddRange(new object[] {"Общий запрос"});
            this.cmbChanListGroupFor100Command.Location = new System.Drawing.Point(143, 56);
            this.cmbChanListGroupFor100Command.Name = "cmbChanListGroupFor100Command";
            this.cmbChanListGroupFor100Command.Size = new System.Drawing.Size(115, 21);
            this.cmbChanListGroupFor100Command.TabIndex = 22;
            this.cmbChanListGroupFor100Command.SelectedValueChanged += new System.EventHandler(this.cmbChanListGroupFor100Command_SelectedValueChanged);
            this.cmbChanListGroupFor100Command.Click += new System.EventHandler(this.cmbChanListGroupFor100Command_Click);
            this.panelChanCommon.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChanCommon.BackColor = System.Drawing.Color.White;
            this.panelChanCommon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChanCommon.Controls.Add(this.gbChanExportSettings);
            this.panelChanCommon.Location = new System.Drawing.Point(253, 66);
            this.panelChanCommon.Name = "panelChanCommon";
            this.panelChanCommon.Size = new System.Drawing.Size(543, 500);
            this.panelChanCommon.TabIndex = 35;
            this.panelChanCommon.Visible = false;
            this.gbChanExportSettings.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom
                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChanExportSettings.Controls.Add(this.cmbEnkmListChannels);
            this.gbChanExportSettings.Controls.Add(this.cmbChanListChannels);
            this.gbChanExportSettings.Controls.Add(this.btnChanSelectConfig);
            this.gbChanExportSettings.Location = new System.Drawing.Point(2, 445);
            this.gbChanExportSettings.Name = "gbChanExportSettings";
            this.gbChanExportSettings.Size = new System.Drawing.Size(534, 46);
            this.gbChanExportSettings.TabIndex = 5;
            this.gbChanExportSettings.TabStop = false;
            this.gbChanExportSettings.Text = "Настройки";
            this.cmbEnkmListChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnkmListChannels.FormattingEnabled = true;
            this.cmbEnkmListChannels.Location = new System.Drawing.Point(198, 19);
            this.cmbEnkmListChannels.Name = "cmbEnkmListChannels";
            this.cmbEnkmListChannels.Size = new System.Drawing.Size(225, 21);
            this.cmbEnkmListChannels.TabIndex = 3;
            this.cmbEnkmListChannels.SelectedIndexChanged += new System.EventHandler(this.cmbEnkmListChannels_SelectedIndexChanged);
            this.cmbChanListChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanListChannels.FormattingEnabled = true;
            this.cmbChanListChannels.Location = new System.Drawing.Point(442, 19);
            this.cmbChanListChannels.Name = "cmbChanListChannels";
            this.cmbChanListChannels.Size = new System.Drawing.Size(88, 21);
            this.cmbChanListChannels.TabIndex = 2;
            this.btnChanSelectConfig.Location = new System.Drawing.Point(6, 18);
            this.btnChanSelectConfig.Name = "btnChanSelectConfig";
            this.btnChanSelectConfig.Size = new System.Drawing.Size(181, 23);
            this.btnChanSelectConfig.TabIndex = 0;
            this.btnChanSelectConfig.Text = "Выбрать конфигурацию";
            this.btnChanSelectConfig.UseVisualStyleBackColor = true;
            this.btnChanSelectConfig.Click += new System.EventHandler(this.btnChanSelectConfig_Click);
            this.panelChanTable.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChanTable.BackColor = System.Drawing.Color.White;
            this.panelChanTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChanTable.Controls.Add(this.dgvChanTable);
            this.panelChanTable.Location = new System.Drawing.Point(253, 66);
            this.panelChanTable.Name = "panelChanTable";
            this.panelChanTable.Size = new System.Drawing.Size(543, 500);
            this.panelChanTable.TabIndex = 23;
            this.dgvChanTable.AllowUserToAddRows = false;
            this.dgvChanTable.AllowUserToDeleteRows = false;
            this.dgvChanTable.AllowUserToResizeColumns = false;
            this.dgvChanTable.AllowUserToResizeRows = false;
            this.dgvChanTable.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                   | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right))));
            this.dgvChanTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChanTable.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChanTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChanTable.ColumnHeadersHeight = 34;
            this.dgvChanTable.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChanTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.dgChanTableTime, this.dgChanTableShift, this.dgChanTableAperturaAbs, this.dgChanTableAperturaOtn,
                this.dgChanTableMaxPredel, this.dgChanTableMinPedel
            });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChanTable.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChanTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChanTable.Location = new System.Drawing.Point(3, 3);
            this.dgvChanTable.MultiSelect = false;
            this.dgvChanTable.Name = "dgvChanTable";
            this.dgvChanTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgvChanTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChanTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChanTable.RowHeadersWidth = 130;
            this.dgvChanTable.RowHeadersWidthSizeMode =
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvChanTable.RowTemplate.Height = 15;
            this.dgvChanTable.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChanTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvChanTable.Size = new System.Drawing.Size(534, 488);
            this.dgvChanTable.TabIndex = 1;
            this.dgvChanTable.Tag = "dgvChanTable";
            this.dgvChanTable.CellMouseDown +=
                new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvChanTable_CellMouseDown);
            this.dgChanTableTime.FillWeight = 65F;
            this.dgChanTableTime.HeaderText = "Время, мин";
            this.dgChanTableTime.Name = "dgChanTableTime";
            this.dgChanTableTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanTableTime.ToolTipText = "Время, мин";
            this.dgChanTableShift.FillWeight = 46F;
            this.dgChanTableShift.HeaderText = "Сдвиг время ";
            this.dgChanTableShift.Name = "dgChanTableShift";
            this.dgChanTableShift.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanTableShift.ToolTipText = "Сдвиг время ";
            this.dgChanTableAperturaAbs.FillWeight = 72F;
            this.dgChanTableAperturaAbs.HeaderText = "Апертура абс. ";
            this.dgChanTableAperturaAbs.Name = "dgChanTableAperturaAbs";
            this.dgChanTableAperturaAbs.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanTableAperturaAbs.ToolTipText =
                "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            this.dgChanTableAperturaOtn.FillWeight = 72F;
            this.dgChanTableAperturaOtn.HeaderText = "Апертура отн., %";
            this.dgChanTableAperturaOtn.Name = "dgChanTableAperturaOtn";
            this.dgChanTableAperturaOtn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanTableAperturaOtn.ToolTipText = "Апертура относительная (проценты)";
            this.dgChanTableMaxPredel.FillWeight = 72F;
            this.dgChanTableMaxPredel.HeaderText = "Макс. предел";
            this.dgChanTableMaxPredel.Name = "dgChanTableMaxPredel";
            this.dgChanTableMaxPredel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanTableMaxPredel.ToolTipText = "Макс. предел";
            this.dgChanTableMinPedel.FillWeight = 72F;
            this.dgChanTableMinPedel.HeaderText = "Мин. предел";
            this.dgChanTableMinPedel.Name = "dgChanTableMinPedel";
            this.dgChanTableMinPedel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanTableMinPedel.ToolTipText = "Мин. предел";
            this.panelChanSetting.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChanSetting.BackColor = System.Drawing.Color.White;
            this.panelChanSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChanSetting.Controls.Add(this.gbChanSettingInfo3);
            this.panelChanSetting.Controls.Add(this.gbChanSettingInfo1);
            this.panelChanSetting.Controls.Add(this.gbChanSettingInfo2);
            this.panelChanSetting.Controls.Add(this.btnChanSettingForAll);
            this.panelChanSetting.Controls.Add(this.gbChanSettingInfo4);
            this.panelChanSetting.Controls.Add(this.dgvChanSettingOneType);
            this.panelChanSetting.Controls.Add(this.tbChanSettingDopInf2);
            this.panelChanSetting.Controls.Add(this.tbChanSettingDopInf1);
            this.panelChanSetting.Controls.Add(this.dgvChanSetting);
            this.panelChanSetting.Location = new System.Drawing.Point(253, 66);
            this.panelChanSetting.Name = "panelChanSetting";
            this.panelChanSetting.Size = new System.Drawing.Size(543, 500);
            this.panelChanSetting.TabIndex = 2;
            this.gbChanSettingInfo3.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChanSettingInfo3.Controls.Add(this.lblChanSettingInfo3_30);
            this.gbChanSettingInfo3.Controls.Add(this.lblChanSettingInfo3_2);
            this.gbChanSettingInfo3.Controls.Add(this.lblChanSettingInfo3_1);
            this.gbChanSettingInfo3.Location = new System.Drawing.Point(6, 216);
            this.gbChanSettingInfo3.Name = "gbChanSettingInfo3";
            this.gbChanSettingInfo3.Size = new System.Drawing.Size(334, 99);
            this.gbChanSettingInfo3.TabIndex = 30;
            this.gbChanSettingInfo3.TabStop = false;
            this.gbChanSettingInfo3.Text = "ТС";
            this.gbChanSettingInfo3.Visible = false;
            this.lblChanSettingInfo3_30.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo3_30.AutoSize = true;
            this.lblChanSettingInfo3_30.Location = new System.Drawing.Point(6, 68);
            this.lblChanSettingInfo3_30.Name = "lblChanSettingInfo3_30";
            this.lblChanSettingInfo3_30.Size = new System.Drawing.Size(173, 13);
            this.lblChanSettingInfo3_30.TabIndex = 2;
            this.lblChanSettingInfo3_30.Text = "30 - ТС с меткой времени 7 байт";
            this.lblChanSettingInfo3_2.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo3_2.AutoSize = true;
            this.lblChanSettingInfo3_2.Location = new System.Drawing.Point(6, 46);
            this.lblChanSettingInfo3_2.Name = "lblChanSettingInfo3_2";
            this.lblChanSettingInfo3_2.Size = new System.Drawing.Size(173, 13);
            this.lblChanSettingInfo3_2.TabIndex = 1;
            this.lblChanSettingInfo3_2.Text = "2 - ТС с меткой времени 3 байта";
            this.lblChanSettingInfo3_1.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo3_1.AutoSize = true;
            this.lblChanSettingInfo3_1.Location = new System.Drawing.Point(6, 21);
            this.lblChanSettingInfo3_1.Name = "lblChanSettingInfo3_1";
            this.lblChanSettingInfo3_1.Size = new System.Drawing.Size(138, 13);
            this.lblChanSettingInfo3_1.TabIndex = 0;
            this.lblChanSettingInfo3_1.Text = "1 - ТС без метки времени";
            this.gbChanSettingInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChanSettingInfo1.Controls.Add(this.lblChanSettingInfo2_36);
            this.gbChanSettingInfo1.Controls.Add(this.lblChanSettingInfo2_14);
            this.gbChanSettingInfo1.Controls.Add(this.lblChanSettingInfo2_13);
            this.gbChanSettingInfo1.Controls.Add(this.lblChanSettingInfo2_35);
            this.gbChanSettingInfo1.Controls.Add(this.lblChanSettingInfo2_12);
            this.gbChanSettingInfo1.Controls.Add(this.lblChanSettingInfo2_144);
            this.gbChanSettingInfo1.Controls.Add(this.lblChanSettingInfo2_11);
            this.gbChanSettingInfo1.Location = new System.Drawing.Point(6, 216);
            this.gbChanSettingInfo1.Name = "gbChanSettingInfo1";
            this.gbChanSettingInfo1.Size = new System.Drawing.Size(334, 253);
            this.gbChanSettingInfo1.TabIndex = 31;
            this.gbChanSettingInfo1.TabStop = false;
            this.gbChanSettingInfo1.Text = "ТИ";
            this.gbChanSettingInfo1.Visible = false;
            this.lblChanSettingInfo2_36.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_36.Location = new System.Drawing.Point(5, 172);
            this.lblChanSettingInfo2_36.Name = "lblChanSettingInfo2_36";
            this.lblChanSettingInfo2_36.Size = new System.Drawing.Size(322, 30);
            this.lblChanSettingInfo2_36.TabIndex = 6;
            this.lblChanSettingInfo2_36.Text =
                "36 - короткий формат значения с плавающей запятой с меткой времени  7 байта";
            this.lblChanSettingInfo2_14.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_14.Location = new System.Drawing.Point(5, 107);
            this.lblChanSettingInfo2_14.Name = "lblChanSettingInfo2_14";
            this.lblChanSettingInfo2_14.Size = new System.Drawing.Size(322, 26);
            this.lblChanSettingInfo2_14.TabIndex = 5;
            this.lblChanSettingInfo2_14.Text =
                "14 - короткий формат значения с плавающей запятой с меткой времени 3 байта";
            this.lblChanSettingInfo2_13.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_13.AutoSize = true;
            this.lblChanSettingInfo2_13.Location = new System.Drawing.Point(5, 74);
            this.lblChanSettingInfo2_13.Name = "lblChanSettingInfo2_13";
            this.lblChanSettingInfo2_13.Size = new System.Drawing.Size(282, 13);
            this.lblChanSettingInfo2_13.TabIndex = 4;
            this.lblChanSettingInfo2_13.Text = "13 - короткий формат значения с плавающей запятой";
            this.lblChanSettingInfo2_35.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_35.Location = new System.Drawing.Point(6, 139);
            this.lblChanSettingInfo2_35.Name = "lblChanSettingInfo2_35";
            this.lblChanSettingInfo2_35.Size = new System.Drawing.Size(309, 13);
            this.lblChanSettingInfo2_35.TabIndex = 2;
            this.lblChanSettingInfo2_35.Text = "35 - масшатабируемое значение с меткой времени 7 байта";
            this.lblChanSettingInfo2_12.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_12.AutoSize = true;
            this.lblChanSettingInfo2_12.Location = new System.Drawing.Point(6, 43);
            this.lblChanSettingInfo2_12.Name = "lblChanSettingInfo2_12";
            this.lblChanSettingInfo2_12.Size = new System.Drawing.Size(309, 13);
            this.lblChanSettingInfo2_12.TabIndex = 1;
            this.lblChanSettingInfo2_12.Text = "12 - масшатабируемое значение с меткой времени 3 байта";
            this.lblChanSettingInfo2_144.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_144.Location = new System.Drawing.Point(6, 207);
            this.lblChanSettingInfo2_144.Name = "lblChanSettingInfo2_144";
            this.lblChanSettingInfo2_144.Size = new System.Drawing.Size(322, 26);
            this.lblChanSettingInfo2_144.TabIndex = 3;
            this.lblChanSettingInfo2_144.Text =
                "144 - последовательность масшатабируемых значений с одной меткой  времени 7 байт";
            this.lblChanSettingInfo2_11.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_11.AutoSize = true;
            this.lblChanSettingInfo2_11.Location = new System.Drawing.Point(6, 16);
            this.lblChanSettingInfo2_11.Name = "lblChanSettingInfo2_11";
            this.lblChanSettingInfo2_11.Size = new System.Drawing.Size(274, 13);
            this.lblChanSettingInfo2_11.TabIndex = 0;
            this.lblChanSettingInfo2_11.Text = "11 - масшатабируемое значение без метки времени";
            this.gbChanSettingInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChanSettingInfo2.Controls.Add(this.lblChanSettingInfo2_37);
            this.gbChanSettingInfo2.Controls.Add(this.lblChanSettingInfo2_15);
            this.gbChanSettingInfo2.Controls.Add(this.lblChanSettingInfo2_16);
            this.gbChanSettingInfo2.Location = new System.Drawing.Point(6, 216);
            this.gbChanSettingInfo2.Name = "gbChanSettingInfo2";
            this.gbChanSettingInfo2.Size = new System.Drawing.Size(334, 120);
            this.gbChanSettingInfo2.TabIndex = 32;
            this.gbChanSettingInfo2.TabStop = false;
            this.gbChanSettingInfo2.Text = "ТИИ";
            this.gbChanSettingInfo2.Visible = false;
            this.lblChanSettingInfo2_37.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_37.Location = new System.Drawing.Point(10, 78);
            this.lblChanSettingInfo2_37.Name = "lblChanSettingInfo2_37";
            this.lblChanSettingInfo2_37.Size = new System.Drawing.Size(318, 27);
            this.lblChanSettingInfo2_37.TabIndex = 1;
            this.lblChanSettingInfo2_37.Text =
                "37 - последовательность измеряемых величин с меткой времени 7 байт";
            this.lblChanSettingInfo2_15.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_15.Location = new System.Drawing.Point(10, 16);
            this.lblChanSettingInfo2_15.Name = "lblChanSettingInfo2_15";
            this.lblChanSettingInfo2_15.Size = new System.Drawing.Size(318, 30);
            this.lblChanSettingInfo2_15.TabIndex = 2;
            this.lblChanSettingInfo2_15.Text = "15 - последовательность измеряемых величин без метки времени";
            this.lblChanSettingInfo2_16.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo2_16.Location = new System.Drawing.Point(10, 46);
            this.lblChanSettingInfo2_16.Name = "lblChanSettingInfo2_16";
            this.lblChanSettingInfo2_16.Size = new System.Drawing.Size(318, 32);
            this.lblChanSettingInfo2_16.TabIndex = 0;
            this.lblChanSettingInfo2_16.Text =
                "16 - последовательность измеряемых величин с меткой времени 3 байта";
            this.btnChanSettingForAll.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChanSettingForAll.Location = new System.Drawing.Point(226, 187);
            this.btnChanSettingForAll.Name = "btnChanSettingForAll";
            this.btnChanSettingForAll.Size = new System.Drawing.Size(107, 24);
            this.btnChanSettingForAll.TabIndex = 34;
            this.btnChanSettingForAll.Text = "Для всех";
            this.btnChanSettingForAll.UseVisualStyleBackColor = true;
            this.btnChanSettingForAll.Click += new System.EventHandler(this.btnChanSettingForAll_Click);
            this.gbChanSettingInfo4.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChanSettingInfo4.Controls.Add(this.lblChanSettingInfo4_32);
            this.gbChanSettingInfo4.Controls.Add(this.lblChanSettingInfo4_6);
            this.gbChanSettingInfo4.Controls.Add(this.lblChanSettingInfo4_5);
            this.gbChanSettingInfo4.Location = new System.Drawing.Point(6, 216);
            this.gbChanSettingInfo4.Name = "gbChanSettingInfo4";
            this.gbChanSettingInfo4.Size = new System.Drawing.Size(334, 117);
            this.gbChanSettingInfo4.TabIndex = 33;
            this.gbChanSettingInfo4.TabStop = false;
            this.gbChanSettingInfo4.Text = "ДИ";
            this.lblChanSettingInfo4_32.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo4_32.AutoSize = true;
            this.lblChanSettingInfo4_32.Location = new System.Drawing.Point(6, 81);
            this.lblChanSettingInfo4_32.Name = "lblChanSettingInfo4_32";
            this.lblChanSettingInfo4_32.Size = new System.Drawing.Size(329, 13);
            this.lblChanSettingInfo4_32.TabIndex = 2;
            this.lblChanSettingInfo4_32.Text =
                "32 - Положение автотрансформатора с меткой времени 7 байт";
            this.lblChanSettingInfo4_6.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo4_6.AutoSize = true;
            this.lblChanSettingInfo4_6.Location = new System.Drawing.Point(6, 49);
            this.lblChanSettingInfo4_6.Name = "lblChanSettingInfo4_6";
            this.lblChanSettingInfo4_6.Size = new System.Drawing.Size(329, 13);
            this.lblChanSettingInfo4_6.TabIndex = 1;
            this.lblChanSettingInfo4_6.Text =
                "6 - Положение автотрансформатора с меткой времени 3 байта";
            this.lblChanSettingInfo4_5.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanSettingInfo4_5.AutoSize = true;
            this.lblChanSettingInfo4_5.Location = new System.Drawing.Point(6, 18);
            this.lblChanSettingInfo4_5.Name = "lblChanSettingInfo4_5";
            this.lblChanSettingInfo4_5.Size = new System.Drawing.Size(294, 13);
            this.lblChanSettingInfo4_5.TabIndex = 0;
            this.lblChanSettingInfo4_5.Text =
                "5 - Положение автотрансформатора без метки времени";
            this.dgvChanSettingOneType.AllowUserToAddRows = false;
            this.dgvChanSettingOneType.AllowUserToDeleteRows = false;
            this.dgvChanSettingOneType.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvChanSettingOneType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChanSettingOneType.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvChanSettingOneType.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChanSettingOneType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvChanSettingOneType.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChanSettingOneType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dgChanSettingCommand});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChanSettingOneType.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvChanSettingOneType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChanSettingOneType.Location = new System.Drawing.Point(346, 8);
            this.dgvChanSettingOneType.MultiSelect = false;
            this.dgvChanSettingOneType.Name = "dgvChanSettingOneType";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChanSettingOneType.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvChanSettingOneType.RowHeadersWidth = 120;
            this.dgvChanSettingOneType.RowHeadersWidthSizeMode =
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChanSettingOneType.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvChanSettingOneType.Size = new System.Drawing.Size(189, 480);
            this.dgvChanSettingOneType.TabIndex = 29;
            this.dgvChanSettingOneType.DataError +=
                new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvChanSettingOneType_DataError);
            this.dgChanSettingCommand.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgChanSettingCommand.HeaderText = "Команды";
            this.dgChanSettingCommand.Name = "dgChanSettingCommand";
            this.tbChanSettingDopInf2.BackColor = System.Drawing.Color.White;
            this.tbChanSettingDopInf2.Font =
                new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                    ((byte) (204)));
            this.tbChanSettingDopInf2.Location = new System.Drawing.Point(90, 179);
            this.tbChanSettingDopInf2.Name = "tbChanSettingDopInf2";
            this.tbChanSettingDopInf2.ReadOnly = true;
            this.tbChanSettingDopInf2.Size = new System.Drawing.Size(61, 20);
            this.tbChanSettingDopInf2.TabIndex = 28;
            this.tbChanSettingDopInf2.Text = "30";
            this.tbChanSettingDopInf1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbChanSettingDopInf1.Location = new System.Drawing.Point(6, 179);
            this.tbChanSettingDopInf1.Name = "tbChanSettingDopInf1";
            this.tbChanSettingDopInf1.ReadOnly = true;
            this.tbChanSettingDopInf1.Size = new System.Drawing.Size(85, 20);
            this.tbChanSettingDopInf1.TabIndex = 27;
            this.tbChanSettingDopInf1.Text = "Сверхадапт.алг.";
            this.tbChanSettingDopInf1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dgvChanSetting.AllowUserToAddRows = false;
            this.dgvChanSetting.AllowUserToDeleteRows = false;
            this.dgvChanSetting.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvChanSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChanSetting.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvChanSetting.BackgroundColor = System.Drawing.Color.White;
            this.dgvChanSetting.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChanSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvChanSetting.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChanSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.dgChanSettingTS, this.dgChanSettingDI, this.dgChanSettingTI, this.dgChanSettingTII
            });
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChanSetting.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvChanSetting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChanSetting.Location = new System.Drawing.Point(6, 8);
            this.dgvChanSetting.MultiSelect = false;
            this.dgvChanSetting.Name = "dgvChanSetting";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChanSetting.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvChanSetting.RowHeadersWidth = 85;
            this.dgvChanSetting.RowHeadersWidthSizeMode =
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChanSetting.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvChanSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvChanSetting.Size = new System.Drawing.Size(326, 177);
            this.dgvChanSetting.TabIndex = 26;
            this.dgvChanSetting.CellValueChanged +=
                new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChanSetting_CellValueChanged);
            this.dgvChanSetting.CurrentCellChanged += new System.EventHandler(this.dgvChanSetting_CurrentCellChanged);
            this.dgvChanSetting.CurrentCellDirtyStateChanged +=
                new System.EventHandler(this.dgvChanSetting_CurrentCellDirtyStateChanged);
            this.dgvChanSetting.DataError +=
                new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvChanSetting_DataError);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgChanSettingTS.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgChanSettingTS.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgChanSettingTS.DropDownWidth = 100;
            this.dgChanSettingTS.HeaderText = "ТС";
            this.dgChanSettingTS.Items.AddRange(new object[] {"1", "2", "30", "Свои настройки"});
            this.dgChanSettingTS.MaxDropDownItems = 9;
            this.dgChanSettingTS.Name = "dgChanSettingTS";
            this.dgChanSettingTS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanSettingDI.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgChanSettingDI.DropDownWidth = 100;
            this.dgChanSettingDI.HeaderText = "ДИ";
            this.dgChanSettingDI.Items.AddRange(new object[] {"5", "6", "32"});
            this.dgChanSettingDI.MaxDropDownItems = 9;
            this.dgChanSettingDI.Name = "dgChanSettingDI";
            this.dgChanSettingDI.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanSettingTI.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgChanSettingTI.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgChanSettingTI.DropDownWidth = 100;
            this.dgChanSettingTI.HeaderText = "ТИ";
            this.dgChanSettingTI.Items.AddRange(new object[] {"11", "12", "35", "144", "Свои настройки"});
            this.dgChanSettingTI.MaxDropDownItems = 12;
            this.dgChanSettingTI.Name = "dgChanSettingTI";
            this.dgChanSettingTI.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChanSettingTII.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgChanSettingTII.DropDownWidth = 100;
            this.dgChanSettingTII.HeaderText = "ТИИ";
            this.dgChanSettingTII.Items.AddRange(new object[] {"15", "16", "37", "Свои настройки"});
            this.dgChanSettingTII.MaxDropDownItems = 9;
            this.dgChanSettingTII.Name = "dgChanSettingTII";
            this.dgChanSettingTII.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cmsContextMenuInDeviceList.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {this.cmsiSetSettingsDevice, this.cmsiAddDevice, this.cmsiDeleteDevice, this.cmsiTransferDevice});
            this.cmsContextMenuInDeviceList.Name = "contextMenuStrip2";
            this.cmsContextMenuInDeviceList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsContextMenuInDeviceList.Size = new System.Drawing.Size(199, 92);
            this.cmsContextMenuInDeviceList.Opened += new System.EventHandler(this.cmsContextMenuInDeviceList_Opened);
            this.cmsiSetSettingsDevice.AutoToolTip = true;
            this.cmsiSetSettingsDevice.Image = ((System.Drawing.Image) (resources.GetObject("cmsiSetSettingsDevice.Image")));
            this.cmsiSetSettingsDevice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmsiSetSettingsDevice.Name = "cmsiSetSettingsDevice";
            this.cmsiSetSettingsDevice.Size = new System.Drawing.Size(198, 22);
            this.cmsiSetSettingsDevice.Text = "Установить настройки";
            this.cmsiSetSettingsDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.cmsiSetSettingsDevice.ToolTipText = "Установить настройки";
            this.cmsiAddDevice.Image = ((System.Drawing.Image) (resources.GetObject("cmsiAddDevice.Image")));
            this.cmsiAddDevice.Name = "cmsiAddDevice";
            this.cmsiAddDevice.Size = new System.Drawing.Size(198, 22);
            this.cmsiAddDevice.Text = "Добавить устройство";
            this.cmsiDeleteDevice.Image = ((System.Drawing.Image) (resources.GetObject("cmsiDeleteDevice.Image")));
            this.cmsiDeleteDevice.Name = "cmsiDeleteDevice";
            this.cmsiDeleteDevice.Size = new System.Drawing.Size(198, 22);
            this.cmsiDeleteDevice.Text = "Удалить устройство";
            this.cmsiDeleteDevice.Click += new System.EventHandler(this.cmsiDeleteDevice_Click);
            this.cmsiTransferDevice.AutoToolTip = true;
            this.cmsiTransferDevice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmsiTransferDevice.Name = "cmsiTransferDevice";
            this.cmsiTransferDevice.Size = new System.Drawing.Size(198, 22);
            this.cmsiTransferDevice.Text = "Перенести устройство";
            this.cmsiTransferDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.cmsiTransferDevice.ToolTipText = "Перенести устройство";
            this.cmsiTransferDevice.Visible = false;
            this.panelFlasher.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFlasher.BackColor = System.Drawing.Color.White;
            this.panelFlasher.Controls.Add(this.gbFlasher);
            this.panelFlasher.Location = new System.Drawing.Point(253, 66);
            this.panelFlasher.Name = "panelFlasher";
            this.panelFlasher.Size = new System.Drawing.Size(543, 500);
            this.panelFlasher.TabIndex = 36;
            this.gbFlasher.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                 | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFlasher.BackColor = System.Drawing.Color.White;
            this.gbFlasher.Controls.Add(this.gbTcpClient);
            this.gbFlasher.Controls.Add(this.gbCOM);
            this.gbFlasher.Controls.Add(this.lbStatusEvents);
            this.gbFlasher.Controls.Add(this.btnResetController);
            this.gbFlasher.Controls.Add(this.btnResetEnkm);
            this.gbFlasher.Controls.Add(this.gbSkvozKanal);
            this.gbFlasher.Controls.Add(this.btnReadToEnkmFile);
            this.gbFlasher.Controls.Add(this.btnLoadToEnkmFile);
            this.gbFlasher.Controls.Add(this.chbReadToEnkm);
            this.gbFlasher.Controls.Add(this.chbLoadToEnkm);
            this.gbFlasher.Controls.Add(this.tbReadToEnkm);
            this.gbFlasher.Controls.Add(this.tbLoadToEnkm);
            this.gbFlasher.Controls.Add(this.nudTimeoutFlasher);
            this.gbFlasher.Controls.Add(this.btnGraspKanal);
            this.gbFlasher.Controls.Add(this.cmbConnectType);
            this.gbFlasher.Controls.Add(this.tbProgramingSeriinik);
            this.gbFlasher.Controls.Add(this.btnProgrammingSeriinik);
            this.gbFlasher.Controls.Add(this.prgBarStatusFlasher);
            this.gbFlasher.Controls.Add(this.lblStatusPortString);
            this.gbFlasher.Controls.Add(this.lblStatusPort);
            this.gbFlasher.Controls.Add(this.btnReadSeriinik);
            this.gbFlasher.Controls.Add(this.btnReadToEnkm);
            this.gbFlasher.Controls.Add(this.btnLoadToEnkm);
            this.gbFlasher.Controls.Add(this.gbTcpServer);
            this.gbFlasher.Location = new System.Drawing.Point(0, 0);
            this.gbFlasher.Name = "gbFlasher";
            this.gbFlasher.Size = new System.Drawing.Size(537, 496);
            this.gbFlasher.TabIndex = 0;
            this.gbFlasher.TabStop = false;
            this.gbFlasher.Text = "Считать - Записать прошивку";
            this.gbTcpClient.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTcpClient.Controls.Add(this.btnTcpClientDisconnect);
            this.gbTcpClient.Controls.Add(this.btnTcpClientConnect);
            this.gbTcpClient.Controls.Add(this.lblTcpAddress);
            this.gbTcpClient.Controls.Add(this.tbTcpAddress);
            this.gbTcpClient.Controls.Add(this.lblTcpClientPort);
            this.gbTcpClient.Controls.Add(this.nudTcpClientPort);
            this.gbTcpClient.Location = new System.Drawing.Point(320, 17);
            this.gbTcpClient.Name = "gbTcpClient";
            this.gbTcpClient.Size = new System.Drawing.Size(214, 91);
            this.gbTcpClient.TabIndex = 36;
            this.gbTcpClient.TabStop = false;
            this.gbTcpClient.Text = "TCP Клиент";
            this.btnTcpClientDisconnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnTcpClientDisconnect.Enabled = false;
            this.btnTcpClientDisconnect.Location = new System.Drawing.Point(103, 62);
            this.btnTcpClientDisconnect.Name = "btnTcpClientDisconnect";
            this.btnTcpClientDisconnect.Size = new System.Drawing.Size(100, 23);
            this.btnTcpClientDisconnect.TabIndex = 5;
            this.btnTcpClientDisconnect.Text = "Disconnect";
            this.btnTcpClientDisconnect.UseVisualStyleBackColor = true;
            this.btnTcpClientDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            this.btnTcpClientConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnTcpClientConnect.Location = new System.Drawing.Point(6, 62);
            this.btnTcpClientConnect.Name = "btnTcpClientConnect";
            this.btnTcpClientConnect.Size = new System.Drawing.Size(91, 23);
            this.btnTcpClientConnect.TabIndex = 4;
            this.btnTcpClientConnect.Text = "Connect";
            this.btnTcpClientConnect.UseVisualStyleBackColor = true;
            this.btnTcpClientConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.lblTcpAddress.AutoSize = true;
            this.lblTcpAddress.Location = new System.Drawing.Point(11, 17);
            this.lblTcpAddress.Name = "lblTcpAddress";
            this.lblTcpAddress.Size = new System.Drawing.Size(17, 13);
            this.lblTcpAddress.TabIndex = 2;
            this.lblTcpAddress.Text = "IP";
            this.tbTcpAddress.Location = new System.Drawing.Point(81, 14);
            this.tbTcpAddress.Name = "tbTcpAddress";
            this.tbTcpAddress.Size = new System.Drawing.Size(122, 20);
            this.tbTcpAddress.TabIndex = 3;
            this.tbTcpAddress.Leave += new System.EventHandler(this.tbTcpAddress_Leave);
            this.lblTcpClientPort.AutoSize = true;
            this.lblTcpClientPort.Location = new System.Drawing.Point(11, 43);
            this.lblTcpClientPort.Name = "lblTcpClientPort";
            this.lblTcpClientPort.Size = new System.Drawing.Size(32, 13);
            this.lblTcpClientPort.TabIndex = 1;
            this.lblTcpClientPort.Text = "Порт";
            this.nudTcpClientPort.Location = new System.Drawing.Point(117, 39);
            this.nudTcpClientPort.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudTcpClientPort.Name = "nudTcpClientPort";
            this.nudTcpClientPort.Size = new System.Drawing.Size(86, 20);
            this.nudTcpClientPort.TabIndex = 0;
            this.nudTcpClientPort.Value = new decimal(new int[] {2404, 0, 0, 0});
            this.gbCOM.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCOM.Controls.Add(this.btnRefreshComPort);
            this.gbCOM.Controls.Add(this.cmbParity);
            this.gbCOM.Controls.Add(this.lblParity);
            this.gbCOM.Controls.Add(this.btnDisconnectCSD);
            this.gbCOM.Controls.Add(this.btnConnectCSD);
            this.gbCOM.Controls.Add(this.nudRingNumber);
            this.gbCOM.Controls.Add(this.lblRingNumber);
            this.gbCOM.Controls.Add(this.cmbComPort);
            this.gbCOM.Controls.Add(this.lblCOM);
            this.gbCOM.Controls.Add(this.cmbComPortSpeed);
            this.gbCOM.Controls.Add(this.lblBaudrateComPort);
            this.gbCOM.Controls.Add(this.nudComPortNumber);
            this.gbCOM.Location = new System.Drawing.Point(344, 16);
            this.gbCOM.Name = "gbCOM";
            this.gbCOM.Size = new System.Drawing.Size(186, 129);
            this.gbCOM.TabIndex = 34;
            this.gbCOM.TabStop = false;
            this.gbCOM.Text = "COM";
            this.btnRefreshComPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshComPort.ForeColor = System.Drawing.Color.White;
            this.btnRefreshComPort.Image = ((System.Drawing.Image) (resources.GetObject("btnRefreshComPort.Image")));
            this.btnRefreshComPort.Location = new System.Drawing.Point(161, 20);
            this.btnRefreshComPort.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefreshComPort.Name = "btnRefreshComPort";
            this.btnRefreshComPort.Size = new System.Drawing.Size(19, 23);
            this.btnRefreshComPort.TabIndex = 43;
            this.btnRefreshComPort.UseVisualStyleBackColor = true;
            this.btnRefreshComPort.Click += new System.EventHandler(this.btnRefreshComPort_Click);
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Location = new System.Drawing.Point(69, 72);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(105, 21);
            this.cmbParity.TabIndex = 41;
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(8, 75);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(61, 13);
            this.lblParity.TabIndex = 42;
            this.lblParity.Text = "Паритет    ";
            this.btnDisconnectCSD.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisconnectCSD.BackColor = System.Drawing.SystemColors.Control;
            this.btnDisconnectCSD.Enabled = false;
            this.btnDisconnectCSD.Location = new System.Drawing.Point(92, 97);
            this.btnDisconnectCSD.Name = "btnDisconnectCSD";
            this.btnDisconnectCSD.Size = new System.Drawing.Size(82, 23);
            this.btnDisconnectCSD.TabIndex = 40;
            this.btnDisconnectCSD.Text = "Disconnect";
            this.btnDisconnectCSD.UseVisualStyleBackColor = true;
            this.btnDisconnectCSD.Click += new System.EventHandler(this.btnDisconnectCSD_Click);
            this.btnConnectCSD.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnectCSD.BackColor = System.Drawing.SystemColors.Control;
            this.btnConnectCSD.Location = new System.Drawing.Point(8, 98);
            this.btnConnectCSD.Name = "btnConnectCSD";
            this.btnConnectCSD.Size = new System.Drawing.Size(82, 23);
            this.btnConnectCSD.TabIndex = 39;
            this.btnConnectCSD.Text = "Connect CSD";
            this.btnConnectCSD.UseVisualStyleBackColor = true;
            this.btnConnectCSD.Click += new System.EventHandler(this.btnConnectCSD_Click);
            this.nudRingNumber.Location = new System.Drawing.Point(69, 73);
            this.nudRingNumber.Maximum = new decimal(new int[] {1215752191, 23, 0, 0});
            this.nudRingNumber.Name = "nudRingNumber";
            this.nudRingNumber.Size = new System.Drawing.Size(91, 20);
            this.nudRingNumber.TabIndex = 38;
            this.lblRingNumber.AutoSize = true;
            this.lblRingNumber.Location = new System.Drawing.Point(8, 75);
            this.lblRingNumber.Name = "lblRingNumber";
            this.lblRingNumber.Size = new System.Drawing.Size(61, 13);
            this.lblRingNumber.TabIndex = 37;
            this.lblRingNumber.Text = "Тел.номер";
            this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPort.FormattingEnabled = true;
            this.cmbComPort.Location = new System.Drawing.Point(69, 20);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(91, 21);
            this.cmbComPort.TabIndex = 36;
            this.cmbComPort.SelectedValueChanged += new System.EventHandler(this.cmbComPort_SelectedValueChanged);
            this.lblCOM.AutoSize = true;
            this.lblCOM.Location = new System.Drawing.Point(8, 23);
            this.lblCOM.Name = "lblCOM";
            this.lblCOM.Size = new System.Drawing.Size(31, 13);
            this.lblCOM.TabIndex = 17;
            this.lblCOM.Text = "COM";
            this.cmbComPortSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPortSpeed.FormattingEnabled = true;
            this.cmbComPortSpeed.Location = new System.Drawing.Point(69, 46);
            this.cmbComPortSpeed.Name = "cmbComPortSpeed";
            this.cmbComPortSpeed.Size = new System.Drawing.Size(105, 21);
            this.cmbComPortSpeed.TabIndex = 23;
            this.cmbComPortSpeed.SelectedValueChanged += new System.EventHandler(this.cmbComPortSpeed_SelectedValueChanged);
            this.lblBaudrateComPort.AutoSize = true;
            this.lblBaudrateComPort.Location = new System.Drawing.Point(8, 49);
            this.lblBaudrateComPort.Name = "lblBaudrateComPort";
            this.lblBaudrateComPort.Size = new System.Drawing.Size(55, 13);
        }
    }
}
