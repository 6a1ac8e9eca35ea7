namespace Enkm_Configurator.Channels_modules {
    partial class Channel_SocketSettings {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.gbSocketSettings = new System.Windows.Forms.GroupBox();
            this.llIpChanAny = new System.Windows.Forms.LinkLabel();
            this.lblChanSocketType = new System.Windows.Forms.Label();
            this.cmbChanSocketType = new System.Windows.Forms.ComboBox();
            this.lblChanPort = new System.Windows.Forms.Label();
            this.tbIpChan = new System.Windows.Forms.TextBox();
            this.lblIpChan = new System.Windows.Forms.Label();
            this.chbChanPortOverwrite = new System.Windows.Forms.CheckBox();
            this.nudChanPort = new System.Windows.Forms.NumericUpDown();
            this.lblChanSocketProtocol = new System.Windows.Forms.Label();
            this.cmbChanSocketProtocol = new System.Windows.Forms.ComboBox();
            this.lblSelectEthPort = new System.Windows.Forms.Label();
            this.cmbSelectEthPort = new System.Windows.Forms.ComboBox();
            this.llChanSocketDisable = new System.Windows.Forms.LinkLabel();
            this.gbSocketSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanPort)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSocketSettings
            // 
            this.gbSocketSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSocketSettings.Controls.Add(this.llIpChanAny);
            this.gbSocketSettings.Controls.Add(this.lblChanSocketType);
            this.gbSocketSettings.Controls.Add(this.cmbChanSocketType);
            this.gbSocketSettings.Controls.Add(this.lblChanPort);
            this.gbSocketSettings.Controls.Add(this.tbIpChan);
            this.gbSocketSettings.Controls.Add(this.lblIpChan);
            this.gbSocketSettings.Controls.Add(this.chbChanPortOverwrite);
            this.gbSocketSettings.Controls.Add(this.nudChanPort);
            this.gbSocketSettings.Controls.Add(this.lblChanSocketProtocol);
            this.gbSocketSettings.Controls.Add(this.cmbChanSocketProtocol);
            this.gbSocketSettings.Location = new System.Drawing.Point(0, 25);
            this.gbSocketSettings.Name = "gbSocketSettings";
            this.gbSocketSettings.Size = new System.Drawing.Size(530, 74);
            this.gbSocketSettings.TabIndex = 13;
            this.gbSocketSettings.TabStop = false;
            this.gbSocketSettings.Text = "Настройки соединения";
            // 
            // llIpChanAny
            // 
            this.llIpChanAny.AutoSize = true;
            this.llIpChanAny.Location = new System.Drawing.Point(457, 17);
            this.llIpChanAny.Name = "llIpChanAny";
            this.llIpChanAny.Size = new System.Drawing.Size(52, 13);
            this.llIpChanAny.TabIndex = 17;
            this.llIpChanAny.TabStop = true;
            this.llIpChanAny.Text = "любой IP";
            this.llIpChanAny.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llIpChanAny_LinkClicked);
            // 
            // lblChanSocketType
            // 
            this.lblChanSocketType.AutoSize = true;
            this.lblChanSocketType.Location = new System.Drawing.Point(9, 21);
            this.lblChanSocketType.Name = "lblChanSocketType";
            this.lblChanSocketType.Size = new System.Drawing.Size(29, 13);
            this.lblChanSocketType.TabIndex = 25;
            this.lblChanSocketType.Text = "Тип:";
            // 
            // cmbChanSocketType
            // 
            this.cmbChanSocketType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanSocketType.Location = new System.Drawing.Point(72, 18);
            this.cmbChanSocketType.Name = "cmbChanSocketType";
            this.cmbChanSocketType.Size = new System.Drawing.Size(120, 21);
            this.cmbChanSocketType.TabIndex = 24;
            this.cmbChanSocketType.SelectedIndexChanged += new System.EventHandler(this.cmbChanSocketType_SelectedIndexChanged);
            // 
            // lblChanPort
            // 
            this.lblChanPort.AutoSize = true;
            this.lblChanPort.Location = new System.Drawing.Point(251, 46);
            this.lblChanPort.Name = "lblChanPort";
            this.lblChanPort.Size = new System.Drawing.Size(35, 13);
            this.lblChanPort.TabIndex = 23;
            this.lblChanPort.Text = "Порт:";
            // 
            // tbIpChan
            // 
            this.tbIpChan.Location = new System.Drawing.Point(354, 14);
            this.tbIpChan.Name = "tbIpChan";
            this.tbIpChan.Size = new System.Drawing.Size(97, 20);
            this.tbIpChan.TabIndex = 19;
            this.tbIpChan.MouseLeave += new System.EventHandler(this.tbIpChan_MouseLeave);
            this.tbIpChan.Leave += new System.EventHandler(this.tbIpChan_Leave);
            // 
            // lblIpChan
            // 
            this.lblIpChan.AutoSize = true;
            this.lblIpChan.Location = new System.Drawing.Point(252, 18);
            this.lblIpChan.Name = "lblIpChan";
            this.lblIpChan.Size = new System.Drawing.Size(97, 13);
            this.lblIpChan.TabIndex = 20;
            this.lblIpChan.Text = "IP-адрес клиента:";
            // 
            // chbChanPortOverwrite
            // 
            this.chbChanPortOverwrite.AutoSize = true;
            this.chbChanPortOverwrite.Location = new System.Drawing.Point(373, 44);
            this.chbChanPortOverwrite.Name = "chbChanPortOverwrite";
            this.chbChanPortOverwrite.Size = new System.Drawing.Size(124, 17);
            this.chbChanPortOverwrite.TabIndex = 0;
            this.chbChanPortOverwrite.Text = "по умолчанию 2404";
            this.chbChanPortOverwrite.UseVisualStyleBackColor = true;
            this.chbChanPortOverwrite.CheckedChanged += new System.EventHandler(this.chbChanPortOverwrite_CheckedChanged);
            // 
            // nudChanPort
            // 
            this.nudChanPort.Enabled = false;
            this.nudChanPort.Location = new System.Drawing.Point(292, 43);
            this.nudChanPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudChanPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChanPort.Name = "nudChanPort";
            this.nudChanPort.Size = new System.Drawing.Size(62, 20);
            this.nudChanPort.TabIndex = 20;
            this.nudChanPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblChanSocketProtocol
            // 
            this.lblChanSocketProtocol.AutoSize = true;
            this.lblChanSocketProtocol.Location = new System.Drawing.Point(9, 46);
            this.lblChanSocketProtocol.Name = "lblChanSocketProtocol";
            this.lblChanSocketProtocol.Size = new System.Drawing.Size(59, 13);
            this.lblChanSocketProtocol.TabIndex = 5;
            this.lblChanSocketProtocol.Text = "Протокол:";
            // 
            // cmbChanSocketProtocol
            // 
            this.cmbChanSocketProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChanSocketProtocol.Location = new System.Drawing.Point(72, 43);
            this.cmbChanSocketProtocol.Name = "cmbChanSocketProtocol";
            this.cmbChanSocketProtocol.Size = new System.Drawing.Size(120, 21);
            this.cmbChanSocketProtocol.TabIndex = 1;
            this.cmbChanSocketProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbChanSocketProtocol_SelectedIndexChanged);
            // 
            // lblSelectEthPort
            // 
            this.lblSelectEthPort.AutoSize = true;
            this.lblSelectEthPort.Location = new System.Drawing.Point(0, 5);
            this.lblSelectEthPort.Name = "lblSelectEthPort";
            this.lblSelectEthPort.Size = new System.Drawing.Size(104, 13);
            this.lblSelectEthPort.TabIndex = 15;
            this.lblSelectEthPort.Text = "Выбор интерфейса";
            // 
            // cmbSelectEthPort
            // 
            this.cmbSelectEthPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectEthPort.Location = new System.Drawing.Point(110, 2);
            this.cmbSelectEthPort.Name = "cmbSelectEthPort";
            this.cmbSelectEthPort.Size = new System.Drawing.Size(116, 21);
            this.cmbSelectEthPort.TabIndex = 14;
            // 
            // llChanSocketDisable
            // 
            this.llChanSocketDisable.AutoSize = true;
            this.llChanSocketDisable.Location = new System.Drawing.Point(433, 5);
            this.llChanSocketDisable.Name = "llChanSocketDisable";
            this.llChanSocketDisable.Size = new System.Drawing.Size(94, 13);
            this.llChanSocketDisable.TabIndex = 16;
            this.llChanSocketDisable.TabStop = true;
            this.llChanSocketDisable.Text = "Отключить сокет";
            this.llChanSocketDisable.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llChanSocketDisable_LinkClicked);
            // 
            // Channel_SocketSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.llChanSocketDisable);
            this.Controls.Add(this.gbSocketSettings);
            this.Controls.Add(this.lblSelectEthPort);
            this.Controls.Add(this.cmbSelectEthPort);
            this.Name = "Channel_SocketSettings";
            this.Size = new System.Drawing.Size(530, 104);
            this.gbSocketSettings.ResumeLayout(false);
            this.gbSocketSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.GroupBox gbSocketSettings;
        private System.Windows.Forms.Label lblChanPort;
        private System.Windows.Forms.TextBox tbIpChan;
        private System.Windows.Forms.Label lblIpChan;
        private System.Windows.Forms.CheckBox chbChanPortOverwrite;
        private System.Windows.Forms.NumericUpDown nudChanPort;
        private System.Windows.Forms.Label lblChanSocketProtocol;
        private System.Windows.Forms.ComboBox cmbChanSocketProtocol;
        private System.Windows.Forms.Label lblSelectEthPort;
        private System.Windows.Forms.ComboBox cmbSelectEthPort;
        private System.Windows.Forms.LinkLabel llChanSocketDisable;
        private System.Windows.Forms.ComboBox cmbChanSocketType;
        private System.Windows.Forms.Label lblChanSocketType;
        private System.Windows.Forms.LinkLabel llIpChanAny;
    }
}
