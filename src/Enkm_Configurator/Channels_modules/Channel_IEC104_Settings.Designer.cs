namespace Enkm_Configurator.Channels_modules
{
    partial class Channel_IEC104_Settings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbChamCommonParametrs;
        private System.Windows.Forms.CheckBox chbChanBitValidNT;
        private System.Windows.Forms.CheckBox chbChanBitValidIV;
        private System.Windows.Forms.Label lblChanBitValid;
        private System.Windows.Forms.GroupBox gbChanCommonTypeAdr;
        private System.Windows.Forms.CheckBox chbCompressAddress;
        private System.Windows.Forms.Label lblChanBitGroupParamComment;
        private System.Windows.Forms.Label lblChanBitAdrParamComment;
        private System.Windows.Forms.Label lblChanBitGroupParam;
        private System.Windows.Forms.Label lblChanBitAdrParam;
        private System.Windows.Forms.NumericUpDown nudChanBitGroupParam;
        private System.Windows.Forms.NumericUpDown nudChanBitAdrParam;
        private System.Windows.Forms.Label lblChanAddr;
        private System.Windows.Forms.NumericUpDown nudChanAddr;
        private System.Windows.Forms.GroupBox gbChanCommonUpravlenie;
        private System.Windows.Forms.CheckBox chbChanSynhTime;
        private System.Windows.Forms.CheckBox chbChanProgrammAbility;
        private System.Windows.Forms.CheckBox chbChanTU;
        private System.Windows.Forms.CheckBox chbDisable_background_TI;
        private System.Windows.Forms.CheckBox chbDisable_background_TC;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
