using System;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator {
        private void InitializeComponentPart8() {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            lblBaudrateComPort.TabIndex = 25;
            lblBaudrateComPort.Text = "Скорость";
            //
            // nudComPortNumber
            //
            nudComPortNumber.Location = new System.Drawing.Point(117, 21);
            nudComPortNumber.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            nudComPortNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            nudComPortNumber.Name = "nudComPortNumber";
            nudComPortNumber.Size = new System.Drawing.Size(43, 20);
            nudComPortNumber.TabIndex = 26;
            nudComPortNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbStatusEvents
            // 
            lbStatusEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lbStatusEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lbStatusEvents.FormattingEnabled = true;
            lbStatusEvents.Location = new System.Drawing.Point(19, 453);
            lbStatusEvents.Name = "lbStatusEvents";
            lbStatusEvents.Size = new System.Drawing.Size(508, 26);
            lbStatusEvents.TabIndex = 48;
            // 
            // btnResetController
            // 
            btnResetController.BackColor = System.Drawing.SystemColors.Control;
            btnResetController.Location = new System.Drawing.Point(191, 388);
            btnResetController.Name = "btnResetController";
            btnResetController.Size = new System.Drawing.Size(170, 23);
            btnResetController.TabIndex = 47;
            btnResetController.Text = "Перезагрузка контроллера";
            btnResetController.UseVisualStyleBackColor = true;
            btnResetController.Click += new System.EventHandler(btnResetController_Click);
            // 
            // btnResetEnkm
            // 
            btnResetEnkm.BackColor = System.Drawing.SystemColors.Control;
            btnResetEnkm.Location = new System.Drawing.Point(21, 388);
            btnResetEnkm.Name = "btnResetEnkm";
            btnResetEnkm.Size = new System.Drawing.Size(164, 23);
            btnResetEnkm.TabIndex = 46;
            btnResetEnkm.Text = "Перезагрузка модема";
            btnResetEnkm.UseVisualStyleBackColor = true;
            btnResetEnkm.Click += new System.EventHandler(btnResetEnkm_Click);
            // 
            // gbSkvozKanal
            // 
            gbSkvozKanal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            gbSkvozKanal.Controls.Add(btnSkvoznoiCanalCancel);
            gbSkvozKanal.Controls.Add(btnSkvoznoiCanalPost);
            gbSkvozKanal.Controls.Add(btnSkvoznoiCanal);
            gbSkvozKanal.Location = new System.Drawing.Point(9, 306);
            gbSkvozKanal.Name = "gbSkvozKanal";
            gbSkvozKanal.Size = new System.Drawing.Size(522, 77);
            gbSkvozKanal.TabIndex = 45;
            gbSkvozKanal.TabStop = false;
            gbSkvozKanal.Text = "Организация сквозного канала";
            // 
            // btnSkvoznoiCanalCancel
            // 
            btnSkvoznoiCanalCancel.BackColor = System.Drawing.SystemColors.Control;
            btnSkvoznoiCanalCancel.Location = new System.Drawing.Point(268, 46);
            btnSkvoznoiCanalCancel.Name = "btnSkvoznoiCanalCancel";
            btnSkvoznoiCanalCancel.Size = new System.Drawing.Size(245, 23);
            btnSkvoznoiCanalCancel.TabIndex = 34;
            btnSkvoznoiCanalCancel.Text = "Выход из режима сквозного канала";
            btnSkvoznoiCanalCancel.UseVisualStyleBackColor = true;
            btnSkvoznoiCanalCancel.Click += new System.EventHandler(btnSkvoznoiCanalCancel_Click);
            // 
            // btnSkvoznoiCanalPost
            // 
            btnSkvoznoiCanalPost.BackColor = System.Drawing.SystemColors.Control;
            btnSkvoznoiCanalPost.Location = new System.Drawing.Point(13, 46);
            btnSkvoznoiCanalPost.Name = "btnSkvoznoiCanalPost";
            btnSkvoznoiCanalPost.Size = new System.Drawing.Size(246, 23);
            btnSkvoznoiCanalPost.TabIndex = 33;
            btnSkvoznoiCanalPost.Text = "Организация постоянного сквозного канала";
            btnSkvoznoiCanalPost.UseVisualStyleBackColor = true;
            btnSkvoznoiCanalPost.Click += new System.EventHandler(btnSkvoznoiCanalPost_Click);
            // 
            // btnSkvoznoiCanal
            // 
            btnSkvoznoiCanal.BackColor = System.Drawing.SystemColors.Control;
            btnSkvoznoiCanal.Location = new System.Drawing.Point(13, 19);
            btnSkvoznoiCanal.Name = "btnSkvoznoiCanal";
            btnSkvoznoiCanal.Size = new System.Drawing.Size(246, 23);
            btnSkvoznoiCanal.TabIndex = 32;
            btnSkvoznoiCanal.Text = "Организация сквозного канала (5 мин.)";
            btnSkvoznoiCanal.UseVisualStyleBackColor = true;
            btnSkvoznoiCanal.Click += new System.EventHandler(btnSkvoznoiCanal_Click);
            // 
            // btnReadToEnkmFile
            // 
            btnReadToEnkmFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnReadToEnkmFile.BackColor = System.Drawing.SystemColors.Control;
            btnReadToEnkmFile.Location = new System.Drawing.Point(496, 253);
            btnReadToEnkmFile.Name = "btnReadToEnkmFile";
            btnReadToEnkmFile.Size = new System.Drawing.Size(33, 23);
            btnReadToEnkmFile.TabIndex = 44;
            btnReadToEnkmFile.Text = "...";
            btnReadToEnkmFile.UseVisualStyleBackColor = true;
            btnReadToEnkmFile.Click += new System.EventHandler(btnReadToEnkmFile_Click);
            // 
            // btnLoadToEnkmFile
            // 
            btnLoadToEnkmFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnLoadToEnkmFile.BackColor = System.Drawing.SystemColors.Control;
            btnLoadToEnkmFile.Location = new System.Drawing.Point(495, 198);
            btnLoadToEnkmFile.Name = "btnLoadToEnkmFile";
            btnLoadToEnkmFile.Size = new System.Drawing.Size(33, 23);
            btnLoadToEnkmFile.TabIndex = 43;
            btnLoadToEnkmFile.Text = "...";
            btnLoadToEnkmFile.UseVisualStyleBackColor = true;
            btnLoadToEnkmFile.Click += new System.EventHandler(btnLoadToEnkmFile_Click);
            // 
            // chbReadToEnkm
            // 
            chbReadToEnkm.AutoSize = true;
            chbReadToEnkm.Location = new System.Drawing.Point(199, 230);
            chbReadToEnkm.Name = "chbReadToEnkm";
            chbReadToEnkm.Size = new System.Drawing.Size(62, 17);
            chbReadToEnkm.TabIndex = 42;
            chbReadToEnkm.Text = "В файл";
            chbReadToEnkm.UseVisualStyleBackColor = true;
            chbReadToEnkm.CheckedChanged += new System.EventHandler(chbReadToEnkm_CheckedChanged);
            // 
            // chbLoadToEnkm
            // 
            chbLoadToEnkm.AutoSize = true;
            chbLoadToEnkm.Location = new System.Drawing.Point(199, 175);
            chbLoadToEnkm.Name = "chbLoadToEnkm";
            chbLoadToEnkm.Size = new System.Drawing.Size(75, 17);
            chbLoadToEnkm.TabIndex = 41;
            chbLoadToEnkm.Text = "Из файла";
            chbLoadToEnkm.UseVisualStyleBackColor = true;
            chbLoadToEnkm.CheckedChanged += new System.EventHandler(chbLoadToEnkm_CheckedChanged);
            // 
            // tbReadToEnkm
            // 
            tbReadToEnkm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tbReadToEnkm.Location = new System.Drawing.Point(22, 255);
            tbReadToEnkm.Name = "tbReadToEnkm";
            tbReadToEnkm.Size = new System.Drawing.Size(470, 20);
            tbReadToEnkm.TabIndex = 40;
            // 
            // tbLoadToEnkm
            // 
            tbLoadToEnkm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tbLoadToEnkm.Location = new System.Drawing.Point(22, 200);
            tbLoadToEnkm.Name = "tbLoadToEnkm";
            tbLoadToEnkm.Size = new System.Drawing.Size(470, 20);
            tbLoadToEnkm.TabIndex = 39;
            // 
            // nudTimeoutFlasher
            // 
            nudTimeoutFlasher.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            nudTimeoutFlasher.Location = new System.Drawing.Point(22, 62);
            nudTimeoutFlasher.Name = "nudTimeoutFlasher";
            nudTimeoutFlasher.Size = new System.Drawing.Size(129, 20);
            nudTimeoutFlasher.TabIndex = 38;
            nudTimeoutFlasher.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            nudTimeoutFlasher.Visible = false;
            // 
            // btnGraspKanal
            // 
            btnGraspKanal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnGraspKanal.BackColor = System.Drawing.SystemColors.Control;
            btnGraspKanal.Location = new System.Drawing.Point(312, 171);
            btnGraspKanal.Name = "btnGraspKanal";
            btnGraspKanal.Size = new System.Drawing.Size(201, 23);
            btnGraspKanal.TabIndex = 36;
            btnGraspKanal.Text = "Перехватить канал";
            btnGraspKanal.UseVisualStyleBackColor = true;
            btnGraspKanal.Visible = false;
            // 
            // cmbConnectType
            // 
            cmbConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbConnectType.FormattingEnabled = true;
            cmbConnectType.Location = new System.Drawing.Point(22, 34);
            cmbConnectType.Name = "cmbConnectType";
            cmbConnectType.Size = new System.Drawing.Size(130, 21);
            cmbConnectType.TabIndex = 33;
            cmbConnectType.SelectedIndexChanged += new System.EventHandler(cmbConnectType_SelectedIndexChanged);
            // 
            // tbProgramingSeriinik
            // 
            tbProgramingSeriinik.Location = new System.Drawing.Point(260, 282);
            tbProgramingSeriinik.MaxLength = 9;
            tbProgramingSeriinik.Name = "tbProgramingSeriinik";
            tbProgramingSeriinik.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tbProgramingSeriinik.Size = new System.Drawing.Size(91, 20);
            tbProgramingSeriinik.TabIndex = 31;
            // 
            // btnProgrammingSeriinik
            // 
            btnProgrammingSeriinik.BackColor = System.Drawing.SystemColors.Control;
            btnProgrammingSeriinik.Location = new System.Drawing.Point(22, 280);
            btnProgrammingSeriinik.Name = "btnProgrammingSeriinik";
            btnProgrammingSeriinik.Size = new System.Drawing.Size(218, 23);
            btnProgrammingSeriinik.TabIndex = 30;
            btnProgrammingSeriinik.Text = "Запрограммировать серийный номер";
            btnProgrammingSeriinik.UseVisualStyleBackColor = true;
            btnProgrammingSeriinik.Click += new System.EventHandler(btnProgrammingSeriinik_Click);
            // 
            // prgBarStatusFlasher
            // 
            prgBarStatusFlasher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            prgBarStatusFlasher.Location = new System.Drawing.Point(20, 418);
            prgBarStatusFlasher.Name = "prgBarStatusFlasher";
            prgBarStatusFlasher.Size = new System.Drawing.Size(506, 16);
            prgBarStatusFlasher.TabIndex = 29;
            // 
            // lblStatusPortString
            // 
            lblStatusPortString.AutoSize = true;
            lblStatusPortString.Location = new System.Drawing.Point(86, 437);
            lblStatusPortString.Name = "lblStatusPortString";
            lblStatusPortString.Size = new System.Drawing.Size(0, 13);
            lblStatusPortString.TabIndex = 22;
            lblStatusPortString.Visible = false;
            // 
            // lblStatusPort
            // 
            lblStatusPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lblStatusPort.AutoSize = true;
            lblStatusPort.Location = new System.Drawing.Point(18, 437);
            lblStatusPort.Name = "lblStatusPort";
            lblStatusPort.Size = new System.Drawing.Size(61, 13);
            lblStatusPort.TabIndex = 1;
            lblStatusPort.Text = "Состояние";
            lblStatusPort.Visible = false;
            // 
            // btnReadSeriinik
            // 
            btnReadSeriinik.BackColor = System.Drawing.SystemColors.Control;
            btnReadSeriinik.Location = new System.Drawing.Point(22, 141);
            btnReadSeriinik.Name = "btnReadSeriinik";
            btnReadSeriinik.Size = new System.Drawing.Size(165, 23);
            btnReadSeriinik.TabIndex = 21;
            btnReadSeriinik.Text = "Запросить серийный номер";
            btnReadSeriinik.UseVisualStyleBackColor = true;
            btnReadSeriinik.Click += new System.EventHandler(btnReadSeriinik_Click);
            // 
            // btnReadToEnkm
            // 
            btnReadToEnkm.BackColor = System.Drawing.SystemColors.Control;
            btnReadToEnkm.Location = new System.Drawing.Point(22, 226);
            btnReadToEnkm.Name = "btnReadToEnkm";
            btnReadToEnkm.Size = new System.Drawing.Size(165, 23);
            btnReadToEnkm.TabIndex = 20;
            btnReadToEnkm.Text = "Считать конфигурацию";
            btnReadToEnkm.UseVisualStyleBackColor = true;
            btnReadToEnkm.Click += new System.EventHandler(btnReadToEnkm_Click);
            // 
            // btnLoadToEnkm
            // 
            btnLoadToEnkm.BackColor = System.Drawing.SystemColors.Control;
            btnLoadToEnkm.Location = new System.Drawing.Point(22, 171);
            btnLoadToEnkm.Name = "btnLoadToEnkm";
            btnLoadToEnkm.Size = new System.Drawing.Size(165, 23);
            btnLoadToEnkm.TabIndex = 19;
            btnLoadToEnkm.Text = "Записать конфигурацию";
            btnLoadToEnkm.UseVisualStyleBackColor = true;
            btnLoadToEnkm.Click += new System.EventHandler(btnLoadToEnkm_Click);
            // 
            // gbTcpServer
            // 
            gbTcpServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            gbTcpServer.Controls.Add(btnTcpServerRefreshClients);
            gbTcpServer.Controls.Add(cmbClientsList);
            gbTcpServer.Controls.Add(gbTcpTunnel);
            gbTcpServer.Controls.Add(btnTcpServerDisconnect);
            gbTcpServer.Controls.Add(btnTcpServerConnect);
            gbTcpServer.Controls.Add(lblTcpServerPort);
            gbTcpServer.Controls.Add(nudTcpServerPort);
            gbTcpServer.Location = new System.Drawing.Point(197, 16);
            gbTcpServer.Name = "gbTcpServer";
            gbTcpServer.Size = new System.Drawing.Size(337, 146);
            gbTcpServer.TabIndex = 35;
            gbTcpServer.TabStop = false;
            gbTcpServer.Text = "TCP Сервер";
            // 
            // btnTcpServerRefreshClients
            // 
            btnTcpServerRefreshClients.BackColor = System.Drawing.Color.White;
            btnTcpServerRefreshClients.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTcpServerRefreshClients.ForeColor = System.Drawing.Color.White;
            btnTcpServerRefreshClients.Image = ((System.Drawing.Image)(resources.GetObject("btnTcpServerRefreshClients.Image")));
            btnTcpServerRefreshClients.Location = new System.Drawing.Point(311, 43);
            btnTcpServerRefreshClients.Name = "btnTcpServerRefreshClients";
            btnTcpServerRefreshClients.Size = new System.Drawing.Size(22, 23);
            btnTcpServerRefreshClients.TabIndex = 50;
            btnTcpServerRefreshClients.UseVisualStyleBackColor = false;
            btnTcpServerRefreshClients.Click += new System.EventHandler(btnTcpServerRefreshClients_Click);
            // 
            // cmbClientsList
            // 
            cmbClientsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbClientsList.FormattingEnabled = true;
            cmbClientsList.Location = new System.Drawing.Point(6, 44);
            cmbClientsList.Name = "cmbClientsList";
            cmbClientsList.Size = new System.Drawing.Size(301, 21);
            cmbClientsList.TabIndex = 34;
            cmbClientsList.SelectedValueChanged += new System.EventHandler(cmbClientsList_SelectedValueChanged);
            // 
            // gbTcpTunnel
            // 
            gbTcpTunnel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            gbTcpTunnel.Controls.Add(tbTcpTunnelAddress);
            gbTcpTunnel.Controls.Add(lblTcpTunnelAddress);
            gbTcpTunnel.Controls.Add(cbUseTcpTunnel);
            gbTcpTunnel.Controls.Add(btnDisconnectTcpTunnel);
            gbTcpTunnel.Controls.Add(btnConnectTcpTunnel);
            gbTcpTunnel.Controls.Add(lblTcpPortTunnel);
            gbTcpTunnel.Controls.Add(nudTcpPortTunnel);
            gbTcpTunnel.Location = new System.Drawing.Point(6, 69);
            gbTcpTunnel.Name = "gbTcpTunnel";
            gbTcpTunnel.Size = new System.Drawing.Size(327, 70);
            gbTcpTunnel.TabIndex = 49;
            gbTcpTunnel.TabStop = false;
            gbTcpTunnel.Text = "TCP tunnel";
            // 
            // tbTcpTunnelAddress
            // 
            tbTcpTunnelAddress.Location = new System.Drawing.Point(218, 15);
            tbTcpTunnelAddress.Name = "tbTcpTunnelAddress";
            tbTcpTunnelAddress.Size = new System.Drawing.Size(106, 20);
            tbTcpTunnelAddress.TabIndex = 44;
            // 
            // lblTcpTunnelAddress
            // 
            lblTcpTunnelAddress.AutoSize = true;
            lblTcpTunnelAddress.Location = new System.Drawing.Point(176, 18);
            lblTcpTunnelAddress.Name = "lblTcpTunnelAddress";
            lblTcpTunnelAddress.Size = new System.Drawing.Size(17, 13);
            lblTcpTunnelAddress.TabIndex = 43;
            lblTcpTunnelAddress.Text = "IP";
            // 
            // cbUseTcpTunnel
            // 
            cbUseTcpTunnel.AutoSize = true;
            cbUseTcpTunnel.Location = new System.Drawing.Point(6, 17);
            cbUseTcpTunnel.Name = "cbUseTcpTunnel";
            cbUseTcpTunnel.Size = new System.Drawing.Size(108, 17);
            cbUseTcpTunnel.TabIndex = 42;
            cbUseTcpTunnel.Text = "Проброс портов";
            cbUseTcpTunnel.UseVisualStyleBackColor = true;
            cbUseTcpTunnel.CheckedChanged += new System.EventHandler(cbUseTcpTunnel_CheckedChanged);
            // 
            // btnDisconnectTcpTunnel
            // 
            btnDisconnectTcpTunnel.BackColor = System.Drawing.SystemColors.Control;
            btnDisconnectTcpTunnel.Enabled = false;
            btnDisconnectTcpTunnel.Location = new System.Drawing.Point(89, 38);
            btnDisconnectTcpTunnel.Name = "btnDisconnectTcpTunnel";
            btnDisconnectTcpTunnel.Size = new System.Drawing.Size(77, 23);
            btnDisconnectTcpTunnel.TabIndex = 5;
            btnDisconnectTcpTunnel.Text = "Disconnect";
            btnDisconnectTcpTunnel.UseVisualStyleBackColor = true;
            btnDisconnectTcpTunnel.Click += new System.EventHandler(btnDisconnectTcpTunnel_Click);
            // 
            // btnConnectTcpTunnel
            // 
            btnConnectTcpTunnel.BackColor = System.Drawing.SystemColors.Control;
            btnConnectTcpTunnel.Location = new System.Drawing.Point(6, 38);
            btnConnectTcpTunnel.Name = "btnConnectTcpTunnel";
            btnConnectTcpTunnel.Size = new System.Drawing.Size(78, 23);
            btnConnectTcpTunnel.TabIndex = 4;
            btnConnectTcpTunnel.Text = "Connect";
            btnConnectTcpTunnel.UseVisualStyleBackColor = true;
            btnConnectTcpTunnel.Click += new System.EventHandler(btnConnectTcpTunnel_Click);
            // 
            // lblTcpPortTunnel
            // 
            lblTcpPortTunnel.AutoSize = true;
            lblTcpPortTunnel.Location = new System.Drawing.Point(176, 42);
            lblTcpPortTunnel.Name = "lblTcpPortTunnel";
            lblTcpPortTunnel.Size = new System.Drawing.Size(32, 13);
            lblTcpPortTunnel.TabIndex = 1;
            lblTcpPortTunnel.Text = "Порт";
            // 
            // nudTcpPortTunnel
            // 
            nudTcpPortTunnel.Location = new System.Drawing.Point(218, 40);
            nudTcpPortTunnel.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            nudTcpPortTunnel.Name = "nudTcpPortTunnel";
            nudTcpPortTunnel.Size = new System.Drawing.Size(106, 20);
            nudTcpPortTunnel.TabIndex = 0;
            nudTcpPortTunnel.Value = new decimal(new int[] {
            2404,
            0,
            0,
            0});
            // 
            // btnTcpServerDisconnect
            // 
            btnTcpServerDisconnect.BackColor = System.Drawing.SystemColors.Control;
            btnTcpServerDisconnect.Enabled = false;
            btnTcpServerDisconnect.Location = new System.Drawing.Point(111, 17);
            btnTcpServerDisconnect.Name = "btnTcpServerDisconnect";
            btnTcpServerDisconnect.Size = new System.Drawing.Size(93, 23);
            btnTcpServerDisconnect.TabIndex = 5;
            btnTcpServerDisconnect.Text = "Disconnect";
            btnTcpServerDisconnect.UseVisualStyleBackColor = true;
            btnTcpServerDisconnect.Click += new System.EventHandler(btnDisconnect_Click);
            // 
            // btnTcpServerConnect
            // 
            btnTcpServerConnect.BackColor = System.Drawing.SystemColors.Control;
            btnTcpServerConnect.Location = new System.Drawing.Point(6, 17);
            btnTcpServerConnect.Name = "btnTcpServerConnect";
            btnTcpServerConnect.Size = new System.Drawing.Size(99, 23);
            btnTcpServerConnect.TabIndex = 4;
            btnTcpServerConnect.Text = "Connect";
            btnTcpServerConnect.UseVisualStyleBackColor = true;
            btnTcpServerConnect.Click += new System.EventHandler(btnConnect_Click);
            // 
            // lblTcpServerPort
            // 
            lblTcpServerPort.AutoSize = true;
            lblTcpServerPort.Location = new System.Drawing.Point(206, 20);
            lblTcpServerPort.Name = "lblTcpServerPort";
            lblTcpServerPort.Size = new System.Drawing.Size(32, 13);
            lblTcpServerPort.TabIndex = 1;
            lblTcpServerPort.Text = "Порт";
            // 
            // nudTcpServerPort
            // 
            nudTcpServerPort.Location = new System.Drawing.Point(240, 18);
            nudTcpServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            nudTcpServerPort.Name = "nudTcpServerPort";
            nudTcpServerPort.Size = new System.Drawing.Size(91, 20);
            nudTcpServerPort.TabIndex = 0;
            nudTcpServerPort.Value = new decimal(new int[] {
            2404,
            0,
            0,
            0});
            // 
            // cmsDeviceSettings
            // 
            cmsDeviceSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiSettingAllParametrs});
            cmsDeviceSettings.Name = "contextMenuStrip2";
            cmsDeviceSettings.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            cmsDeviceSettings.Size = new System.Drawing.Size(185, 26);
            // 
            // tsmiSettingAllParametrs
            // 
            tsmiSettingAllParametrs.AutoToolTip = true;
            tsmiSettingAllParametrs.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSettingAllParametrs.Image")));
            tsmiSettingAllParametrs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsmiSettingAllParametrs.Name = "tsmiSettingAllParametrs";
            tsmiSettingAllParametrs.Size = new System.Drawing.Size(184, 22);
            tsmiSettingAllParametrs.Text = "Установить для всех";
            tsmiSettingAllParametrs.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            tsmiSettingAllParametrs.ToolTipText = "Установить настройки";
            tsmiSettingAllParametrs.Click += new System.EventHandler(tsmiSettingAllParametrs_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn1.FillWeight = 50F;
            dataGridViewTextBoxColumn1.HeaderText = "ID";
            dataGridViewTextBoxColumn1.MaxInputLength = 4;
            dataGridViewTextBoxColumn1.MinimumWidth = 20;
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn1.Visible = false;
            dataGridViewTextBoxColumn1.Width = 56;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.FillWeight = 60F;
            dataGridViewTextBoxColumn2.HeaderText = "Ответ";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn2.Width = 221;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewTextBoxColumn3.FillWeight = 89.98035F;
            dataGridViewTextBoxColumn3.HeaderText = "Номера команд";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn3.Visible = false;
            dataGridViewTextBoxColumn3.Width = 45;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.FillWeight = 83.75635F;
            dataGridViewTextBoxColumn4.HeaderText = "Время";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn4.ToolTipText = "Масштабный коэффициент";
            dataGridViewTextBoxColumn4.Visible = false;
            dataGridViewTextBoxColumn4.Width = 49;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewTextBoxColumn5.FillWeight = 44.99017F;
            dataGridViewTextBoxColumn5.HeaderText = "Количество команд";
            dataGridViewTextBoxColumn5.MinimumWidth = 20;
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn5.ToolTipText = "Коэффициент устройства";
            dataGridViewTextBoxColumn5.Visible = false;
            dataGridViewTextBoxColumn5.Width = 25;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn6.FillWeight = 76.48329F;
            dataGridViewTextBoxColumn6.HeaderText = "Длина";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn6.ToolTipText = "Вес кванта";
            dataGridViewTextBoxColumn6.Visible = false;
            dataGridViewTextBoxColumn6.Width = 38;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.FillWeight = 56.77601F;
            dataGridViewTextBoxColumn7.HeaderText = "ID";
            dataGridViewTextBoxColumn7.MinimumWidth = 20;
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn7.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn8.FillWeight = 127.6782F;
            dataGridViewTextBoxColumn8.HeaderText = "Команда";
            dataGridViewTextBoxColumn8.MinimumWidth = 20;
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn8.ToolTipText = "Команда";
            dataGridViewTextBoxColumn8.Visible = false;
            dataGridViewTextBoxColumn8.Width = 221;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.FillWeight = 108.1218F;
            dataGridViewTextBoxColumn9.HeaderText = "Время исполнения";
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn9.Visible = false;
            dataGridViewTextBoxColumn9.Width = 221;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.FillWeight = 108.1218F;
            dataGridViewTextBoxColumn10.HeaderText = "Длина";
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn10.Visible = false;
            dataGridViewTextBoxColumn10.Width = 166;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewTextBoxColumn11.FillWeight = 50F;
            dataGridViewTextBoxColumn11.HeaderText = "ID";
            dataGridViewTextBoxColumn11.MaxInputLength = 4;
            dataGridViewTextBoxColumn11.MinimumWidth = 20;
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            dataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn11.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn11.Visible = false;
            dataGridViewTextBoxColumn11.Width = 56;
            // 
            // dataGridViewNumericUpDownGridColumn1
            // 
            dataGridViewNumericUpDownGridColumn1.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn1.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn1.Name = "dataGridViewNumericUpDownGridColumn1";
            dataGridViewNumericUpDownGridColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn1.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn1.Width = 66;
            // 
            // dataGridViewNumericUpDownGridColumn2
            // 
            dataGridViewNumericUpDownGridColumn2.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn2.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn2.Name = "dataGridViewNumericUpDownGridColumn2";
            dataGridViewNumericUpDownGridColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn2.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn2.Width = 48;
            // 
            // dataGridViewNumericUpDownGridColumn3
            // 
            dataGridViewNumericUpDownGridColumn3.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn3.HeaderText = "Апертура абс. ";
            dataGridViewNumericUpDownGridColumn3.Name = "dataGridViewNumericUpDownGridColumn3";
            dataGridViewNumericUpDownGridColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn3.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            dataGridViewNumericUpDownGridColumn3.Width = 64;
            // 
            // dataGridViewNumericUpDownGridColumn4
            // 
            dataGridViewNumericUpDownGridColumn4.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn4.HeaderText = "Апертура отн., %";
            dataGridViewNumericUpDownGridColumn4.Name = "dataGridViewNumericUpDownGridColumn4";
            dataGridViewNumericUpDownGridColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn4.ToolTipText = "Апертура относительная (проценты)";
            dataGridViewNumericUpDownGridColumn4.Width = 75;
            // 
            // dataGridViewNumericUpDownGridColumn5
            // 
            dataGridViewNumericUpDownGridColumn5.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn5.HeaderText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn5.Name = "dataGridViewNumericUpDownGridColumn5";
            dataGridViewNumericUpDownGridColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn5.ToolTipText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn5.Width = 74;
            // 
            // dataGridViewNumericUpDownGridColumn6
            // 
            dataGridViewNumericUpDownGridColumn6.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn6.HeaderText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn6.Name = "dataGridViewNumericUpDownGridColumn6";
            dataGridViewNumericUpDownGridColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn6.ToolTipText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn6.Width = 75;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewTextBoxColumn12.FillWeight = 60F;
            dataGridViewTextBoxColumn12.HeaderText = "Ответ";
            dataGridViewTextBoxColumn12.MaxInputLength = 4;
            dataGridViewTextBoxColumn12.MinimumWidth = 20;
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            dataGridViewTextBoxColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn12.ToolTipText = "Адрес (hex)";
            dataGridViewTextBoxColumn12.Visible = false;
            dataGridViewTextBoxColumn12.Width = 221;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle7;
            dataGridViewTextBoxColumn13.FillWeight = 89.98035F;
            dataGridViewTextBoxColumn13.HeaderText = "Номера команд";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            dataGridViewTextBoxColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn13.Visible = false;
            dataGridViewTextBoxColumn13.Width = 45;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle8;
            dataGridViewTextBoxColumn14.FillWeight = 89.98035F;
            dataGridViewTextBoxColumn14.HeaderText = "Время";
            dataGridViewTextBoxColumn14.MinimumWidth = 20;
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            dataGridViewTextBoxColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn14.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn14.Visible = false;
            dataGridViewTextBoxColumn14.Width = 49;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle9;
            dataGridViewTextBoxColumn15.FillWeight = 44.99017F;
            dataGridViewTextBoxColumn15.HeaderText = "Количество команд";
            dataGridViewTextBoxColumn15.MinimumWidth = 20;
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.ReadOnly = true;
            dataGridViewTextBoxColumn15.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn15.ToolTipText = "Команда";
            dataGridViewTextBoxColumn15.Visible = false;
            dataGridViewTextBoxColumn15.Width = 221;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle10;
            dataGridViewTextBoxColumn16.FillWeight = 76.48329F;
            dataGridViewTextBoxColumn16.HeaderText = "Длина";
            dataGridViewTextBoxColumn16.MinimumWidth = 20;
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            dataGridViewTextBoxColumn16.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn16.ToolTipText = "Вес кванта";
            dataGridViewTextBoxColumn16.Visible = false;
            dataGridViewTextBoxColumn16.Width = 39;
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle11;
            dataGridViewTextBoxColumn17.FillWeight = 56.77601F;
            dataGridViewTextBoxColumn17.HeaderText = "Абсолют";
            dataGridViewTextBoxColumn17.MinimumWidth = 20;
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.ReadOnly = true;
            dataGridViewTextBoxColumn17.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn17.ToolTipText = "Команда";
            dataGridViewTextBoxColumn17.Visible = false;
            dataGridViewTextBoxColumn17.Width = 322;
            // 
            // dataGridViewTextBoxColumn18
            // 
            dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn18.FillWeight = 91.23142F;
            dataGridViewTextBoxColumn18.HeaderText = "ID";
            dataGridViewTextBoxColumn18.MinimumWidth = 20;
            dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            dataGridViewTextBoxColumn18.ReadOnly = true;
            dataGridViewTextBoxColumn18.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn18.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn18.Visible = false;
            dataGridViewTextBoxColumn18.Width = 140;
            // 
            // dataGridViewTextBoxColumn19
            // 
            dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn19.FillWeight = 134.0701F;
            dataGridViewTextBoxColumn19.HeaderText = "Команда";
            dataGridViewTextBoxColumn19.MaxInputLength = 3;
            dataGridViewTextBoxColumn19.MinimumWidth = 20;
            dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            dataGridViewTextBoxColumn19.ReadOnly = true;
            dataGridViewTextBoxColumn19.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn19.ToolTipText = "Команда";
            dataGridViewTextBoxColumn19.Visible = false;
            dataGridViewTextBoxColumn19.Width = 221;
            // 
            // dataGridViewTextBoxColumn20
            // 
            dataGridViewTextBoxColumn20.FillWeight = 85.27599F;
            dataGridViewTextBoxColumn20.HeaderText = "Время исполнения";
            dataGridViewTextBoxColumn20.MaxInputLength = 100;
            dataGridViewTextBoxColumn20.MinimumWidth = 20;
            dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            dataGridViewTextBoxColumn20.ReadOnly = true;
            dataGridViewTextBoxColumn20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn20.ToolTipText = "Название";
            dataGridViewTextBoxColumn20.Visible = false;
            dataGridViewTextBoxColumn20.Width = 98;
            // 
            // dataGridViewTextBoxColumn21
            // 
            dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle12;
            dataGridViewTextBoxColumn21.FillWeight = 2F;
            dataGridViewTextBoxColumn21.HeaderText = "Длина";
            dataGridViewTextBoxColumn21.MaxInputLength = 100;
            dataGridViewTextBoxColumn21.MinimumWidth = 2;
            dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            dataGridViewTextBoxColumn21.ReadOnly = true;
            dataGridViewTextBoxColumn21.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn21.ToolTipText = "Название";
            dataGridViewTextBoxColumn21.Visible = false;
            dataGridViewTextBoxColumn21.Width = 10;
            // 
            // dataGridViewTextBoxColumn22
            // 
            dataGridViewTextBoxColumn22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle13;
            dataGridViewTextBoxColumn22.FillWeight = 20F;
            dataGridViewTextBoxColumn22.HeaderText = "ID";
            dataGridViewTextBoxColumn22.MaxInputLength = 3;
            dataGridViewTextBoxColumn22.MinimumWidth = 2;
            dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            dataGridViewTextBoxColumn22.ReadOnly = true;
            dataGridViewTextBoxColumn22.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn22.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn22.Visible = false;
            dataGridViewTextBoxColumn22.Width = 2;
            // 
            // dataGridViewNumericUpDownGridColumn7
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewNumericUpDownGridColumn7.DefaultCellStyle = dataGridViewCellStyle14;
            dataGridViewNumericUpDownGridColumn7.FillWeight = 113.7056F;
            dataGridViewNumericUpDownGridColumn7.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn7.Name = "dataGridViewNumericUpDownGridColumn7";
            dataGridViewNumericUpDownGridColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn7.Width = 130;
            // 
            // dataGridViewTextBoxColumn23
            // 
            dataGridViewTextBoxColumn23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle15.NullValue = null;
            dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle15;
            dataGridViewTextBoxColumn23.FillWeight = 53.36431F;
            dataGridViewTextBoxColumn23.HeaderText = "Название";
            dataGridViewTextBoxColumn23.MaxInputLength = 100;
            dataGridViewTextBoxColumn23.MinimumWidth = 20;
            dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            dataGridViewTextBoxColumn23.ReadOnly = true;
            dataGridViewTextBoxColumn23.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn23.ToolTipText = "Название";
            dataGridViewTextBoxColumn23.Visible = false;
            dataGridViewTextBoxColumn23.Width = 146;
            // 
            // dataGridViewTextBoxColumn24
            // 
            dataGridViewTextBoxColumn24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewTextBoxColumn24.DefaultCellStyle = dataGridViewCellStyle16;
            dataGridViewTextBoxColumn24.FillWeight = 2F;
            dataGridViewTextBoxColumn24.HeaderText = "";
            dataGridViewTextBoxColumn24.MaxInputLength = 4;
            dataGridViewTextBoxColumn24.MinimumWidth = 2;
            dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            dataGridViewTextBoxColumn24.ReadOnly = true;
            dataGridViewTextBoxColumn24.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn24.ToolTipText = "Команда";
            dataGridViewTextBoxColumn24.Visible = false;
            dataGridViewTextBoxColumn24.Width = 2;
            // 
            // dataGridViewTextBoxColumn25
            // 
            dataGridViewTextBoxColumn25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewTextBoxColumn25.DefaultCellStyle = dataGridViewCellStyle17;
            dataGridViewTextBoxColumn25.FillWeight = 2F;
            dataGridViewTextBoxColumn25.HeaderText = "";
            dataGridViewTextBoxColumn25.MinimumWidth = 2;
            dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            dataGridViewTextBoxColumn25.ReadOnly = true;
            dataGridViewTextBoxColumn25.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn25.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn25.Visible = false;
            dataGridViewTextBoxColumn25.Width = 2;
            // 
            // dataGridViewTextBoxColumn26
            // 
            dataGridViewCellStyle18.Format = "d";
            dataGridViewCellStyle18.NullValue = null;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle18;
            dataGridViewTextBoxColumn26.FillWeight = 50F;
            dataGridViewTextBoxColumn26.HeaderText = "Адрес (hex)";
            dataGridViewTextBoxColumn26.MaxInputLength = 4;
            dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            dataGridViewTextBoxColumn26.ReadOnly = true;
            dataGridViewTextBoxColumn26.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn26.ToolTipText = "Адрес (hex)";
            dataGridViewTextBoxColumn26.Visible = false;
            dataGridViewTextBoxColumn26.Width = 56;
            // 
            // dataGridViewNumericUpDownGridColumn8
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle19.Format = "N0";
            dataGridViewCellStyle19.NullValue = null;
            dataGridViewNumericUpDownGridColumn8.DefaultCellStyle = dataGridViewCellStyle19;
            dataGridViewNumericUpDownGridColumn8.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn8.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn8.Name = "dataGridViewNumericUpDownGridColumn8";
            dataGridViewNumericUpDownGridColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn8.Width = 132;
            // 
            // dataGridViewTextBoxColumn27
            // 
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewTextBoxColumn27.DefaultCellStyle = dataGridViewCellStyle20;
            dataGridViewTextBoxColumn27.FillWeight = 60F;
            dataGridViewTextBoxColumn27.HeaderText = "Протокол опроса";
            dataGridViewTextBoxColumn27.MaxInputLength = 100;
            dataGridViewTextBoxColumn27.MinimumWidth = 20;
            dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            dataGridViewTextBoxColumn27.ReadOnly = true;
            dataGridViewTextBoxColumn27.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn27.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn27.ToolTipText = "Название";
            dataGridViewTextBoxColumn27.Visible = false;
            dataGridViewTextBoxColumn27.Width = 66;
            // 
            // dataGridViewTextBoxColumn28
            // 
            dataGridViewTextBoxColumn28.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewTextBoxColumn28.DefaultCellStyle = dataGridViewCellStyle21;
            dataGridViewTextBoxColumn28.FillWeight = 89.98035F;
            dataGridViewTextBoxColumn28.HeaderText = "Параметры";
            dataGridViewTextBoxColumn28.MaxInputLength = 100;
            dataGridViewTextBoxColumn28.MinimumWidth = 2;
            dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            dataGridViewTextBoxColumn28.ReadOnly = true;
            dataGridViewTextBoxColumn28.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn28.ToolTipText = "Вес кванта";
            dataGridViewTextBoxColumn28.Visible = false;
            dataGridViewTextBoxColumn28.Width = 45;
            // 
            // dataGridViewTextBoxColumn29
            // 
            dataGridViewTextBoxColumn29.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewTextBoxColumn29.DefaultCellStyle = dataGridViewCellStyle22;
            dataGridViewTextBoxColumn29.FillWeight = 20F;
            dataGridViewTextBoxColumn29.HeaderText = "Масшт. коэф.";
            dataGridViewTextBoxColumn29.MaxInputLength = 3;
            dataGridViewTextBoxColumn29.MinimumWidth = 2;
            dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            dataGridViewTextBoxColumn29.ReadOnly = true;
            dataGridViewTextBoxColumn29.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn29.ToolTipText = "Масштабный коэффициент";
            dataGridViewTextBoxColumn29.Visible = false;
            dataGridViewTextBoxColumn29.Width = 49;
            // 
            // dataGridViewTextBoxColumn30
            // 
            dataGridViewTextBoxColumn30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewTextBoxColumn30.DefaultCellStyle = dataGridViewCellStyle23;
            dataGridViewTextBoxColumn30.FillWeight = 44.99017F;
            dataGridViewTextBoxColumn30.HeaderText = "Коэф. уст-ва";
            dataGridViewTextBoxColumn30.MaxInputLength = 100;
            dataGridViewTextBoxColumn30.MinimumWidth = 20;
            dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            dataGridViewTextBoxColumn30.ReadOnly = true;
            dataGridViewTextBoxColumn30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn30.ToolTipText = "Коэффициент устройства";
            dataGridViewTextBoxColumn30.Visible = false;
            dataGridViewTextBoxColumn30.Width = 25;
            // 
            // dataGridViewTextBoxColumn31
            // 
            dataGridViewTextBoxColumn31.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewTextBoxColumn31.DefaultCellStyle = dataGridViewCellStyle24;
            dataGridViewTextBoxColumn31.FillWeight = 76.48329F;
            dataGridViewTextBoxColumn31.HeaderText = "Вес кванта";
            dataGridViewTextBoxColumn31.MinimumWidth = 2;
            dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            dataGridViewTextBoxColumn31.ReadOnly = true;
            dataGridViewTextBoxColumn31.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn31.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn31.ToolTipText = "Вес кванта";
            dataGridViewTextBoxColumn31.Visible = false;
            dataGridViewTextBoxColumn31.Width = 38;
            // 
            // dataGridViewTextBoxColumn32
            // 
            dataGridViewTextBoxColumn32.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewTextBoxColumn32.DefaultCellStyle = dataGridViewCellStyle25;
            dataGridViewTextBoxColumn32.FillWeight = 56.77601F;
            dataGridViewTextBoxColumn32.HeaderText = "Адрес";
            dataGridViewTextBoxColumn32.MinimumWidth = 2;
            dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            dataGridViewTextBoxColumn32.ReadOnly = true;
            dataGridViewTextBoxColumn32.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn32.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn32.Visible = false;
            dataGridViewTextBoxColumn32.Width = 2;
            // 
            // dataGridViewTextBoxColumn33
            // 
            dataGridViewTextBoxColumn33.FillWeight = 162.5872F;
            dataGridViewTextBoxColumn33.HeaderText = "Описание";
            dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            dataGridViewTextBoxColumn33.ReadOnly = true;
            dataGridViewTextBoxColumn33.Visible = false;
            dataGridViewTextBoxColumn33.Width = 176;
            // 
            // dataGridViewNumericUpDownGridColumn9
            // 
            dataGridViewNumericUpDownGridColumn9.FillWeight = 71.20609F;
            dataGridViewNumericUpDownGridColumn9.HeaderText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn9.MinimumWidth = 60;
            dataGridViewNumericUpDownGridColumn9.Name = "dataGridViewNumericUpDownGridColumn9";
            dataGridViewNumericUpDownGridColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn9.ToolTipText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn9.Width = 88;
            // 
            // dataGridViewTextBoxColumn34
            // 
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewTextBoxColumn34.DefaultCellStyle = dataGridViewCellStyle26;
            dataGridViewTextBoxColumn34.FillWeight = 80.03559F;
            dataGridViewTextBoxColumn34.HeaderText = "Таймаут ожидания";
            dataGridViewTextBoxColumn34.MinimumWidth = 170;
            dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            dataGridViewTextBoxColumn34.ReadOnly = true;
            dataGridViewTextBoxColumn34.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn34.Visible = false;
            dataGridViewTextBoxColumn34.Width = 192;
            // 
            // dataGridViewTextBoxColumn35
            // 
            dataGridViewTextBoxColumn35.FillWeight = 80.03559F;
            dataGridViewTextBoxColumn35.HeaderText = "Таймаут сокета";
        }
    }
}
