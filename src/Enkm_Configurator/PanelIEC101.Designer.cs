namespace Enkm_Configurator
{
    partial class PanelIEC101
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbPort = new System.Windows.Forms.GroupBox();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.chbEven = new System.Windows.Forms.CheckBox();
            this.chbSendSynh = new System.Windows.Forms.CheckBox();
            this.gbDevices = new System.Windows.Forms.GroupBox();
            this.dgvDevices = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisableOpros = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDisableSynh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTU = new Enkm_Configurator.Controls.DataGridViewIoaIedColumn();
            this.colTS = new Enkm_Configurator.Controls.DataGridViewIoaIedColumn();
            this.colTI = new Enkm_Configurator.Controls.DataGridViewIoaIedColumn();
            this.colTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParamCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.dgvParameters = new System.Windows.Forms.DataGridView();
            this.colParamNumb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParamValue = new Enkm_Configurator.Controls.DataGridViewIoaIedRtuColumn();
            this.gbPort.SuspendLayout();
            this.gbDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).BeginInit();
            this.gbParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).BeginInit();
            this.SuspendLayout();
            this.gbPort.Controls.Add(this.lblBaudrate);
            this.gbPort.Controls.Add(this.cmbBaudrate);
            this.gbPort.Controls.Add(this.chbEven);
            this.gbPort.Controls.Add(this.chbSendSynh);
            this.gbPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPort.Name = "gbPort";
            this.gbPort.Size = new System.Drawing.Size(640, 50);
            this.gbPort.TabIndex = 0;
            this.gbPort.Text = "Настройки порта";
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(10, 22);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Text = "Скорость порта, бит/с";
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "28800", "38400", "56000", "115200" });
            this.cmbBaudrate.Location = new System.Drawing.Point(140, 19);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(85, 21);
            this.cmbBaudrate.TabIndex = 1;
            this.chbEven.AutoSize = true;
            this.chbEven.Location = new System.Drawing.Point(245, 21);
            this.chbEven.Name = "chbEven";
            this.chbEven.TabIndex = 2;
            this.chbEven.Text = "Контроль чётности (even)";
            this.chbEven.UseVisualStyleBackColor = true;
            this.chbSendSynh.AutoSize = true;
            this.chbSendSynh.Location = new System.Drawing.Point(420, 21);
            this.chbSendSynh.Name = "chbSendSynh";
            this.chbSendSynh.TabIndex = 3;
            this.chbSendSynh.Text = "Синхронизация времени на порту";
            this.chbSendSynh.UseVisualStyleBackColor = true;
            this.gbDevices.Controls.Add(this.dgvDevices);
            this.gbDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDevices.Name = "gbDevices";
            this.gbDevices.TabIndex = 1;
            this.gbDevices.Text = "Устройства на порту";
            this.dgvDevices.AllowUserToAddRows = true;
            this.dgvDevices.AllowUserToDeleteRows = true;
            this.dgvDevices.AllowUserToResizeRows = false;
            this.dgvDevices.BackgroundColor = System.Drawing.Color.White;
            this.dgvDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber, this.colAddress, this.colDisableOpros, this.colDisableSynh,
            this.colTU, this.colTS, this.colTI, this.colTimeout, this.colParamCount});
            this.dgvDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDevices.MultiSelect = false;
            this.dgvDevices.Name = "dgvDevices";
            this.dgvDevices.TabIndex = 0;
            this.dgvDevices.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_CellValidating);
            this.dgvDevices.SelectionChanged += new System.EventHandler(this.dgvDevices_SelectionChanged);
            this.colNumber.HeaderText = "№";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.Width = 30;
            this.colAddress.HeaderText = "Адрес (hex)";
            this.colAddress.Name = "colAddress";
            this.colAddress.ToolTipText = "Адрес устройства, шестнадцатеричный";
            this.colAddress.Width = 70;
            this.colDisableOpros.HeaderText = "Опрос откл.";
            this.colDisableOpros.Name = "colDisableOpros";
            this.colDisableOpros.Width = 60;
            this.colDisableSynh.HeaderText = "Синхр. откл.";
            this.colDisableSynh.Name = "colDisableSynh";
            this.colDisableSynh.Width = 60;
            this.colTU.HeaderText = "Нач. адрес ТУ";
            this.colTU.Name = "colTU";
            this.colTU.Width = 75;
            this.colTU.CellTemplate.Style.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colTS.HeaderText = "Нач. адрес ТС";
            this.colTS.Name = "colTS";
            this.colTS.Width = 75;
            this.colTS.CellTemplate.Style.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colTI.HeaderText = "Нач. адрес ТИ";
            this.colTI.Name = "colTI";
            this.colTI.Width = 75;
            this.colTI.CellTemplate.Style.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colTimeout.HeaderText = "Таймаут после приёма";
            this.colTimeout.Name = "colTimeout";
            this.colTimeout.Width = 80;
            this.colParamCount.HeaderText = "Параметров";
            this.colParamCount.Name = "colParamCount";
            this.colParamCount.ReadOnly = true;
            this.colParamCount.Width = 75;
            this.gbParameters.Controls.Add(this.dgvParameters);
            this.gbParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(640, 200);
            this.gbParameters.TabIndex = 2;
            this.gbParameters.Text = "Параметры выбранного устройства";
            this.dgvParameters.AllowUserToAddRows = true;
            this.dgvParameters.AllowUserToDeleteRows = true;
            this.dgvParameters.AllowUserToResizeRows = false;
            this.dgvParameters.BackgroundColor = System.Drawing.Color.White;
            this.dgvParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParamNumb, this.colParamValue});
            this.dgvParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParameters.Name = "dgvParameters";
            this.dgvParameters.TabIndex = 0;
            this.dgvParameters.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_CellValidating);
            this.colParamNumb.HeaderText = "Номер";
            this.colParamNumb.Name = "colParamNumb";
            this.colParamNumb.ToolTipText = "Номер ячейки таблицы преобразования";
            this.colParamNumb.Width = 70;
            this.colParamValue.HeaderText = "Адрес";
            this.colParamValue.Name = "colParamValue";
            this.colParamValue.Width = 90;
            this.colParamValue.CellTemplate.Style.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbDevices);
            this.Controls.Add(this.gbParameters);
            this.Controls.Add(this.gbPort);
            this.Name = "PanelIEC101";
            this.Size = new System.Drawing.Size(640, 500);
            this.gbPort.ResumeLayout(false);
            this.gbPort.PerformLayout();
            this.gbDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).EndInit();
            this.gbParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbPort;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.ComboBox cmbBaudrate;
        private System.Windows.Forms.CheckBox chbEven;
        private System.Windows.Forms.CheckBox chbSendSynh;
        private System.Windows.Forms.GroupBox gbDevices;
        private System.Windows.Forms.DataGridView dgvDevices;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDisableOpros;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDisableSynh;
        private Enkm_Configurator.Controls.DataGridViewIoaIedColumn colTU;
        private Enkm_Configurator.Controls.DataGridViewIoaIedColumn colTS;
        private Enkm_Configurator.Controls.DataGridViewIoaIedColumn colTI;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParamCount;
        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.DataGridView dgvParameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParamNumb;
        private Enkm_Configurator.Controls.DataGridViewIoaIedRtuColumn colParamValue;
    }
}
