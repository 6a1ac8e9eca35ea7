namespace Enkm_Configurator.Channels_modules {
    partial class Channel_ThroughtMode {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.gbChannelThroughtMode = new System.Windows.Forms.GroupBox();
            this.chbSendBusy = new System.Windows.Forms.CheckBox();
            this.chbCloseAfte10minOfSilence = new System.Windows.Forms.CheckBox();
            this.gbChannelThroughtMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbChannelThroughtMode
            // 
            this.gbChannelThroughtMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChannelThroughtMode.Controls.Add(this.chbSendBusy);
            this.gbChannelThroughtMode.Controls.Add(this.chbCloseAfte10minOfSilence);
            this.gbChannelThroughtMode.Location = new System.Drawing.Point(0, 0);
            this.gbChannelThroughtMode.Name = "gbChannelThroughtMode";
            this.gbChannelThroughtMode.Size = new System.Drawing.Size(530, 64);
            this.gbChannelThroughtMode.TabIndex = 0;
            this.gbChannelThroughtMode.TabStop = false;
            this.gbChannelThroughtMode.Text = "Настройки сквозного режима";
            // 
            // chbSendBusy
            // 
            this.chbSendBusy.AutoSize = true;
            this.chbSendBusy.Location = new System.Drawing.Point(6, 38);
            this.chbSendBusy.Name = "chbSendBusy";
            this.chbSendBusy.Size = new System.Drawing.Size(428, 17);
            this.chbSendBusy.TabIndex = 11;
            this.chbSendBusy.Text = "При занятом сквозном канале отвечать \"the port is occupied with other channel\"";
            this.chbSendBusy.UseVisualStyleBackColor = true;
            // 
            // chbCloseAfte10minOfSilence
            // 
            this.chbCloseAfte10minOfSilence.AutoSize = true;
            this.chbCloseAfte10minOfSilence.Location = new System.Drawing.Point(6, 19);
            this.chbCloseAfte10minOfSilence.Name = "chbCloseAfte10minOfSilence";
            this.chbCloseAfte10minOfSilence.Size = new System.Drawing.Size(278, 17);
            this.chbCloseAfte10minOfSilence.TabIndex = 10;
            this.chbCloseAfte10minOfSilence.Text = "Закрыть сессию при отсутствии данных (10 мин.)";
            this.chbCloseAfte10minOfSilence.UseVisualStyleBackColor = true;
            // 
            // Channel_ThroughtMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbChannelThroughtMode);
            this.Name = "Channel_ThroughtMode";
            this.Size = new System.Drawing.Size(530, 77);
            this.Load += new System.EventHandler(this.Channel_ThroughtMode_Load);
            this.gbChannelThroughtMode.ResumeLayout(false);
            this.gbChannelThroughtMode.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox gbChannelThroughtMode;
        private System.Windows.Forms.CheckBox chbSendBusy;
        private System.Windows.Forms.CheckBox chbCloseAfte10minOfSilence;
    }
}
