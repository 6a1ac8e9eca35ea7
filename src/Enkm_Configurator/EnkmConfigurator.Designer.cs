namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnkmConfigurator));
            this.dataGridViewNumericUpDownGridColumn81 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn82 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn83 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn84 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn85 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn86 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn87 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn88 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn89 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn90 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn91 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn92 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn93 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn94 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn95 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn96 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn97 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn98 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn99 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn100 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn101 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn102 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn103 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn104 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn105 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn106 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn107 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn108 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn109 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn110 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn111 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn112 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn113 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn114 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn115 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn116 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn117 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn118 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn119 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn120 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn121 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn122 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn123 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn124 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn125 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn126 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn127 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn128 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn129 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn130 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn131 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn132 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn133 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn134 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn135 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn136 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn137 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn138 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn139 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn140 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn141 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn142 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn143 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn144 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn145 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn146 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn147 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn148 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn149 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn150 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn151 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn152 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn153 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn154 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn155 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn156 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn157 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn158 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn159 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn160 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn161 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn162 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn163 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn164 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn165 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn166 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn167 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn168 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn169 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn170 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn171 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn172 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn173 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn174 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn175 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn176 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn177 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn178 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn179 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn180 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn181 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn182 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn183 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn184 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn185 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn186 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn187 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn188 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn189 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn190 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn191 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn192 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn193 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn194 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn195 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn196 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn197 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn198 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn199 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn200 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn201 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn202 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn203 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn204 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn205 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn206 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn207 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn208 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn209 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.dataGridViewNumericUpDownGridColumn210 = new NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn();
            this.menuStripMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.gbObjectMain.SuspendLayout();
            this.gbPropertiesMain.SuspendLayout();
            this.gbCommonSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudTimeout)).BeginInit();
            this.panelCommonEnkm2.SuspendLayout();
            this.gbCommonSettingsEnkm2.SuspendLayout();
            this.gb104Protocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nud104ProtocolNumbrOfUnconMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nud104ProtocolMaxNumbrOfMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nud104ProtocolTimer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nud104ProtocolTimer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nud104ProtocolTimer1)).BeginInit();
            this.gbTcpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudPortsRangeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPortsRangeFrom)).BeginInit();
            this.panelAutorization.SuspendLayout();
            this.gbAutorization.SuspendLayout();
            this.gbTimeZoneSettingsEnkm2.SuspendLayout();
            this.panelRing.SuspendLayout();
            this.panelRingProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudTuResetModem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudNoCarrierAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudRingTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudRingAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudRingWaitTimeout)).BeginInit();
            this.gbTimeZoneSettingsEnkm3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudShiftFromUTC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudTimeRefreshEnkm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudTimeoutEnkm2)).BeginInit();
            this.panelCommon.SuspendLayout();
            this.gbGSMsettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudNumAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudGSMWaitTime)).BeginInit();
            this.cmsInObject.SuspendLayout();
            this.panelMainEnkm2.SuspendLayout();
            this.tabControlMainSettingsEnkm2.SuspendLayout();
            this.tabPageStatusSettingsEnkm3.SuspendLayout();
            this.gbSocketState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudWaitRingState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudRingState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudTimeoutResetWismo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudSocketStateDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudSocketStateClose)).BeginInit();
            this.tabPageQuickSettingsEnkm3.SuspendLayout();
            this.gbQsSettingsServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudQsPortConnection)).BeginInit();
            this.gbQsSettingsClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudQsPortClient)).BeginInit();
            this.gbQsSettingOperatorConnection.SuspendLayout();
            this.tabPageCommonSettingsEnkm2.SuspendLayout();
            this.tabPageModemSettingsEnkm3.SuspendLayout();
            this.gbGSMsettingsEnkm2.SuspendLayout();
            this.gbPingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudPingResetTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPingUnanswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPingWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudPingTime)).BeginInit();
            this.gbGSMadditionalSettingsEnkm3.SuspendLayout();
            this.panelModemAdditionalSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudDataTransmitState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudTuWaitRingModem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudDataReadyState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudRingTimeout_)).BeginInit();
            this.gbGSMadditionalSettingsEnkm2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandGprsOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudSpisokTcpClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudNumAnswerEnkm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudGSMWaitTimeEnkm2)).BeginInit();
            this.tabPageCommandSettingsEnkm2.SuspendLayout();
            this.panelCommandSettingsEnkm2.SuspendLayout();
            this.gbAnswerSettingsEnkm2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMaxAnswerEnkm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvAnswerSettingsEnkm2)).BeginInit();
            this.gbCommandSettingsEnkm2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMaxCommandEnkm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvCommandSettingsEnkm2)).BeginInit();
            this.tabPageAnswersSettingsEnkm3.SuspendLayout();
            this.gbAnswersEnkm3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudAnswerCountEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvAnswerSettingsEnkm3)).BeginInit();
            this.tabPageCommandSettingsEnkm3.SuspendLayout();
            this.gbCommandsEnkm3.SuspendLayout();
            this.gbComandSettingAdditionalEnkm3.SuspendLayout();
            this.gbAnswerSettingsEnkm3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandTimeoutToNextCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandNewStateSockets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandNewStateGPRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandNewIndex104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandAnswerCountEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvComandSettingAdditionalEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandCountToResetEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandTimeoutEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudCommandCountEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvCommandSettingsEnkm3)).BeginInit();
            this.tabPageMessageSettingsEnkm3.SuspendLayout();
            this.gbMessagesEnkm3.SuspendLayout();
            this.gbMessageSettingsEnkm3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMessageTimeoutEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMessageNewStateSocketsEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMessageNewStateGPRSEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMessageNewState104ProtocolEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudMessagesCountEnkm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvMessagesSettingsEnkm3)).BeginInit();
            this.tabPageGroupSettingsEnkm2.SuspendLayout();
            this.panelGroupSettingsEnkm2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgvGroupSettingsEnkm2)).BeginInit();
            this.tabPageInternalMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalRetransmitTimeTI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalRetransmitTimeTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalRelativeDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalAbsoluteDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalCoeffCurrent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalCoeffCurrent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalAddressCurrent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalAddressCurrent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalAddressTs4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalAddressTs3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalAddressTs2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudInternalAddressTs1)).BeginInit();
            this.panelPort.SuspendLayout();
            this.gbPortPolling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgvListDeviceInPort)).BeginInit();
            this.tabControlPortEnkm2.SuspendLayout();
            this.tabPagePortSettingsEnkm2.SuspendLayout();
            this.gbPortAdressing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudPortStartAdrDevice)).BeginInit();
            this.gbPortFiltrSettings.SuspendLayout();
            this.gbPortParametrs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudPortAmountDevice)).BeginInit();
            this.tabPageDeviceSettingEnkm2.SuspendLayout();
            this.gbEncoding.SuspendLayout();
            this.panelModbusAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudModbusStartAddressTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudModbusStartAddress)).BeginInit();
            this.panelA1800Synch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgvPortSettingDevice)).BeginInit();
            this.panelMainEnkm.SuspendLayout();
            this.tabControlMainSettings.SuspendLayout();
            this.tabPageCommonSettings.SuspendLayout();
            this.tabPageCommandSettings.SuspendLayout();
            this.panelCommandSettings.SuspendLayout();
            this.gbAnswerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMaxAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvAnswerSettings)).BeginInit();
            this.gbCommandSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudMaxCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvCommandSettings)).BeginInit();
            this.panelChanAlgoritm.SuspendLayout();
            this.gbChanAdaptAlg.SuspendLayout();
            this.gbChanPeriodAlg.SuspendLayout();
            this.gbChanFonScanAlg.SuspendLayout();
            this.panelChanCommand.SuspendLayout();
            this.gbChan101Command.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudChanAmountGroupFor101Command)).BeginInit();
            this.gbChan100Command.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudChanAmountGroupFor100Command)).BeginInit();
            this.panelChanCommon.SuspendLayout();
            this.gbChanExportSettings.SuspendLayout();
            this.panelChanTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgvChanTable)).BeginInit();
            this.panelChanSetting.SuspendLayout();
            this.gbChanSettingInfo3.SuspendLayout();
            this.gbChanSettingInfo1.SuspendLayout();
            this.gbChanSettingInfo2.SuspendLayout();
            this.gbChanSettingInfo4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgvChanSettingOneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dgvChanSetting)).BeginInit();
            this.cmsContextMenuInDeviceList.SuspendLayout();
            this.panelFlasher.SuspendLayout();
            this.gbFlasher.SuspendLayout();
            this.gbTcpClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudTcpClientPort)).BeginInit();
            this.gbCOM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudRingNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudComPortNumber)).BeginInit();
            this.gbSkvozKanal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudTimeoutFlasher)).BeginInit();
            this.gbTcpServer.SuspendLayout();
            this.gbTcpTunnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudTcpPortTunnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudTcpServerPort)).BeginInit();
            this.cmsDeviceSettings.SuspendLayout();
            this.SuspendLayout();
            // menuStripMain
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiService,
            this.tsmiHelp});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(792, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStripMain";
            // tsmiFile
            this.tsmiFile.AutoToolTip = true;
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddNewObject,
            this.tsmiOpenObject,
            this.tsmiSave,
            this.tsmiSaveConfig,
            this.toolStripSeparator1,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(48, 20);
            this.tsmiFile.Text = "Файл";
            // tsmiAddNewObject
            this.tsmiAddNewObject.AutoToolTip = true;
            this.tsmiAddNewObject.Image = ((System.Drawing.Image) (resources.GetObject("tsmiAddNewObject.Image")));
            this.tsmiAddNewObject.Name = "tsmiAddNewObject";
            this.tsmiAddNewObject.Size = new System.Drawing.Size(248, 22);
            this.tsmiAddNewObject.Text = "Добавить новый объект";
            this.tsmiAddNewObject.Click += new System.EventHandler(this.tsButtonAddNewObject_Click);
            // tsmiOpenObject
            this.tsmiOpenObject.AutoToolTip = true;
            this.tsmiOpenObject.Image = ((System.Drawing.Image) (resources.GetObject("tsmiOpenObject.Image")));
            this.tsmiOpenObject.Name = "tsmiOpenObject";
            this.tsmiOpenObject.Size = new System.Drawing.Size(248, 22);
            this.tsmiOpenObject.Text = "Открыть объект";
            this.tsmiOpenObject.ToolTipText = "Открыть объект";
            this.tsmiOpenObject.Click += new System.EventHandler(this.btnOpenObject_Click);
            // tsmiSave
            this.tsmiSave.Image = ((System.Drawing.Image) (resources.GetObject("tsmiSave.Image")));
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Size = new System.Drawing.Size(248, 22);
            this.tsmiSave.Text = "Сохранить все изменения";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // tsmiSaveConfig
            this.tsmiSaveConfig.AutoToolTip = true;
            this.tsmiSaveConfig.Image = ((System.Drawing.Image) (resources.GetObject("tsmiSaveConfig.Image")));
            this.tsmiSaveConfig.Name = "tsmiSaveConfig";
            this.tsmiSaveConfig.Size = new System.Drawing.Size(248, 22);
            this.tsmiSaveConfig.Text = "Сохранить файл конфигурации";
            this.tsmiSaveConfig.Click += new System.EventHandler(this.btnSaveAs_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(245, 6);
            // tsmiExit
            this.tsmiExit.AutoToolTip = true;
            this.tsmiExit.Image = ((System.Drawing.Image) (resources.GetObject("tsmiExit.Image")));
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(248, 22);
            this.tsmiExit.Text = "Выход";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // tsmiService
            this.tsmiService.Name = "tsmiService";
            this.tsmiService.Size = new System.Drawing.Size(59, 20);
            this.tsmiService.Text = "Сервис";
            this.tsmiService.Visible = false;
            // tsmiHelp
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сообщитьОбОшибкеToolStripMenuItem,
            this.оПрограммеToolStripMenuItem});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(65, 20);
            this.tsmiHelp.Text = "Справка";
            // сообщитьОбОшибкеToolStripMenuItem
            this.сообщитьОбОшибкеToolStripMenuItem.Name = "сообщитьОбОшибкеToolStripMenuItem";
            this.сообщитьОбОшибкеToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.сообщитьОбОшибкеToolStripMenuItem.Text = "Сообщить об ошибке";
            this.сообщитьОбОшибкеToolStripMenuItem.Visible = false;
            // оПрограммеToolStripMenuItem
            this.оПрограммеToolStripMenuItem.Image = ((System.Drawing.Image) (resources.GetObject("оПрограммеToolStripMenuItem.Image")));
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.оПрограммеToolStripMenuItem.Text = "О программе";
            this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // toolStripMain
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddNewObject,
            this.tsBtnOpenObject_Click,
            this.toolStripSeparator5,
            this.tsBtnSaveAs,
            this.tsBtnSaveAll,
            this.toolStripSeparator6,
            this.tsBtnReadFromEnkm,
            this.tsBtnLoadToEnkm,
            this.toolStripSeparator7,
            this.tsBtnCreateReport});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMain.Size = new System.Drawing.Size(792, 25);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStripMain";
            // tsBtnAddNewObject
            this.tsBtnAddNewObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAddNewObject.Image = ((System.Drawing.Image) (resources.GetObject("tsBtnAddNewObject.Image")));
            this.tsBtnAddNewObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAddNewObject.Name = "tsBtnAddNewObject";
            this.tsBtnAddNewObject.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAddNewObject.Text = "Добавить новый объект";
            this.tsBtnAddNewObject.ToolTipText = "Создать объект";
            this.tsBtnAddNewObject.Click += new System.EventHandler(this.tsButtonAddNewObject_Click);
            // tsBtnOpenObject_Click
            this.tsBtnOpenObject_Click.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnOpenObject_Click.Image = ((System.Drawing.Image) (resources.GetObject("tsBtnOpenObject_Click.Image")));
            this.tsBtnOpenObject_Click.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOpenObject_Click.Name = "tsBtnOpenObject_Click";
            this.tsBtnOpenObject_Click.Size = new System.Drawing.Size(23, 22);
            this.tsBtnOpenObject_Click.Text = "Открыть файл настроек ЭНКМ";
            this.tsBtnOpenObject_Click.Click += new System.EventHandler(this.btnOpenObject_Click);
            // toolStripSeparator5
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // tsBtnSaveAs
            this.tsBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSaveAs.Image = ((System.Drawing.Image) (resources.GetObject("tsBtnSaveAs.Image")));
            this.tsBtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSaveAs.Name = "tsBtnSaveAs";
            this.tsBtnSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSaveAs.Text = "Сохранить как";
            this.tsBtnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // tsBtnSaveAll
            this.tsBtnSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSaveAll.Image = ((System.Drawing.Image) (resources.GetObject("tsBtnSaveAll.Image")));
            this.tsBtnSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSaveAll.Name = "tsBtnSaveAll";
            this.tsBtnSaveAll.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSaveAll.Text = "Сохранить всё";
            this.tsBtnSaveAll.Click += new System.EventHandler(this.BtnSaveAll_Click);
            // toolStripSeparator6
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // tsBtnReadFromEnkm
            this.tsBtnReadFromEnkm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnReadFromEnkm.Image = global::Enkm_Configurator.Properties.Resources.encs_read;
            this.tsBtnReadFromEnkm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnReadFromEnkm.Name = "tsBtnReadFromEnkm";
            this.tsBtnReadFromEnkm.Size = new System.Drawing.Size(23, 22);
            this.tsBtnReadFromEnkm.Text = "Считать конфигурацию";
            this.tsBtnReadFromEnkm.Click += new System.EventHandler(this.tsBtnReadFromEnkm_Click);
            // tsBtnLoadToEnkm
            this.tsBtnLoadToEnkm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnLoadToEnkm.Image = ((System.Drawing.Image) (resources.GetObject("tsBtnLoadToEnkm.Image")));
            this.tsBtnLoadToEnkm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLoadToEnkm.Name = "tsBtnLoadToEnkm";
            this.tsBtnLoadToEnkm.Size = new System.Drawing.Size(23, 22);
            this.tsBtnLoadToEnkm.Text = "Записать конфигурацию";
            this.tsBtnLoadToEnkm.Click += new System.EventHandler(this.tsBtnLoadToEnkm_Click);
            // toolStripSeparator7
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // tsBtnCreateReport
            this.tsBtnCreateReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCreateReport.Image = ((System.Drawing.Image) (resources.GetObject("tsBtnCreateReport.Image")));
            this.tsBtnCreateReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCreateReport.Name = "tsBtnCreateReport";
            this.tsBtnCreateReport.Size = new System.Drawing.Size(23, 22);
            this.tsBtnCreateReport.Text = "Создать отчёт";
            this.tsBtnCreateReport.Click += new System.EventHandler(this.tsBtnCreateReport_Click);
            // gbObjectMain
            this.gbObjectMain.Controls.Add(this.lbObjectMain);
            this.gbObjectMain.Location = new System.Drawing.Point(0, 43);
            this.gbObjectMain.Name = "gbObjectMain";
            this.gbObjectMain.Size = new System.Drawing.Size(251, 22);
            this.gbObjectMain.TabIndex = 2;
            this.gbObjectMain.TabStop = false;
            // lbObjectMain
            this.lbObjectMain.AutoSize = true;
            this.lbObjectMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lbObjectMain.Location = new System.Drawing.Point(87, 7);
            this.lbObjectMain.Name = "lbObjectMain";
            this.lbObjectMain.Size = new System.Drawing.Size(60, 13);
            this.lbObjectMain.TabIndex = 4;
            this.lbObjectMain.Text = "Объекты";
            // gbPropertiesMain
            this.gbPropertiesMain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                            | System.Windows.Forms.AnchorStyles.Right);
            this.gbPropertiesMain.Controls.Add(this.lblPropertiesMain);
            this.gbPropertiesMain.Location = new System.Drawing.Point(256, 43);
            this.gbPropertiesMain.Name = "gbPropertiesMain";
            this.gbPropertiesMain.Size = new System.Drawing.Size(535, 22);
            this.gbPropertiesMain.TabIndex = 3;
            this.gbPropertiesMain.TabStop = false;
            // lblPropertiesMain
            this.lblPropertiesMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPropertiesMain.AutoSize = true;
            this.lblPropertiesMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblPropertiesMain.Location = new System.Drawing.Point(229, 7);
            this.lblPropertiesMain.Name = "lblPropertiesMain";
            this.lblPropertiesMain.Size = new System.Drawing.Size(63, 13);
            this.lblPropertiesMain.TabIndex = 4;
            this.lblPropertiesMain.Text = "Свойства";
            this.lblPropertiesMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // treeViewObject
            this.treeViewObject.AllowDrop = true;
            this.treeViewObject.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                          | System.Windows.Forms.AnchorStyles.Left);
            this.treeViewObject.HideSelection = false;
            this.treeViewObject.HotTracking = true;
            this.treeViewObject.ImageIndex = 0;
            this.treeViewObject.ImageList = this.imageList1;
            this.treeViewObject.LabelEdit = true;
            this.treeViewObject.Location = new System.Drawing.Point(0, 66);
            this.treeViewObject.Name = "treeViewObject";
            this.treeViewObject.SelectedImageIndex = 0;
            this.treeViewObject.Size = new System.Drawing.Size(251, 500);
            this.treeViewObject.TabIndex = 4;
            this.treeViewObject.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewObject_BeforeSelect);
            this.treeViewObject.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewObject_AfterSelect);
            this.treeViewObject.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewObject_DragDrop);
            this.treeViewObject.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewObject_DragEnter);
            // imageList1
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "enkm.ico");
            this.imageList1.Images.SetKeyName(2, "port.PNG");
            this.imageList1.Images.SetKeyName(3, "channel.PNG");
            this.imageList1.Images.SetKeyName(4, "report.ico");
            this.imageList1.Images.SetKeyName(5, "server.png");
            this.imageList1.Images.SetKeyName(6, "16 shell32-132.ICO");
            // gbCommonSettings
            this.gbCommonSettings.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                            | System.Windows.Forms.AnchorStyles.Right);
            this.gbCommonSettings.Controls.Add(this.cbSkvoznoiRezim);
            this.gbCommonSettings.Controls.Add(this.lblWork);
            this.gbCommonSettings.Controls.Add(this.lblTimeoutToReset);
            this.gbCommonSettings.Controls.Add(this.cmbType);
            this.gbCommonSettings.Controls.Add(this.nudTimeout);
            this.gbCommonSettings.Controls.Add(this.lblEnkmComment);
            this.gbCommonSettings.Controls.Add(this.cmbPortBaudrate);
            this.gbCommonSettings.Controls.Add(this.tbEnkmComment);
            this.gbCommonSettings.Controls.Add(this.tbConfigDate);
            this.gbCommonSettings.Controls.Add(this.lblConfigVer);
            this.gbCommonSettings.Controls.Add(this.cmbConfigVer);
            this.gbCommonSettings.Controls.Add(this.lblConfigDate);
            this.gbCommonSettings.Controls.Add(this.lblPortBaudrate);
            this.gbCommonSettings.Location = new System.Drawing.Point(3, 19);
            this.gbCommonSettings.Name = "gbCommonSettings";
            this.gbCommonSettings.Size = new System.Drawing.Size(522, 216);
            this.gbCommonSettings.TabIndex = 15;
            this.gbCommonSettings.TabStop = false;
            this.gbCommonSettings.Text = "Общие настройки";
            // cbSkvoznoiRezim
            this.cbSkvoznoiRezim.AutoSize = true;
            this.cbSkvoznoiRezim.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbSkvoznoiRezim.Location = new System.Drawing.Point(19, 186);
            this.cbSkvoznoiRezim.Name = "cbSkvoznoiRezim";
            this.cbSkvoznoiRezim.Size = new System.Drawing.Size(260, 17);
            this.cbSkvoznoiRezim.TabIndex = 26;
            this.cbSkvoznoiRezim.Text = "Сквозной режим при старте                              ";
            this.cbSkvoznoiRezim.UseVisualStyleBackColor = true;
            this.cbSkvoznoiRezim.Visible = false;
            // lblWork
            this.lblWork.AutoSize = true;
            this.lblWork.Location = new System.Drawing.Point(20, 162);
            this.lblWork.Name = "lblWork";
            this.lblWork.Size = new System.Drawing.Size(82, 13);
            this.lblWork.TabIndex = 20;
            this.lblWork.Text = "Режим работы";
            // lblTimeoutToReset
            this.lblTimeoutToReset.AutoSize = true;
            this.lblTimeoutToReset.Location = new System.Drawing.Point(20, 135);
            this.lblTimeoutToReset.Name = "lblTimeoutToReset";
            this.lblTimeoutToReset.Size = new System.Drawing.Size(123, 13);
            this.lblTimeoutToReset.TabIndex = 19;
            this.lblTimeoutToReset.Text = "Таймаут до ресета, мс";
            // cmbType
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(266, 159);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(76, 21);
            this.cmbType.TabIndex = 18;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // nudTimeout
            this.nudTimeout.Location = new System.Drawing.Point(266, 133);
            this.nudTimeout.Maximum = new decimal(new int[] {
            52500000,
            0,
            0,
            0});
            this.nudTimeout.Name = "nudTimeout";
            this.nudTimeout.Size = new System.Drawing.Size(76, 20);
            this.nudTimeout.TabIndex = 17;
            // lblEnkmComment
            this.lblEnkmComment.AutoSize = true;
            this.lblEnkmComment.Location = new System.Drawing.Point(20, 29);
            this.lblEnkmComment.Name = "lblEnkmComment";
            this.lblEnkmComment.Size = new System.Drawing.Size(91, 13);
            this.lblEnkmComment.TabIndex = 3;
            this.lblEnkmComment.Text = "Описание ЭНКМ";
            // cmbPortBaudrate
            this.cmbPortBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortBaudrate.FormattingEnabled = true;
            this.cmbPortBaudrate.Location = new System.Drawing.Point(266, 106);
            this.cmbPortBaudrate.Name = "cmbPortBaudrate";
            this.cmbPortBaudrate.Size = new System.Drawing.Size(76, 21);
            this.cmbPortBaudrate.TabIndex = 14;
            // tbEnkmComment
            this.tbEnkmComment.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                         | System.Windows.Forms.AnchorStyles.Right);
            this.tbEnkmComment.Location = new System.Drawing.Point(153, 26);
            this.tbEnkmComment.Name = "tbEnkmComment";
            this.tbEnkmComment.Size = new System.Drawing.Size(351, 20);
            this.tbEnkmComment.TabIndex = 0;
            // tbConfigDate
            this.tbConfigDate.Enabled = false;
            this.tbConfigDate.Location = new System.Drawing.Point(266, 79);
            this.tbConfigDate.Name = "tbConfigDate";
            this.tbConfigDate.Size = new System.Drawing.Size(76, 20);
            this.tbConfigDate.TabIndex = 13;
            // lblConfigVer
            this.lblConfigVer.AutoSize = true;
            this.lblConfigVer.Location = new System.Drawing.Point(20, 55);
            this.lblConfigVer.Name = "lblConfigVer";
            this.lblConfigVer.Size = new System.Drawing.Size(119, 13);
            this.lblConfigVer.TabIndex = 1;
            this.lblConfigVer.Text = "Версия конфигурации";
            // cmbConfigVer
            this.cmbConfigVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfigVer.FormattingEnabled = true;
            this.cmbConfigVer.Location = new System.Drawing.Point(266, 52);
            this.cmbConfigVer.Name = "cmbConfigVer";
            this.cmbConfigVer.Size = new System.Drawing.Size(76, 21);
            this.cmbConfigVer.TabIndex = 12;
            this.cmbConfigVer.SelectedIndexChanged += new System.EventHandler(this.cmbConfigVer_SelectedIndexChanged);
            this.cmbConfigVer.TextChanged += new System.EventHandler(this.cmbConfigVer_TextChanged);
            // lblConfigDate
            this.lblConfigDate.AutoSize = true;
            this.lblConfigDate.Location = new System.Drawing.Point(20, 82);
            this.lblConfigDate.Name = "lblConfigDate";
            this.lblConfigDate.Size = new System.Drawing.Size(108, 13);
            this.lblConfigDate.TabIndex = 2;
            this.lblConfigDate.Text = "Дата конфигурации";
            // lblPortBaudrate
            this.lblPortBaudrate.AutoSize = true;
            this.lblPortBaudrate.Location = new System.Drawing.Point(20, 109);
            this.lblPortBaudrate.Name = "lblPortBaudrate";
            this.lblPortBaudrate.Size = new System.Drawing.Size(89, 13);
            this.lblPortBaudrate.TabIndex = 7;
            this.lblPortBaudrate.Text = "Скорость Порта";
            // panelCommonEnkm2
            this.panelCommonEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                            | System.Windows.Forms.AnchorStyles.Left)
                                           | System.Windows.Forms.AnchorStyles.Right;
            this.panelCommonEnkm2.BackColor = System.Drawing.Color.White;
            this.panelCommonEnkm2.Controls.Add(this.gbCommonSettingsEnkm2);
            this.panelCommonEnkm2.Location = new System.Drawing.Point(0, 0);
            this.panelCommonEnkm2.Name = "panelCommonEnkm2";
            this.panelCommonEnkm2.Size = new System.Drawing.Size(844, 471);
            this.panelCommonEnkm2.TabIndex = 6;
            // gbCommonSettingsEnkm2
            this.gbCommonSettingsEnkm2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                 | System.Windows.Forms.AnchorStyles.Right);
            this.gbCommonSettingsEnkm2.Controls.Add(this.chbSynch26);
            this.gbCommonSettingsEnkm2.Controls.Add(this.gb104Protocol);
            this.gbCommonSettingsEnkm2.Controls.Add(this.gbTcpSettings);
            this.gbCommonSettingsEnkm2.Controls.Add(this.panelAutorization);
            this.gbCommonSettingsEnkm2.Controls.Add(this.gbTimeZoneSettingsEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.panelRing);
            this.gbCommonSettingsEnkm2.Controls.Add(this.gbTimeZoneSettingsEnkm3);
            this.gbCommonSettingsEnkm2.Controls.Add(this.chbEnable104Enkm3);
            this.gbCommonSettingsEnkm2.Controls.Add(this.lblTimeRefreshEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.nudTimeRefreshEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.lblWorkEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.lblTimeoutToResetEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.cmbTypeEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.nudTimeoutEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.lblEnkmCommentEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.tbEnkm2Comment);
            this.gbCommonSettingsEnkm2.Controls.Add(this.tbConfigDateEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.lblConfigVerEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.cmbConfigVerEnkm2);
            this.gbCommonSettingsEnkm2.Controls.Add(this.lblConfigDateEnkm2);
            this.gbCommonSettingsEnkm2.Location = new System.Drawing.Point(3, 6);
            this.gbCommonSettingsEnkm2.Name = "gbCommonSettingsEnkm2";
            this.gbCommonSettingsEnkm2.Size = new System.Drawing.Size(524, 463);
            this.gbCommonSettingsEnkm2.TabIndex = 15;
            this.gbCommonSettingsEnkm2.TabStop = false;
            this.gbCommonSettingsEnkm2.Text = "Общие настройки";
            // chbSynch26
            this.chbSynch26.AutoSize = true;
            this.chbSynch26.Location = new System.Drawing.Point(7, 94);
            this.chbSynch26.Name = "chbSynch26";
            this.chbSynch26.Size = new System.Drawing.Size(401, 17);
            this.chbSynch26.TabIndex = 45;
            this.chbSynch26.Text = "Синхронизировать устройства даже при отсутствии у ЭНКМ сигнала GPS";
            this.chbSynch26.UseVisualStyleBackColor = true;
            this.chbSynch26.Visible = false;
            // gb104Protocol
            this.gb104Protocol.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                         | System.Windows.Forms.AnchorStyles.Right);
            this.gb104Protocol.Controls.Add(this.lbl104ProtocolNumbrOfUnconMessage);
            this.gb104Protocol.Controls.Add(this.nud104ProtocolNumbrOfUnconMessage);
            this.gb104Protocol.Controls.Add(this.lbl104ProtocolMaxNumbrOfMessage);
            this.gb104Protocol.Controls.Add(this.lbl104ProtocolTimer3);
            this.gb104Protocol.Controls.Add(this.nud104ProtocolMaxNumbrOfMessage);
            this.gb104Protocol.Controls.Add(this.nud104ProtocolTimer3);
            this.gb104Protocol.Controls.Add(this.lbl104ProtocolTimer2);
            this.gb104Protocol.Controls.Add(this.lbl104ProtocolTimer1);
            this.gb104Protocol.Controls.Add(this.nud104ProtocolTimer2);
            this.gb104Protocol.Controls.Add(this.nud104ProtocolTimer1);
            this.gb104Protocol.Location = new System.Drawing.Point(4, 364);
            this.gb104Protocol.Name = "gb104Protocol";
            this.gb104Protocol.Size = new System.Drawing.Size(514, 95);
            this.gb104Protocol.TabIndex = 44;
            this.gb104Protocol.TabStop = false;
            this.gb104Protocol.Text = "Настройки ГОСТ Р МЭК 870-5-104 ";
            // lbl104ProtocolNumbrOfUnconMessage
            this.lbl104ProtocolNumbrOfUnconMessage.AutoSize = true;
            this.lbl104ProtocolNumbrOfUnconMessage.Location = new System.Drawing.Point(171, 47);
            this.lbl104ProtocolNumbrOfUnconMessage.Name = "lbl104ProtocolNumbrOfUnconMessage";
            this.lbl104ProtocolNumbrOfUnconMessage.Size = new System.Drawing.Size(18, 13);
            this.lbl104ProtocolNumbrOfUnconMessage.TabIndex = 24;
            this.lbl104ProtocolNumbrOfUnconMessage.Text = "w:";
            // nud104ProtocolNumbrOfUnconMessage
            this.nud104ProtocolNumbrOfUnconMessage.Location = new System.Drawing.Point(194, 45);
            this.nud104ProtocolNumbrOfUnconMessage.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.nud104ProtocolNumbrOfUnconMessage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud104ProtocolNumbrOfUnconMessage.Name = "nud104ProtocolNumbrOfUnconMessage";
            this.nud104ProtocolNumbrOfUnconMessage.Size = new System.Drawing.Size(55, 20);
            this.nud104ProtocolNumbrOfUnconMessage.TabIndex = 23;
            this.nud104ProtocolNumbrOfUnconMessage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // lbl104ProtocolMaxNumbrOfMessage
            this.lbl104ProtocolMaxNumbrOfMessage.AutoSize = true;
            this.lbl104ProtocolMaxNumbrOfMessage.Location = new System.Drawing.Point(172, 22);
            this.lbl104ProtocolMaxNumbrOfMessage.Name = "lbl104ProtocolMaxNumbrOfMessage";
            this.lbl104ProtocolMaxNumbrOfMessage.Size = new System.Drawing.Size(16, 13);
            this.lbl104ProtocolMaxNumbrOfMessage.TabIndex = 22;
            this.lbl104ProtocolMaxNumbrOfMessage.Text = "k:";
            // lbl104ProtocolTimer3
            this.lbl104ProtocolTimer3.AutoSize = true;
            this.lbl104ProtocolTimer3.Location = new System.Drawing.Point(6, 73);
            this.lbl104ProtocolTimer3.Name = "lbl104ProtocolTimer3";
            this.lbl104ProtocolTimer3.Size = new System.Drawing.Size(36, 13);
            this.lbl104ProtocolTimer3.TabIndex = 21;
            this.lbl104ProtocolTimer3.Text = "t3, мс";
            // nud104ProtocolMaxNumbrOfMessage
            this.nud104ProtocolMaxNumbrOfMessage.Location = new System.Drawing.Point(194, 20);
            this.nud104ProtocolMaxNumbrOfMessage.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.nud104ProtocolMaxNumbrOfMessage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud104ProtocolMaxNumbrOfMessage.Name = "nud104ProtocolMaxNumbrOfMessage";
            this.nud104ProtocolMaxNumbrOfMessage.Size = new System.Drawing.Size(55, 20);
            this.nud104ProtocolMaxNumbrOfMessage.TabIndex = 20;
            this.nud104ProtocolMaxNumbrOfMessage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // nud104ProtocolTimer3
            this.nud104ProtocolTimer3.Location = new System.Drawing.Point(45, 71);
            this.nud104ProtocolTimer3.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nud104ProtocolTimer3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud104ProtocolTimer3.Name = "nud104ProtocolTimer3";
            this.nud104ProtocolTimer3.Size = new System.Drawing.Size(68, 20);
            this.nud104ProtocolTimer3.TabIndex = 19;
            this.nud104ProtocolTimer3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // lbl104ProtocolTimer2
            this.lbl104ProtocolTimer2.AutoSize = true;
            this.lbl104ProtocolTimer2.Location = new System.Drawing.Point(6, 49);
            this.lbl104ProtocolTimer2.Name = "lbl104ProtocolTimer2";
            this.lbl104ProtocolTimer2.Size = new System.Drawing.Size(36, 13);
            this.lbl104ProtocolTimer2.TabIndex = 18;
            this.lbl104ProtocolTimer2.Text = "t2, мс";
            // lbl104ProtocolTimer1
            this.lbl104ProtocolTimer1.AutoSize = true;
            this.lbl104ProtocolTimer1.Location = new System.Drawing.Point(6, 23);
            this.lbl104ProtocolTimer1.Name = "lbl104ProtocolTimer1";
            this.lbl104ProtocolTimer1.Size = new System.Drawing.Size(36, 13);
            this.lbl104ProtocolTimer1.TabIndex = 17;
            this.lbl104ProtocolTimer1.Text = "t1, мс";
            // nud104ProtocolTimer2
            this.nud104ProtocolTimer2.Location = new System.Drawing.Point(45, 45);
            this.nud104ProtocolTimer2.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nud104ProtocolTimer2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud104ProtocolTimer2.Name = "nud104ProtocolTimer2";
            this.nud104ProtocolTimer2.Size = new System.Drawing.Size(68, 20);
            this.nud104ProtocolTimer2.TabIndex = 9;
            this.nud104ProtocolTimer2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // nud104ProtocolTimer1
            this.nud104ProtocolTimer1.Location = new System.Drawing.Point(45, 20);
            this.nud104ProtocolTimer1.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nud104ProtocolTimer1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud104ProtocolTimer1.Name = "nud104ProtocolTimer1";
            this.nud104ProtocolTimer1.Size = new System.Drawing.Size(68, 20);
            this.nud104ProtocolTimer1.TabIndex = 8;
            this.nud104ProtocolTimer1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // gbTcpSettings
            this.gbTcpSettings.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                         | System.Windows.Forms.AnchorStyles.Right);
            this.gbTcpSettings.Controls.Add(this.tbMyIpEth);
            this.gbTcpSettings.Controls.Add(this.lblMyIpEth);
            this.gbTcpSettings.Controls.Add(this.nudPortsRangeTo);
            this.gbTcpSettings.Controls.Add(this.nudPortsRangeFrom);
            this.gbTcpSettings.Controls.Add(this.lblPortsRangeTo);
            this.gbTcpSettings.Controls.Add(this.lblPortsRangeFrom);
            this.gbTcpSettings.Controls.Add(this.lblPortsRange);
            this.gbTcpSettings.Location = new System.Drawing.Point(4, 284);
            this.gbTcpSettings.Name = "gbTcpSettings";
            this.gbTcpSettings.Size = new System.Drawing.Size(514, 55);
            this.gbTcpSettings.TabIndex = 9;
            this.gbTcpSettings.TabStop = false;
            this.gbTcpSettings.Text = "Настройки Ethernet порта";
            // tbMyIpEth
            this.tbMyIpEth.Location = new System.Drawing.Point(59, 20);
            this.tbMyIpEth.Name = "tbMyIpEth";
            this.tbMyIpEth.Size = new System.Drawing.Size(98, 20);
            this.tbMyIpEth.TabIndex = 12;
            this.tbMyIpEth.Visible = false;
            this.tbMyIpEth.Leave += new System.EventHandler(this.tbMyIpEth_Leave);
            // lblMyIpEth
            this.lblMyIpEth.AutoSize = true;
            this.lblMyIpEth.Location = new System.Drawing.Point(5, 23);
            this.lblMyIpEth.Name = "lblMyIpEth";
            this.lblMyIpEth.Size = new System.Drawing.Size(50, 13);
            this.lblMyIpEth.TabIndex = 11;
            this.lblMyIpEth.Text = "IP адрес";
            this.lblMyIpEth.Visible = false;
            // nudPortsRangeTo
            this.nudPortsRangeTo.Location = new System.Drawing.Point(434, 20);
            this.nudPortsRangeTo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortsRangeTo.Name = "nudPortsRangeTo";
            this.nudPortsRangeTo.Size = new System.Drawing.Size(60, 20);
            this.nudPortsRangeTo.TabIndex = 10;
            // nudPortsRangeFrom
            this.nudPortsRangeFrom.Location = new System.Drawing.Point(352, 20);
            this.nudPortsRangeFrom.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortsRangeFrom.Name = "nudPortsRangeFrom";
            this.nudPortsRangeFrom.Size = new System.Drawing.Size(60, 20);
        }

        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn81;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn82;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn83;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn84;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn85;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn86;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn87;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn88;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn89;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn90;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn91;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn92;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn93;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn94;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn95;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn96;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn97;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn98;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn99;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn100;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn101;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn102;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn103;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn104;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn105;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn106;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn107;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn108;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn109;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn110;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn111;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn112;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn113;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn114;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn115;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn116;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn117;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn118;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn119;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn120;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn121;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn122;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn123;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn124;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn125;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn126;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn127;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn128;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn129;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn130;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn131;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn132;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn133;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn134;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn135;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn136;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn137;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn138;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn139;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn140;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn141;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn142;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn143;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn144;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn145;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn146;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn147;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn148;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn149;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn150;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn151;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn152;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn153;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn154;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn155;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn156;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn157;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn158;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn159;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn160;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn161;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn162;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn163;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn164;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn165;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn166;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn167;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn168;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn169;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn170;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn171;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn172;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn173;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn174;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn175;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn176;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn177;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn178;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn179;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn180;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn181;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn182;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn183;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn184;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn185;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn186;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn187;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn188;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn189;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn190;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn191;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn192;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn193;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn194;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn195;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn196;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn197;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn198;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn199;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn200;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn201;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn202;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn203;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn204;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn205;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn206;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn207;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn208;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn209;
        private NumericUpDownGridEditControl.DataGridViewNumericUpDownGridColumn dataGridViewNumericUpDownGridColumn210;
    }
}
