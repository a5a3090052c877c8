namespace DorneVo
{
    partial class DorneVoForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpVoltage = new System.Windows.Forms.GroupBox();
            this.lblVan_name = new System.Windows.Forms.Label();
            this.txtVan_value = new System.Windows.Forms.TextBox();
            this.lblVbn_name = new System.Windows.Forms.Label();
            this.txtVbn_value = new System.Windows.Forms.TextBox();
            this.lblVcn_name = new System.Windows.Forms.Label();
            this.txtVcn_value = new System.Windows.Forms.TextBox();
            this.lblVPhaseAverage_name = new System.Windows.Forms.Label();
            this.txtVPhaseAverage_value = new System.Windows.Forms.TextBox();
            this.lblVab_name = new System.Windows.Forms.Label();
            this.txtVab_value = new System.Windows.Forms.TextBox();
            this.lblVbc_name = new System.Windows.Forms.Label();
            this.txtVbc_value = new System.Windows.Forms.TextBox();
            this.lblVca_name = new System.Windows.Forms.Label();
            this.txtVca_value = new System.Windows.Forms.TextBox();
            this.lblVLineAverage_name = new System.Windows.Forms.Label();
            this.txtVLineAverage_value = new System.Windows.Forms.TextBox();
            this.grpCurrent = new System.Windows.Forms.GroupBox();
            this.lblIa_name = new System.Windows.Forms.Label();
            this.txtIa_value = new System.Windows.Forms.TextBox();
            this.lblIb_name = new System.Windows.Forms.Label();
            this.txtIb_value = new System.Windows.Forms.TextBox();
            this.lblIc_name = new System.Windows.Forms.Label();
            this.txtIc_value = new System.Windows.Forms.TextBox();
            this.lblIAverage_name = new System.Windows.Forms.Label();
            this.txtIAverage_value = new System.Windows.Forms.TextBox();
            this.grpPowerFactor = new System.Windows.Forms.GroupBox();
            this.lblPFa_name = new System.Windows.Forms.Label();
            this.txtPFa_value = new System.Windows.Forms.TextBox();
            this.lblPFb_name = new System.Windows.Forms.Label();
            this.txtPFb_value = new System.Windows.Forms.TextBox();
            this.lblPFc_name = new System.Windows.Forms.Label();
            this.txtPFc_value = new System.Windows.Forms.TextBox();
            this.lblPFtotal_name = new System.Windows.Forms.Label();
            this.txtPFtotal_value = new System.Windows.Forms.TextBox();
            this.grpPower = new System.Windows.Forms.GroupBox();
            this.lblPa_name = new System.Windows.Forms.Label();
            this.txtPa_value = new System.Windows.Forms.TextBox();
            this.lblPb_name = new System.Windows.Forms.Label();
            this.txtPb_value = new System.Windows.Forms.TextBox();
            this.lblPc_name = new System.Windows.Forms.Label();
            this.txtPc_value = new System.Windows.Forms.TextBox();
            this.lblPtotal_name = new System.Windows.Forms.Label();
            this.txtPtotal_value = new System.Windows.Forms.TextBox();
            this.lblQa_name = new System.Windows.Forms.Label();
            this.txtQa_value = new System.Windows.Forms.TextBox();
            this.lblQb_name = new System.Windows.Forms.Label();
            this.txtQb_value = new System.Windows.Forms.TextBox();
            this.lblQc_name = new System.Windows.Forms.Label();
            this.txtQc_value = new System.Windows.Forms.TextBox();
            this.lblQtotal_name = new System.Windows.Forms.Label();
            this.txtQtotal_value = new System.Windows.Forms.TextBox();
            this.lblSa_name = new System.Windows.Forms.Label();
            this.txtSa_value = new System.Windows.Forms.TextBox();
            this.lblSb_name = new System.Windows.Forms.Label();
            this.txtSb_value = new System.Windows.Forms.TextBox();
            this.lblSc_name = new System.Windows.Forms.Label();
            this.txtSc_value = new System.Windows.Forms.TextBox();
            this.lblStotal_name = new System.Windows.Forms.Label();
            this.txtStotal_value = new System.Windows.Forms.TextBox();
            this.grpEnergy = new System.Windows.Forms.GroupBox();
            this.lblAEd_name = new System.Windows.Forms.Label();
            this.txtAEd_value = new System.Windows.Forms.TextBox();
            this.lblAEr_name = new System.Windows.Forms.Label();
            this.txtAEr_value = new System.Windows.Forms.TextBox();
            this.lblAEdpAEr_name = new System.Windows.Forms.Label();
            this.txtAEdpAEr_value = new System.Windows.Forms.TextBox();
            this.lblAEdmAEr_name = new System.Windows.Forms.Label();
            this.txtAEdmAEr_value = new System.Windows.Forms.TextBox();
            this.lblREd_name = new System.Windows.Forms.Label();
            this.txtREd_value = new System.Windows.Forms.TextBox();
            this.lblREr_name = new System.Windows.Forms.Label();
            this.txtREr_value = new System.Windows.Forms.TextBox();
            this.lblREdpREr_name = new System.Windows.Forms.Label();
            this.txtREdpREr_value = new System.Windows.Forms.TextBox();
            this.lblREdmREr_name = new System.Windows.Forms.Label();
            this.txtREdmREr_value = new System.Windows.Forms.TextBox();
            this.lblApEd_name = new System.Windows.Forms.Label();
            this.txtApEd_value = new System.Windows.Forms.TextBox();
            this.lblApEr_name = new System.Windows.Forms.Label();
            this.txtApEr_value = new System.Windows.Forms.TextBox();
            this.lblApEdpApEr_name = new System.Windows.Forms.Label();
            this.txtApEdpApEr_value = new System.Windows.Forms.TextBox();
            this.lblApEdmApEr_name = new System.Windows.Forms.Label();
            this.txtApEdmApEr_value = new System.Windows.Forms.TextBox();
            this.grpTHD = new System.Windows.Forms.GroupBox();
            this.lblTHDVa_name = new System.Windows.Forms.Label();
            this.txtTHDVa_value = new System.Windows.Forms.TextBox();
            this.lblTHDVb_name = new System.Windows.Forms.Label();
            this.txtTHDVb_value = new System.Windows.Forms.TextBox();
            this.lblTHDVc_name = new System.Windows.Forms.Label();
            this.txtTHDVc_value = new System.Windows.Forms.TextBox();
            this.lblTHDVtotal_name = new System.Windows.Forms.Label();
            this.txtTHDVtotal_value = new System.Windows.Forms.TextBox();
            this.lblTHDIa_name = new System.Windows.Forms.Label();
            this.txtTHDIa_value = new System.Windows.Forms.TextBox();
            this.lblTHDIb_name = new System.Windows.Forms.Label();
            this.txtTHDIb_value = new System.Windows.Forms.TextBox();
            this.lblTHDIc_name = new System.Windows.Forms.Label();
            this.txtTHDIc_value = new System.Windows.Forms.TextBox();
            this.lblTHDItotal_name = new System.Windows.Forms.Label();
            this.txtTHDItotal_value = new System.Windows.Forms.TextBox();
            this.grpVIELog = new System.Windows.Forms.GroupBox();
            this.btnStartVIELog = new System.Windows.Forms.Button();
            this.btnStopVIE = new System.Windows.Forms.Button();
            this.grpMeterInformation = new System.Windows.Forms.GroupBox();
            this.lblMeterTime_name = new System.Windows.Forms.Label();
            this.lblMeterTime_value = new System.Windows.Forms.Label();
            this.lblMeterConstant_name = new System.Windows.Forms.Label();
            this.lblMeterConstant_value = new System.Windows.Forms.Label();
            this.lblMeterModel_name = new System.Windows.Forms.Label();
            this.lblMeterModel_value = new System.Windows.Forms.Label();
            this.lblOperationTimeday_name = new System.Windows.Forms.Label();
            this.lblOperationTimeday_value = new System.Windows.Forms.Label();
            this.lblOperationTimetime_name = new System.Windows.Forms.Label();
            this.lblOperationTimetime_value = new System.Windows.Forms.Label();
            this.lblFWVersion_name = new System.Windows.Forms.Label();
            this.lblFWVersion_value = new System.Windows.Forms.Label();
            this.lblFWDate_name = new System.Windows.Forms.Label();
            this.lblFWDate_value = new System.Windows.Forms.Label();
            this.grpCommunication = new System.Windows.Forms.GroupBox();
            this.lblBaudRate_name = new System.Windows.Forms.Label();
            this.cboBaudRate_value = new System.Windows.Forms.ComboBox();
            this.lblMode_name = new System.Windows.Forms.Label();
            this.cboMode_value = new System.Windows.Forms.ComboBox();
            this.lblDataBit_name = new System.Windows.Forms.Label();
            this.cboDataBit_value = new System.Windows.Forms.ComboBox();
            this.lblParity_name = new System.Windows.Forms.Label();
            this.cboParity_value = new System.Windows.Forms.ComboBox();
            this.lblStopBit_name = new System.Windows.Forms.Label();
            this.cboStopBit_value = new System.Windows.Forms.ComboBox();
            this.lblStation_name = new System.Windows.Forms.Label();
            this.nudStation_value = new System.Windows.Forms.NumericUpDown();
            this.btnCommuncationSet = new System.Windows.Forms.Button();
            this.grpDateTime = new System.Windows.Forms.GroupBox();
            this.lblDateTimePC_name = new System.Windows.Forms.Label();
            this.rdoDateTimePC_value = new System.Windows.Forms.RadioButton();
            this.lblDateTimeManual_name = new System.Windows.Forms.Label();
            this.rdoDateTimeManual_value = new System.Windows.Forms.RadioButton();
            this.lblTPDateTime_name = new System.Windows.Forms.Label();
            this.dtpTPDateTime_value = new System.Windows.Forms.DateTimePicker();
            this.btnDateTimeSet = new System.Windows.Forms.Button();
            this.grpTransformerRatio = new System.Windows.Forms.GroupBox();
            this.lblCT1_name = new System.Windows.Forms.Label();
            this.nudCT1_value = new System.Windows.Forms.NumericUpDown();
            this.lblCT2_name = new System.Windows.Forms.Label();
            this.cboCT2_value = new System.Windows.Forms.ComboBox();
            this.lblPT1_name = new System.Windows.Forms.Label();
            this.nudPT1_value = new System.Windows.Forms.NumericUpDown();
            this.lblPT2_name = new System.Windows.Forms.Label();
            this.nudPT2_value = new System.Windows.Forms.NumericUpDown();
            this.btnTransformerSet = new System.Windows.Forms.Button();
            this.grpSystemSet = new System.Windows.Forms.GroupBox();
            this.lblRotation_name = new System.Windows.Forms.Label();
            this.cboRotation_value = new System.Windows.Forms.ComboBox();
            this.lblPowerSystem_name = new System.Windows.Forms.Label();
            this.cboPowerSystem_value = new System.Windows.Forms.ComboBox();
            this.lblTransformerNumber3P4W_name = new System.Windows.Forms.Label();
            this.cboTransformerNumber3P4W_value = new System.Windows.Forms.ComboBox();
            this.cboTransformerNumber3P3W_value = new System.Windows.Forms.ComboBox();
            this.cboTransformerNumber1P3W_value = new System.Windows.Forms.ComboBox();
            this.cboTransformerNumber1P2W_value = new System.Windows.Forms.ComboBox();
            this.lblLanguage_name = new System.Windows.Forms.Label();
            this.cboLanguage_value = new System.Windows.Forms.ComboBox();
            this.lblTimeout_name = new System.Windows.Forms.Label();
            this.txtTimeout_value = new System.Windows.Forms.TextBox();
            this.lblBacklight_name = new System.Windows.Forms.Label();
            this.cboBacklight_value = new System.Windows.Forms.ComboBox();
            this.btnSystemSet = new System.Windows.Forms.Button();
            this.grpDemand = new System.Windows.Forms.GroupBox();
            this.lblDemandMethod_name = new System.Windows.Forms.Label();
            this.cboDemandMethod_value = new System.Windows.Forms.ComboBox();
            this.lblDemandInterval_name = new System.Windows.Forms.Label();
            this.txtDemandInterval_value = new System.Windows.Forms.TextBox();
            this.btnDemandSet = new System.Windows.Forms.Button();
            this.grpMeterReset = new System.Windows.Forms.GroupBox();
            this.lblReset1_name = new System.Windows.Forms.Label();
            this.cboReset1_value = new System.Windows.Forms.ComboBox();
            this.cboReset2_value = new System.Windows.Forms.ComboBox();
            this.cboReset3_value = new System.Windows.Forms.ComboBox();
            this.btnResetSet = new System.Windows.Forms.Button();
            this.grpAlarm = new System.Windows.Forms.GroupBox();
            this.lblAlarmType1_name = new System.Windows.Forms.Label();
            this.cboAlarmType1_value = new System.Windows.Forms.ComboBox();
            this.cboAlarmType_value = new System.Windows.Forms.ComboBox();
            this.lblAlarmEnable_name = new System.Windows.Forms.Label();
            this.chkAlarmEnable_value = new System.Windows.Forms.CheckBox();
            this.lblPickup_name = new System.Windows.Forms.Label();
            this.nudPickup_value = new System.Windows.Forms.NumericUpDown();
            this.lblPickup_unit = new System.Windows.Forms.Label();
            this.lblUpperTimeDelay_name = new System.Windows.Forms.Label();
            this.nudUpperTimeDelay_value = new System.Windows.Forms.NumericUpDown();
            this.lblDropout_name = new System.Windows.Forms.Label();
            this.nudDropout_value = new System.Windows.Forms.NumericUpDown();
            this.lblDropout_unit = new System.Windows.Forms.Label();
            this.lblLowerTimeDelay_name = new System.Windows.Forms.Label();
            this.nudLowerTimeDelay_value = new System.Windows.Forms.NumericUpDown();
            this.btnAlarmSet = new System.Windows.Forms.Button();
            this.grpBACnet = new System.Windows.Forms.GroupBox();
            this.lblBACnetDeviceID_name = new System.Windows.Forms.Label();
            this.txtBACnetDeviceID_value = new System.Windows.Forms.TextBox();
            this.btnBACnet = new System.Windows.Forms.Button();
            this.grpDIDO = new System.Windows.Forms.GroupBox();
            this.lblDI1_name = new System.Windows.Forms.Label();
            this.chkDI1_value = new System.Windows.Forms.CheckBox();
            this.lblDI2_name = new System.Windows.Forms.Label();
            this.chkDI2_value = new System.Windows.Forms.CheckBox();
            this.lblDI3_name = new System.Windows.Forms.Label();
            this.chkDI3_value = new System.Windows.Forms.CheckBox();
            this.lblDI4_name = new System.Windows.Forms.Label();
            this.chkDI4_value = new System.Windows.Forms.CheckBox();
            this.lblDI1Status_name = new System.Windows.Forms.Label();
            this.lblDI1Status_value = new System.Windows.Forms.Label();
            this.lblDI2Status_name = new System.Windows.Forms.Label();
            this.lblDI2Status_value = new System.Windows.Forms.Label();
            this.lblDI3Status_name = new System.Windows.Forms.Label();
            this.lblDI3Status_value = new System.Windows.Forms.Label();
            this.lblDI4Status_name = new System.Windows.Forms.Label();
            this.lblDI4Status_value = new System.Windows.Forms.Label();
            this.lblRelayOutput1_name = new System.Windows.Forms.Label();
            this.cboRelayOutput1_value = new System.Windows.Forms.ComboBox();
            this.lblRelayOutput2_name = new System.Windows.Forms.Label();
            this.cboRelayOutput2_value = new System.Windows.Forms.ComboBox();
            this.lblDO1Status_name = new System.Windows.Forms.Label();
            this.lblDO1Status_value = new System.Windows.Forms.Label();
            this.lblDO2Status_name = new System.Windows.Forms.Label();
            this.lblDO2Status_value = new System.Windows.Forms.Label();
            this.btnDIDOSet = new System.Windows.Forms.Button();
            this.btnDO1Setting = new System.Windows.Forms.Button();
            this.btnDO2Setting = new System.Windows.Forms.Button();
            this.grpNetwork = new System.Windows.Forms.GroupBox();
            this.lblIP1_name = new System.Windows.Forms.Label();
            this.txtIP1_value = new System.Windows.Forms.TextBox();
            this.lblIP2_name = new System.Windows.Forms.Label();
            this.txtIP2_value = new System.Windows.Forms.TextBox();
            this.lblIP3_name = new System.Windows.Forms.Label();
            this.txtIP3_value = new System.Windows.Forms.TextBox();
            this.lblIP4_name = new System.Windows.Forms.Label();
            this.txtIP4_value = new System.Windows.Forms.TextBox();
            this.lblSSID_name = new System.Windows.Forms.Label();
            this.txtSSID_value = new System.Windows.Forms.TextBox();
            this.lblPasswordEnable_name = new System.Windows.Forms.Label();
            this.chkPasswordEnable_value = new System.Windows.Forms.CheckBox();
            this.lblPassword_name = new System.Windows.Forms.Label();
            this.txtPassword_value = new System.Windows.Forms.TextBox();
            this.lblKeepAliveTime_name = new System.Windows.Forms.Label();
            this.nudKeepAliveTime_value = new System.Windows.Forms.NumericUpDown();
            this.lblWifiModuleFWVersion_name = new System.Windows.Forms.Label();
            this.lblWifiModuleFWVersion_value = new System.Windows.Forms.Label();
            this.btnConnectionSet = new System.Windows.Forms.Button();
            this.groupBoxAutoPhaseSequence = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoPhaseSequence = new System.Windows.Forms.CheckBox();
            this.buttonAutoPhaseSequece = new System.Windows.Forms.Button();
            this.grpArea = new System.Windows.Forms.GroupBox();
            this.lblFloorArea_name = new System.Windows.Forms.Label();
            this.dudFloorArea_value = new System.Windows.Forms.NumericUpDown();
            this.btnAreaSet = new System.Windows.Forms.Button();
            this.grpAutoRecording1 = new System.Windows.Forms.GroupBox();
            this.lblAutoRecording1_name = new System.Windows.Forms.Label();
            this.chkAutoRecording1_value = new System.Windows.Forms.CheckBox();
            this.lblRecordingStartDay1_name = new System.Windows.Forms.Label();
            this.dtpRecordingStartDay1_value = new System.Windows.Forms.DateTimePicker();
            this.lblRecordingEndDay1_name = new System.Windows.Forms.Label();
            this.dtpRecordingEndDay1_value = new System.Windows.Forms.DateTimePicker();
            this.lblRecordingDay1_name = new System.Windows.Forms.Label();
            this.dtpRecordingDay1_value = new System.Windows.Forms.ComboBox();
            this.btnAutoRecording1 = new System.Windows.Forms.Button();
            this.grpAutoRecording2 = new System.Windows.Forms.GroupBox();
            this.chkAutoRecording2_name = new System.Windows.Forms.CheckBox();
            this.lblRecordingStartDay2_name = new System.Windows.Forms.Label();
            this.dtpRecordingStartDay2_value = new System.Windows.Forms.DateTimePicker();
            this.lblRecordingEndDay2_name = new System.Windows.Forms.Label();
            this.dtpRecordingEndDay2_value = new System.Windows.Forms.DateTimePicker();
            this.lblRecordingDay2_name = new System.Windows.Forms.Label();
            this.dtpRecordingDay2_value = new System.Windows.Forms.ComboBox();
            this.btnAutoRecording2 = new System.Windows.Forms.Button();
            this.grpAutoReset = new System.Windows.Forms.GroupBox();
            this.lblAutoResetInterval_name = new System.Windows.Forms.Label();
            this.cboAutoResetInterval_value = new System.Windows.Forms.ComboBox();
            this.btnIntervalReset = new System.Windows.Forms.Button();
            this.grpEnergyType = new System.Windows.Forms.GroupBox();
            this.lblFloat_name = new System.Windows.Forms.Label();
            this.rdoFloat_value = new System.Windows.Forms.RadioButton();
            this.lblUint_name = new System.Windows.Forms.Label();
            this.rdoUint_value = new System.Windows.Forms.RadioButton();
            this.btnEnergyType = new System.Windows.Forms.Button();
            this.grpTariff = new System.Windows.Forms.GroupBox();
            this.lblEDEHEnergyRecord_name = new System.Windows.Forms.Label();
            this.chkEDEHEnergyRecord_value = new System.Windows.Forms.CheckBox();
            this.lblTariffST1_name = new System.Windows.Forms.Label();
            this.cboTariffST1_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST1_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST1_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.lblTariffST2_name = new System.Windows.Forms.Label();
            this.cboTariffST2_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST2_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST2_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.lblTariffST3_name = new System.Windows.Forms.Label();
            this.cboTariffST3_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST3_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST3_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.lblTariffST4_name = new System.Windows.Forms.Label();
            this.cboTariffST4_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST4_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST4_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.lblTariffST5_name = new System.Windows.Forms.Label();
            this.cboTariffST5_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST5_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST5_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.lblTariffST6_name = new System.Windows.Forms.Label();
            this.cboTariffST6_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST6_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST6_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.lblTariffST7_name = new System.Windows.Forms.Label();
            this.cboTariffST7_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST7_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST7_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.lblTariffST8_name = new System.Windows.Forms.Label();
            this.cboTariffST8_Type_value = new System.Windows.Forms.ComboBox();
            this.dtpTariffST8_StartTime_value = new System.Windows.Forms.DateTimePicker();
            this.dtpTariffST8_FinishTime_value = new System.Windows.Forms.DateTimePicker();
            this.btnTariffSet = new System.Windows.Forms.Button();
            this.grpEnergySaving = new System.Windows.Forms.GroupBox();
            this.lblESNormal_name = new System.Windows.Forms.Label();
            this.rdoESNormal_value = new System.Windows.Forms.RadioButton();
            this.lblESEnergySaving_name = new System.Windows.Forms.Label();
            this.rdoESEnergySaving_value = new System.Windows.Forms.RadioButton();
            this.lblEnergySaving_name = new System.Windows.Forms.Label();
            this.chkEnergySaving_value = new System.Windows.Forms.CheckBox();
            this.lblSaveEnergyModeTime_name = new System.Windows.Forms.Label();
            this.lblSaveEnergyModeTime_value = new System.Windows.Forms.Label();
            this.lblSaveEnergyModeAccumulate_name = new System.Windows.Forms.Label();
            this.lblSaveEnergyModeAccumulate_value = new System.Windows.Forms.Label();
            this.lblNonSaveEnergyModeTime_name = new System.Windows.Forms.Label();
            this.lblNonSaveEnergyModeTime_value = new System.Windows.Forms.Label();
            this.lblNonEnergySavingModeAccumulate_name = new System.Windows.Forms.Label();
            this.lblNonEnergySavingModeAccumulate_value = new System.Windows.Forms.Label();
            this.btnEnergySavingSet = new System.Windows.Forms.Button();
            this.grpDataLogInterval = new System.Windows.Forms.GroupBox();
            this.lblDataLogInterval_name = new System.Windows.Forms.Label();
            this.dtpDataLogInterval_value = new System.Windows.Forms.DateTimePicker();
            this.cbBDataLogInterval = new System.Windows.Forms.ComboBox();
            this.l_DLI = new System.Windows.Forms.Label();
            this.lblDataLogMNP_name = new System.Windows.Forms.Label();
            this.lblDataLogMNP_value = new System.Windows.Forms.Label();
            this.lblDataLogMRD_name = new System.Windows.Forms.Label();
            this.lblDataLogMRD_value = new System.Windows.Forms.Label();
            this.btnDataLogIntervalSet = new System.Windows.Forms.Button();
            this.grpDataStoreSetting = new System.Windows.Forms.GroupBox();
            this.lblDSS01_name = new System.Windows.Forms.Label();
            this.cboDSS01_value = new System.Windows.Forms.ComboBox();
            this.lblDSS02_name = new System.Windows.Forms.Label();
            this.cboDSS02_value = new System.Windows.Forms.ComboBox();
            this.lblDSS03_name = new System.Windows.Forms.Label();
            this.cboDSS03_value = new System.Windows.Forms.ComboBox();
            this.lblDSS04_name = new System.Windows.Forms.Label();
            this.cboDSS04_value = new System.Windows.Forms.ComboBox();
            this.lblDSS05_name = new System.Windows.Forms.Label();
            this.cboDSS05_value = new System.Windows.Forms.ComboBox();
            this.lblDSS06_name = new System.Windows.Forms.Label();
            this.cboDSS06_value = new System.Windows.Forms.ComboBox();
            this.lblDSS07_name = new System.Windows.Forms.Label();
            this.cboDSS07_value = new System.Windows.Forms.ComboBox();
            this.lblDSS08_name = new System.Windows.Forms.Label();
            this.cboDSS08_value = new System.Windows.Forms.ComboBox();
            this.lblDSS09_name = new System.Windows.Forms.Label();
            this.cboDSS09_value = new System.Windows.Forms.ComboBox();
            this.lblDSS10_name = new System.Windows.Forms.Label();
            this.cboDSS10_value = new System.Windows.Forms.ComboBox();
            this.lblDSS11_name = new System.Windows.Forms.Label();
            this.cboDSS11_value = new System.Windows.Forms.ComboBox();
            this.lblDSS12_name = new System.Windows.Forms.Label();
            this.cboDSS12_value = new System.Windows.Forms.ComboBox();
            this.lblDSS13_name = new System.Windows.Forms.Label();
            this.cboDSS13_value = new System.Windows.Forms.ComboBox();
            this.lblDSS14_name = new System.Windows.Forms.Label();
            this.cboDSS14_value = new System.Windows.Forms.ComboBox();
            this.lblDSS15_name = new System.Windows.Forms.Label();
            this.cboDSS15_value = new System.Windows.Forms.ComboBox();
            this.lblDSS16_name = new System.Windows.Forms.Label();
            this.cboDSS16_value = new System.Windows.Forms.ComboBox();
            this.lblDSS17_name = new System.Windows.Forms.Label();
            this.cboDSS17_value = new System.Windows.Forms.ComboBox();
            this.btnSetDataLogSetting = new System.Windows.Forms.Button();
            this.grpDataLogSave = new System.Windows.Forms.GroupBox();
            this.lblSavingLocation_name = new System.Windows.Forms.Label();
            this.txtSavingLocation_value = new System.Windows.Forms.TextBox();
            this.lblReadSavingDataStartDate_name = new System.Windows.Forms.Label();
            this.dtpReadSavingDataStartDate_value = new System.Windows.Forms.DateTimePicker();
            this.lblReadSavingDataDay_name = new System.Windows.Forms.Label();
            this.dudReadSavingDataDay_value = new System.Windows.Forms.NumericUpDown();
            this.lblDataLogSDT_name = new System.Windows.Forms.Label();
            this.lblDataLogSDT_value = new System.Windows.Forms.Label();
            this.btnSaveDataLog = new System.Windows.Forms.Button();
            this.btnStopSave = new System.Windows.Forms.Button();
            this.grpInformation = new System.Windows.Forms.GroupBox();
            this.grpSystemSetting = new System.Windows.Forms.GroupBox();
            this.grpAdvanceSetting = new System.Windows.Forms.GroupBox();
            this.grpDataLog = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.communacationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProcessNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportExcelNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportExcelNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProcessSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportExcelSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportExcelSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProcessFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelPCPO = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelPCPOStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnInfomation = new System.Windows.Forms.Button();
            this.btnVoltage = new System.Windows.Forms.Button();
            this.btnCurrent = new System.Windows.Forms.Button();
            this.btnPowerFactor = new System.Windows.Forms.Button();
            this.btnPower = new System.Windows.Forms.Button();
            this.btnEnergy = new System.Windows.Forms.Button();
            this.btnTHD = new System.Windows.Forms.Button();
            this.btnDemand = new System.Windows.Forms.Button();
            this.btnMaximum = new System.Windows.Forms.Button();
            this.btnMinimum = new System.Windows.Forms.Button();
            this.btnAlarm = new System.Windows.Forms.Button();
            this.btnGroup = new System.Windows.Forms.Button();
            this.btnAlarmHistory = new System.Windows.Forms.Button();
            this.btnTariff = new System.Windows.Forms.Button();
            this.btnSystemSetting = new System.Windows.Forms.Button();
            this.btnAdvanceSetting = new System.Windows.Forms.Button();
            this.btnDataLog = new System.Windows.Forms.Button();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnGroupImport = new System.Windows.Forms.Button();
            this.btnGroupExport = new System.Windows.Forms.Button();
            this.btnSetGroupSetting = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView1Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Register = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridView2Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2Register = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridView3Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3Register = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupSetting = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridView4Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView4Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView4Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView4Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView4Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView4Register = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bgwGroupImport = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.grpInformation.SuspendLayout();
            this.grpSystemSetting.SuspendLayout();
            this.grpAdvanceSetting.SuspendLayout();
            this.grpDataLog.SuspendLayout();
            this.grpVoltage.SuspendLayout();
            this.grpCurrent.SuspendLayout();
            this.grpPowerFactor.SuspendLayout();
            this.grpPower.SuspendLayout();
            this.grpEnergy.SuspendLayout();
            this.grpTHD.SuspendLayout();
            this.grpVIELog.SuspendLayout();
            this.grpMeterInformation.SuspendLayout();
            this.grpCommunication.SuspendLayout();
            this.grpDateTime.SuspendLayout();
            this.grpTransformerRatio.SuspendLayout();
            this.grpSystemSet.SuspendLayout();
            this.grpDemand.SuspendLayout();
            this.grpMeterReset.SuspendLayout();
            this.grpAlarm.SuspendLayout();
            this.grpBACnet.SuspendLayout();
            this.grpDIDO.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.groupBoxAutoPhaseSequence.SuspendLayout();
            this.grpArea.SuspendLayout();
            this.grpAutoRecording1.SuspendLayout();
            this.grpAutoRecording2.SuspendLayout();
            this.grpAutoReset.SuspendLayout();
            this.grpEnergyType.SuspendLayout();
            this.grpTariff.SuspendLayout();
            this.grpEnergySaving.SuspendLayout();
            this.grpDataLogInterval.SuspendLayout();
            this.grpDataStoreSetting.SuspendLayout();
            this.grpDataLogSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStation_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCT1_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT1_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT2_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPickup_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpperTimeDelay_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDropout_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerTimeDelay_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAliveTime_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dudFloorArea_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dudReadSavingDataDay_value)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVan_name
            // 
            this.lblVan_name.Location = new System.Drawing.Point(8, 23);
            this.lblVan_name.Name = "lblVan_name";
            this.lblVan_name.Size = new System.Drawing.Size(130, 20);
            this.lblVan_name.TabIndex = 1;
            this.lblVan_name.Text = "V A-N";
            // 
            // txtVan_value
            // 
            this.txtVan_value.ReadOnly = true;
            this.txtVan_value.Location = new System.Drawing.Point(140, 20);
            this.txtVan_value.Name = "txtVan_value";
            this.txtVan_value.Size = new System.Drawing.Size(130, 20);
            this.txtVan_value.TabIndex = 2;
            // 
            // lblVbn_name
            // 
            this.lblVbn_name.Location = new System.Drawing.Point(8, 49);
            this.lblVbn_name.Name = "lblVbn_name";
            this.lblVbn_name.Size = new System.Drawing.Size(130, 20);
            this.lblVbn_name.TabIndex = 3;
            this.lblVbn_name.Text = "V B-N";
            // 
            // txtVbn_value
            // 
            this.txtVbn_value.ReadOnly = true;
            this.txtVbn_value.Location = new System.Drawing.Point(140, 46);
            this.txtVbn_value.Name = "txtVbn_value";
            this.txtVbn_value.Size = new System.Drawing.Size(130, 20);
            this.txtVbn_value.TabIndex = 4;
            // 
            // lblVcn_name
            // 
            this.lblVcn_name.Location = new System.Drawing.Point(8, 75);
            this.lblVcn_name.Name = "lblVcn_name";
            this.lblVcn_name.Size = new System.Drawing.Size(130, 20);
            this.lblVcn_name.TabIndex = 5;
            this.lblVcn_name.Text = "V C-N";
            // 
            // txtVcn_value
            // 
            this.txtVcn_value.ReadOnly = true;
            this.txtVcn_value.Location = new System.Drawing.Point(140, 72);
            this.txtVcn_value.Name = "txtVcn_value";
            this.txtVcn_value.Size = new System.Drawing.Size(130, 20);
            this.txtVcn_value.TabIndex = 6;
            // 
            // lblVPhaseAverage_name
            // 
            this.lblVPhaseAverage_name.Location = new System.Drawing.Point(8, 101);
            this.lblVPhaseAverage_name.Name = "lblVPhaseAverage_name";
            this.lblVPhaseAverage_name.Size = new System.Drawing.Size(130, 20);
            this.lblVPhaseAverage_name.TabIndex = 7;
            this.lblVPhaseAverage_name.Text = "V L-N Avg";
            // 
            // txtVPhaseAverage_value
            // 
            this.txtVPhaseAverage_value.ReadOnly = true;
            this.txtVPhaseAverage_value.Location = new System.Drawing.Point(140, 98);
            this.txtVPhaseAverage_value.Name = "txtVPhaseAverage_value";
            this.txtVPhaseAverage_value.Size = new System.Drawing.Size(130, 20);
            this.txtVPhaseAverage_value.TabIndex = 8;
            // 
            // lblVab_name
            // 
            this.lblVab_name.Location = new System.Drawing.Point(8, 127);
            this.lblVab_name.Name = "lblVab_name";
            this.lblVab_name.Size = new System.Drawing.Size(130, 20);
            this.lblVab_name.TabIndex = 9;
            this.lblVab_name.Text = "V A-B";
            // 
            // txtVab_value
            // 
            this.txtVab_value.ReadOnly = true;
            this.txtVab_value.Location = new System.Drawing.Point(140, 124);
            this.txtVab_value.Name = "txtVab_value";
            this.txtVab_value.Size = new System.Drawing.Size(130, 20);
            this.txtVab_value.TabIndex = 10;
            // 
            // lblVbc_name
            // 
            this.lblVbc_name.Location = new System.Drawing.Point(8, 153);
            this.lblVbc_name.Name = "lblVbc_name";
            this.lblVbc_name.Size = new System.Drawing.Size(130, 20);
            this.lblVbc_name.TabIndex = 11;
            this.lblVbc_name.Text = "V B-C";
            // 
            // txtVbc_value
            // 
            this.txtVbc_value.ReadOnly = true;
            this.txtVbc_value.Location = new System.Drawing.Point(140, 150);
            this.txtVbc_value.Name = "txtVbc_value";
            this.txtVbc_value.Size = new System.Drawing.Size(130, 20);
            this.txtVbc_value.TabIndex = 12;
            // 
            // lblVca_name
            // 
            this.lblVca_name.Location = new System.Drawing.Point(8, 179);
            this.lblVca_name.Name = "lblVca_name";
            this.lblVca_name.Size = new System.Drawing.Size(130, 20);
            this.lblVca_name.TabIndex = 13;
            this.lblVca_name.Text = "V C-A";
            // 
            // txtVca_value
            // 
            this.txtVca_value.ReadOnly = true;
            this.txtVca_value.Location = new System.Drawing.Point(140, 176);
            this.txtVca_value.Name = "txtVca_value";
            this.txtVca_value.Size = new System.Drawing.Size(130, 20);
            this.txtVca_value.TabIndex = 14;
            // 
            // lblVLineAverage_name
            // 
            this.lblVLineAverage_name.Location = new System.Drawing.Point(8, 205);
            this.lblVLineAverage_name.Name = "lblVLineAverage_name";
            this.lblVLineAverage_name.Size = new System.Drawing.Size(130, 20);
            this.lblVLineAverage_name.TabIndex = 15;
            this.lblVLineAverage_name.Text = "V L-L Avg";
            // 
            // txtVLineAverage_value
            // 
            this.txtVLineAverage_value.ReadOnly = true;
            this.txtVLineAverage_value.Location = new System.Drawing.Point(140, 202);
            this.txtVLineAverage_value.Name = "txtVLineAverage_value";
            this.txtVLineAverage_value.Size = new System.Drawing.Size(130, 20);
            this.txtVLineAverage_value.TabIndex = 16;
            // 
            // lblIa_name
            // 
            this.lblIa_name.Location = new System.Drawing.Point(8, 23);
            this.lblIa_name.Name = "lblIa_name";
            this.lblIa_name.Size = new System.Drawing.Size(130, 20);
            this.lblIa_name.TabIndex = 17;
            this.lblIa_name.Text = "I A";
            // 
            // txtIa_value
            // 
            this.txtIa_value.ReadOnly = true;
            this.txtIa_value.Location = new System.Drawing.Point(140, 20);
            this.txtIa_value.Name = "txtIa_value";
            this.txtIa_value.Size = new System.Drawing.Size(130, 20);
            this.txtIa_value.TabIndex = 18;
            // 
            // lblIb_name
            // 
            this.lblIb_name.Location = new System.Drawing.Point(8, 49);
            this.lblIb_name.Name = "lblIb_name";
            this.lblIb_name.Size = new System.Drawing.Size(130, 20);
            this.lblIb_name.TabIndex = 19;
            this.lblIb_name.Text = "I B";
            // 
            // txtIb_value
            // 
            this.txtIb_value.ReadOnly = true;
            this.txtIb_value.Location = new System.Drawing.Point(140, 46);
            this.txtIb_value.Name = "txtIb_value";
            this.txtIb_value.Size = new System.Drawing.Size(130, 20);
            this.txtIb_value.TabIndex = 20;
            // 
            // lblIc_name
            // 
            this.lblIc_name.Location = new System.Drawing.Point(8, 75);
            this.lblIc_name.Name = "lblIc_name";
            this.lblIc_name.Size = new System.Drawing.Size(130, 20);
            this.lblIc_name.TabIndex = 21;
            this.lblIc_name.Text = "I C";
            // 
            // txtIc_value
            // 
            this.txtIc_value.ReadOnly = true;
            this.txtIc_value.Location = new System.Drawing.Point(140, 72);
            this.txtIc_value.Name = "txtIc_value";
            this.txtIc_value.Size = new System.Drawing.Size(130, 20);
            this.txtIc_value.TabIndex = 22;
            // 
            // lblIAverage_name
            // 
            this.lblIAverage_name.Location = new System.Drawing.Point(8, 101);
            this.lblIAverage_name.Name = "lblIAverage_name";
            this.lblIAverage_name.Size = new System.Drawing.Size(130, 20);
            this.lblIAverage_name.TabIndex = 23;
            this.lblIAverage_name.Text = "I Avg";
            // 
            // txtIAverage_value
            // 
            this.txtIAverage_value.ReadOnly = true;
            this.txtIAverage_value.Location = new System.Drawing.Point(140, 98);
            this.txtIAverage_value.Name = "txtIAverage_value";
            this.txtIAverage_value.Size = new System.Drawing.Size(130, 20);
            this.txtIAverage_value.TabIndex = 24;
            // 
            // lblPFa_name
            // 
            this.lblPFa_name.Location = new System.Drawing.Point(8, 23);
            this.lblPFa_name.Name = "lblPFa_name";
            this.lblPFa_name.Size = new System.Drawing.Size(130, 20);
            this.lblPFa_name.TabIndex = 25;
            this.lblPFa_name.Text = "PF A";
            // 
            // txtPFa_value
            // 
            this.txtPFa_value.ReadOnly = true;
            this.txtPFa_value.Location = new System.Drawing.Point(140, 20);
            this.txtPFa_value.Name = "txtPFa_value";
            this.txtPFa_value.Size = new System.Drawing.Size(130, 20);
            this.txtPFa_value.TabIndex = 26;
            // 
            // lblPFb_name
            // 
            this.lblPFb_name.Location = new System.Drawing.Point(8, 49);
            this.lblPFb_name.Name = "lblPFb_name";
            this.lblPFb_name.Size = new System.Drawing.Size(130, 20);
            this.lblPFb_name.TabIndex = 27;
            this.lblPFb_name.Text = "PF B";
            // 
            // txtPFb_value
            // 
            this.txtPFb_value.ReadOnly = true;
            this.txtPFb_value.Location = new System.Drawing.Point(140, 46);
            this.txtPFb_value.Name = "txtPFb_value";
            this.txtPFb_value.Size = new System.Drawing.Size(130, 20);
            this.txtPFb_value.TabIndex = 28;
            // 
            // lblPFc_name
            // 
            this.lblPFc_name.Location = new System.Drawing.Point(8, 75);
            this.lblPFc_name.Name = "lblPFc_name";
            this.lblPFc_name.Size = new System.Drawing.Size(130, 20);
            this.lblPFc_name.TabIndex = 29;
            this.lblPFc_name.Text = "PF C";
            // 
            // txtPFc_value
            // 
            this.txtPFc_value.ReadOnly = true;
            this.txtPFc_value.Location = new System.Drawing.Point(140, 72);
            this.txtPFc_value.Name = "txtPFc_value";
            this.txtPFc_value.Size = new System.Drawing.Size(130, 20);
            this.txtPFc_value.TabIndex = 30;
            // 
            // lblPFtotal_name
            // 
            this.lblPFtotal_name.Location = new System.Drawing.Point(8, 101);
            this.lblPFtotal_name.Name = "lblPFtotal_name";
            this.lblPFtotal_name.Size = new System.Drawing.Size(130, 20);
            this.lblPFtotal_name.TabIndex = 31;
            this.lblPFtotal_name.Text = "PF Total";
            // 
            // txtPFtotal_value
            // 
            this.txtPFtotal_value.ReadOnly = true;
            this.txtPFtotal_value.Location = new System.Drawing.Point(140, 98);
            this.txtPFtotal_value.Name = "txtPFtotal_value";
            this.txtPFtotal_value.Size = new System.Drawing.Size(130, 20);
            this.txtPFtotal_value.TabIndex = 32;
            // 
            // lblPa_name
            // 
            this.lblPa_name.Location = new System.Drawing.Point(8, 23);
            this.lblPa_name.Name = "lblPa_name";
            this.lblPa_name.Size = new System.Drawing.Size(130, 20);
            this.lblPa_name.TabIndex = 33;
            this.lblPa_name.Text = "P A";
            // 
            // txtPa_value
            // 
            this.txtPa_value.ReadOnly = true;
            this.txtPa_value.Location = new System.Drawing.Point(140, 20);
            this.txtPa_value.Name = "txtPa_value";
            this.txtPa_value.Size = new System.Drawing.Size(130, 20);
            this.txtPa_value.TabIndex = 34;
            // 
            // lblPb_name
            // 
            this.lblPb_name.Location = new System.Drawing.Point(8, 49);
            this.lblPb_name.Name = "lblPb_name";
            this.lblPb_name.Size = new System.Drawing.Size(130, 20);
            this.lblPb_name.TabIndex = 35;
            this.lblPb_name.Text = "P B";
            // 
            // txtPb_value
            // 
            this.txtPb_value.ReadOnly = true;
            this.txtPb_value.Location = new System.Drawing.Point(140, 46);
            this.txtPb_value.Name = "txtPb_value";
            this.txtPb_value.Size = new System.Drawing.Size(130, 20);
            this.txtPb_value.TabIndex = 36;
            // 
            // lblPc_name
            // 
            this.lblPc_name.Location = new System.Drawing.Point(8, 75);
            this.lblPc_name.Name = "lblPc_name";
            this.lblPc_name.Size = new System.Drawing.Size(130, 20);
            this.lblPc_name.TabIndex = 37;
            this.lblPc_name.Text = "P C";
            // 
            // txtPc_value
            // 
            this.txtPc_value.ReadOnly = true;
            this.txtPc_value.Location = new System.Drawing.Point(140, 72);
            this.txtPc_value.Name = "txtPc_value";
            this.txtPc_value.Size = new System.Drawing.Size(130, 20);
            this.txtPc_value.TabIndex = 38;
            // 
            // lblPtotal_name
            // 
            this.lblPtotal_name.Location = new System.Drawing.Point(8, 101);
            this.lblPtotal_name.Name = "lblPtotal_name";
            this.lblPtotal_name.Size = new System.Drawing.Size(130, 20);
            this.lblPtotal_name.TabIndex = 39;
            this.lblPtotal_name.Text = "P Total";
            // 
            // txtPtotal_value
            // 
            this.txtPtotal_value.ReadOnly = true;
            this.txtPtotal_value.Location = new System.Drawing.Point(140, 98);
            this.txtPtotal_value.Name = "txtPtotal_value";
            this.txtPtotal_value.Size = new System.Drawing.Size(130, 20);
            this.txtPtotal_value.TabIndex = 40;
            // 
            // lblQa_name
            // 
            this.lblQa_name.Location = new System.Drawing.Point(8, 127);
            this.lblQa_name.Name = "lblQa_name";
            this.lblQa_name.Size = new System.Drawing.Size(130, 20);
            this.lblQa_name.TabIndex = 41;
            this.lblQa_name.Text = "Q A";
            // 
            // txtQa_value
            // 
            this.txtQa_value.ReadOnly = true;
            this.txtQa_value.Location = new System.Drawing.Point(140, 124);
            this.txtQa_value.Name = "txtQa_value";
            this.txtQa_value.Size = new System.Drawing.Size(130, 20);
            this.txtQa_value.TabIndex = 42;
            // 
            // lblQb_name
            // 
            this.lblQb_name.Location = new System.Drawing.Point(8, 153);
            this.lblQb_name.Name = "lblQb_name";
            this.lblQb_name.Size = new System.Drawing.Size(130, 20);
            this.lblQb_name.TabIndex = 43;
            this.lblQb_name.Text = "Q B";
            // 
            // txtQb_value
            // 
            this.txtQb_value.ReadOnly = true;
            this.txtQb_value.Location = new System.Drawing.Point(140, 150);
            this.txtQb_value.Name = "txtQb_value";
            this.txtQb_value.Size = new System.Drawing.Size(130, 20);
            this.txtQb_value.TabIndex = 44;
            // 
            // lblQc_name
            // 
            this.lblQc_name.Location = new System.Drawing.Point(8, 179);
            this.lblQc_name.Name = "lblQc_name";
            this.lblQc_name.Size = new System.Drawing.Size(130, 20);
            this.lblQc_name.TabIndex = 45;
            this.lblQc_name.Text = "Q C";
            // 
            // txtQc_value
            // 
            this.txtQc_value.ReadOnly = true;
            this.txtQc_value.Location = new System.Drawing.Point(140, 176);
            this.txtQc_value.Name = "txtQc_value";
            this.txtQc_value.Size = new System.Drawing.Size(130, 20);
            this.txtQc_value.TabIndex = 46;
            // 
            // lblQtotal_name
            // 
            this.lblQtotal_name.Location = new System.Drawing.Point(8, 205);
            this.lblQtotal_name.Name = "lblQtotal_name";
            this.lblQtotal_name.Size = new System.Drawing.Size(130, 20);
            this.lblQtotal_name.TabIndex = 47;
            this.lblQtotal_name.Text = "Q Total";
            // 
            // txtQtotal_value
            // 
            this.txtQtotal_value.ReadOnly = true;
            this.txtQtotal_value.Location = new System.Drawing.Point(140, 202);
            this.txtQtotal_value.Name = "txtQtotal_value";
            this.txtQtotal_value.Size = new System.Drawing.Size(130, 20);
            this.txtQtotal_value.TabIndex = 48;
            // 
            // lblSa_name
            // 
            this.lblSa_name.Location = new System.Drawing.Point(8, 231);
            this.lblSa_name.Name = "lblSa_name";
            this.lblSa_name.Size = new System.Drawing.Size(130, 20);
            this.lblSa_name.TabIndex = 49;
            this.lblSa_name.Text = "S A";
            // 
            // txtSa_value
            // 
            this.txtSa_value.ReadOnly = true;
            this.txtSa_value.Location = new System.Drawing.Point(140, 228);
            this.txtSa_value.Name = "txtSa_value";
            this.txtSa_value.Size = new System.Drawing.Size(130, 20);
            this.txtSa_value.TabIndex = 50;
            // 
            // lblSb_name
            // 
            this.lblSb_name.Location = new System.Drawing.Point(8, 257);
            this.lblSb_name.Name = "lblSb_name";
            this.lblSb_name.Size = new System.Drawing.Size(130, 20);
            this.lblSb_name.TabIndex = 51;
            this.lblSb_name.Text = "S B";
            // 
            // txtSb_value
            // 
            this.txtSb_value.ReadOnly = true;
            this.txtSb_value.Location = new System.Drawing.Point(140, 254);
            this.txtSb_value.Name = "txtSb_value";
            this.txtSb_value.Size = new System.Drawing.Size(130, 20);
            this.txtSb_value.TabIndex = 52;
            // 
            // lblSc_name
            // 
            this.lblSc_name.Location = new System.Drawing.Point(8, 283);
            this.lblSc_name.Name = "lblSc_name";
            this.lblSc_name.Size = new System.Drawing.Size(130, 20);
            this.lblSc_name.TabIndex = 53;
            this.lblSc_name.Text = "S C";
            // 
            // txtSc_value
            // 
            this.txtSc_value.ReadOnly = true;
            this.txtSc_value.Location = new System.Drawing.Point(140, 280);
            this.txtSc_value.Name = "txtSc_value";
            this.txtSc_value.Size = new System.Drawing.Size(130, 20);
            this.txtSc_value.TabIndex = 54;
            // 
            // lblStotal_name
            // 
            this.lblStotal_name.Location = new System.Drawing.Point(8, 309);
            this.lblStotal_name.Name = "lblStotal_name";
            this.lblStotal_name.Size = new System.Drawing.Size(130, 20);
            this.lblStotal_name.TabIndex = 55;
            this.lblStotal_name.Text = "S Total";
            // 
            // txtStotal_value
            // 
            this.txtStotal_value.ReadOnly = true;
            this.txtStotal_value.Location = new System.Drawing.Point(140, 306);
            this.txtStotal_value.Name = "txtStotal_value";
            this.txtStotal_value.Size = new System.Drawing.Size(130, 20);
            this.txtStotal_value.TabIndex = 56;
            // 
            // lblAEd_name
            // 
            this.lblAEd_name.Location = new System.Drawing.Point(8, 23);
            this.lblAEd_name.Name = "lblAEd_name";
            this.lblAEd_name.Size = new System.Drawing.Size(130, 20);
            this.lblAEd_name.TabIndex = 57;
            this.lblAEd_name.Text = "Active Delivered";
            // 
            // txtAEd_value
            // 
            this.txtAEd_value.ReadOnly = true;
            this.txtAEd_value.Location = new System.Drawing.Point(140, 20);
            this.txtAEd_value.Name = "txtAEd_value";
            this.txtAEd_value.Size = new System.Drawing.Size(130, 20);
            this.txtAEd_value.TabIndex = 58;
            // 
            // lblAEr_name
            // 
            this.lblAEr_name.Location = new System.Drawing.Point(8, 49);
            this.lblAEr_name.Name = "lblAEr_name";
            this.lblAEr_name.Size = new System.Drawing.Size(130, 20);
            this.lblAEr_name.TabIndex = 59;
            this.lblAEr_name.Text = "Active Received";
            // 
            // txtAEr_value
            // 
            this.txtAEr_value.ReadOnly = true;
            this.txtAEr_value.Location = new System.Drawing.Point(140, 46);
            this.txtAEr_value.Name = "txtAEr_value";
            this.txtAEr_value.Size = new System.Drawing.Size(130, 20);
            this.txtAEr_value.TabIndex = 60;
            // 
            // lblAEdpAEr_name
            // 
            this.lblAEdpAEr_name.Location = new System.Drawing.Point(8, 75);
            this.lblAEdpAEr_name.Name = "lblAEdpAEr_name";
            this.lblAEdpAEr_name.Size = new System.Drawing.Size(130, 20);
            this.lblAEdpAEr_name.TabIndex = 61;
            this.lblAEdpAEr_name.Text = "Active Del add Rec";
            // 
            // txtAEdpAEr_value
            // 
            this.txtAEdpAEr_value.ReadOnly = true;
            this.txtAEdpAEr_value.Location = new System.Drawing.Point(140, 72);
            this.txtAEdpAEr_value.Name = "txtAEdpAEr_value";
            this.txtAEdpAEr_value.Size = new System.Drawing.Size(130, 20);
            this.txtAEdpAEr_value.TabIndex = 62;
            // 
            // lblAEdmAEr_name
            // 
            this.lblAEdmAEr_name.Location = new System.Drawing.Point(8, 101);
            this.lblAEdmAEr_name.Name = "lblAEdmAEr_name";
            this.lblAEdmAEr_name.Size = new System.Drawing.Size(130, 20);
            this.lblAEdmAEr_name.TabIndex = 63;
            this.lblAEdmAEr_name.Text = "Active Del - Rec";
            // 
            // txtAEdmAEr_value
            // 
            this.txtAEdmAEr_value.ReadOnly = true;
            this.txtAEdmAEr_value.Location = new System.Drawing.Point(140, 98);
            this.txtAEdmAEr_value.Name = "txtAEdmAEr_value";
            this.txtAEdmAEr_value.Size = new System.Drawing.Size(130, 20);
            this.txtAEdmAEr_value.TabIndex = 64;
            // 
            // lblREd_name
            // 
            this.lblREd_name.Location = new System.Drawing.Point(8, 127);
            this.lblREd_name.Name = "lblREd_name";
            this.lblREd_name.Size = new System.Drawing.Size(130, 20);
            this.lblREd_name.TabIndex = 65;
            this.lblREd_name.Text = "Reactive Delivered";
            // 
            // txtREd_value
            // 
            this.txtREd_value.ReadOnly = true;
            this.txtREd_value.Location = new System.Drawing.Point(140, 124);
            this.txtREd_value.Name = "txtREd_value";
            this.txtREd_value.Size = new System.Drawing.Size(130, 20);
            this.txtREd_value.TabIndex = 66;
            // 
            // lblREr_name
            // 
            this.lblREr_name.Location = new System.Drawing.Point(8, 153);
            this.lblREr_name.Name = "lblREr_name";
            this.lblREr_name.Size = new System.Drawing.Size(130, 20);
            this.lblREr_name.TabIndex = 67;
            this.lblREr_name.Text = "Reactive Received";
            // 
            // txtREr_value
            // 
            this.txtREr_value.ReadOnly = true;
            this.txtREr_value.Location = new System.Drawing.Point(140, 150);
            this.txtREr_value.Name = "txtREr_value";
            this.txtREr_value.Size = new System.Drawing.Size(130, 20);
            this.txtREr_value.TabIndex = 68;
            // 
            // lblREdpREr_name
            // 
            this.lblREdpREr_name.Location = new System.Drawing.Point(8, 179);
            this.lblREdpREr_name.Name = "lblREdpREr_name";
            this.lblREdpREr_name.Size = new System.Drawing.Size(130, 20);
            this.lblREdpREr_name.TabIndex = 69;
            this.lblREdpREr_name.Text = "Reactive Del add Rec";
            // 
            // txtREdpREr_value
            // 
            this.txtREdpREr_value.ReadOnly = true;
            this.txtREdpREr_value.Location = new System.Drawing.Point(140, 176);
            this.txtREdpREr_value.Name = "txtREdpREr_value";
            this.txtREdpREr_value.Size = new System.Drawing.Size(130, 20);
            this.txtREdpREr_value.TabIndex = 70;
            // 
            // lblREdmREr_name
            // 
            this.lblREdmREr_name.Location = new System.Drawing.Point(8, 205);
            this.lblREdmREr_name.Name = "lblREdmREr_name";
            this.lblREdmREr_name.Size = new System.Drawing.Size(130, 20);
            this.lblREdmREr_name.TabIndex = 71;
            this.lblREdmREr_name.Text = "Reactive Del - Rec";
            // 
            // txtREdmREr_value
            // 
            this.txtREdmREr_value.ReadOnly = true;
            this.txtREdmREr_value.Location = new System.Drawing.Point(140, 202);
            this.txtREdmREr_value.Name = "txtREdmREr_value";
            this.txtREdmREr_value.Size = new System.Drawing.Size(130, 20);
            this.txtREdmREr_value.TabIndex = 72;
            // 
            // lblApEd_name
            // 
            this.lblApEd_name.Location = new System.Drawing.Point(8, 231);
            this.lblApEd_name.Name = "lblApEd_name";
            this.lblApEd_name.Size = new System.Drawing.Size(130, 20);
            this.lblApEd_name.TabIndex = 73;
            this.lblApEd_name.Text = "Apparent Delivered";
            // 
            // txtApEd_value
            // 
            this.txtApEd_value.ReadOnly = true;
            this.txtApEd_value.Location = new System.Drawing.Point(140, 228);
            this.txtApEd_value.Name = "txtApEd_value";
            this.txtApEd_value.Size = new System.Drawing.Size(130, 20);
            this.txtApEd_value.TabIndex = 74;
            // 
            // lblApEr_name
            // 
            this.lblApEr_name.Location = new System.Drawing.Point(8, 257);
            this.lblApEr_name.Name = "lblApEr_name";
            this.lblApEr_name.Size = new System.Drawing.Size(130, 20);
            this.lblApEr_name.TabIndex = 75;
            this.lblApEr_name.Text = "Apparent Received";
            // 
            // txtApEr_value
            // 
            this.txtApEr_value.ReadOnly = true;
            this.txtApEr_value.Location = new System.Drawing.Point(140, 254);
            this.txtApEr_value.Name = "txtApEr_value";
            this.txtApEr_value.Size = new System.Drawing.Size(130, 20);
            this.txtApEr_value.TabIndex = 76;
            // 
            // lblApEdpApEr_name
            // 
            this.lblApEdpApEr_name.Location = new System.Drawing.Point(8, 283);
            this.lblApEdpApEr_name.Name = "lblApEdpApEr_name";
            this.lblApEdpApEr_name.Size = new System.Drawing.Size(130, 20);
            this.lblApEdpApEr_name.TabIndex = 77;
            this.lblApEdpApEr_name.Text = "Apparent Del add Rec";
            // 
            // txtApEdpApEr_value
            // 
            this.txtApEdpApEr_value.ReadOnly = true;
            this.txtApEdpApEr_value.Location = new System.Drawing.Point(140, 280);
            this.txtApEdpApEr_value.Name = "txtApEdpApEr_value";
            this.txtApEdpApEr_value.Size = new System.Drawing.Size(130, 20);
            this.txtApEdpApEr_value.TabIndex = 78;
            // 
            // lblApEdmApEr_name
            // 
            this.lblApEdmApEr_name.Location = new System.Drawing.Point(8, 309);
            this.lblApEdmApEr_name.Name = "lblApEdmApEr_name";
            this.lblApEdmApEr_name.Size = new System.Drawing.Size(130, 20);
            this.lblApEdmApEr_name.TabIndex = 79;
            this.lblApEdmApEr_name.Text = "Apparent Del - Rec";
            // 
            // txtApEdmApEr_value
            // 
            this.txtApEdmApEr_value.ReadOnly = true;
            this.txtApEdmApEr_value.Location = new System.Drawing.Point(140, 306);
            this.txtApEdmApEr_value.Name = "txtApEdmApEr_value";
            this.txtApEdmApEr_value.Size = new System.Drawing.Size(130, 20);
            this.txtApEdmApEr_value.TabIndex = 80;
            // 
            // lblTHDVa_name
            // 
            this.lblTHDVa_name.Location = new System.Drawing.Point(8, 23);
            this.lblTHDVa_name.Name = "lblTHDVa_name";
            this.lblTHDVa_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDVa_name.TabIndex = 81;
            this.lblTHDVa_name.Text = "THD V A";
            // 
            // txtTHDVa_value
            // 
            this.txtTHDVa_value.ReadOnly = true;
            this.txtTHDVa_value.Location = new System.Drawing.Point(140, 20);
            this.txtTHDVa_value.Name = "txtTHDVa_value";
            this.txtTHDVa_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDVa_value.TabIndex = 82;
            // 
            // lblTHDVb_name
            // 
            this.lblTHDVb_name.Location = new System.Drawing.Point(8, 49);
            this.lblTHDVb_name.Name = "lblTHDVb_name";
            this.lblTHDVb_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDVb_name.TabIndex = 83;
            this.lblTHDVb_name.Text = "THD V B";
            // 
            // txtTHDVb_value
            // 
            this.txtTHDVb_value.ReadOnly = true;
            this.txtTHDVb_value.Location = new System.Drawing.Point(140, 46);
            this.txtTHDVb_value.Name = "txtTHDVb_value";
            this.txtTHDVb_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDVb_value.TabIndex = 84;
            // 
            // lblTHDVc_name
            // 
            this.lblTHDVc_name.Location = new System.Drawing.Point(8, 75);
            this.lblTHDVc_name.Name = "lblTHDVc_name";
            this.lblTHDVc_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDVc_name.TabIndex = 85;
            this.lblTHDVc_name.Text = "THD V C";
            // 
            // txtTHDVc_value
            // 
            this.txtTHDVc_value.ReadOnly = true;
            this.txtTHDVc_value.Location = new System.Drawing.Point(140, 72);
            this.txtTHDVc_value.Name = "txtTHDVc_value";
            this.txtTHDVc_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDVc_value.TabIndex = 86;
            // 
            // lblTHDVtotal_name
            // 
            this.lblTHDVtotal_name.Location = new System.Drawing.Point(8, 101);
            this.lblTHDVtotal_name.Name = "lblTHDVtotal_name";
            this.lblTHDVtotal_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDVtotal_name.TabIndex = 87;
            this.lblTHDVtotal_name.Text = "THD V Total";
            // 
            // txtTHDVtotal_value
            // 
            this.txtTHDVtotal_value.ReadOnly = true;
            this.txtTHDVtotal_value.Location = new System.Drawing.Point(140, 98);
            this.txtTHDVtotal_value.Name = "txtTHDVtotal_value";
            this.txtTHDVtotal_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDVtotal_value.TabIndex = 88;
            // 
            // lblTHDIa_name
            // 
            this.lblTHDIa_name.Location = new System.Drawing.Point(8, 127);
            this.lblTHDIa_name.Name = "lblTHDIa_name";
            this.lblTHDIa_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDIa_name.TabIndex = 89;
            this.lblTHDIa_name.Text = "THD I A";
            // 
            // txtTHDIa_value
            // 
            this.txtTHDIa_value.ReadOnly = true;
            this.txtTHDIa_value.Location = new System.Drawing.Point(140, 124);
            this.txtTHDIa_value.Name = "txtTHDIa_value";
            this.txtTHDIa_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDIa_value.TabIndex = 90;
            // 
            // lblTHDIb_name
            // 
            this.lblTHDIb_name.Location = new System.Drawing.Point(8, 153);
            this.lblTHDIb_name.Name = "lblTHDIb_name";
            this.lblTHDIb_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDIb_name.TabIndex = 91;
            this.lblTHDIb_name.Text = "THD I B";
            // 
            // txtTHDIb_value
            // 
            this.txtTHDIb_value.ReadOnly = true;
            this.txtTHDIb_value.Location = new System.Drawing.Point(140, 150);
            this.txtTHDIb_value.Name = "txtTHDIb_value";
            this.txtTHDIb_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDIb_value.TabIndex = 92;
            // 
            // lblTHDIc_name
            // 
            this.lblTHDIc_name.Location = new System.Drawing.Point(8, 179);
            this.lblTHDIc_name.Name = "lblTHDIc_name";
            this.lblTHDIc_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDIc_name.TabIndex = 93;
            this.lblTHDIc_name.Text = "THD I C";
            // 
            // txtTHDIc_value
            // 
            this.txtTHDIc_value.ReadOnly = true;
            this.txtTHDIc_value.Location = new System.Drawing.Point(140, 176);
            this.txtTHDIc_value.Name = "txtTHDIc_value";
            this.txtTHDIc_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDIc_value.TabIndex = 94;
            // 
            // lblTHDItotal_name
            // 
            this.lblTHDItotal_name.Location = new System.Drawing.Point(8, 205);
            this.lblTHDItotal_name.Name = "lblTHDItotal_name";
            this.lblTHDItotal_name.Size = new System.Drawing.Size(130, 20);
            this.lblTHDItotal_name.TabIndex = 95;
            this.lblTHDItotal_name.Text = "THD I Total";
            // 
            // txtTHDItotal_value
            // 
            this.txtTHDItotal_value.ReadOnly = true;
            this.txtTHDItotal_value.Location = new System.Drawing.Point(140, 202);
            this.txtTHDItotal_value.Name = "txtTHDItotal_value";
            this.txtTHDItotal_value.Size = new System.Drawing.Size(130, 20);
            this.txtTHDItotal_value.TabIndex = 96;
            // 
            // btnStartVIELog
            // 
            this.btnStartVIELog.UseVisualStyleBackColor = true;
            this.btnStartVIELog.Location = new System.Drawing.Point(8, 22);
            this.btnStartVIELog.Name = "btnStartVIELog";
            this.btnStartVIELog.Size = new System.Drawing.Size(75, 23);
            this.btnStartVIELog.TabIndex = 97;
            this.btnStartVIELog.Text = "Start";
            this.btnStartVIELog.Click += new System.EventHandler(this.btnStartVIELog_Click);
            // 
            // btnStopVIE
            // 
            this.btnStopVIE.UseVisualStyleBackColor = true;
            this.btnStopVIE.Enabled = false;
            this.btnStopVIE.Location = new System.Drawing.Point(88, 22);
            this.btnStopVIE.Name = "btnStopVIE";
            this.btnStopVIE.Size = new System.Drawing.Size(75, 23);
            this.btnStopVIE.TabIndex = 98;
            this.btnStopVIE.Text = "Stop";
            this.btnStopVIE.Click += new System.EventHandler(this.btnStopVIE_Click);
            // 
            // lblMeterTime_name
            // 
            this.lblMeterTime_name.Location = new System.Drawing.Point(8, 23);
            this.lblMeterTime_name.Name = "lblMeterTime_name";
            this.lblMeterTime_name.Size = new System.Drawing.Size(130, 20);
            this.lblMeterTime_name.TabIndex = 99;
            this.lblMeterTime_name.Text = "Meter Time";
            // 
            // lblMeterTime_value
            // 
            this.lblMeterTime_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMeterTime_value.Location = new System.Drawing.Point(140, 21);
            this.lblMeterTime_value.Name = "lblMeterTime_value";
            this.lblMeterTime_value.Size = new System.Drawing.Size(130, 20);
            this.lblMeterTime_value.TabIndex = 100;
            this.lblMeterTime_value.Text = "";
            // 
            // lblMeterConstant_name
            // 
            this.lblMeterConstant_name.Location = new System.Drawing.Point(8, 49);
            this.lblMeterConstant_name.Name = "lblMeterConstant_name";
            this.lblMeterConstant_name.Size = new System.Drawing.Size(130, 20);
            this.lblMeterConstant_name.TabIndex = 101;
            this.lblMeterConstant_name.Text = "Meter Constant";
            // 
            // lblMeterConstant_value
            // 
            this.lblMeterConstant_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMeterConstant_value.Location = new System.Drawing.Point(140, 47);
            this.lblMeterConstant_value.Name = "lblMeterConstant_value";
            this.lblMeterConstant_value.Size = new System.Drawing.Size(130, 20);
            this.lblMeterConstant_value.TabIndex = 102;
            this.lblMeterConstant_value.Text = "";
            // 
            // lblMeterModel_name
            // 
            this.lblMeterModel_name.Location = new System.Drawing.Point(8, 75);
            this.lblMeterModel_name.Name = "lblMeterModel_name";
            this.lblMeterModel_name.Size = new System.Drawing.Size(130, 20);
            this.lblMeterModel_name.TabIndex = 103;
            this.lblMeterModel_name.Text = "Meter Model";
            // 
            // lblMeterModel_value
            // 
            this.lblMeterModel_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMeterModel_value.Location = new System.Drawing.Point(140, 73);
            this.lblMeterModel_value.Name = "lblMeterModel_value";
            this.lblMeterModel_value.Size = new System.Drawing.Size(130, 20);
            this.lblMeterModel_value.TabIndex = 104;
            this.lblMeterModel_value.Text = "";
            // 
            // lblOperationTimeday_name
            // 
            this.lblOperationTimeday_name.Location = new System.Drawing.Point(8, 101);
            this.lblOperationTimeday_name.Name = "lblOperationTimeday_name";
            this.lblOperationTimeday_name.Size = new System.Drawing.Size(130, 20);
            this.lblOperationTimeday_name.TabIndex = 105;
            this.lblOperationTimeday_name.Text = "Operation Days";
            // 
            // lblOperationTimeday_value
            // 
            this.lblOperationTimeday_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOperationTimeday_value.Location = new System.Drawing.Point(140, 99);
            this.lblOperationTimeday_value.Name = "lblOperationTimeday_value";
            this.lblOperationTimeday_value.Size = new System.Drawing.Size(130, 20);
            this.lblOperationTimeday_value.TabIndex = 106;
            this.lblOperationTimeday_value.Text = "";
            // 
            // lblOperationTimetime_name
            // 
            this.lblOperationTimetime_name.Location = new System.Drawing.Point(8, 127);
            this.lblOperationTimetime_name.Name = "lblOperationTimetime_name";
            this.lblOperationTimetime_name.Size = new System.Drawing.Size(130, 20);
            this.lblOperationTimetime_name.TabIndex = 107;
            this.lblOperationTimetime_name.Text = "Operation Time";
            // 
            // lblOperationTimetime_value
            // 
            this.lblOperationTimetime_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOperationTimetime_value.Location = new System.Drawing.Point(140, 125);
            this.lblOperationTimetime_value.Name = "lblOperationTimetime_value";
            this.lblOperationTimetime_value.Size = new System.Drawing.Size(130, 20);
            this.lblOperationTimetime_value.TabIndex = 108;
            this.lblOperationTimetime_value.Text = "";
            // 
            // lblFWVersion_name
            // 
            this.lblFWVersion_name.Location = new System.Drawing.Point(8, 153);
            this.lblFWVersion_name.Name = "lblFWVersion_name";
            this.lblFWVersion_name.Size = new System.Drawing.Size(130, 20);
            this.lblFWVersion_name.TabIndex = 109;
            this.lblFWVersion_name.Text = "FW Version";
            // 
            // lblFWVersion_value
            // 
            this.lblFWVersion_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFWVersion_value.Location = new System.Drawing.Point(140, 151);
            this.lblFWVersion_value.Name = "lblFWVersion_value";
            this.lblFWVersion_value.Size = new System.Drawing.Size(130, 20);
            this.lblFWVersion_value.TabIndex = 110;
            this.lblFWVersion_value.Text = "";
            // 
            // lblFWDate_name
            // 
            this.lblFWDate_name.Location = new System.Drawing.Point(8, 179);
            this.lblFWDate_name.Name = "lblFWDate_name";
            this.lblFWDate_name.Size = new System.Drawing.Size(130, 20);
            this.lblFWDate_name.TabIndex = 111;
            this.lblFWDate_name.Text = "FW Date";
            // 
            // lblFWDate_value
            // 
            this.lblFWDate_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFWDate_value.Location = new System.Drawing.Point(140, 177);
            this.lblFWDate_value.Name = "lblFWDate_value";
            this.lblFWDate_value.Size = new System.Drawing.Size(130, 20);
            this.lblFWDate_value.TabIndex = 112;
            this.lblFWDate_value.Text = "";
            // 
            // lblBaudRate_name
            // 
            this.lblBaudRate_name.Location = new System.Drawing.Point(8, 23);
            this.lblBaudRate_name.Name = "lblBaudRate_name";
            this.lblBaudRate_name.Size = new System.Drawing.Size(130, 20);
            this.lblBaudRate_name.TabIndex = 113;
            this.lblBaudRate_name.Text = "Baud Rate";
            // 
            // cboBaudRate_value
            // 
            this.cboBaudRate_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudRate_value.FormattingEnabled = true;
            this.cboBaudRate_value.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400"});
            this.cboBaudRate_value.Location = new System.Drawing.Point(140, 20);
            this.cboBaudRate_value.Name = "cboBaudRate_value";
            this.cboBaudRate_value.Size = new System.Drawing.Size(130, 21);
            this.cboBaudRate_value.TabIndex = 114;
            // 
            // lblMode_name
            // 
            this.lblMode_name.Location = new System.Drawing.Point(8, 49);
            this.lblMode_name.Name = "lblMode_name";
            this.lblMode_name.Size = new System.Drawing.Size(130, 20);
            this.lblMode_name.TabIndex = 115;
            this.lblMode_name.Text = "Mode";
            // 
            // cboMode_value
            // 
            this.cboMode_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode_value.FormattingEnabled = true;
            this.cboMode_value.Items.AddRange(new object[] {
            "RTU",
            "ASCII"});
            this.cboMode_value.Location = new System.Drawing.Point(140, 46);
            this.cboMode_value.Name = "cboMode_value";
            this.cboMode_value.Size = new System.Drawing.Size(130, 21);
            this.cboMode_value.TabIndex = 116;
            // 
            // lblDataBit_name
            // 
            this.lblDataBit_name.Location = new System.Drawing.Point(8, 75);
            this.lblDataBit_name.Name = "lblDataBit_name";
            this.lblDataBit_name.Size = new System.Drawing.Size(130, 20);
            this.lblDataBit_name.TabIndex = 117;
            this.lblDataBit_name.Text = "Data Bits";
            // 
            // cboDataBit_value
            // 
            this.cboDataBit_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataBit_value.FormattingEnabled = true;
            this.cboDataBit_value.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cboDataBit_value.Location = new System.Drawing.Point(140, 72);
            this.cboDataBit_value.Name = "cboDataBit_value";
            this.cboDataBit_value.Size = new System.Drawing.Size(130, 21);
            this.cboDataBit_value.TabIndex = 118;
            // 
            // lblParity_name
            // 
            this.lblParity_name.Location = new System.Drawing.Point(8, 101);
            this.lblParity_name.Name = "lblParity_name";
            this.lblParity_name.Size = new System.Drawing.Size(130, 20);
            this.lblParity_name.TabIndex = 119;
            this.lblParity_name.Text = "Parity";
            // 
            // cboParity_value
            // 
            this.cboParity_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity_value.FormattingEnabled = true;
            this.cboParity_value.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.cboParity_value.Location = new System.Drawing.Point(140, 98);
            this.cboParity_value.Name = "cboParity_value";
            this.cboParity_value.Size = new System.Drawing.Size(130, 21);
            this.cboParity_value.TabIndex = 120;
            // 
            // lblStopBit_name
            // 
            this.lblStopBit_name.Location = new System.Drawing.Point(8, 127);
            this.lblStopBit_name.Name = "lblStopBit_name";
            this.lblStopBit_name.Size = new System.Drawing.Size(130, 20);
            this.lblStopBit_name.TabIndex = 121;
            this.lblStopBit_name.Text = "Stop Bits";
            // 
            // cboStopBit_value
            // 
            this.cboStopBit_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopBit_value.FormattingEnabled = true;
            this.cboStopBit_value.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cboStopBit_value.Location = new System.Drawing.Point(140, 124);
            this.cboStopBit_value.Name = "cboStopBit_value";
            this.cboStopBit_value.Size = new System.Drawing.Size(130, 21);
            this.cboStopBit_value.TabIndex = 122;
            // 
            // lblStation_name
            // 
            this.lblStation_name.Location = new System.Drawing.Point(8, 153);
            this.lblStation_name.Name = "lblStation_name";
            this.lblStation_name.Size = new System.Drawing.Size(130, 20);
            this.lblStation_name.TabIndex = 123;
            this.lblStation_name.Text = "Station";
            // 
            // nudStation_value
            // 
            this.nudStation_value.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudStation_value.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStation_value.Location = new System.Drawing.Point(140, 150);
            this.nudStation_value.Name = "nudStation_value";
            this.nudStation_value.Size = new System.Drawing.Size(130, 20);
            this.nudStation_value.TabIndex = 124;
            this.nudStation_value.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnCommuncationSet
            // 
            this.btnCommuncationSet.UseVisualStyleBackColor = true;
            this.btnCommuncationSet.Location = new System.Drawing.Point(8, 178);
            this.btnCommuncationSet.Name = "btnCommuncationSet";
            this.btnCommuncationSet.Size = new System.Drawing.Size(75, 23);
            this.btnCommuncationSet.TabIndex = 125;
            this.btnCommuncationSet.Text = "Set";
            this.btnCommuncationSet.Click += new System.EventHandler(this.btnCommuncationSet_Click);
            // 
            // lblDateTimePC_name
            // 
            this.lblDateTimePC_name.Location = new System.Drawing.Point(8, 23);
            this.lblDateTimePC_name.Name = "lblDateTimePC_name";
            this.lblDateTimePC_name.Size = new System.Drawing.Size(130, 20);
            this.lblDateTimePC_name.TabIndex = 126;
            this.lblDateTimePC_name.Text = "PC Time";
            // 
            // rdoDateTimePC_value
            // 
            this.rdoDateTimePC_value.AutoSize = true;
            this.rdoDateTimePC_value.Checked = true;
            this.rdoDateTimePC_value.Location = new System.Drawing.Point(140, 20);
            this.rdoDateTimePC_value.Name = "rdoDateTimePC_value";
            this.rdoDateTimePC_value.Size = new System.Drawing.Size(20, 20);
            this.rdoDateTimePC_value.TabIndex = 127;
            this.rdoDateTimePC_value.Text = "";
            // 
            // lblDateTimeManual_name
            // 
            this.lblDateTimeManual_name.Location = new System.Drawing.Point(8, 49);
            this.lblDateTimeManual_name.Name = "lblDateTimeManual_name";
            this.lblDateTimeManual_name.Size = new System.Drawing.Size(130, 20);
            this.lblDateTimeManual_name.TabIndex = 128;
            this.lblDateTimeManual_name.Text = "Manual";
            // 
            // rdoDateTimeManual_value
            // 
            this.rdoDateTimeManual_value.AutoSize = true;
            this.rdoDateTimeManual_value.Location = new System.Drawing.Point(140, 46);
            this.rdoDateTimeManual_value.Name = "rdoDateTimeManual_value";
            this.rdoDateTimeManual_value.Size = new System.Drawing.Size(20, 20);
            this.rdoDateTimeManual_value.TabIndex = 129;
            this.rdoDateTimeManual_value.Text = "";
            // 
            // lblTPDateTime_name
            // 
            this.lblTPDateTime_name.Location = new System.Drawing.Point(8, 75);
            this.lblTPDateTime_name.Name = "lblTPDateTime_name";
            this.lblTPDateTime_name.Size = new System.Drawing.Size(130, 20);
            this.lblTPDateTime_name.TabIndex = 130;
            this.lblTPDateTime_name.Text = "Date Time";
            // 
            // dtpTPDateTime_value
            // 
            this.dtpTPDateTime_value.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpTPDateTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTPDateTime_value.Location = new System.Drawing.Point(140, 72);
            this.dtpTPDateTime_value.Name = "dtpTPDateTime_value";
            this.dtpTPDateTime_value.Size = new System.Drawing.Size(160, 20);
            this.dtpTPDateTime_value.TabIndex = 131;
            // 
            // btnDateTimeSet
            // 
            this.btnDateTimeSet.UseVisualStyleBackColor = true;
            this.btnDateTimeSet.Location = new System.Drawing.Point(8, 100);
            this.btnDateTimeSet.Name = "btnDateTimeSet";
            this.btnDateTimeSet.Size = new System.Drawing.Size(75, 23);
            this.btnDateTimeSet.TabIndex = 132;
            this.btnDateTimeSet.Text = "Set";
            this.btnDateTimeSet.Click += new System.EventHandler(this.btnDateTimeSet_Click);
            // 
            // lblCT1_name
            // 
            this.lblCT1_name.Location = new System.Drawing.Point(8, 23);
            this.lblCT1_name.Name = "lblCT1_name";
            this.lblCT1_name.Size = new System.Drawing.Size(130, 20);
            this.lblCT1_name.TabIndex = 133;
            this.lblCT1_name.Text = "CT1 (A)";
            // 
            // nudCT1_value
            // 
            this.nudCT1_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCT1_value.Location = new System.Drawing.Point(140, 20);
            this.nudCT1_value.Name = "nudCT1_value";
            this.nudCT1_value.Size = new System.Drawing.Size(130, 20);
            this.nudCT1_value.TabIndex = 134;
            // 
            // lblCT2_name
            // 
            this.lblCT2_name.Location = new System.Drawing.Point(8, 49);
            this.lblCT2_name.Name = "lblCT2_name";
            this.lblCT2_name.Size = new System.Drawing.Size(130, 20);
            this.lblCT2_name.TabIndex = 135;
            this.lblCT2_name.Text = "CT2";
            // 
            // cboCT2_value
            // 
            this.cboCT2_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCT2_value.FormattingEnabled = true;
            this.cboCT2_value.Items.AddRange(new object[] {
            "5A",
            "1A"});
            this.cboCT2_value.Location = new System.Drawing.Point(140, 46);
            this.cboCT2_value.Name = "cboCT2_value";
            this.cboCT2_value.Size = new System.Drawing.Size(130, 21);
            this.cboCT2_value.TabIndex = 136;
            // 
            // lblPT1_name
            // 
            this.lblPT1_name.Location = new System.Drawing.Point(8, 75);
            this.lblPT1_name.Name = "lblPT1_name";
            this.lblPT1_name.Size = new System.Drawing.Size(130, 20);
            this.lblPT1_name.TabIndex = 137;
            this.lblPT1_name.Text = "PT1 (V)";
            // 
            // nudPT1_value
            // 
            this.nudPT1_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPT1_value.Location = new System.Drawing.Point(140, 72);
            this.nudPT1_value.Name = "nudPT1_value";
            this.nudPT1_value.Size = new System.Drawing.Size(130, 20);
            this.nudPT1_value.TabIndex = 138;
            // 
            // lblPT2_name
            // 
            this.lblPT2_name.Location = new System.Drawing.Point(8, 101);
            this.lblPT2_name.Name = "lblPT2_name";
            this.lblPT2_name.Size = new System.Drawing.Size(130, 20);
            this.lblPT2_name.TabIndex = 139;
            this.lblPT2_name.Text = "PT2 (V)";
            // 
            // nudPT2_value
            // 
            this.nudPT2_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPT2_value.Location = new System.Drawing.Point(140, 98);
            this.nudPT2_value.Name = "nudPT2_value";
            this.nudPT2_value.Size = new System.Drawing.Size(130, 20);
            this.nudPT2_value.TabIndex = 140;
            // 
            // btnTransformerSet
            // 
            this.btnTransformerSet.UseVisualStyleBackColor = true;
            this.btnTransformerSet.Location = new System.Drawing.Point(8, 126);
            this.btnTransformerSet.Name = "btnTransformerSet";
            this.btnTransformerSet.Size = new System.Drawing.Size(75, 23);
            this.btnTransformerSet.TabIndex = 141;
            this.btnTransformerSet.Text = "Set";
            this.btnTransformerSet.Click += new System.EventHandler(this.btnTransformerSet_Click);
            // 
            // lblRotation_name
            // 
            this.lblRotation_name.Location = new System.Drawing.Point(8, 23);
            this.lblRotation_name.Name = "lblRotation_name";
            this.lblRotation_name.Size = new System.Drawing.Size(130, 20);
            this.lblRotation_name.TabIndex = 142;
            this.lblRotation_name.Text = "Rotation";
            // 
            // cboRotation_value
            // 
            this.cboRotation_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRotation_value.FormattingEnabled = true;
            this.cboRotation_value.Items.AddRange(new object[] {
            "Clockwise",
            "Counterclockwise"});
            this.cboRotation_value.Location = new System.Drawing.Point(140, 20);
            this.cboRotation_value.Name = "cboRotation_value";
            this.cboRotation_value.Size = new System.Drawing.Size(130, 21);
            this.cboRotation_value.TabIndex = 143;
            // 
            // lblPowerSystem_name
            // 
            this.lblPowerSystem_name.Location = new System.Drawing.Point(8, 49);
            this.lblPowerSystem_name.Name = "lblPowerSystem_name";
            this.lblPowerSystem_name.Size = new System.Drawing.Size(130, 20);
            this.lblPowerSystem_name.TabIndex = 144;
            this.lblPowerSystem_name.Text = "Power System";
            // 
            // cboPowerSystem_value
            // 
            this.cboPowerSystem_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPowerSystem_value.FormattingEnabled = true;
            this.cboPowerSystem_value.Items.AddRange(new object[] {
            "3P4W",
            "3P3W",
            "1P3W",
            "1P2W"});
            this.cboPowerSystem_value.Location = new System.Drawing.Point(140, 46);
            this.cboPowerSystem_value.Name = "cboPowerSystem_value";
            this.cboPowerSystem_value.Size = new System.Drawing.Size(130, 21);
            this.cboPowerSystem_value.TabIndex = 145;
            this.cboPowerSystem_value.SelectedIndexChanged += new System.EventHandler(this.cboPowerSystem_value_SelectedIndexChanged);
            // 
            // lblTransformerNumber3P4W_name
            // 
            this.lblTransformerNumber3P4W_name.Location = new System.Drawing.Point(8, 75);
            this.lblTransformerNumber3P4W_name.Name = "lblTransformerNumber3P4W_name";
            this.lblTransformerNumber3P4W_name.Size = new System.Drawing.Size(130, 20);
            this.lblTransformerNumber3P4W_name.TabIndex = 146;
            this.lblTransformerNumber3P4W_name.Text = "Transformer";
            // 
            // cboTransformerNumber3P4W_value
            // 
            this.cboTransformerNumber3P4W_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransformerNumber3P4W_value.FormattingEnabled = true;
            this.cboTransformerNumber3P4W_value.Items.AddRange(new object[] {
            "3CT",
            "2CT",
            "1CT"});
            this.cboTransformerNumber3P4W_value.Location = new System.Drawing.Point(140, 72);
            this.cboTransformerNumber3P4W_value.Name = "cboTransformerNumber3P4W_value";
            this.cboTransformerNumber3P4W_value.Size = new System.Drawing.Size(130, 21);
            this.cboTransformerNumber3P4W_value.TabIndex = 147;
            // 
            // cboTransformerNumber3P3W_value
            // 
            this.cboTransformerNumber3P3W_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransformerNumber3P3W_value.FormattingEnabled = true;
            this.cboTransformerNumber3P3W_value.Items.AddRange(new object[] {
            "3CT",
            "2CT"});
            this.cboTransformerNumber3P3W_value.Visible = false;
            this.cboTransformerNumber3P3W_value.Location = new System.Drawing.Point(140, 72);
            this.cboTransformerNumber3P3W_value.Name = "cboTransformerNumber3P3W_value";
            this.cboTransformerNumber3P3W_value.Size = new System.Drawing.Size(130, 21);
            this.cboTransformerNumber3P3W_value.TabIndex = 148;
            // 
            // cboTransformerNumber1P3W_value
            // 
            this.cboTransformerNumber1P3W_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransformerNumber1P3W_value.FormattingEnabled = true;
            this.cboTransformerNumber1P3W_value.Items.AddRange(new object[] {
            "2CT",
            "1CT"});
            this.cboTransformerNumber1P3W_value.Visible = false;
            this.cboTransformerNumber1P3W_value.Location = new System.Drawing.Point(140, 72);
            this.cboTransformerNumber1P3W_value.Name = "cboTransformerNumber1P3W_value";
            this.cboTransformerNumber1P3W_value.Size = new System.Drawing.Size(130, 21);
            this.cboTransformerNumber1P3W_value.TabIndex = 149;
            // 
            // cboTransformerNumber1P2W_value
            // 
            this.cboTransformerNumber1P2W_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransformerNumber1P2W_value.FormattingEnabled = true;
            this.cboTransformerNumber1P2W_value.Items.AddRange(new object[] {
            "1CT"});
            this.cboTransformerNumber1P2W_value.Visible = false;
            this.cboTransformerNumber1P2W_value.Location = new System.Drawing.Point(140, 72);
            this.cboTransformerNumber1P2W_value.Name = "cboTransformerNumber1P2W_value";
            this.cboTransformerNumber1P2W_value.Size = new System.Drawing.Size(130, 21);
            this.cboTransformerNumber1P2W_value.TabIndex = 150;
            // 
            // lblLanguage_name
            // 
            this.lblLanguage_name.Location = new System.Drawing.Point(8, 101);
            this.lblLanguage_name.Name = "lblLanguage_name";
            this.lblLanguage_name.Size = new System.Drawing.Size(130, 20);
            this.lblLanguage_name.TabIndex = 151;
            this.lblLanguage_name.Text = "LCD Language";
            // 
            // cboLanguage_value
            // 
            this.cboLanguage_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage_value.FormattingEnabled = true;
            this.cboLanguage_value.Items.AddRange(new object[] {
            "English",
            "Traditional Chinese",
            "Simplified Chinese"});
            this.cboLanguage_value.Location = new System.Drawing.Point(140, 98);
            this.cboLanguage_value.Name = "cboLanguage_value";
            this.cboLanguage_value.Size = new System.Drawing.Size(130, 21);
            this.cboLanguage_value.TabIndex = 152;
            // 
            // lblTimeout_name
            // 
            this.lblTimeout_name.Location = new System.Drawing.Point(8, 127);
            this.lblTimeout_name.Name = "lblTimeout_name";
            this.lblTimeout_name.Size = new System.Drawing.Size(130, 20);
            this.lblTimeout_name.TabIndex = 153;
            this.lblTimeout_name.Text = "Backlight Timeout (s)";
            // 
            // txtTimeout_value
            // 
            this.txtTimeout_value.Location = new System.Drawing.Point(140, 124);
            this.txtTimeout_value.Name = "txtTimeout_value";
            this.txtTimeout_value.Size = new System.Drawing.Size(130, 20);
            this.txtTimeout_value.TabIndex = 154;
            // 
            // lblBacklight_name
            // 
            this.lblBacklight_name.Location = new System.Drawing.Point(8, 153);
            this.lblBacklight_name.Name = "lblBacklight_name";
            this.lblBacklight_name.Size = new System.Drawing.Size(130, 20);
            this.lblBacklight_name.TabIndex = 155;
            this.lblBacklight_name.Text = "Backlight";
            // 
            // cboBacklight_value
            // 
            this.cboBacklight_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBacklight_value.FormattingEnabled = true;
            this.cboBacklight_value.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.cboBacklight_value.Location = new System.Drawing.Point(140, 150);
            this.cboBacklight_value.Name = "cboBacklight_value";
            this.cboBacklight_value.Size = new System.Drawing.Size(130, 21);
            this.cboBacklight_value.TabIndex = 156;
            // 
            // btnSystemSet
            // 
            this.btnSystemSet.UseVisualStyleBackColor = true;
            this.btnSystemSet.Location = new System.Drawing.Point(8, 178);
            this.btnSystemSet.Name = "btnSystemSet";
            this.btnSystemSet.Size = new System.Drawing.Size(75, 23);
            this.btnSystemSet.TabIndex = 157;
            this.btnSystemSet.Text = "Set";
            this.btnSystemSet.Click += new System.EventHandler(this.btnSystemSet_Click);
            // 
            // lblDemandMethod_name
            // 
            this.lblDemandMethod_name.Location = new System.Drawing.Point(8, 23);
            this.lblDemandMethod_name.Name = "lblDemandMethod_name";
            this.lblDemandMethod_name.Size = new System.Drawing.Size(130, 20);
            this.lblDemandMethod_name.TabIndex = 158;
            this.lblDemandMethod_name.Text = "Method";
            // 
            // cboDemandMethod_value
            // 
            this.cboDemandMethod_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDemandMethod_value.FormattingEnabled = true;
            this.cboDemandMethod_value.Items.AddRange(new object[] {
            "Sliding Window",
            "Fixed Window",
            "Rolling Window"});
            this.cboDemandMethod_value.Location = new System.Drawing.Point(140, 20);
            this.cboDemandMethod_value.Name = "cboDemandMethod_value";
            this.cboDemandMethod_value.Size = new System.Drawing.Size(130, 21);
            this.cboDemandMethod_value.TabIndex = 159;
            // 
            // lblDemandInterval_name
            // 
            this.lblDemandInterval_name.Location = new System.Drawing.Point(8, 49);
            this.lblDemandInterval_name.Name = "lblDemandInterval_name";
            this.lblDemandInterval_name.Size = new System.Drawing.Size(130, 20);
            this.lblDemandInterval_name.TabIndex = 160;
            this.lblDemandInterval_name.Text = "Interval (min)";
            // 
            // txtDemandInterval_value
            // 
            this.txtDemandInterval_value.Location = new System.Drawing.Point(140, 46);
            this.txtDemandInterval_value.Name = "txtDemandInterval_value";
            this.txtDemandInterval_value.Size = new System.Drawing.Size(130, 20);
            this.txtDemandInterval_value.TabIndex = 161;
            // 
            // btnDemandSet
            // 
            this.btnDemandSet.UseVisualStyleBackColor = true;
            this.btnDemandSet.Location = new System.Drawing.Point(8, 74);
            this.btnDemandSet.Name = "btnDemandSet";
            this.btnDemandSet.Size = new System.Drawing.Size(75, 23);
            this.btnDemandSet.TabIndex = 162;
            this.btnDemandSet.Text = "Set";
            this.btnDemandSet.Click += new System.EventHandler(this.btnDemandSet_Click);
            // 
            // lblReset1_name
            // 
            this.lblReset1_name.Location = new System.Drawing.Point(8, 23);
            this.lblReset1_name.Name = "lblReset1_name";
            this.lblReset1_name.Size = new System.Drawing.Size(130, 20);
            this.lblReset1_name.TabIndex = 163;
            this.lblReset1_name.Text = "Reset";
            // 
            // cboReset1_value
            // 
            this.cboReset1_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReset1_value.FormattingEnabled = true;
            this.cboReset1_value.Items.AddRange(new object[] {
            "",
            "Energy",
            "Demand",
            "Max/Min",
            "Alarm",
            "All"});
            this.cboReset1_value.Location = new System.Drawing.Point(140, 20);
            this.cboReset1_value.Name = "cboReset1_value";
            this.cboReset1_value.Size = new System.Drawing.Size(130, 21);
            this.cboReset1_value.TabIndex = 164;
            // 
            // cboReset2_value
            // 
            this.cboReset2_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReset2_value.FormattingEnabled = true;
            this.cboReset2_value.Items.AddRange(new object[] {
            "",
            "Energy",
            "Demand",
            "Max/Min",
            "Alarm",
            "All"});
            this.cboReset2_value.Visible = false;
            this.cboReset2_value.Location = new System.Drawing.Point(140, 20);
            this.cboReset2_value.Name = "cboReset2_value";
            this.cboReset2_value.Size = new System.Drawing.Size(130, 21);
            this.cboReset2_value.TabIndex = 165;
            // 
            // cboReset3_value
            // 
            this.cboReset3_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReset3_value.FormattingEnabled = true;
            this.cboReset3_value.Items.AddRange(new object[] {
            "",
            "Energy",
            "Demand",
            "Max/Min",
            "Alarm",
            "Operation Time",
            "All"});
            this.cboReset3_value.Visible = false;
            this.cboReset3_value.Location = new System.Drawing.Point(140, 20);
            this.cboReset3_value.Name = "cboReset3_value";
            this.cboReset3_value.Size = new System.Drawing.Size(130, 21);
            this.cboReset3_value.TabIndex = 166;
            // 
            // btnResetSet
            // 
            this.btnResetSet.UseVisualStyleBackColor = true;
            this.btnResetSet.Location = new System.Drawing.Point(8, 48);
            this.btnResetSet.Name = "btnResetSet";
            this.btnResetSet.Size = new System.Drawing.Size(75, 23);
            this.btnResetSet.TabIndex = 167;
            this.btnResetSet.Text = "Set";
            this.btnResetSet.Click += new System.EventHandler(this.btnResetSet_Click);
            // 
            // lblAlarmType1_name
            // 
            this.lblAlarmType1_name.Location = new System.Drawing.Point(8, 23);
            this.lblAlarmType1_name.Name = "lblAlarmType1_name";
            this.lblAlarmType1_name.Size = new System.Drawing.Size(130, 20);
            this.lblAlarmType1_name.TabIndex = 168;
            this.lblAlarmType1_name.Text = "Alarm Type";
            // 
            // cboAlarmType1_value
            // 
            this.cboAlarmType1_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlarmType1_value.FormattingEnabled = true;
            this.cboAlarmType1_value.Items.AddRange(new object[] {
            "",
            "Over Current",
            "Under Current",
            "Over Neutral Current",
            "Over Voltage L-N",
            "Under Voltage L-N",
            "Over Voltage L-L",
            "Under Voltage L-L",
            "Voltage Unbalance",
            "Current Unbalance",
            "Over kW",
            "Over kVAR",
            "Over kVA",
            "Over PF Lead",
            "Under PF Lead",
            "Over PF Lag",
            "Under PF Lag",
            "Over Current Demand",
            "Over kW Demand",
            "Over kVAR Demand",
            "Over kVA Demand",
            "Over Frequency",
            "Under Frequency",
            "Over Voltage THD",
            "Over Current THD",
            "Phase Loss",
            "Over Demand Use Intensity",
            "Over Energy Use Intensity",
            "Phase Reversal",
            "Power Outage"});
            this.cboAlarmType1_value.Location = new System.Drawing.Point(140, 20);
            this.cboAlarmType1_value.Name = "cboAlarmType1_value";
            this.cboAlarmType1_value.Size = new System.Drawing.Size(130, 21);
            this.cboAlarmType1_value.TabIndex = 169;
            this.cboAlarmType1_value.SelectedIndexChanged += new System.EventHandler(this.cboAlarmType1_value_SelectedIndexChanged);
            // 
            // cboAlarmType_value
            // 
            this.cboAlarmType_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlarmType_value.FormattingEnabled = true;
            this.cboAlarmType_value.Items.AddRange(new object[] {
            "",
            "Over Current",
            "Over Voltage L-N",
            "Under Voltage L-N",
            "Over Voltage L-L",
            "Under Voltage L-L",
            "Over kW",
            "Over kVAR",
            "Over kVA",
            "Over Frequency",
            "Under Frequency"});
            this.cboAlarmType_value.Visible = false;
            this.cboAlarmType_value.Location = new System.Drawing.Point(140, 20);
            this.cboAlarmType_value.Name = "cboAlarmType_value";
            this.cboAlarmType_value.Size = new System.Drawing.Size(130, 21);
            this.cboAlarmType_value.TabIndex = 170;
            this.cboAlarmType_value.SelectedIndexChanged += new System.EventHandler(this.cbBAlarmType_2_SelectedIndexChanged);
            // 
            // lblAlarmEnable_name
            // 
            this.lblAlarmEnable_name.Location = new System.Drawing.Point(8, 49);
            this.lblAlarmEnable_name.Name = "lblAlarmEnable_name";
            this.lblAlarmEnable_name.Size = new System.Drawing.Size(130, 20);
            this.lblAlarmEnable_name.TabIndex = 171;
            this.lblAlarmEnable_name.Text = "Enable";
            // 
            // chkAlarmEnable_value
            // 
            this.chkAlarmEnable_value.AutoSize = true;
            this.chkAlarmEnable_value.Location = new System.Drawing.Point(140, 46);
            this.chkAlarmEnable_value.Name = "chkAlarmEnable_value";
            this.chkAlarmEnable_value.Size = new System.Drawing.Size(20, 20);
            this.chkAlarmEnable_value.TabIndex = 172;
            this.chkAlarmEnable_value.Text = "";
            // 
            // lblPickup_name
            // 
            this.lblPickup_name.Location = new System.Drawing.Point(8, 75);
            this.lblPickup_name.Name = "lblPickup_name";
            this.lblPickup_name.Size = new System.Drawing.Size(130, 20);
            this.lblPickup_name.TabIndex = 173;
            this.lblPickup_name.Text = "Pickup";
            // 
            // nudPickup_value
            // 
            this.nudPickup_value.DecimalPlaces = 3;
            this.nudPickup_value.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudPickup_value.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudPickup_value.Location = new System.Drawing.Point(140, 72);
            this.nudPickup_value.Name = "nudPickup_value";
            this.nudPickup_value.Size = new System.Drawing.Size(130, 20);
            this.nudPickup_value.TabIndex = 174;
            // 
            // lblPickup_unit
            // 
            this.lblPickup_unit.Location = new System.Drawing.Point(275, 75);
            this.lblPickup_unit.Name = "lblPickup_unit";
            this.lblPickup_unit.Size = new System.Drawing.Size(60, 20);
            this.lblPickup_unit.TabIndex = 175;
            this.lblPickup_unit.Text = "";
            // 
            // lblUpperTimeDelay_name
            // 
            this.lblUpperTimeDelay_name.Location = new System.Drawing.Point(8, 101);
            this.lblUpperTimeDelay_name.Name = "lblUpperTimeDelay_name";
            this.lblUpperTimeDelay_name.Size = new System.Drawing.Size(130, 20);
            this.lblUpperTimeDelay_name.TabIndex = 176;
            this.lblUpperTimeDelay_name.Text = "Upper Delay (s)";
            // 
            // nudUpperTimeDelay_value
            // 
            this.nudUpperTimeDelay_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudUpperTimeDelay_value.Location = new System.Drawing.Point(140, 98);
            this.nudUpperTimeDelay_value.Name = "nudUpperTimeDelay_value";
            this.nudUpperTimeDelay_value.Size = new System.Drawing.Size(130, 20);
            this.nudUpperTimeDelay_value.TabIndex = 177;
            // 
            // lblDropout_name
            // 
            this.lblDropout_name.Location = new System.Drawing.Point(8, 127);
            this.lblDropout_name.Name = "lblDropout_name";
            this.lblDropout_name.Size = new System.Drawing.Size(130, 20);
            this.lblDropout_name.TabIndex = 178;
            this.lblDropout_name.Text = "Dropout";
            // 
            // nudDropout_value
            // 
            this.nudDropout_value.DecimalPlaces = 3;
            this.nudDropout_value.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudDropout_value.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nudDropout_value.Location = new System.Drawing.Point(140, 124);
            this.nudDropout_value.Name = "nudDropout_value";
            this.nudDropout_value.Size = new System.Drawing.Size(130, 20);
            this.nudDropout_value.TabIndex = 179;
            // 
            // lblDropout_unit
            // 
            this.lblDropout_unit.Location = new System.Drawing.Point(275, 127);
            this.lblDropout_unit.Name = "lblDropout_unit";
            this.lblDropout_unit.Size = new System.Drawing.Size(60, 20);
            this.lblDropout_unit.TabIndex = 180;
            this.lblDropout_unit.Text = "";
            // 
            // lblLowerTimeDelay_name
            // 
            this.lblLowerTimeDelay_name.Location = new System.Drawing.Point(8, 153);
            this.lblLowerTimeDelay_name.Name = "lblLowerTimeDelay_name";
            this.lblLowerTimeDelay_name.Size = new System.Drawing.Size(130, 20);
            this.lblLowerTimeDelay_name.TabIndex = 181;
            this.lblLowerTimeDelay_name.Text = "Lower Delay (s)";
            // 
            // nudLowerTimeDelay_value
            // 
            this.nudLowerTimeDelay_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudLowerTimeDelay_value.Location = new System.Drawing.Point(140, 150);
            this.nudLowerTimeDelay_value.Name = "nudLowerTimeDelay_value";
            this.nudLowerTimeDelay_value.Size = new System.Drawing.Size(130, 20);
            this.nudLowerTimeDelay_value.TabIndex = 182;
            // 
            // btnAlarmSet
            // 
            this.btnAlarmSet.UseVisualStyleBackColor = true;
            this.btnAlarmSet.Location = new System.Drawing.Point(8, 178);
            this.btnAlarmSet.Name = "btnAlarmSet";
            this.btnAlarmSet.Size = new System.Drawing.Size(75, 23);
            this.btnAlarmSet.TabIndex = 183;
            this.btnAlarmSet.Text = "Set";
            this.btnAlarmSet.Click += new System.EventHandler(this.btnAlarmSet_Click);
            // 
            // lblBACnetDeviceID_name
            // 
            this.lblBACnetDeviceID_name.Location = new System.Drawing.Point(8, 23);
            this.lblBACnetDeviceID_name.Name = "lblBACnetDeviceID_name";
            this.lblBACnetDeviceID_name.Size = new System.Drawing.Size(130, 20);
            this.lblBACnetDeviceID_name.TabIndex = 184;
            this.lblBACnetDeviceID_name.Text = "Device ID";
            // 
            // txtBACnetDeviceID_value
            // 
            this.txtBACnetDeviceID_value.Location = new System.Drawing.Point(140, 20);
            this.txtBACnetDeviceID_value.Name = "txtBACnetDeviceID_value";
            this.txtBACnetDeviceID_value.Size = new System.Drawing.Size(130, 20);
            this.txtBACnetDeviceID_value.TabIndex = 185;
            // 
            // btnBACnet
            // 
            this.btnBACnet.UseVisualStyleBackColor = true;
            this.btnBACnet.Location = new System.Drawing.Point(8, 48);
            this.btnBACnet.Name = "btnBACnet";
            this.btnBACnet.Size = new System.Drawing.Size(75, 23);
            this.btnBACnet.TabIndex = 186;
            this.btnBACnet.Text = "Set";
            this.btnBACnet.Click += new System.EventHandler(this.btnBACnet_Click);
            // 
            // lblDI1_name
            // 
            this.lblDI1_name.Location = new System.Drawing.Point(8, 23);
            this.lblDI1_name.Name = "lblDI1_name";
            this.lblDI1_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI1_name.TabIndex = 187;
            this.lblDI1_name.Text = "DI1";
            // 
            // chkDI1_value
            // 
            this.chkDI1_value.AutoSize = true;
            this.chkDI1_value.Location = new System.Drawing.Point(140, 20);
            this.chkDI1_value.Name = "chkDI1_value";
            this.chkDI1_value.Size = new System.Drawing.Size(20, 20);
            this.chkDI1_value.TabIndex = 188;
            this.chkDI1_value.Text = "";
            // 
            // lblDI2_name
            // 
            this.lblDI2_name.Location = new System.Drawing.Point(8, 49);
            this.lblDI2_name.Name = "lblDI2_name";
            this.lblDI2_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI2_name.TabIndex = 189;
            this.lblDI2_name.Text = "DI2";
            // 
            // chkDI2_value
            // 
            this.chkDI2_value.AutoSize = true;
            this.chkDI2_value.Location = new System.Drawing.Point(140, 46);
            this.chkDI2_value.Name = "chkDI2_value";
            this.chkDI2_value.Size = new System.Drawing.Size(20, 20);
            this.chkDI2_value.TabIndex = 190;
            this.chkDI2_value.Text = "";
            // 
            // lblDI3_name
            // 
            this.lblDI3_name.Location = new System.Drawing.Point(8, 75);
            this.lblDI3_name.Name = "lblDI3_name";
            this.lblDI3_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI3_name.TabIndex = 191;
            this.lblDI3_name.Text = "DI3";
            // 
            // chkDI3_value
            // 
            this.chkDI3_value.AutoSize = true;
            this.chkDI3_value.Location = new System.Drawing.Point(140, 72);
            this.chkDI3_value.Name = "chkDI3_value";
            this.chkDI3_value.Size = new System.Drawing.Size(20, 20);
            this.chkDI3_value.TabIndex = 192;
            this.chkDI3_value.Text = "";
            // 
            // lblDI4_name
            // 
            this.lblDI4_name.Location = new System.Drawing.Point(8, 101);
            this.lblDI4_name.Name = "lblDI4_name";
            this.lblDI4_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI4_name.TabIndex = 193;
            this.lblDI4_name.Text = "DI4";
            // 
            // chkDI4_value
            // 
            this.chkDI4_value.AutoSize = true;
            this.chkDI4_value.Location = new System.Drawing.Point(140, 98);
            this.chkDI4_value.Name = "chkDI4_value";
            this.chkDI4_value.Size = new System.Drawing.Size(20, 20);
            this.chkDI4_value.TabIndex = 194;
            this.chkDI4_value.Text = "";
            // 
            // lblDI1Status_name
            // 
            this.lblDI1Status_name.Location = new System.Drawing.Point(8, 127);
            this.lblDI1Status_name.Name = "lblDI1Status_name";
            this.lblDI1Status_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI1Status_name.TabIndex = 195;
            this.lblDI1Status_name.Text = "DI1 Status";
            // 
            // lblDI1Status_value
            // 
            this.lblDI1Status_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDI1Status_value.BackColor = System.Drawing.Color.Gray;
            this.lblDI1Status_value.Location = new System.Drawing.Point(140, 125);
            this.lblDI1Status_value.Name = "lblDI1Status_value";
            this.lblDI1Status_value.Size = new System.Drawing.Size(20, 20);
            this.lblDI1Status_value.TabIndex = 196;
            this.lblDI1Status_value.Text = "";
            // 
            // lblDI2Status_name
            // 
            this.lblDI2Status_name.Location = new System.Drawing.Point(8, 153);
            this.lblDI2Status_name.Name = "lblDI2Status_name";
            this.lblDI2Status_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI2Status_name.TabIndex = 197;
            this.lblDI2Status_name.Text = "DI2 Status";
            // 
            // lblDI2Status_value
            // 
            this.lblDI2Status_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDI2Status_value.BackColor = System.Drawing.Color.Gray;
            this.lblDI2Status_value.Location = new System.Drawing.Point(140, 151);
            this.lblDI2Status_value.Name = "lblDI2Status_value";
            this.lblDI2Status_value.Size = new System.Drawing.Size(20, 20);
            this.lblDI2Status_value.TabIndex = 198;
            this.lblDI2Status_value.Text = "";
            // 
            // lblDI3Status_name
            // 
            this.lblDI3Status_name.Location = new System.Drawing.Point(8, 179);
            this.lblDI3Status_name.Name = "lblDI3Status_name";
            this.lblDI3Status_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI3Status_name.TabIndex = 199;
            this.lblDI3Status_name.Text = "DI3 Status";
            // 
            // lblDI3Status_value
            // 
            this.lblDI3Status_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDI3Status_value.BackColor = System.Drawing.Color.Gray;
            this.lblDI3Status_value.Location = new System.Drawing.Point(140, 177);
            this.lblDI3Status_value.Name = "lblDI3Status_value";
            this.lblDI3Status_value.Size = new System.Drawing.Size(20, 20);
            this.lblDI3Status_value.TabIndex = 200;
            this.lblDI3Status_value.Text = "";
            // 
            // lblDI4Status_name
            // 
            this.lblDI4Status_name.Location = new System.Drawing.Point(8, 205);
            this.lblDI4Status_name.Name = "lblDI4Status_name";
            this.lblDI4Status_name.Size = new System.Drawing.Size(130, 20);
            this.lblDI4Status_name.TabIndex = 201;
            this.lblDI4Status_name.Text = "DI4 Status";
            // 
            // lblDI4Status_value
            // 
            this.lblDI4Status_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDI4Status_value.BackColor = System.Drawing.Color.Gray;
            this.lblDI4Status_value.Location = new System.Drawing.Point(140, 203);
            this.lblDI4Status_value.Name = "lblDI4Status_value";
            this.lblDI4Status_value.Size = new System.Drawing.Size(20, 20);
            this.lblDI4Status_value.TabIndex = 202;
            this.lblDI4Status_value.Text = "";
            // 
            // lblRelayOutput1_name
            // 
            this.lblRelayOutput1_name.Location = new System.Drawing.Point(8, 231);
            this.lblRelayOutput1_name.Name = "lblRelayOutput1_name";
            this.lblRelayOutput1_name.Size = new System.Drawing.Size(130, 20);
            this.lblRelayOutput1_name.TabIndex = 203;
            this.lblRelayOutput1_name.Text = "Relay Output 1";
            // 
            // cboRelayOutput1_value
            // 
            this.cboRelayOutput1_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelayOutput1_value.FormattingEnabled = true;
            this.cboRelayOutput1_value.Items.AddRange(new object[] {
            "Disable",
            "Alarm 1",
            "Alarm 2",
            "Alarm 3",
            "Alarm 4",
            "Alarm 5",
            "Alarm 6",
            "Alarm 7",
            "Alarm 8",
            "Alarm 9",
            "Alarm 10",
            "Alarm 11",
            "Alarm 12",
            "Alarm 13",
            "Alarm 14",
            "Com"});
            this.cboRelayOutput1_value.Location = new System.Drawing.Point(140, 228);
            this.cboRelayOutput1_value.Name = "cboRelayOutput1_value";
            this.cboRelayOutput1_value.Size = new System.Drawing.Size(130, 21);
            this.cboRelayOutput1_value.TabIndex = 204;
            // 
            // lblRelayOutput2_name
            // 
            this.lblRelayOutput2_name.Location = new System.Drawing.Point(8, 257);
            this.lblRelayOutput2_name.Name = "lblRelayOutput2_name";
            this.lblRelayOutput2_name.Size = new System.Drawing.Size(130, 20);
            this.lblRelayOutput2_name.TabIndex = 205;
            this.lblRelayOutput2_name.Text = "Relay Output 2";
            // 
            // cboRelayOutput2_value
            // 
            this.cboRelayOutput2_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelayOutput2_value.FormattingEnabled = true;
            this.cboRelayOutput2_value.Items.AddRange(new object[] {
            "Disable",
            "Alarm 1",
            "Alarm 2",
            "Alarm 3",
            "Alarm 4",
            "Alarm 5",
            "Alarm 6",
            "Alarm 7",
            "Alarm 8",
            "Alarm 9",
            "Alarm 10",
            "Alarm 11",
            "Alarm 12",
            "Alarm 13",
            "Alarm 14",
            "Com"});
            this.cboRelayOutput2_value.Location = new System.Drawing.Point(140, 254);
            this.cboRelayOutput2_value.Name = "cboRelayOutput2_value";
            this.cboRelayOutput2_value.Size = new System.Drawing.Size(130, 21);
            this.cboRelayOutput2_value.TabIndex = 206;
            // 
            // lblDO1Status_name
            // 
            this.lblDO1Status_name.Location = new System.Drawing.Point(8, 283);
            this.lblDO1Status_name.Name = "lblDO1Status_name";
            this.lblDO1Status_name.Size = new System.Drawing.Size(130, 20);
            this.lblDO1Status_name.TabIndex = 207;
            this.lblDO1Status_name.Text = "DO1 Status";
            // 
            // lblDO1Status_value
            // 
            this.lblDO1Status_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDO1Status_value.BackColor = System.Drawing.Color.Gray;
            this.lblDO1Status_value.Location = new System.Drawing.Point(140, 281);
            this.lblDO1Status_value.Name = "lblDO1Status_value";
            this.lblDO1Status_value.Size = new System.Drawing.Size(20, 20);
            this.lblDO1Status_value.TabIndex = 208;
            this.lblDO1Status_value.Text = "";
            // 
            // lblDO2Status_name
            // 
            this.lblDO2Status_name.Location = new System.Drawing.Point(8, 309);
            this.lblDO2Status_name.Name = "lblDO2Status_name";
            this.lblDO2Status_name.Size = new System.Drawing.Size(130, 20);
            this.lblDO2Status_name.TabIndex = 209;
            this.lblDO2Status_name.Text = "DO2 Status";
            // 
            // lblDO2Status_value
            // 
            this.lblDO2Status_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDO2Status_value.BackColor = System.Drawing.Color.Gray;
            this.lblDO2Status_value.Location = new System.Drawing.Point(140, 307);
            this.lblDO2Status_value.Name = "lblDO2Status_value";
            this.lblDO2Status_value.Size = new System.Drawing.Size(20, 20);
            this.lblDO2Status_value.TabIndex = 210;
            this.lblDO2Status_value.Text = "";
            // 
            // btnDIDOSet
            // 
            this.btnDIDOSet.UseVisualStyleBackColor = true;
            this.btnDIDOSet.Location = new System.Drawing.Point(8, 334);
            this.btnDIDOSet.Name = "btnDIDOSet";
            this.btnDIDOSet.Size = new System.Drawing.Size(75, 23);
            this.btnDIDOSet.TabIndex = 211;
            this.btnDIDOSet.Text = "Set";
            this.btnDIDOSet.Click += new System.EventHandler(this.btnDIDOSet_Click);
            // 
            // btnDO1Setting
            // 
            this.btnDO1Setting.UseVisualStyleBackColor = true;
            this.btnDO1Setting.Location = new System.Drawing.Point(88, 334);
            this.btnDO1Setting.Name = "btnDO1Setting";
            this.btnDO1Setting.Size = new System.Drawing.Size(75, 23);
            this.btnDO1Setting.TabIndex = 212;
            this.btnDO1Setting.Text = "DO1";
            this.btnDO1Setting.Click += new System.EventHandler(this.btnDO1Setting_Click);
            // 
            // btnDO2Setting
            // 
            this.btnDO2Setting.UseVisualStyleBackColor = true;
            this.btnDO2Setting.Location = new System.Drawing.Point(168, 334);
            this.btnDO2Setting.Name = "btnDO2Setting";
            this.btnDO2Setting.Size = new System.Drawing.Size(75, 23);
            this.btnDO2Setting.TabIndex = 213;
            this.btnDO2Setting.Text = "DO2";
            this.btnDO2Setting.Click += new System.EventHandler(this.btnDO2Setting_Click);
            // 
            // lblIP1_name
            // 
            this.lblIP1_name.Location = new System.Drawing.Point(8, 23);
            this.lblIP1_name.Name = "lblIP1_name";
            this.lblIP1_name.Size = new System.Drawing.Size(130, 20);
            this.lblIP1_name.TabIndex = 214;
            this.lblIP1_name.Text = "IP 1";
            // 
            // txtIP1_value
            // 
            this.txtIP1_value.Location = new System.Drawing.Point(140, 20);
            this.txtIP1_value.Name = "txtIP1_value";
            this.txtIP1_value.Size = new System.Drawing.Size(130, 20);
            this.txtIP1_value.TabIndex = 215;
            // 
            // lblIP2_name
            // 
            this.lblIP2_name.Location = new System.Drawing.Point(8, 49);
            this.lblIP2_name.Name = "lblIP2_name";
            this.lblIP2_name.Size = new System.Drawing.Size(130, 20);
            this.lblIP2_name.TabIndex = 216;
            this.lblIP2_name.Text = "IP 2";
            // 
            // txtIP2_value
            // 
            this.txtIP2_value.Location = new System.Drawing.Point(140, 46);
            this.txtIP2_value.Name = "txtIP2_value";
            this.txtIP2_value.Size = new System.Drawing.Size(130, 20);
            this.txtIP2_value.TabIndex = 217;
            // 
            // lblIP3_name
            // 
            this.lblIP3_name.Location = new System.Drawing.Point(8, 75);
            this.lblIP3_name.Name = "lblIP3_name";
            this.lblIP3_name.Size = new System.Drawing.Size(130, 20);
            this.lblIP3_name.TabIndex = 218;
            this.lblIP3_name.Text = "IP 3";
            // 
            // txtIP3_value
            // 
            this.txtIP3_value.Location = new System.Drawing.Point(140, 72);
            this.txtIP3_value.Name = "txtIP3_value";
            this.txtIP3_value.Size = new System.Drawing.Size(130, 20);
            this.txtIP3_value.TabIndex = 219;
            this.txtIP3_value.TextChanged += new System.EventHandler(this.txtIP3_value_TextChanged);
            // 
            // lblIP4_name
            // 
            this.lblIP4_name.Location = new System.Drawing.Point(8, 101);
            this.lblIP4_name.Name = "lblIP4_name";
            this.lblIP4_name.Size = new System.Drawing.Size(130, 20);
            this.lblIP4_name.TabIndex = 220;
            this.lblIP4_name.Text = "IP 4";
            // 
            // txtIP4_value
            // 
            this.txtIP4_value.Location = new System.Drawing.Point(140, 98);
            this.txtIP4_value.Name = "txtIP4_value";
            this.txtIP4_value.Size = new System.Drawing.Size(130, 20);
            this.txtIP4_value.TabIndex = 221;
            // 
            // lblSSID_name
            // 
            this.lblSSID_name.Location = new System.Drawing.Point(8, 127);
            this.lblSSID_name.Name = "lblSSID_name";
            this.lblSSID_name.Size = new System.Drawing.Size(130, 20);
            this.lblSSID_name.TabIndex = 222;
            this.lblSSID_name.Text = "SSID";
            // 
            // txtSSID_value
            // 
            this.txtSSID_value.MaxLength = 32;
            this.txtSSID_value.Location = new System.Drawing.Point(140, 124);
            this.txtSSID_value.Name = "txtSSID_value";
            this.txtSSID_value.Size = new System.Drawing.Size(130, 20);
            this.txtSSID_value.TabIndex = 223;
            // 
            // lblPasswordEnable_name
            // 
            this.lblPasswordEnable_name.Location = new System.Drawing.Point(8, 153);
            this.lblPasswordEnable_name.Name = "lblPasswordEnable_name";
            this.lblPasswordEnable_name.Size = new System.Drawing.Size(130, 20);
            this.lblPasswordEnable_name.TabIndex = 224;
            this.lblPasswordEnable_name.Text = "Password";
            // 
            // chkPasswordEnable_value
            // 
            this.chkPasswordEnable_value.AutoSize = true;
            this.chkPasswordEnable_value.Location = new System.Drawing.Point(140, 150);
            this.chkPasswordEnable_value.Name = "chkPasswordEnable_value";
            this.chkPasswordEnable_value.Size = new System.Drawing.Size(20, 20);
            this.chkPasswordEnable_value.TabIndex = 225;
            this.chkPasswordEnable_value.Text = "";
            this.chkPasswordEnable_value.CheckedChanged += new System.EventHandler(this.chkPasswordEnable_value_CheckedChanged);
            // 
            // lblPassword_name
            // 
            this.lblPassword_name.Location = new System.Drawing.Point(8, 179);
            this.lblPassword_name.Name = "lblPassword_name";
            this.lblPassword_name.Size = new System.Drawing.Size(130, 20);
            this.lblPassword_name.TabIndex = 226;
            this.lblPassword_name.Text = "Password";
            // 
            // txtPassword_value
            // 
            this.txtPassword_value.MaxLength = 16;
            this.txtPassword_value.Location = new System.Drawing.Point(140, 176);
            this.txtPassword_value.Name = "txtPassword_value";
            this.txtPassword_value.Size = new System.Drawing.Size(130, 20);
            this.txtPassword_value.TabIndex = 227;
            // 
            // lblKeepAliveTime_name
            // 
            this.lblKeepAliveTime_name.Location = new System.Drawing.Point(8, 205);
            this.lblKeepAliveTime_name.Name = "lblKeepAliveTime_name";
            this.lblKeepAliveTime_name.Size = new System.Drawing.Size(130, 20);
            this.lblKeepAliveTime_name.TabIndex = 228;
            this.lblKeepAliveTime_name.Text = "Keep Alive (s)";
            // 
            // nudKeepAliveTime_value
            // 
            this.nudKeepAliveTime_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudKeepAliveTime_value.Location = new System.Drawing.Point(140, 202);
            this.nudKeepAliveTime_value.Name = "nudKeepAliveTime_value";
            this.nudKeepAliveTime_value.Size = new System.Drawing.Size(130, 20);
            this.nudKeepAliveTime_value.TabIndex = 229;
            // 
            // lblWifiModuleFWVersion_name
            // 
            this.lblWifiModuleFWVersion_name.Location = new System.Drawing.Point(8, 231);
            this.lblWifiModuleFWVersion_name.Name = "lblWifiModuleFWVersion_name";
            this.lblWifiModuleFWVersion_name.Size = new System.Drawing.Size(130, 20);
            this.lblWifiModuleFWVersion_name.TabIndex = 230;
            this.lblWifiModuleFWVersion_name.Text = "Wi-Fi FW Version";
            // 
            // lblWifiModuleFWVersion_value
            // 
            this.lblWifiModuleFWVersion_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWifiModuleFWVersion_value.Location = new System.Drawing.Point(140, 229);
            this.lblWifiModuleFWVersion_value.Name = "lblWifiModuleFWVersion_value";
            this.lblWifiModuleFWVersion_value.Size = new System.Drawing.Size(130, 20);
            this.lblWifiModuleFWVersion_value.TabIndex = 231;
            this.lblWifiModuleFWVersion_value.Text = "";
            // 
            // btnConnectionSet
            // 
            this.btnConnectionSet.UseVisualStyleBackColor = true;
            this.btnConnectionSet.Location = new System.Drawing.Point(8, 256);
            this.btnConnectionSet.Name = "btnConnectionSet";
            this.btnConnectionSet.Size = new System.Drawing.Size(75, 23);
            this.btnConnectionSet.TabIndex = 232;
            this.btnConnectionSet.Text = "Set";
            this.btnConnectionSet.Click += new System.EventHandler(this.btnConnectionSet_Click);
            // 
            // checkBoxAutoPhaseSequence
            // 
            this.checkBoxAutoPhaseSequence.AutoSize = true;
            this.checkBoxAutoPhaseSequence.Location = new System.Drawing.Point(8, 20);
            this.checkBoxAutoPhaseSequence.Name = "checkBoxAutoPhaseSequence";
            this.checkBoxAutoPhaseSequence.Size = new System.Drawing.Size(260, 20);
            this.checkBoxAutoPhaseSequence.TabIndex = 233;
            this.checkBoxAutoPhaseSequence.Text = "Enable";
            // 
            // buttonAutoPhaseSequece
            // 
            this.buttonAutoPhaseSequece.UseVisualStyleBackColor = true;
            this.buttonAutoPhaseSequece.Location = new System.Drawing.Point(8, 48);
            this.buttonAutoPhaseSequece.Name = "buttonAutoPhaseSequece";
            this.buttonAutoPhaseSequece.Size = new System.Drawing.Size(75, 23);
            this.buttonAutoPhaseSequece.TabIndex = 234;
            this.buttonAutoPhaseSequece.Text = "Set";
            this.buttonAutoPhaseSequece.Click += new System.EventHandler(this.buttonAutoPhaseSequece_Click);
            // 
            // lblFloorArea_name
            // 
            this.lblFloorArea_name.Location = new System.Drawing.Point(8, 23);
            this.lblFloorArea_name.Name = "lblFloorArea_name";
            this.lblFloorArea_name.Size = new System.Drawing.Size(130, 20);
            this.lblFloorArea_name.TabIndex = 235;
            this.lblFloorArea_name.Text = "Floor Area (m^2)";
            // 
            // dudFloorArea_value
            // 
            this.dudFloorArea_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.dudFloorArea_value.Location = new System.Drawing.Point(140, 20);
            this.dudFloorArea_value.Name = "dudFloorArea_value";
            this.dudFloorArea_value.Size = new System.Drawing.Size(130, 20);
            this.dudFloorArea_value.TabIndex = 236;
            // 
            // btnAreaSet
            // 
            this.btnAreaSet.UseVisualStyleBackColor = true;
            this.btnAreaSet.Location = new System.Drawing.Point(8, 48);
            this.btnAreaSet.Name = "btnAreaSet";
            this.btnAreaSet.Size = new System.Drawing.Size(75, 23);
            this.btnAreaSet.TabIndex = 237;
            this.btnAreaSet.Text = "Set";
            this.btnAreaSet.Click += new System.EventHandler(this.btnAreaSet_Click);
            // 
            // lblAutoRecording1_name
            // 
            this.lblAutoRecording1_name.Location = new System.Drawing.Point(8, 23);
            this.lblAutoRecording1_name.Name = "lblAutoRecording1_name";
            this.lblAutoRecording1_name.Size = new System.Drawing.Size(130, 20);
            this.lblAutoRecording1_name.TabIndex = 238;
            this.lblAutoRecording1_name.Text = "Enable";
            // 
            // chkAutoRecording1_value
            // 
            this.chkAutoRecording1_value.AutoSize = true;
            this.chkAutoRecording1_value.Location = new System.Drawing.Point(140, 20);
            this.chkAutoRecording1_value.Name = "chkAutoRecording1_value";
            this.chkAutoRecording1_value.Size = new System.Drawing.Size(20, 20);
            this.chkAutoRecording1_value.TabIndex = 239;
            this.chkAutoRecording1_value.Text = "";
            // 
            // lblRecordingStartDay1_name
            // 
            this.lblRecordingStartDay1_name.Location = new System.Drawing.Point(8, 49);
            this.lblRecordingStartDay1_name.Name = "lblRecordingStartDay1_name";
            this.lblRecordingStartDay1_name.Size = new System.Drawing.Size(130, 20);
            this.lblRecordingStartDay1_name.TabIndex = 240;
            this.lblRecordingStartDay1_name.Text = "Start Day";
            // 
            // dtpRecordingStartDay1_value
            // 
            this.dtpRecordingStartDay1_value.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRecordingStartDay1_value.Location = new System.Drawing.Point(140, 46);
            this.dtpRecordingStartDay1_value.Name = "dtpRecordingStartDay1_value";
            this.dtpRecordingStartDay1_value.Size = new System.Drawing.Size(130, 20);
            this.dtpRecordingStartDay1_value.TabIndex = 241;
            // 
            // lblRecordingEndDay1_name
            // 
            this.lblRecordingEndDay1_name.Location = new System.Drawing.Point(8, 75);
            this.lblRecordingEndDay1_name.Name = "lblRecordingEndDay1_name";
            this.lblRecordingEndDay1_name.Size = new System.Drawing.Size(130, 20);
            this.lblRecordingEndDay1_name.TabIndex = 242;
            this.lblRecordingEndDay1_name.Text = "End Day";
            // 
            // dtpRecordingEndDay1_value
            // 
            this.dtpRecordingEndDay1_value.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRecordingEndDay1_value.Location = new System.Drawing.Point(140, 72);
            this.dtpRecordingEndDay1_value.Name = "dtpRecordingEndDay1_value";
            this.dtpRecordingEndDay1_value.Size = new System.Drawing.Size(130, 20);
            this.dtpRecordingEndDay1_value.TabIndex = 243;
            // 
            // lblRecordingDay1_name
            // 
            this.lblRecordingDay1_name.Location = new System.Drawing.Point(8, 101);
            this.lblRecordingDay1_name.Name = "lblRecordingDay1_name";
            this.lblRecordingDay1_name.Size = new System.Drawing.Size(130, 20);
            this.lblRecordingDay1_name.TabIndex = 244;
            this.lblRecordingDay1_name.Text = "Day";
            // 
            // dtpRecordingDay1_value
            // 
            this.dtpRecordingDay1_value.FormattingEnabled = true;
            this.dtpRecordingDay1_value.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28"});
            this.dtpRecordingDay1_value.Location = new System.Drawing.Point(140, 98);
            this.dtpRecordingDay1_value.Name = "dtpRecordingDay1_value";
            this.dtpRecordingDay1_value.Size = new System.Drawing.Size(130, 21);
            this.dtpRecordingDay1_value.TabIndex = 245;
            // 
            // btnAutoRecording1
            // 
            this.btnAutoRecording1.UseVisualStyleBackColor = true;
            this.btnAutoRecording1.Location = new System.Drawing.Point(8, 126);
            this.btnAutoRecording1.Name = "btnAutoRecording1";
            this.btnAutoRecording1.Size = new System.Drawing.Size(75, 23);
            this.btnAutoRecording1.TabIndex = 246;
            this.btnAutoRecording1.Text = "Set";
            this.btnAutoRecording1.Click += new System.EventHandler(this.btnAutoRecording1_Click);
            // 
            // chkAutoRecording2_name
            // 
            this.chkAutoRecording2_name.AutoSize = true;
            this.chkAutoRecording2_name.Location = new System.Drawing.Point(8, 20);
            this.chkAutoRecording2_name.Name = "chkAutoRecording2_name";
            this.chkAutoRecording2_name.Size = new System.Drawing.Size(260, 20);
            this.chkAutoRecording2_name.TabIndex = 247;
            this.chkAutoRecording2_name.Text = "Enable";
            // 
            // lblRecordingStartDay2_name
            // 
            this.lblRecordingStartDay2_name.Location = new System.Drawing.Point(8, 49);
            this.lblRecordingStartDay2_name.Name = "lblRecordingStartDay2_name";
            this.lblRecordingStartDay2_name.Size = new System.Drawing.Size(130, 20);
            this.lblRecordingStartDay2_name.TabIndex = 248;
            this.lblRecordingStartDay2_name.Text = "Start Day";
            // 
            // dtpRecordingStartDay2_value
            // 
            this.dtpRecordingStartDay2_value.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRecordingStartDay2_value.Location = new System.Drawing.Point(140, 46);
            this.dtpRecordingStartDay2_value.Name = "dtpRecordingStartDay2_value";
            this.dtpRecordingStartDay2_value.Size = new System.Drawing.Size(130, 20);
            this.dtpRecordingStartDay2_value.TabIndex = 249;
            // 
            // lblRecordingEndDay2_name
            // 
            this.lblRecordingEndDay2_name.Location = new System.Drawing.Point(8, 75);
            this.lblRecordingEndDay2_name.Name = "lblRecordingEndDay2_name";
            this.lblRecordingEndDay2_name.Size = new System.Drawing.Size(130, 20);
            this.lblRecordingEndDay2_name.TabIndex = 250;
            this.lblRecordingEndDay2_name.Text = "End Day";
            // 
            // dtpRecordingEndDay2_value
            // 
            this.dtpRecordingEndDay2_value.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRecordingEndDay2_value.Location = new System.Drawing.Point(140, 72);
            this.dtpRecordingEndDay2_value.Name = "dtpRecordingEndDay2_value";
            this.dtpRecordingEndDay2_value.Size = new System.Drawing.Size(130, 20);
            this.dtpRecordingEndDay2_value.TabIndex = 251;
            // 
            // lblRecordingDay2_name
            // 
            this.lblRecordingDay2_name.Location = new System.Drawing.Point(8, 101);
            this.lblRecordingDay2_name.Name = "lblRecordingDay2_name";
            this.lblRecordingDay2_name.Size = new System.Drawing.Size(130, 20);
            this.lblRecordingDay2_name.TabIndex = 252;
            this.lblRecordingDay2_name.Text = "Day";
            // 
            // dtpRecordingDay2_value
            // 
            this.dtpRecordingDay2_value.FormattingEnabled = true;
            this.dtpRecordingDay2_value.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28"});
            this.dtpRecordingDay2_value.Location = new System.Drawing.Point(140, 98);
            this.dtpRecordingDay2_value.Name = "dtpRecordingDay2_value";
            this.dtpRecordingDay2_value.Size = new System.Drawing.Size(130, 21);
            this.dtpRecordingDay2_value.TabIndex = 253;
            // 
            // btnAutoRecording2
            // 
            this.btnAutoRecording2.UseVisualStyleBackColor = true;
            this.btnAutoRecording2.Location = new System.Drawing.Point(8, 126);
            this.btnAutoRecording2.Name = "btnAutoRecording2";
            this.btnAutoRecording2.Size = new System.Drawing.Size(75, 23);
            this.btnAutoRecording2.TabIndex = 254;
            this.btnAutoRecording2.Text = "Set";
            this.btnAutoRecording2.Click += new System.EventHandler(this.btnAutoRecording2_Click);
            // 
            // lblAutoResetInterval_name
            // 
            this.lblAutoResetInterval_name.Location = new System.Drawing.Point(8, 23);
            this.lblAutoResetInterval_name.Name = "lblAutoResetInterval_name";
            this.lblAutoResetInterval_name.Size = new System.Drawing.Size(130, 20);
            this.lblAutoResetInterval_name.TabIndex = 255;
            this.lblAutoResetInterval_name.Text = "Interval";
            // 
            // cboAutoResetInterval_value
            // 
            this.cboAutoResetInterval_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoResetInterval_value.FormattingEnabled = true;
            this.cboAutoResetInterval_value.Items.AddRange(new object[] {
            "None",
            "Daily",
            "Weekly",
            "Monthly",
            "Yearly"});
            this.cboAutoResetInterval_value.Location = new System.Drawing.Point(140, 20);
            this.cboAutoResetInterval_value.Name = "cboAutoResetInterval_value";
            this.cboAutoResetInterval_value.Size = new System.Drawing.Size(130, 21);
            this.cboAutoResetInterval_value.TabIndex = 256;
            // 
            // btnIntervalReset
            // 
            this.btnIntervalReset.UseVisualStyleBackColor = true;
            this.btnIntervalReset.Location = new System.Drawing.Point(8, 48);
            this.btnIntervalReset.Name = "btnIntervalReset";
            this.btnIntervalReset.Size = new System.Drawing.Size(75, 23);
            this.btnIntervalReset.TabIndex = 257;
            this.btnIntervalReset.Text = "Set";
            this.btnIntervalReset.Click += new System.EventHandler(this.btnIntervalReset_Click);
            // 
            // lblFloat_name
            // 
            this.lblFloat_name.Location = new System.Drawing.Point(8, 23);
            this.lblFloat_name.Name = "lblFloat_name";
            this.lblFloat_name.Size = new System.Drawing.Size(130, 20);
            this.lblFloat_name.TabIndex = 258;
            this.lblFloat_name.Text = "Float";
            // 
            // rdoFloat_value
            // 
            this.rdoFloat_value.AutoSize = true;
            this.rdoFloat_value.Location = new System.Drawing.Point(140, 20);
            this.rdoFloat_value.Name = "rdoFloat_value";
            this.rdoFloat_value.Size = new System.Drawing.Size(20, 20);
            this.rdoFloat_value.TabIndex = 259;
            this.rdoFloat_value.Text = "";
            // 
            // lblUint_name
            // 
            this.lblUint_name.Location = new System.Drawing.Point(8, 49);
            this.lblUint_name.Name = "lblUint_name";
            this.lblUint_name.Size = new System.Drawing.Size(130, 20);
            this.lblUint_name.TabIndex = 260;
            this.lblUint_name.Text = "Unsigned Integer";
            // 
            // rdoUint_value
            // 
            this.rdoUint_value.AutoSize = true;
            this.rdoUint_value.Location = new System.Drawing.Point(140, 46);
            this.rdoUint_value.Name = "rdoUint_value";
            this.rdoUint_value.Size = new System.Drawing.Size(20, 20);
            this.rdoUint_value.TabIndex = 261;
            this.rdoUint_value.Text = "";
            // 
            // btnEnergyType
            // 
            this.btnEnergyType.UseVisualStyleBackColor = true;
            this.btnEnergyType.Location = new System.Drawing.Point(8, 74);
            this.btnEnergyType.Name = "btnEnergyType";
            this.btnEnergyType.Size = new System.Drawing.Size(75, 23);
            this.btnEnergyType.TabIndex = 262;
            this.btnEnergyType.Text = "Set";
            this.btnEnergyType.Click += new System.EventHandler(this.btnEnergyType_Click);
            // 
            // lblEDEHEnergyRecord_name
            // 
            this.lblEDEHEnergyRecord_name.Location = new System.Drawing.Point(8, 23);
            this.lblEDEHEnergyRecord_name.Name = "lblEDEHEnergyRecord_name";
            this.lblEDEHEnergyRecord_name.Size = new System.Drawing.Size(130, 20);
            this.lblEDEHEnergyRecord_name.TabIndex = 263;
            this.lblEDEHEnergyRecord_name.Text = "EDEH Energy Record";
            // 
            // chkEDEHEnergyRecord_value
            // 
            this.chkEDEHEnergyRecord_value.AutoSize = true;
            this.chkEDEHEnergyRecord_value.Location = new System.Drawing.Point(140, 20);
            this.chkEDEHEnergyRecord_value.Name = "chkEDEHEnergyRecord_value";
            this.chkEDEHEnergyRecord_value.Size = new System.Drawing.Size(20, 20);
            this.chkEDEHEnergyRecord_value.TabIndex = 264;
            this.chkEDEHEnergyRecord_value.Text = "";
            // 
            // lblTariffST1_name
            // 
            this.lblTariffST1_name.Location = new System.Drawing.Point(8, 49);
            this.lblTariffST1_name.Name = "lblTariffST1_name";
            this.lblTariffST1_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST1_name.TabIndex = 265;
            this.lblTariffST1_name.Text = "Slot 1";
            // 
            // cboTariffST1_Type_value
            // 
            this.cboTariffST1_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST1_Type_value.FormattingEnabled = true;
            this.cboTariffST1_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST1_Type_value.Location = new System.Drawing.Point(70, 46);
            this.cboTariffST1_Type_value.Name = "cboTariffST1_Type_value";
            this.cboTariffST1_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST1_Type_value.TabIndex = 266;
            // 
            // dtpTariffST1_StartTime_value
            // 
            this.dtpTariffST1_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST1_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST1_StartTime_value.ShowUpDown = true;
            this.dtpTariffST1_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST1_StartTime_value.Location = new System.Drawing.Point(165, 46);
            this.dtpTariffST1_StartTime_value.Name = "dtpTariffST1_StartTime_value";
            this.dtpTariffST1_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST1_StartTime_value.TabIndex = 267;
            // 
            // dtpTariffST1_FinishTime_value
            // 
            this.dtpTariffST1_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST1_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST1_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST1_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST1_FinishTime_value.Location = new System.Drawing.Point(235, 46);
            this.dtpTariffST1_FinishTime_value.Name = "dtpTariffST1_FinishTime_value";
            this.dtpTariffST1_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST1_FinishTime_value.TabIndex = 268;
            // 
            // lblTariffST2_name
            // 
            this.lblTariffST2_name.Location = new System.Drawing.Point(8, 75);
            this.lblTariffST2_name.Name = "lblTariffST2_name";
            this.lblTariffST2_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST2_name.TabIndex = 269;
            this.lblTariffST2_name.Text = "Slot 2";
            // 
            // cboTariffST2_Type_value
            // 
            this.cboTariffST2_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST2_Type_value.FormattingEnabled = true;
            this.cboTariffST2_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST2_Type_value.Location = new System.Drawing.Point(70, 72);
            this.cboTariffST2_Type_value.Name = "cboTariffST2_Type_value";
            this.cboTariffST2_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST2_Type_value.TabIndex = 270;
            // 
            // dtpTariffST2_StartTime_value
            // 
            this.dtpTariffST2_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST2_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST2_StartTime_value.ShowUpDown = true;
            this.dtpTariffST2_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST2_StartTime_value.Location = new System.Drawing.Point(165, 72);
            this.dtpTariffST2_StartTime_value.Name = "dtpTariffST2_StartTime_value";
            this.dtpTariffST2_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST2_StartTime_value.TabIndex = 271;
            // 
            // dtpTariffST2_FinishTime_value
            // 
            this.dtpTariffST2_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST2_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST2_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST2_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST2_FinishTime_value.Location = new System.Drawing.Point(235, 72);
            this.dtpTariffST2_FinishTime_value.Name = "dtpTariffST2_FinishTime_value";
            this.dtpTariffST2_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST2_FinishTime_value.TabIndex = 272;
            // 
            // lblTariffST3_name
            // 
            this.lblTariffST3_name.Location = new System.Drawing.Point(8, 101);
            this.lblTariffST3_name.Name = "lblTariffST3_name";
            this.lblTariffST3_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST3_name.TabIndex = 273;
            this.lblTariffST3_name.Text = "Slot 3";
            // 
            // cboTariffST3_Type_value
            // 
            this.cboTariffST3_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST3_Type_value.FormattingEnabled = true;
            this.cboTariffST3_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST3_Type_value.Location = new System.Drawing.Point(70, 98);
            this.cboTariffST3_Type_value.Name = "cboTariffST3_Type_value";
            this.cboTariffST3_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST3_Type_value.TabIndex = 274;
            // 
            // dtpTariffST3_StartTime_value
            // 
            this.dtpTariffST3_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST3_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST3_StartTime_value.ShowUpDown = true;
            this.dtpTariffST3_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST3_StartTime_value.Location = new System.Drawing.Point(165, 98);
            this.dtpTariffST3_StartTime_value.Name = "dtpTariffST3_StartTime_value";
            this.dtpTariffST3_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST3_StartTime_value.TabIndex = 275;
            // 
            // dtpTariffST3_FinishTime_value
            // 
            this.dtpTariffST3_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST3_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST3_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST3_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST3_FinishTime_value.Location = new System.Drawing.Point(235, 98);
            this.dtpTariffST3_FinishTime_value.Name = "dtpTariffST3_FinishTime_value";
            this.dtpTariffST3_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST3_FinishTime_value.TabIndex = 276;
            // 
            // lblTariffST4_name
            // 
            this.lblTariffST4_name.Location = new System.Drawing.Point(8, 127);
            this.lblTariffST4_name.Name = "lblTariffST4_name";
            this.lblTariffST4_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST4_name.TabIndex = 277;
            this.lblTariffST4_name.Text = "Slot 4";
            // 
            // cboTariffST4_Type_value
            // 
            this.cboTariffST4_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST4_Type_value.FormattingEnabled = true;
            this.cboTariffST4_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST4_Type_value.Location = new System.Drawing.Point(70, 124);
            this.cboTariffST4_Type_value.Name = "cboTariffST4_Type_value";
            this.cboTariffST4_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST4_Type_value.TabIndex = 278;
            // 
            // dtpTariffST4_StartTime_value
            // 
            this.dtpTariffST4_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST4_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST4_StartTime_value.ShowUpDown = true;
            this.dtpTariffST4_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST4_StartTime_value.Location = new System.Drawing.Point(165, 124);
            this.dtpTariffST4_StartTime_value.Name = "dtpTariffST4_StartTime_value";
            this.dtpTariffST4_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST4_StartTime_value.TabIndex = 279;
            // 
            // dtpTariffST4_FinishTime_value
            // 
            this.dtpTariffST4_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST4_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST4_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST4_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST4_FinishTime_value.Location = new System.Drawing.Point(235, 124);
            this.dtpTariffST4_FinishTime_value.Name = "dtpTariffST4_FinishTime_value";
            this.dtpTariffST4_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST4_FinishTime_value.TabIndex = 280;
            // 
            // lblTariffST5_name
            // 
            this.lblTariffST5_name.Location = new System.Drawing.Point(8, 153);
            this.lblTariffST5_name.Name = "lblTariffST5_name";
            this.lblTariffST5_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST5_name.TabIndex = 281;
            this.lblTariffST5_name.Text = "Slot 5";
            // 
            // cboTariffST5_Type_value
            // 
            this.cboTariffST5_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST5_Type_value.FormattingEnabled = true;
            this.cboTariffST5_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST5_Type_value.Location = new System.Drawing.Point(70, 150);
            this.cboTariffST5_Type_value.Name = "cboTariffST5_Type_value";
            this.cboTariffST5_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST5_Type_value.TabIndex = 282;
            // 
            // dtpTariffST5_StartTime_value
            // 
            this.dtpTariffST5_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST5_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST5_StartTime_value.ShowUpDown = true;
            this.dtpTariffST5_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST5_StartTime_value.Location = new System.Drawing.Point(165, 150);
            this.dtpTariffST5_StartTime_value.Name = "dtpTariffST5_StartTime_value";
            this.dtpTariffST5_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST5_StartTime_value.TabIndex = 283;
            // 
            // dtpTariffST5_FinishTime_value
            // 
            this.dtpTariffST5_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST5_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST5_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST5_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST5_FinishTime_value.Location = new System.Drawing.Point(235, 150);
            this.dtpTariffST5_FinishTime_value.Name = "dtpTariffST5_FinishTime_value";
            this.dtpTariffST5_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST5_FinishTime_value.TabIndex = 284;
            // 
            // lblTariffST6_name
            // 
            this.lblTariffST6_name.Location = new System.Drawing.Point(8, 179);
            this.lblTariffST6_name.Name = "lblTariffST6_name";
            this.lblTariffST6_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST6_name.TabIndex = 285;
            this.lblTariffST6_name.Text = "Slot 6";
            // 
            // cboTariffST6_Type_value
            // 
            this.cboTariffST6_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST6_Type_value.FormattingEnabled = true;
            this.cboTariffST6_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST6_Type_value.Location = new System.Drawing.Point(70, 176);
            this.cboTariffST6_Type_value.Name = "cboTariffST6_Type_value";
            this.cboTariffST6_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST6_Type_value.TabIndex = 286;
            // 
            // dtpTariffST6_StartTime_value
            // 
            this.dtpTariffST6_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST6_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST6_StartTime_value.ShowUpDown = true;
            this.dtpTariffST6_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST6_StartTime_value.Location = new System.Drawing.Point(165, 176);
            this.dtpTariffST6_StartTime_value.Name = "dtpTariffST6_StartTime_value";
            this.dtpTariffST6_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST6_StartTime_value.TabIndex = 287;
            // 
            // dtpTariffST6_FinishTime_value
            // 
            this.dtpTariffST6_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST6_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST6_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST6_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST6_FinishTime_value.Location = new System.Drawing.Point(235, 176);
            this.dtpTariffST6_FinishTime_value.Name = "dtpTariffST6_FinishTime_value";
            this.dtpTariffST6_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST6_FinishTime_value.TabIndex = 288;
            // 
            // lblTariffST7_name
            // 
            this.lblTariffST7_name.Location = new System.Drawing.Point(8, 205);
            this.lblTariffST7_name.Name = "lblTariffST7_name";
            this.lblTariffST7_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST7_name.TabIndex = 289;
            this.lblTariffST7_name.Text = "Slot 7";
            // 
            // cboTariffST7_Type_value
            // 
            this.cboTariffST7_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST7_Type_value.FormattingEnabled = true;
            this.cboTariffST7_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST7_Type_value.Location = new System.Drawing.Point(70, 202);
            this.cboTariffST7_Type_value.Name = "cboTariffST7_Type_value";
            this.cboTariffST7_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST7_Type_value.TabIndex = 290;
            // 
            // dtpTariffST7_StartTime_value
            // 
            this.dtpTariffST7_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST7_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST7_StartTime_value.ShowUpDown = true;
            this.dtpTariffST7_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST7_StartTime_value.Location = new System.Drawing.Point(165, 202);
            this.dtpTariffST7_StartTime_value.Name = "dtpTariffST7_StartTime_value";
            this.dtpTariffST7_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST7_StartTime_value.TabIndex = 291;
            // 
            // dtpTariffST7_FinishTime_value
            // 
            this.dtpTariffST7_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST7_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST7_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST7_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST7_FinishTime_value.Location = new System.Drawing.Point(235, 202);
            this.dtpTariffST7_FinishTime_value.Name = "dtpTariffST7_FinishTime_value";
            this.dtpTariffST7_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST7_FinishTime_value.TabIndex = 292;
            // 
            // lblTariffST8_name
            // 
            this.lblTariffST8_name.Location = new System.Drawing.Point(8, 231);
            this.lblTariffST8_name.Name = "lblTariffST8_name";
            this.lblTariffST8_name.Size = new System.Drawing.Size(60, 20);
            this.lblTariffST8_name.TabIndex = 293;
            this.lblTariffST8_name.Text = "Slot 8";
            // 
            // cboTariffST8_Type_value
            // 
            this.cboTariffST8_Type_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTariffST8_Type_value.FormattingEnabled = true;
            this.cboTariffST8_Type_value.Items.AddRange(new object[] {
            "None",
            "Peak",
            "Semi-peak",
            "Off-peak"});
            this.cboTariffST8_Type_value.Location = new System.Drawing.Point(70, 228);
            this.cboTariffST8_Type_value.Name = "cboTariffST8_Type_value";
            this.cboTariffST8_Type_value.Size = new System.Drawing.Size(90, 21);
            this.cboTariffST8_Type_value.TabIndex = 294;
            // 
            // dtpTariffST8_StartTime_value
            // 
            this.dtpTariffST8_StartTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST8_StartTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST8_StartTime_value.ShowUpDown = true;
            this.dtpTariffST8_StartTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST8_StartTime_value.Location = new System.Drawing.Point(165, 228);
            this.dtpTariffST8_StartTime_value.Name = "dtpTariffST8_StartTime_value";
            this.dtpTariffST8_StartTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST8_StartTime_value.TabIndex = 295;
            // 
            // dtpTariffST8_FinishTime_value
            // 
            this.dtpTariffST8_FinishTime_value.CustomFormat = "HH:mm";
            this.dtpTariffST8_FinishTime_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTariffST8_FinishTime_value.ShowUpDown = true;
            this.dtpTariffST8_FinishTime_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTariffST8_FinishTime_value.Location = new System.Drawing.Point(235, 228);
            this.dtpTariffST8_FinishTime_value.Name = "dtpTariffST8_FinishTime_value";
            this.dtpTariffST8_FinishTime_value.Size = new System.Drawing.Size(65, 20);
            this.dtpTariffST8_FinishTime_value.TabIndex = 296;
            // 
            // btnTariffSet
            // 
            this.btnTariffSet.UseVisualStyleBackColor = true;
            this.btnTariffSet.Location = new System.Drawing.Point(8, 256);
            this.btnTariffSet.Name = "btnTariffSet";
            this.btnTariffSet.Size = new System.Drawing.Size(75, 23);
            this.btnTariffSet.TabIndex = 297;
            this.btnTariffSet.Text = "Set";
            this.btnTariffSet.Click += new System.EventHandler(this.btnTariffSet_Click);
            // 
            // lblESNormal_name
            // 
            this.lblESNormal_name.Location = new System.Drawing.Point(8, 23);
            this.lblESNormal_name.Name = "lblESNormal_name";
            this.lblESNormal_name.Size = new System.Drawing.Size(130, 20);
            this.lblESNormal_name.TabIndex = 298;
            this.lblESNormal_name.Text = "Normal";
            // 
            // rdoESNormal_value
            // 
            this.rdoESNormal_value.AutoSize = true;
            this.rdoESNormal_value.Location = new System.Drawing.Point(140, 20);
            this.rdoESNormal_value.Name = "rdoESNormal_value";
            this.rdoESNormal_value.Size = new System.Drawing.Size(20, 20);
            this.rdoESNormal_value.TabIndex = 299;
            this.rdoESNormal_value.Text = "";
            // 
            // lblESEnergySaving_name
            // 
            this.lblESEnergySaving_name.Location = new System.Drawing.Point(8, 49);
            this.lblESEnergySaving_name.Name = "lblESEnergySaving_name";
            this.lblESEnergySaving_name.Size = new System.Drawing.Size(130, 20);
            this.lblESEnergySaving_name.TabIndex = 300;
            this.lblESEnergySaving_name.Text = "Energy Saving";
            // 
            // rdoESEnergySaving_value
            // 
            this.rdoESEnergySaving_value.AutoSize = true;
            this.rdoESEnergySaving_value.Location = new System.Drawing.Point(140, 46);
            this.rdoESEnergySaving_value.Name = "rdoESEnergySaving_value";
            this.rdoESEnergySaving_value.Size = new System.Drawing.Size(20, 20);
            this.rdoESEnergySaving_value.TabIndex = 301;
            this.rdoESEnergySaving_value.Text = "";
            // 
            // lblEnergySaving_name
            // 
            this.lblEnergySaving_name.Location = new System.Drawing.Point(8, 75);
            this.lblEnergySaving_name.Name = "lblEnergySaving_name";
            this.lblEnergySaving_name.Size = new System.Drawing.Size(130, 20);
            this.lblEnergySaving_name.TabIndex = 302;
            this.lblEnergySaving_name.Text = "Enable";
            // 
            // chkEnergySaving_value
            // 
            this.chkEnergySaving_value.AutoSize = true;
            this.chkEnergySaving_value.Location = new System.Drawing.Point(140, 72);
            this.chkEnergySaving_value.Name = "chkEnergySaving_value";
            this.chkEnergySaving_value.Size = new System.Drawing.Size(20, 20);
            this.chkEnergySaving_value.TabIndex = 303;
            this.chkEnergySaving_value.Text = "";
            // 
            // lblSaveEnergyModeTime_name
            // 
            this.lblSaveEnergyModeTime_name.Location = new System.Drawing.Point(8, 101);
            this.lblSaveEnergyModeTime_name.Name = "lblSaveEnergyModeTime_name";
            this.lblSaveEnergyModeTime_name.Size = new System.Drawing.Size(130, 20);
            this.lblSaveEnergyModeTime_name.TabIndex = 304;
            this.lblSaveEnergyModeTime_name.Text = "Saving Time";
            // 
            // lblSaveEnergyModeTime_value
            // 
            this.lblSaveEnergyModeTime_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSaveEnergyModeTime_value.Location = new System.Drawing.Point(140, 99);
            this.lblSaveEnergyModeTime_value.Name = "lblSaveEnergyModeTime_value";
            this.lblSaveEnergyModeTime_value.Size = new System.Drawing.Size(130, 20);
            this.lblSaveEnergyModeTime_value.TabIndex = 305;
            this.lblSaveEnergyModeTime_value.Text = "";
            // 
            // lblSaveEnergyModeAccumulate_name
            // 
            this.lblSaveEnergyModeAccumulate_name.Location = new System.Drawing.Point(8, 127);
            this.lblSaveEnergyModeAccumulate_name.Name = "lblSaveEnergyModeAccumulate_name";
            this.lblSaveEnergyModeAccumulate_name.Size = new System.Drawing.Size(130, 20);
            this.lblSaveEnergyModeAccumulate_name.TabIndex = 306;
            this.lblSaveEnergyModeAccumulate_name.Text = "Saving Energy";
            // 
            // lblSaveEnergyModeAccumulate_value
            // 
            this.lblSaveEnergyModeAccumulate_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSaveEnergyModeAccumulate_value.Location = new System.Drawing.Point(140, 125);
            this.lblSaveEnergyModeAccumulate_value.Name = "lblSaveEnergyModeAccumulate_value";
            this.lblSaveEnergyModeAccumulate_value.Size = new System.Drawing.Size(130, 20);
            this.lblSaveEnergyModeAccumulate_value.TabIndex = 307;
            this.lblSaveEnergyModeAccumulate_value.Text = "";
            // 
            // lblNonSaveEnergyModeTime_name
            // 
            this.lblNonSaveEnergyModeTime_name.Location = new System.Drawing.Point(8, 153);
            this.lblNonSaveEnergyModeTime_name.Name = "lblNonSaveEnergyModeTime_name";
            this.lblNonSaveEnergyModeTime_name.Size = new System.Drawing.Size(130, 20);
            this.lblNonSaveEnergyModeTime_name.TabIndex = 308;
            this.lblNonSaveEnergyModeTime_name.Text = "Normal Time";
            // 
            // lblNonSaveEnergyModeTime_value
            // 
            this.lblNonSaveEnergyModeTime_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNonSaveEnergyModeTime_value.Location = new System.Drawing.Point(140, 151);
            this.lblNonSaveEnergyModeTime_value.Name = "lblNonSaveEnergyModeTime_value";
            this.lblNonSaveEnergyModeTime_value.Size = new System.Drawing.Size(130, 20);
            this.lblNonSaveEnergyModeTime_value.TabIndex = 309;
            this.lblNonSaveEnergyModeTime_value.Text = "";
            // 
            // lblNonEnergySavingModeAccumulate_name
            // 
            this.lblNonEnergySavingModeAccumulate_name.Location = new System.Drawing.Point(8, 179);
            this.lblNonEnergySavingModeAccumulate_name.Name = "lblNonEnergySavingModeAccumulate_name";
            this.lblNonEnergySavingModeAccumulate_name.Size = new System.Drawing.Size(130, 20);
            this.lblNonEnergySavingModeAccumulate_name.TabIndex = 310;
            this.lblNonEnergySavingModeAccumulate_name.Text = "Normal Energy";
            // 
            // lblNonEnergySavingModeAccumulate_value
            // 
            this.lblNonEnergySavingModeAccumulate_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNonEnergySavingModeAccumulate_value.Location = new System.Drawing.Point(140, 177);
            this.lblNonEnergySavingModeAccumulate_value.Name = "lblNonEnergySavingModeAccumulate_value";
            this.lblNonEnergySavingModeAccumulate_value.Size = new System.Drawing.Size(130, 20);
            this.lblNonEnergySavingModeAccumulate_value.TabIndex = 311;
            this.lblNonEnergySavingModeAccumulate_value.Text = "";
            // 
            // btnEnergySavingSet
            // 
            this.btnEnergySavingSet.UseVisualStyleBackColor = true;
            this.btnEnergySavingSet.Location = new System.Drawing.Point(8, 204);
            this.btnEnergySavingSet.Name = "btnEnergySavingSet";
            this.btnEnergySavingSet.Size = new System.Drawing.Size(75, 23);
            this.btnEnergySavingSet.TabIndex = 312;
            this.btnEnergySavingSet.Text = "Set";
            this.btnEnergySavingSet.Click += new System.EventHandler(this.btnEnergySavingSet_Click);
            // 
            // lblDataLogInterval_name
            // 
            this.lblDataLogInterval_name.Location = new System.Drawing.Point(8, 23);
            this.lblDataLogInterval_name.Name = "lblDataLogInterval_name";
            this.lblDataLogInterval_name.Size = new System.Drawing.Size(130, 20);
            this.lblDataLogInterval_name.TabIndex = 313;
            this.lblDataLogInterval_name.Text = "Interval (mm:ss)";
            // 
            // dtpDataLogInterval_value
            // 
            this.dtpDataLogInterval_value.CustomFormat = "mm:ss";
            this.dtpDataLogInterval_value.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDataLogInterval_value.ShowUpDown = true;
            this.dtpDataLogInterval_value.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpDataLogInterval_value.Location = new System.Drawing.Point(140, 20);
            this.dtpDataLogInterval_value.Name = "dtpDataLogInterval_value";
            this.dtpDataLogInterval_value.Size = new System.Drawing.Size(130, 20);
            this.dtpDataLogInterval_value.TabIndex = 314;
            this.dtpDataLogInterval_value.ValueChanged += new System.EventHandler(this.dtpDataLogInterval_value_ValueChanged);
            // 
            // cbBDataLogInterval
            // 
            this.cbBDataLogInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBDataLogInterval.FormattingEnabled = true;
            this.cbBDataLogInterval.Items.AddRange(new object[] {
            "Disable",
            "1 min",
            "5 min",
            "10 min",
            "30 min",
            "60 min"});
            this.cbBDataLogInterval.Visible = false;
            this.cbBDataLogInterval.Location = new System.Drawing.Point(140, 20);
            this.cbBDataLogInterval.Name = "cbBDataLogInterval";
            this.cbBDataLogInterval.Size = new System.Drawing.Size(130, 21);
            this.cbBDataLogInterval.TabIndex = 315;
            // 
            // l_DLI
            // 
            this.l_DLI.Location = new System.Drawing.Point(8, 49);
            this.l_DLI.Name = "l_DLI";
            this.l_DLI.Size = new System.Drawing.Size(260, 20);
            this.l_DLI.TabIndex = 316;
            this.l_DLI.Text = "Disable";
            // 
            // lblDataLogMNP_name
            // 
            this.lblDataLogMNP_name.Location = new System.Drawing.Point(8, 75);
            this.lblDataLogMNP_name.Name = "lblDataLogMNP_name";
            this.lblDataLogMNP_name.Size = new System.Drawing.Size(130, 20);
            this.lblDataLogMNP_name.TabIndex = 317;
            this.lblDataLogMNP_name.Text = "MNP";
            // 
            // lblDataLogMNP_value
            // 
            this.lblDataLogMNP_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDataLogMNP_value.Location = new System.Drawing.Point(140, 73);
            this.lblDataLogMNP_value.Name = "lblDataLogMNP_value";
            this.lblDataLogMNP_value.Size = new System.Drawing.Size(130, 20);
            this.lblDataLogMNP_value.TabIndex = 318;
            this.lblDataLogMNP_value.Text = "";
            // 
            // lblDataLogMRD_name
            // 
            this.lblDataLogMRD_name.Location = new System.Drawing.Point(8, 101);
            this.lblDataLogMRD_name.Name = "lblDataLogMRD_name";
            this.lblDataLogMRD_name.Size = new System.Drawing.Size(130, 20);
            this.lblDataLogMRD_name.TabIndex = 319;
            this.lblDataLogMRD_name.Text = "MRD";
            // 
            // lblDataLogMRD_value
            // 
            this.lblDataLogMRD_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDataLogMRD_value.Location = new System.Drawing.Point(140, 99);
            this.lblDataLogMRD_value.Name = "lblDataLogMRD_value";
            this.lblDataLogMRD_value.Size = new System.Drawing.Size(130, 20);
            this.lblDataLogMRD_value.TabIndex = 320;
            this.lblDataLogMRD_value.Text = "";
            // 
            // btnDataLogIntervalSet
            // 
            this.btnDataLogIntervalSet.UseVisualStyleBackColor = true;
            this.btnDataLogIntervalSet.Location = new System.Drawing.Point(8, 126);
            this.btnDataLogIntervalSet.Name = "btnDataLogIntervalSet";
            this.btnDataLogIntervalSet.Size = new System.Drawing.Size(75, 23);
            this.btnDataLogIntervalSet.TabIndex = 321;
            this.btnDataLogIntervalSet.Text = "Set";
            this.btnDataLogIntervalSet.Click += new System.EventHandler(this.btnDataLogIntervalSet_Click);
            // 
            // lblDSS01_name
            // 
            this.lblDSS01_name.Location = new System.Drawing.Point(8, 23);
            this.lblDSS01_name.Name = "lblDSS01_name";
            this.lblDSS01_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS01_name.TabIndex = 322;
            this.lblDSS01_name.Text = "Channel 1";
            // 
            // cboDSS01_value
            // 
            this.cboDSS01_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS01_value.FormattingEnabled = true;
            this.cboDSS01_value.Location = new System.Drawing.Point(140, 20);
            this.cboDSS01_value.Name = "cboDSS01_value";
            this.cboDSS01_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS01_value.TabIndex = 323;
            // 
            // lblDSS02_name
            // 
            this.lblDSS02_name.Location = new System.Drawing.Point(8, 49);
            this.lblDSS02_name.Name = "lblDSS02_name";
            this.lblDSS02_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS02_name.TabIndex = 324;
            this.lblDSS02_name.Text = "Channel 2";
            // 
            // cboDSS02_value
            // 
            this.cboDSS02_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS02_value.FormattingEnabled = true;
            this.cboDSS02_value.Location = new System.Drawing.Point(140, 46);
            this.cboDSS02_value.Name = "cboDSS02_value";
            this.cboDSS02_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS02_value.TabIndex = 325;
            // 
            // lblDSS03_name
            // 
            this.lblDSS03_name.Location = new System.Drawing.Point(8, 75);
            this.lblDSS03_name.Name = "lblDSS03_name";
            this.lblDSS03_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS03_name.TabIndex = 326;
            this.lblDSS03_name.Text = "Channel 3";
            // 
            // cboDSS03_value
            // 
            this.cboDSS03_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS03_value.FormattingEnabled = true;
            this.cboDSS03_value.Location = new System.Drawing.Point(140, 72);
            this.cboDSS03_value.Name = "cboDSS03_value";
            this.cboDSS03_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS03_value.TabIndex = 327;
            // 
            // lblDSS04_name
            // 
            this.lblDSS04_name.Location = new System.Drawing.Point(8, 101);
            this.lblDSS04_name.Name = "lblDSS04_name";
            this.lblDSS04_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS04_name.TabIndex = 328;
            this.lblDSS04_name.Text = "Channel 4";
            // 
            // cboDSS04_value
            // 
            this.cboDSS04_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS04_value.FormattingEnabled = true;
            this.cboDSS04_value.Location = new System.Drawing.Point(140, 98);
            this.cboDSS04_value.Name = "cboDSS04_value";
            this.cboDSS04_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS04_value.TabIndex = 329;
            // 
            // lblDSS05_name
            // 
            this.lblDSS05_name.Location = new System.Drawing.Point(8, 127);
            this.lblDSS05_name.Name = "lblDSS05_name";
            this.lblDSS05_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS05_name.TabIndex = 330;
            this.lblDSS05_name.Text = "Channel 5";
            // 
            // cboDSS05_value
            // 
            this.cboDSS05_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS05_value.FormattingEnabled = true;
            this.cboDSS05_value.Location = new System.Drawing.Point(140, 124);
            this.cboDSS05_value.Name = "cboDSS05_value";
            this.cboDSS05_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS05_value.TabIndex = 331;
            // 
            // lblDSS06_name
            // 
            this.lblDSS06_name.Location = new System.Drawing.Point(8, 153);
            this.lblDSS06_name.Name = "lblDSS06_name";
            this.lblDSS06_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS06_name.TabIndex = 332;
            this.lblDSS06_name.Text = "Channel 6";
            // 
            // cboDSS06_value
            // 
            this.cboDSS06_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS06_value.FormattingEnabled = true;
            this.cboDSS06_value.Location = new System.Drawing.Point(140, 150);
            this.cboDSS06_value.Name = "cboDSS06_value";
            this.cboDSS06_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS06_value.TabIndex = 333;
            // 
            // lblDSS07_name
            // 
            this.lblDSS07_name.Location = new System.Drawing.Point(8, 179);
            this.lblDSS07_name.Name = "lblDSS07_name";
            this.lblDSS07_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS07_name.TabIndex = 334;
            this.lblDSS07_name.Text = "Channel 7";
            // 
            // cboDSS07_value
            // 
            this.cboDSS07_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS07_value.FormattingEnabled = true;
            this.cboDSS07_value.Location = new System.Drawing.Point(140, 176);
            this.cboDSS07_value.Name = "cboDSS07_value";
            this.cboDSS07_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS07_value.TabIndex = 335;
            // 
            // lblDSS08_name
            // 
            this.lblDSS08_name.Location = new System.Drawing.Point(8, 205);
            this.lblDSS08_name.Name = "lblDSS08_name";
            this.lblDSS08_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS08_name.TabIndex = 336;
            this.lblDSS08_name.Text = "Channel 8";
            // 
            // cboDSS08_value
            // 
            this.cboDSS08_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS08_value.FormattingEnabled = true;
            this.cboDSS08_value.Location = new System.Drawing.Point(140, 202);
            this.cboDSS08_value.Name = "cboDSS08_value";
            this.cboDSS08_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS08_value.TabIndex = 337;
            // 
            // lblDSS09_name
            // 
            this.lblDSS09_name.Location = new System.Drawing.Point(8, 231);
            this.lblDSS09_name.Name = "lblDSS09_name";
            this.lblDSS09_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS09_name.TabIndex = 338;
            this.lblDSS09_name.Text = "Channel 9";
            // 
            // cboDSS09_value
            // 
            this.cboDSS09_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS09_value.FormattingEnabled = true;
            this.cboDSS09_value.Location = new System.Drawing.Point(140, 228);
            this.cboDSS09_value.Name = "cboDSS09_value";
            this.cboDSS09_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS09_value.TabIndex = 339;
            // 
            // lblDSS10_name
            // 
            this.lblDSS10_name.Location = new System.Drawing.Point(8, 257);
            this.lblDSS10_name.Name = "lblDSS10_name";
            this.lblDSS10_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS10_name.TabIndex = 340;
            this.lblDSS10_name.Text = "Channel 10";
            // 
            // cboDSS10_value
            // 
            this.cboDSS10_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS10_value.FormattingEnabled = true;
            this.cboDSS10_value.Location = new System.Drawing.Point(140, 254);
            this.cboDSS10_value.Name = "cboDSS10_value";
            this.cboDSS10_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS10_value.TabIndex = 341;
            // 
            // lblDSS11_name
            // 
            this.lblDSS11_name.Location = new System.Drawing.Point(8, 283);
            this.lblDSS11_name.Name = "lblDSS11_name";
            this.lblDSS11_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS11_name.TabIndex = 342;
            this.lblDSS11_name.Text = "Channel 11";
            // 
            // cboDSS11_value
            // 
            this.cboDSS11_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS11_value.FormattingEnabled = true;
            this.cboDSS11_value.Location = new System.Drawing.Point(140, 280);
            this.cboDSS11_value.Name = "cboDSS11_value";
            this.cboDSS11_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS11_value.TabIndex = 343;
            // 
            // lblDSS12_name
            // 
            this.lblDSS12_name.Location = new System.Drawing.Point(8, 309);
            this.lblDSS12_name.Name = "lblDSS12_name";
            this.lblDSS12_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS12_name.TabIndex = 344;
            this.lblDSS12_name.Text = "Channel 12";
            // 
            // cboDSS12_value
            // 
            this.cboDSS12_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS12_value.FormattingEnabled = true;
            this.cboDSS12_value.Location = new System.Drawing.Point(140, 306);
            this.cboDSS12_value.Name = "cboDSS12_value";
            this.cboDSS12_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS12_value.TabIndex = 345;
            // 
            // lblDSS13_name
            // 
            this.lblDSS13_name.Location = new System.Drawing.Point(8, 335);
            this.lblDSS13_name.Name = "lblDSS13_name";
            this.lblDSS13_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS13_name.TabIndex = 346;
            this.lblDSS13_name.Text = "Channel 13";
            // 
            // cboDSS13_value
            // 
            this.cboDSS13_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS13_value.FormattingEnabled = true;
            this.cboDSS13_value.Location = new System.Drawing.Point(140, 332);
            this.cboDSS13_value.Name = "cboDSS13_value";
            this.cboDSS13_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS13_value.TabIndex = 347;
            // 
            // lblDSS14_name
            // 
            this.lblDSS14_name.Location = new System.Drawing.Point(8, 361);
            this.lblDSS14_name.Name = "lblDSS14_name";
            this.lblDSS14_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS14_name.TabIndex = 348;
            this.lblDSS14_name.Text = "Channel 14";
            // 
            // cboDSS14_value
            // 
            this.cboDSS14_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS14_value.FormattingEnabled = true;
            this.cboDSS14_value.Location = new System.Drawing.Point(140, 358);
            this.cboDSS14_value.Name = "cboDSS14_value";
            this.cboDSS14_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS14_value.TabIndex = 349;
            // 
            // lblDSS15_name
            // 
            this.lblDSS15_name.Location = new System.Drawing.Point(8, 387);
            this.lblDSS15_name.Name = "lblDSS15_name";
            this.lblDSS15_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS15_name.TabIndex = 350;
            this.lblDSS15_name.Text = "Channel 15";
            // 
            // cboDSS15_value
            // 
            this.cboDSS15_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS15_value.FormattingEnabled = true;
            this.cboDSS15_value.Location = new System.Drawing.Point(140, 384);
            this.cboDSS15_value.Name = "cboDSS15_value";
            this.cboDSS15_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS15_value.TabIndex = 351;
            // 
            // lblDSS16_name
            // 
            this.lblDSS16_name.Location = new System.Drawing.Point(8, 413);
            this.lblDSS16_name.Name = "lblDSS16_name";
            this.lblDSS16_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS16_name.TabIndex = 352;
            this.lblDSS16_name.Text = "Channel 16";
            // 
            // cboDSS16_value
            // 
            this.cboDSS16_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS16_value.FormattingEnabled = true;
            this.cboDSS16_value.Location = new System.Drawing.Point(140, 410);
            this.cboDSS16_value.Name = "cboDSS16_value";
            this.cboDSS16_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS16_value.TabIndex = 353;
            // 
            // lblDSS17_name
            // 
            this.lblDSS17_name.Location = new System.Drawing.Point(8, 439);
            this.lblDSS17_name.Name = "lblDSS17_name";
            this.lblDSS17_name.Size = new System.Drawing.Size(130, 20);
            this.lblDSS17_name.TabIndex = 354;
            this.lblDSS17_name.Text = "Channel 17";
            // 
            // cboDSS17_value
            // 
            this.cboDSS17_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDSS17_value.FormattingEnabled = true;
            this.cboDSS17_value.Location = new System.Drawing.Point(140, 436);
            this.cboDSS17_value.Name = "cboDSS17_value";
            this.cboDSS17_value.Size = new System.Drawing.Size(130, 21);
            this.cboDSS17_value.TabIndex = 355;
            // 
            // btnSetDataLogSetting
            // 
            this.btnSetDataLogSetting.UseVisualStyleBackColor = true;
            this.btnSetDataLogSetting.Location = new System.Drawing.Point(8, 464);
            this.btnSetDataLogSetting.Name = "btnSetDataLogSetting";
            this.btnSetDataLogSetting.Size = new System.Drawing.Size(75, 23);
            this.btnSetDataLogSetting.TabIndex = 356;
            this.btnSetDataLogSetting.Text = "Set";
            this.btnSetDataLogSetting.Click += new System.EventHandler(this.btnSetDataLogSetting_Click);
            // 
            // lblSavingLocation_name
            // 
            this.lblSavingLocation_name.Location = new System.Drawing.Point(8, 23);
            this.lblSavingLocation_name.Name = "lblSavingLocation_name";
            this.lblSavingLocation_name.Size = new System.Drawing.Size(130, 20);
            this.lblSavingLocation_name.TabIndex = 357;
            this.lblSavingLocation_name.Text = "File";
            // 
            // txtSavingLocation_value
            // 
            this.txtSavingLocation_value.Location = new System.Drawing.Point(140, 20);
            this.txtSavingLocation_value.Name = "txtSavingLocation_value";
            this.txtSavingLocation_value.Size = new System.Drawing.Size(130, 20);
            this.txtSavingLocation_value.TabIndex = 358;
            // 
            // lblReadSavingDataStartDate_name
            // 
            this.lblReadSavingDataStartDate_name.Location = new System.Drawing.Point(8, 49);
            this.lblReadSavingDataStartDate_name.Name = "lblReadSavingDataStartDate_name";
            this.lblReadSavingDataStartDate_name.Size = new System.Drawing.Size(130, 20);
            this.lblReadSavingDataStartDate_name.TabIndex = 359;
            this.lblReadSavingDataStartDate_name.Text = "Start Date";
            // 
            // dtpReadSavingDataStartDate_value
            // 
            this.dtpReadSavingDataStartDate_value.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReadSavingDataStartDate_value.Location = new System.Drawing.Point(140, 46);
            this.dtpReadSavingDataStartDate_value.Name = "dtpReadSavingDataStartDate_value";
            this.dtpReadSavingDataStartDate_value.Size = new System.Drawing.Size(130, 20);
            this.dtpReadSavingDataStartDate_value.TabIndex = 360;
            // 
            // lblReadSavingDataDay_name
            // 
            this.lblReadSavingDataDay_name.Location = new System.Drawing.Point(8, 75);
            this.lblReadSavingDataDay_name.Name = "lblReadSavingDataDay_name";
            this.lblReadSavingDataDay_name.Size = new System.Drawing.Size(130, 20);
            this.lblReadSavingDataDay_name.TabIndex = 361;
            this.lblReadSavingDataDay_name.Text = "Days";
            // 
            // dudReadSavingDataDay_value
            // 
            this.dudReadSavingDataDay_value.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.dudReadSavingDataDay_value.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dudReadSavingDataDay_value.Location = new System.Drawing.Point(140, 72);
            this.dudReadSavingDataDay_value.Name = "dudReadSavingDataDay_value";
            this.dudReadSavingDataDay_value.Size = new System.Drawing.Size(130, 20);
            this.dudReadSavingDataDay_value.TabIndex = 362;
            this.dudReadSavingDataDay_value.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDataLogSDT_name
            // 
            this.lblDataLogSDT_name.Location = new System.Drawing.Point(8, 101);
            this.lblDataLogSDT_name.Name = "lblDataLogSDT_name";
            this.lblDataLogSDT_name.Size = new System.Drawing.Size(130, 20);
            this.lblDataLogSDT_name.TabIndex = 363;
            this.lblDataLogSDT_name.Text = "Record Time";
            // 
            // lblDataLogSDT_value
            // 
            this.lblDataLogSDT_value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDataLogSDT_value.Location = new System.Drawing.Point(140, 99);
            this.lblDataLogSDT_value.Name = "lblDataLogSDT_value";
            this.lblDataLogSDT_value.Size = new System.Drawing.Size(130, 20);
            this.lblDataLogSDT_value.TabIndex = 364;
            this.lblDataLogSDT_value.Text = "";
            // 
            // btnSaveDataLog
            // 
            this.btnSaveDataLog.UseVisualStyleBackColor = true;
            this.btnSaveDataLog.Location = new System.Drawing.Point(8, 126);
            this.btnSaveDataLog.Name = "btnSaveDataLog";
            this.btnSaveDataLog.Size = new System.Drawing.Size(75, 23);
            this.btnSaveDataLog.TabIndex = 365;
            this.btnSaveDataLog.Text = "Save";
            this.btnSaveDataLog.Click += new System.EventHandler(this.btnSaveDataLog_Click);
            // 
            // btnStopSave
            // 
            this.btnStopSave.UseVisualStyleBackColor = true;
            this.btnStopSave.Visible = false;
            this.btnStopSave.Location = new System.Drawing.Point(88, 126);
            this.btnStopSave.Name = "btnStopSave";
            this.btnStopSave.Size = new System.Drawing.Size(75, 23);
            this.btnStopSave.TabIndex = 366;
            this.btnStopSave.Text = "Stop";
            this.btnStopSave.Click += new System.EventHandler(this.btnStopSave_Click);
            // 
            // grpVoltage
            // 
            this.grpVoltage.Controls.Add(this.lblVan_name);
            this.grpVoltage.Controls.Add(this.txtVan_value);
            this.grpVoltage.Controls.Add(this.lblVbn_name);
            this.grpVoltage.Controls.Add(this.txtVbn_value);
            this.grpVoltage.Controls.Add(this.lblVcn_name);
            this.grpVoltage.Controls.Add(this.txtVcn_value);
            this.grpVoltage.Controls.Add(this.lblVPhaseAverage_name);
            this.grpVoltage.Controls.Add(this.txtVPhaseAverage_value);
            this.grpVoltage.Controls.Add(this.lblVab_name);
            this.grpVoltage.Controls.Add(this.txtVab_value);
            this.grpVoltage.Controls.Add(this.lblVbc_name);
            this.grpVoltage.Controls.Add(this.txtVbc_value);
            this.grpVoltage.Controls.Add(this.lblVca_name);
            this.grpVoltage.Controls.Add(this.txtVca_value);
            this.grpVoltage.Controls.Add(this.lblVLineAverage_name);
            this.grpVoltage.Controls.Add(this.txtVLineAverage_value);
            this.grpVoltage.Location = new System.Drawing.Point(6, 18);
            this.grpVoltage.Name = "grpVoltage";
            this.grpVoltage.Size = new System.Drawing.Size(310, 234);
            this.grpVoltage.TabIndex = 367;
            this.grpVoltage.Text = "Voltage (V)";
            this.grpVoltage.TabStop = false;
            // 
            // grpCurrent
            // 
            this.grpCurrent.Controls.Add(this.lblIa_name);
            this.grpCurrent.Controls.Add(this.txtIa_value);
            this.grpCurrent.Controls.Add(this.lblIb_name);
            this.grpCurrent.Controls.Add(this.txtIb_value);
            this.grpCurrent.Controls.Add(this.lblIc_name);
            this.grpCurrent.Controls.Add(this.txtIc_value);
            this.grpCurrent.Controls.Add(this.lblIAverage_name);
            this.grpCurrent.Controls.Add(this.txtIAverage_value);
            this.grpCurrent.Location = new System.Drawing.Point(6, 258);
            this.grpCurrent.Name = "grpCurrent";
            this.grpCurrent.Size = new System.Drawing.Size(310, 130);
            this.grpCurrent.TabIndex = 368;
            this.grpCurrent.Text = "Current (A)";
            this.grpCurrent.TabStop = false;
            // 
            // grpPowerFactor
            // 
            this.grpPowerFactor.Controls.Add(this.lblPFa_name);
            this.grpPowerFactor.Controls.Add(this.txtPFa_value);
            this.grpPowerFactor.Controls.Add(this.lblPFb_name);
            this.grpPowerFactor.Controls.Add(this.txtPFb_value);
            this.grpPowerFactor.Controls.Add(this.lblPFc_name);
            this.grpPowerFactor.Controls.Add(this.txtPFc_value);
            this.grpPowerFactor.Controls.Add(this.lblPFtotal_name);
            this.grpPowerFactor.Controls.Add(this.txtPFtotal_value);
            this.grpPowerFactor.Location = new System.Drawing.Point(6, 394);
            this.grpPowerFactor.Name = "grpPowerFactor";
            this.grpPowerFactor.Size = new System.Drawing.Size(310, 130);
            this.grpPowerFactor.TabIndex = 369;
            this.grpPowerFactor.Text = "Power Factor";
            this.grpPowerFactor.TabStop = false;
            // 
            // grpPower
            // 
            this.grpPower.Controls.Add(this.lblPa_name);
            this.grpPower.Controls.Add(this.txtPa_value);
            this.grpPower.Controls.Add(this.lblPb_name);
            this.grpPower.Controls.Add(this.txtPb_value);
            this.grpPower.Controls.Add(this.lblPc_name);
            this.grpPower.Controls.Add(this.txtPc_value);
            this.grpPower.Controls.Add(this.lblPtotal_name);
            this.grpPower.Controls.Add(this.txtPtotal_value);
            this.grpPower.Controls.Add(this.lblQa_name);
            this.grpPower.Controls.Add(this.txtQa_value);
            this.grpPower.Controls.Add(this.lblQb_name);
            this.grpPower.Controls.Add(this.txtQb_value);
            this.grpPower.Controls.Add(this.lblQc_name);
            this.grpPower.Controls.Add(this.txtQc_value);
            this.grpPower.Controls.Add(this.lblQtotal_name);
            this.grpPower.Controls.Add(this.txtQtotal_value);
            this.grpPower.Controls.Add(this.lblSa_name);
            this.grpPower.Controls.Add(this.txtSa_value);
            this.grpPower.Controls.Add(this.lblSb_name);
            this.grpPower.Controls.Add(this.txtSb_value);
            this.grpPower.Controls.Add(this.lblSc_name);
            this.grpPower.Controls.Add(this.txtSc_value);
            this.grpPower.Controls.Add(this.lblStotal_name);
            this.grpPower.Controls.Add(this.txtStotal_value);
            this.grpPower.Location = new System.Drawing.Point(322, 18);
            this.grpPower.Name = "grpPower";
            this.grpPower.Size = new System.Drawing.Size(310, 338);
            this.grpPower.TabIndex = 370;
            this.grpPower.Text = "Power (kW, kVAR, kVA)";
            this.grpPower.TabStop = false;
            // 
            // grpEnergy
            // 
            this.grpEnergy.Controls.Add(this.lblAEd_name);
            this.grpEnergy.Controls.Add(this.txtAEd_value);
            this.grpEnergy.Controls.Add(this.lblAEr_name);
            this.grpEnergy.Controls.Add(this.txtAEr_value);
            this.grpEnergy.Controls.Add(this.lblAEdpAEr_name);
            this.grpEnergy.Controls.Add(this.txtAEdpAEr_value);
            this.grpEnergy.Controls.Add(this.lblAEdmAEr_name);
            this.grpEnergy.Controls.Add(this.txtAEdmAEr_value);
            this.grpEnergy.Controls.Add(this.lblREd_name);
            this.grpEnergy.Controls.Add(this.txtREd_value);
            this.grpEnergy.Controls.Add(this.lblREr_name);
            this.grpEnergy.Controls.Add(this.txtREr_value);
            this.grpEnergy.Controls.Add(this.lblREdpREr_name);
            this.grpEnergy.Controls.Add(this.txtREdpREr_value);
            this.grpEnergy.Controls.Add(this.lblREdmREr_name);
            this.grpEnergy.Controls.Add(this.txtREdmREr_value);
            this.grpEnergy.Controls.Add(this.lblApEd_name);
            this.grpEnergy.Controls.Add(this.txtApEd_value);
            this.grpEnergy.Controls.Add(this.lblApEr_name);
            this.grpEnergy.Controls.Add(this.txtApEr_value);
            this.grpEnergy.Controls.Add(this.lblApEdpApEr_name);
            this.grpEnergy.Controls.Add(this.txtApEdpApEr_value);
            this.grpEnergy.Controls.Add(this.lblApEdmApEr_name);
            this.grpEnergy.Controls.Add(this.txtApEdmApEr_value);
            this.grpEnergy.Location = new System.Drawing.Point(638, 18);
            this.grpEnergy.Name = "grpEnergy";
            this.grpEnergy.Size = new System.Drawing.Size(310, 338);
            this.grpEnergy.TabIndex = 371;
            this.grpEnergy.Text = "Energy (kWh, kVARh, kVAh)";
            this.grpEnergy.TabStop = false;
            // 
            // grpTHD
            // 
            this.grpTHD.Controls.Add(this.lblTHDVa_name);
            this.grpTHD.Controls.Add(this.txtTHDVa_value);
            this.grpTHD.Controls.Add(this.lblTHDVb_name);
            this.grpTHD.Controls.Add(this.txtTHDVb_value);
            this.grpTHD.Controls.Add(this.lblTHDVc_name);
            this.grpTHD.Controls.Add(this.txtTHDVc_value);
            this.grpTHD.Controls.Add(this.lblTHDVtotal_name);
            this.grpTHD.Controls.Add(this.txtTHDVtotal_value);
            this.grpTHD.Controls.Add(this.lblTHDIa_name);
            this.grpTHD.Controls.Add(this.txtTHDIa_value);
            this.grpTHD.Controls.Add(this.lblTHDIb_name);
            this.grpTHD.Controls.Add(this.txtTHDIb_value);
            this.grpTHD.Controls.Add(this.lblTHDIc_name);
            this.grpTHD.Controls.Add(this.txtTHDIc_value);
            this.grpTHD.Controls.Add(this.lblTHDItotal_name);
            this.grpTHD.Controls.Add(this.txtTHDItotal_value);
            this.grpTHD.Location = new System.Drawing.Point(638, 362);
            this.grpTHD.Name = "grpTHD";
            this.grpTHD.Size = new System.Drawing.Size(310, 234);
            this.grpTHD.TabIndex = 372;
            this.grpTHD.Text = "THD (%)";
            this.grpTHD.TabStop = false;
            // 
            // grpVIELog
            // 
            this.grpVIELog.Controls.Add(this.btnStartVIELog);
            this.grpVIELog.Controls.Add(this.btnStopVIE);
            this.grpVIELog.Location = new System.Drawing.Point(638, 602);
            this.grpVIELog.Name = "grpVIELog";
            this.grpVIELog.Size = new System.Drawing.Size(310, 52);
            this.grpVIELog.TabIndex = 373;
            this.grpVIELog.Text = "V/I/E Log";
            this.grpVIELog.TabStop = false;
            // 
            // grpInformation
            // 
            this.grpInformation.Controls.Add(this.grpVoltage);
            this.grpInformation.Controls.Add(this.grpCurrent);
            this.grpInformation.Controls.Add(this.grpPowerFactor);
            this.grpInformation.Controls.Add(this.grpPower);
            this.grpInformation.Controls.Add(this.grpEnergy);
            this.grpInformation.Controls.Add(this.grpTHD);
            this.grpInformation.Controls.Add(this.grpVIELog);
            this.grpInformation.Location = new System.Drawing.Point(0, 32);
            this.grpInformation.Name = "grpInformation";
            this.grpInformation.Size = new System.Drawing.Size(1290, 700);
            this.grpInformation.TabIndex = 374;
            this.grpInformation.Text = "Information";
            this.grpInformation.TabStop = false;
            // 
            // grpMeterInformation
            // 
            this.grpMeterInformation.Controls.Add(this.lblMeterTime_name);
            this.grpMeterInformation.Controls.Add(this.lblMeterTime_value);
            this.grpMeterInformation.Controls.Add(this.lblMeterConstant_name);
            this.grpMeterInformation.Controls.Add(this.lblMeterConstant_value);
            this.grpMeterInformation.Controls.Add(this.lblMeterModel_name);
            this.grpMeterInformation.Controls.Add(this.lblMeterModel_value);
            this.grpMeterInformation.Controls.Add(this.lblOperationTimeday_name);
            this.grpMeterInformation.Controls.Add(this.lblOperationTimeday_value);
            this.grpMeterInformation.Controls.Add(this.lblOperationTimetime_name);
            this.grpMeterInformation.Controls.Add(this.lblOperationTimetime_value);
            this.grpMeterInformation.Controls.Add(this.lblFWVersion_name);
            this.grpMeterInformation.Controls.Add(this.lblFWVersion_value);
            this.grpMeterInformation.Controls.Add(this.lblFWDate_name);
            this.grpMeterInformation.Controls.Add(this.lblFWDate_value);
            this.grpMeterInformation.Location = new System.Drawing.Point(6, 18);
            this.grpMeterInformation.Name = "grpMeterInformation";
            this.grpMeterInformation.Size = new System.Drawing.Size(310, 208);
            this.grpMeterInformation.TabIndex = 375;
            this.grpMeterInformation.Text = "Meter Information";
            this.grpMeterInformation.TabStop = false;
            // 
            // grpCommunication
            // 
            this.grpCommunication.Controls.Add(this.lblBaudRate_name);
            this.grpCommunication.Controls.Add(this.cboBaudRate_value);
            this.grpCommunication.Controls.Add(this.lblMode_name);
            this.grpCommunication.Controls.Add(this.cboMode_value);
            this.grpCommunication.Controls.Add(this.lblDataBit_name);
            this.grpCommunication.Controls.Add(this.cboDataBit_value);
            this.grpCommunication.Controls.Add(this.lblParity_name);
            this.grpCommunication.Controls.Add(this.cboParity_value);
            this.grpCommunication.Controls.Add(this.lblStopBit_name);
            this.grpCommunication.Controls.Add(this.cboStopBit_value);
            this.grpCommunication.Controls.Add(this.lblStation_name);
            this.grpCommunication.Controls.Add(this.nudStation_value);
            this.grpCommunication.Controls.Add(this.btnCommuncationSet);
            this.grpCommunication.Location = new System.Drawing.Point(6, 232);
            this.grpCommunication.Name = "grpCommunication";
            this.grpCommunication.Size = new System.Drawing.Size(310, 208);
            this.grpCommunication.TabIndex = 376;
            this.grpCommunication.Text = "Communication";
            this.grpCommunication.TabStop = false;
            // 
            // grpDateTime
            // 
            this.grpDateTime.Controls.Add(this.lblDateTimePC_name);
            this.grpDateTime.Controls.Add(this.rdoDateTimePC_value);
            this.grpDateTime.Controls.Add(this.lblDateTimeManual_name);
            this.grpDateTime.Controls.Add(this.rdoDateTimeManual_value);
            this.grpDateTime.Controls.Add(this.lblTPDateTime_name);
            this.grpDateTime.Controls.Add(this.dtpTPDateTime_value);
            this.grpDateTime.Controls.Add(this.btnDateTimeSet);
            this.grpDateTime.Location = new System.Drawing.Point(6, 446);
            this.grpDateTime.Name = "grpDateTime";
            this.grpDateTime.Size = new System.Drawing.Size(310, 130);
            this.grpDateTime.TabIndex = 377;
            this.grpDateTime.Text = "Date and Time";
            this.grpDateTime.TabStop = false;
            // 
            // grpTransformerRatio
            // 
            this.grpTransformerRatio.Controls.Add(this.lblCT1_name);
            this.grpTransformerRatio.Controls.Add(this.nudCT1_value);
            this.grpTransformerRatio.Controls.Add(this.lblCT2_name);
            this.grpTransformerRatio.Controls.Add(this.cboCT2_value);
            this.grpTransformerRatio.Controls.Add(this.lblPT1_name);
            this.grpTransformerRatio.Controls.Add(this.nudPT1_value);
            this.grpTransformerRatio.Controls.Add(this.lblPT2_name);
            this.grpTransformerRatio.Controls.Add(this.nudPT2_value);
            this.grpTransformerRatio.Controls.Add(this.btnTransformerSet);
            this.grpTransformerRatio.Location = new System.Drawing.Point(322, 18);
            this.grpTransformerRatio.Name = "grpTransformerRatio";
            this.grpTransformerRatio.Size = new System.Drawing.Size(310, 156);
            this.grpTransformerRatio.TabIndex = 378;
            this.grpTransformerRatio.Text = "Transformer Ratio";
            this.grpTransformerRatio.TabStop = false;
            // 
            // grpSystemSet
            // 
            this.grpSystemSet.Controls.Add(this.lblRotation_name);
            this.grpSystemSet.Controls.Add(this.cboRotation_value);
            this.grpSystemSet.Controls.Add(this.lblPowerSystem_name);
            this.grpSystemSet.Controls.Add(this.cboPowerSystem_value);
            this.grpSystemSet.Controls.Add(this.lblTransformerNumber3P4W_name);
            this.grpSystemSet.Controls.Add(this.cboTransformerNumber3P4W_value);
            this.grpSystemSet.Controls.Add(this.cboTransformerNumber3P3W_value);
            this.grpSystemSet.Controls.Add(this.cboTransformerNumber1P3W_value);
            this.grpSystemSet.Controls.Add(this.cboTransformerNumber1P2W_value);
            this.grpSystemSet.Controls.Add(this.lblLanguage_name);
            this.grpSystemSet.Controls.Add(this.cboLanguage_value);
            this.grpSystemSet.Controls.Add(this.lblTimeout_name);
            this.grpSystemSet.Controls.Add(this.txtTimeout_value);
            this.grpSystemSet.Controls.Add(this.lblBacklight_name);
            this.grpSystemSet.Controls.Add(this.cboBacklight_value);
            this.grpSystemSet.Controls.Add(this.btnSystemSet);
            this.grpSystemSet.Location = new System.Drawing.Point(322, 180);
            this.grpSystemSet.Name = "grpSystemSet";
            this.grpSystemSet.Size = new System.Drawing.Size(310, 208);
            this.grpSystemSet.TabIndex = 379;
            this.grpSystemSet.Text = "System";
            this.grpSystemSet.TabStop = false;
            // 
            // grpDemand
            // 
            this.grpDemand.Controls.Add(this.lblDemandMethod_name);
            this.grpDemand.Controls.Add(this.cboDemandMethod_value);
            this.grpDemand.Controls.Add(this.lblDemandInterval_name);
            this.grpDemand.Controls.Add(this.txtDemandInterval_value);
            this.grpDemand.Controls.Add(this.btnDemandSet);
            this.grpDemand.Location = new System.Drawing.Point(322, 394);
            this.grpDemand.Name = "grpDemand";
            this.grpDemand.Size = new System.Drawing.Size(310, 104);
            this.grpDemand.TabIndex = 380;
            this.grpDemand.Text = "Demand";
            this.grpDemand.TabStop = false;
            // 
            // grpMeterReset
            // 
            this.grpMeterReset.Controls.Add(this.lblReset1_name);
            this.grpMeterReset.Controls.Add(this.cboReset1_value);
            this.grpMeterReset.Controls.Add(this.cboReset2_value);
            this.grpMeterReset.Controls.Add(this.cboReset3_value);
            this.grpMeterReset.Controls.Add(this.btnResetSet);
            this.grpMeterReset.Location = new System.Drawing.Point(322, 504);
            this.grpMeterReset.Name = "grpMeterReset";
            this.grpMeterReset.Size = new System.Drawing.Size(310, 78);
            this.grpMeterReset.TabIndex = 381;
            this.grpMeterReset.Text = "Meter Reset";
            this.grpMeterReset.TabStop = false;
            // 
            // grpAlarm
            // 
            this.grpAlarm.Controls.Add(this.lblAlarmType1_name);
            this.grpAlarm.Controls.Add(this.cboAlarmType1_value);
            this.grpAlarm.Controls.Add(this.cboAlarmType_value);
            this.grpAlarm.Controls.Add(this.lblAlarmEnable_name);
            this.grpAlarm.Controls.Add(this.chkAlarmEnable_value);
            this.grpAlarm.Controls.Add(this.lblPickup_name);
            this.grpAlarm.Controls.Add(this.nudPickup_value);
            this.grpAlarm.Controls.Add(this.lblPickup_unit);
            this.grpAlarm.Controls.Add(this.lblUpperTimeDelay_name);
            this.grpAlarm.Controls.Add(this.nudUpperTimeDelay_value);
            this.grpAlarm.Controls.Add(this.lblDropout_name);
            this.grpAlarm.Controls.Add(this.nudDropout_value);
            this.grpAlarm.Controls.Add(this.lblDropout_unit);
            this.grpAlarm.Controls.Add(this.lblLowerTimeDelay_name);
            this.grpAlarm.Controls.Add(this.nudLowerTimeDelay_value);
            this.grpAlarm.Controls.Add(this.btnAlarmSet);
            this.grpAlarm.Location = new System.Drawing.Point(638, 18);
            this.grpAlarm.Name = "grpAlarm";
            this.grpAlarm.Size = new System.Drawing.Size(310, 208);
            this.grpAlarm.TabIndex = 382;
            this.grpAlarm.Text = "Alarm";
            this.grpAlarm.TabStop = false;
            // 
            // grpBACnet
            // 
            this.grpBACnet.Controls.Add(this.lblBACnetDeviceID_name);
            this.grpBACnet.Controls.Add(this.txtBACnetDeviceID_value);
            this.grpBACnet.Controls.Add(this.btnBACnet);
            this.grpBACnet.Location = new System.Drawing.Point(638, 232);
            this.grpBACnet.Name = "grpBACnet";
            this.grpBACnet.Size = new System.Drawing.Size(310, 78);
            this.grpBACnet.TabIndex = 383;
            this.grpBACnet.Text = "BACnet";
            this.grpBACnet.TabStop = false;
            // 
            // grpDIDO
            // 
            this.grpDIDO.Controls.Add(this.lblDI1_name);
            this.grpDIDO.Controls.Add(this.chkDI1_value);
            this.grpDIDO.Controls.Add(this.lblDI2_name);
            this.grpDIDO.Controls.Add(this.chkDI2_value);
            this.grpDIDO.Controls.Add(this.lblDI3_name);
            this.grpDIDO.Controls.Add(this.chkDI3_value);
            this.grpDIDO.Controls.Add(this.lblDI4_name);
            this.grpDIDO.Controls.Add(this.chkDI4_value);
            this.grpDIDO.Controls.Add(this.lblDI1Status_name);
            this.grpDIDO.Controls.Add(this.lblDI1Status_value);
            this.grpDIDO.Controls.Add(this.lblDI2Status_name);
            this.grpDIDO.Controls.Add(this.lblDI2Status_value);
            this.grpDIDO.Controls.Add(this.lblDI3Status_name);
            this.grpDIDO.Controls.Add(this.lblDI3Status_value);
            this.grpDIDO.Controls.Add(this.lblDI4Status_name);
            this.grpDIDO.Controls.Add(this.lblDI4Status_value);
            this.grpDIDO.Controls.Add(this.lblRelayOutput1_name);
            this.grpDIDO.Controls.Add(this.cboRelayOutput1_value);
            this.grpDIDO.Controls.Add(this.lblRelayOutput2_name);
            this.grpDIDO.Controls.Add(this.cboRelayOutput2_value);
            this.grpDIDO.Controls.Add(this.lblDO1Status_name);
            this.grpDIDO.Controls.Add(this.lblDO1Status_value);
            this.grpDIDO.Controls.Add(this.lblDO2Status_name);
            this.grpDIDO.Controls.Add(this.lblDO2Status_value);
            this.grpDIDO.Controls.Add(this.btnDIDOSet);
            this.grpDIDO.Controls.Add(this.btnDO1Setting);
            this.grpDIDO.Controls.Add(this.btnDO2Setting);
            this.grpDIDO.Location = new System.Drawing.Point(954, 18);
            this.grpDIDO.Name = "grpDIDO";
            this.grpDIDO.Size = new System.Drawing.Size(310, 364);
            this.grpDIDO.TabIndex = 384;
            this.grpDIDO.Text = "DI/DO";
            this.grpDIDO.TabStop = false;
            // 
            // grpNetwork
            // 
            this.grpNetwork.Controls.Add(this.lblIP1_name);
            this.grpNetwork.Controls.Add(this.txtIP1_value);
            this.grpNetwork.Controls.Add(this.lblIP2_name);
            this.grpNetwork.Controls.Add(this.txtIP2_value);
            this.grpNetwork.Controls.Add(this.lblIP3_name);
            this.grpNetwork.Controls.Add(this.txtIP3_value);
            this.grpNetwork.Controls.Add(this.lblIP4_name);
            this.grpNetwork.Controls.Add(this.txtIP4_value);
            this.grpNetwork.Controls.Add(this.lblSSID_name);
            this.grpNetwork.Controls.Add(this.txtSSID_value);
            this.grpNetwork.Controls.Add(this.lblPasswordEnable_name);
            this.grpNetwork.Controls.Add(this.chkPasswordEnable_value);
            this.grpNetwork.Controls.Add(this.lblPassword_name);
            this.grpNetwork.Controls.Add(this.txtPassword_value);
            this.grpNetwork.Controls.Add(this.lblKeepAliveTime_name);
            this.grpNetwork.Controls.Add(this.nudKeepAliveTime_value);
            this.grpNetwork.Controls.Add(this.lblWifiModuleFWVersion_name);
            this.grpNetwork.Controls.Add(this.lblWifiModuleFWVersion_value);
            this.grpNetwork.Controls.Add(this.btnConnectionSet);
            this.grpNetwork.Location = new System.Drawing.Point(1270, 18);
            this.grpNetwork.Name = "grpNetwork";
            this.grpNetwork.Size = new System.Drawing.Size(310, 286);
            this.grpNetwork.TabIndex = 385;
            this.grpNetwork.Text = "Router Connection";
            this.grpNetwork.TabStop = false;
            // 
            // groupBoxAutoPhaseSequence
            // 
            this.groupBoxAutoPhaseSequence.Controls.Add(this.checkBoxAutoPhaseSequence);
            this.groupBoxAutoPhaseSequence.Controls.Add(this.buttonAutoPhaseSequece);
            this.groupBoxAutoPhaseSequence.Location = new System.Drawing.Point(1270, 310);
            this.groupBoxAutoPhaseSequence.Name = "groupBoxAutoPhaseSequence";
            this.groupBoxAutoPhaseSequence.Size = new System.Drawing.Size(310, 78);
            this.groupBoxAutoPhaseSequence.TabIndex = 386;
            this.groupBoxAutoPhaseSequence.Text = "Automatic Phase Sequence";
            this.groupBoxAutoPhaseSequence.TabStop = false;
            // 
            // grpSystemSetting
            // 
            this.grpSystemSetting.Controls.Add(this.grpMeterInformation);
            this.grpSystemSetting.Controls.Add(this.grpCommunication);
            this.grpSystemSetting.Controls.Add(this.grpDateTime);
            this.grpSystemSetting.Controls.Add(this.grpTransformerRatio);
            this.grpSystemSetting.Controls.Add(this.grpSystemSet);
            this.grpSystemSetting.Controls.Add(this.grpDemand);
            this.grpSystemSetting.Controls.Add(this.grpMeterReset);
            this.grpSystemSetting.Controls.Add(this.grpAlarm);
            this.grpSystemSetting.Controls.Add(this.grpBACnet);
            this.grpSystemSetting.Controls.Add(this.grpDIDO);
            this.grpSystemSetting.Controls.Add(this.grpNetwork);
            this.grpSystemSetting.Controls.Add(this.groupBoxAutoPhaseSequence);
            this.grpSystemSetting.Location = new System.Drawing.Point(0, 32);
            this.grpSystemSetting.Name = "grpSystemSetting";
            this.grpSystemSetting.Size = new System.Drawing.Size(1290, 700);
            this.grpSystemSetting.TabIndex = 387;
            this.grpSystemSetting.Text = "System Setting";
            this.grpSystemSetting.TabStop = false;
            this.grpSystemSetting.Visible = false;
            // 
            // grpArea
            // 
            this.grpArea.Controls.Add(this.lblFloorArea_name);
            this.grpArea.Controls.Add(this.dudFloorArea_value);
            this.grpArea.Controls.Add(this.btnAreaSet);
            this.grpArea.Location = new System.Drawing.Point(6, 18);
            this.grpArea.Name = "grpArea";
            this.grpArea.Size = new System.Drawing.Size(310, 78);
            this.grpArea.TabIndex = 388;
            this.grpArea.Text = "Floor Area";
            this.grpArea.TabStop = false;
            // 
            // grpAutoRecording1
            // 
            this.grpAutoRecording1.Controls.Add(this.lblAutoRecording1_name);
            this.grpAutoRecording1.Controls.Add(this.chkAutoRecording1_value);
            this.grpAutoRecording1.Controls.Add(this.lblRecordingStartDay1_name);
            this.grpAutoRecording1.Controls.Add(this.dtpRecordingStartDay1_value);
            this.grpAutoRecording1.Controls.Add(this.lblRecordingEndDay1_name);
            this.grpAutoRecording1.Controls.Add(this.dtpRecordingEndDay1_value);
            this.grpAutoRecording1.Controls.Add(this.lblRecordingDay1_name);
            this.grpAutoRecording1.Controls.Add(this.dtpRecordingDay1_value);
            this.grpAutoRecording1.Controls.Add(this.btnAutoRecording1);
            this.grpAutoRecording1.Location = new System.Drawing.Point(6, 102);
            this.grpAutoRecording1.Name = "grpAutoRecording1";
            this.grpAutoRecording1.Size = new System.Drawing.Size(310, 156);
            this.grpAutoRecording1.TabIndex = 389;
            this.grpAutoRecording1.Text = "Automatic Reading 1";
            this.grpAutoRecording1.TabStop = false;
            // 
            // grpAutoRecording2
            // 
            this.grpAutoRecording2.Controls.Add(this.chkAutoRecording2_name);
            this.grpAutoRecording2.Controls.Add(this.lblRecordingStartDay2_name);
            this.grpAutoRecording2.Controls.Add(this.dtpRecordingStartDay2_value);
            this.grpAutoRecording2.Controls.Add(this.lblRecordingEndDay2_name);
            this.grpAutoRecording2.Controls.Add(this.dtpRecordingEndDay2_value);
            this.grpAutoRecording2.Controls.Add(this.lblRecordingDay2_name);
            this.grpAutoRecording2.Controls.Add(this.dtpRecordingDay2_value);
            this.grpAutoRecording2.Controls.Add(this.btnAutoRecording2);
            this.grpAutoRecording2.Location = new System.Drawing.Point(6, 264);
            this.grpAutoRecording2.Name = "grpAutoRecording2";
            this.grpAutoRecording2.Size = new System.Drawing.Size(310, 156);
            this.grpAutoRecording2.TabIndex = 390;
            this.grpAutoRecording2.Text = "Automatic Reading 2";
            this.grpAutoRecording2.TabStop = false;
            // 
            // grpAutoReset
            // 
            this.grpAutoReset.Controls.Add(this.lblAutoResetInterval_name);
            this.grpAutoReset.Controls.Add(this.cboAutoResetInterval_value);
            this.grpAutoReset.Controls.Add(this.btnIntervalReset);
            this.grpAutoReset.Location = new System.Drawing.Point(6, 426);
            this.grpAutoReset.Name = "grpAutoReset";
            this.grpAutoReset.Size = new System.Drawing.Size(310, 78);
            this.grpAutoReset.TabIndex = 391;
            this.grpAutoReset.Text = "Automatic Reset";
            this.grpAutoReset.TabStop = false;
            // 
            // grpEnergyType
            // 
            this.grpEnergyType.Controls.Add(this.lblFloat_name);
            this.grpEnergyType.Controls.Add(this.rdoFloat_value);
            this.grpEnergyType.Controls.Add(this.lblUint_name);
            this.grpEnergyType.Controls.Add(this.rdoUint_value);
            this.grpEnergyType.Controls.Add(this.btnEnergyType);
            this.grpEnergyType.Location = new System.Drawing.Point(6, 510);
            this.grpEnergyType.Name = "grpEnergyType";
            this.grpEnergyType.Size = new System.Drawing.Size(310, 104);
            this.grpEnergyType.TabIndex = 392;
            this.grpEnergyType.Text = "Energy Number Format";
            this.grpEnergyType.TabStop = false;
            // 
            // grpTariff
            // 
            this.grpTariff.Controls.Add(this.lblEDEHEnergyRecord_name);
            this.grpTariff.Controls.Add(this.chkEDEHEnergyRecord_value);
            this.grpTariff.Controls.Add(this.lblTariffST1_name);
            this.grpTariff.Controls.Add(this.cboTariffST1_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST1_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST1_FinishTime_value);
            this.grpTariff.Controls.Add(this.lblTariffST2_name);
            this.grpTariff.Controls.Add(this.cboTariffST2_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST2_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST2_FinishTime_value);
            this.grpTariff.Controls.Add(this.lblTariffST3_name);
            this.grpTariff.Controls.Add(this.cboTariffST3_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST3_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST3_FinishTime_value);
            this.grpTariff.Controls.Add(this.lblTariffST4_name);
            this.grpTariff.Controls.Add(this.cboTariffST4_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST4_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST4_FinishTime_value);
            this.grpTariff.Controls.Add(this.lblTariffST5_name);
            this.grpTariff.Controls.Add(this.cboTariffST5_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST5_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST5_FinishTime_value);
            this.grpTariff.Controls.Add(this.lblTariffST6_name);
            this.grpTariff.Controls.Add(this.cboTariffST6_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST6_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST6_FinishTime_value);
            this.grpTariff.Controls.Add(this.lblTariffST7_name);
            this.grpTariff.Controls.Add(this.cboTariffST7_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST7_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST7_FinishTime_value);
            this.grpTariff.Controls.Add(this.lblTariffST8_name);
            this.grpTariff.Controls.Add(this.cboTariffST8_Type_value);
            this.grpTariff.Controls.Add(this.dtpTariffST8_StartTime_value);
            this.grpTariff.Controls.Add(this.dtpTariffST8_FinishTime_value);
            this.grpTariff.Controls.Add(this.btnTariffSet);
            this.grpTariff.Location = new System.Drawing.Point(322, 18);
            this.grpTariff.Name = "grpTariff";
            this.grpTariff.Size = new System.Drawing.Size(310, 286);
            this.grpTariff.TabIndex = 393;
            this.grpTariff.Text = "Tariff";
            this.grpTariff.TabStop = false;
            // 
            // grpEnergySaving
            // 
            this.grpEnergySaving.Controls.Add(this.lblESNormal_name);
            this.grpEnergySaving.Controls.Add(this.rdoESNormal_value);
            this.grpEnergySaving.Controls.Add(this.lblESEnergySaving_name);
            this.grpEnergySaving.Controls.Add(this.rdoESEnergySaving_value);
            this.grpEnergySaving.Controls.Add(this.lblEnergySaving_name);
            this.grpEnergySaving.Controls.Add(this.chkEnergySaving_value);
            this.grpEnergySaving.Controls.Add(this.lblSaveEnergyModeTime_name);
            this.grpEnergySaving.Controls.Add(this.lblSaveEnergyModeTime_value);
            this.grpEnergySaving.Controls.Add(this.lblSaveEnergyModeAccumulate_name);
            this.grpEnergySaving.Controls.Add(this.lblSaveEnergyModeAccumulate_value);
            this.grpEnergySaving.Controls.Add(this.lblNonSaveEnergyModeTime_name);
            this.grpEnergySaving.Controls.Add(this.lblNonSaveEnergyModeTime_value);
            this.grpEnergySaving.Controls.Add(this.lblNonEnergySavingModeAccumulate_name);
            this.grpEnergySaving.Controls.Add(this.lblNonEnergySavingModeAccumulate_value);
            this.grpEnergySaving.Controls.Add(this.btnEnergySavingSet);
            this.grpEnergySaving.Location = new System.Drawing.Point(322, 310);
            this.grpEnergySaving.Name = "grpEnergySaving";
            this.grpEnergySaving.Size = new System.Drawing.Size(310, 234);
            this.grpEnergySaving.TabIndex = 394;
            this.grpEnergySaving.Text = "Energy Saving";
            this.grpEnergySaving.TabStop = false;
            // 
            // grpAdvanceSetting
            // 
            this.grpAdvanceSetting.Controls.Add(this.grpArea);
            this.grpAdvanceSetting.Controls.Add(this.grpAutoRecording1);
            this.grpAdvanceSetting.Controls.Add(this.grpAutoRecording2);
            this.grpAdvanceSetting.Controls.Add(this.grpAutoReset);
            this.grpAdvanceSetting.Controls.Add(this.grpEnergyType);
            this.grpAdvanceSetting.Controls.Add(this.grpTariff);
            this.grpAdvanceSetting.Controls.Add(this.grpEnergySaving);
            this.grpAdvanceSetting.Location = new System.Drawing.Point(0, 32);
            this.grpAdvanceSetting.Name = "grpAdvanceSetting";
            this.grpAdvanceSetting.Size = new System.Drawing.Size(1290, 700);
            this.grpAdvanceSetting.TabIndex = 395;
            this.grpAdvanceSetting.Text = "Advance Setting";
            this.grpAdvanceSetting.TabStop = false;
            this.grpAdvanceSetting.Visible = false;
            // 
            // grpDataLogInterval
            // 
            this.grpDataLogInterval.Controls.Add(this.lblDataLogInterval_name);
            this.grpDataLogInterval.Controls.Add(this.dtpDataLogInterval_value);
            this.grpDataLogInterval.Controls.Add(this.cbBDataLogInterval);
            this.grpDataLogInterval.Controls.Add(this.l_DLI);
            this.grpDataLogInterval.Controls.Add(this.lblDataLogMNP_name);
            this.grpDataLogInterval.Controls.Add(this.lblDataLogMNP_value);
            this.grpDataLogInterval.Controls.Add(this.lblDataLogMRD_name);
            this.grpDataLogInterval.Controls.Add(this.lblDataLogMRD_value);
            this.grpDataLogInterval.Controls.Add(this.btnDataLogIntervalSet);
            this.grpDataLogInterval.Location = new System.Drawing.Point(6, 18);
            this.grpDataLogInterval.Name = "grpDataLogInterval";
            this.grpDataLogInterval.Size = new System.Drawing.Size(310, 156);
            this.grpDataLogInterval.TabIndex = 396;
            this.grpDataLogInterval.Text = "Data Log Interval";
            this.grpDataLogInterval.TabStop = false;
            // 
            // grpDataStoreSetting
            // 
            this.grpDataStoreSetting.Controls.Add(this.lblDSS01_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS01_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS02_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS02_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS03_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS03_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS04_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS04_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS05_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS05_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS06_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS06_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS07_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS07_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS08_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS08_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS09_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS09_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS10_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS10_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS11_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS11_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS12_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS12_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS13_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS13_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS14_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS14_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS15_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS15_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS16_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS16_value);
            this.grpDataStoreSetting.Controls.Add(this.lblDSS17_name);
            this.grpDataStoreSetting.Controls.Add(this.cboDSS17_value);
            this.grpDataStoreSetting.Controls.Add(this.btnSetDataLogSetting);
            this.grpDataStoreSetting.Location = new System.Drawing.Point(322, 18);
            this.grpDataStoreSetting.Name = "grpDataStoreSetting";
            this.grpDataStoreSetting.Size = new System.Drawing.Size(310, 494);
            this.grpDataStoreSetting.TabIndex = 397;
            this.grpDataStoreSetting.Text = "Data Store Setting";
            this.grpDataStoreSetting.TabStop = false;
            // 
            // grpDataLogSave
            // 
            this.grpDataLogSave.Controls.Add(this.lblSavingLocation_name);
            this.grpDataLogSave.Controls.Add(this.txtSavingLocation_value);
            this.grpDataLogSave.Controls.Add(this.lblReadSavingDataStartDate_name);
            this.grpDataLogSave.Controls.Add(this.dtpReadSavingDataStartDate_value);
            this.grpDataLogSave.Controls.Add(this.lblReadSavingDataDay_name);
            this.grpDataLogSave.Controls.Add(this.dudReadSavingDataDay_value);
            this.grpDataLogSave.Controls.Add(this.lblDataLogSDT_name);
            this.grpDataLogSave.Controls.Add(this.lblDataLogSDT_value);
            this.grpDataLogSave.Controls.Add(this.btnSaveDataLog);
            this.grpDataLogSave.Controls.Add(this.btnStopSave);
            this.grpDataLogSave.Location = new System.Drawing.Point(638, 18);
            this.grpDataLogSave.Name = "grpDataLogSave";
            this.grpDataLogSave.Size = new System.Drawing.Size(310, 156);
            this.grpDataLogSave.TabIndex = 398;
            this.grpDataLogSave.Text = "Save Data Log";
            this.grpDataLogSave.TabStop = false;
            // 
            // grpDataLog
            // 
            this.grpDataLog.Controls.Add(this.grpDataLogInterval);
            this.grpDataLog.Controls.Add(this.grpDataStoreSetting);
            this.grpDataLog.Controls.Add(this.grpDataLogSave);
            this.grpDataLog.Location = new System.Drawing.Point(0, 32);
            this.grpDataLog.Name = "grpDataLog";
            this.grpDataLog.Size = new System.Drawing.Size(1290, 700);
            this.grpDataLog.TabIndex = 399;
            this.grpDataLog.Text = "Data Log";
            this.grpDataLog.TabStop = false;
            this.grpDataLog.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.communacationToolStripMenuItem,
            this.ProcessNormalToolStripMenuItem,
            this.ProcessSettingToolStripMenuItem,
            this.ProcessFileToolStripMenuItem,
            this.languageToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1440, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // communacationToolStripMenuItem
            // 
            this.communacationToolStripMenuItem.Name = "communacationToolStripMenuItem";
            this.communacationToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.communacationToolStripMenuItem.Text = "Communication";
            this.communacationToolStripMenuItem.Click += new System.EventHandler(this.communacationToolStripMenuItem_Click);
            // 
            // ProcessNormalToolStripMenuItem
            // 
            this.ProcessNormalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImportExcelNormalToolStripMenuItem,
            this.ExportExcelNormalToolStripMenuItem});
            this.ProcessNormalToolStripMenuItem.Name = "ProcessNormalToolStripMenuItem";
            this.ProcessNormalToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.ProcessNormalToolStripMenuItem.Text = "Process Data (Normal)";
            // 
            // ImportExcelNormalToolStripMenuItem
            // 
            this.ImportExcelNormalToolStripMenuItem.Name = "ImportExcelNormalToolStripMenuItem";
            this.ImportExcelNormalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ImportExcelNormalToolStripMenuItem.Text = "Import Excel";
            this.ImportExcelNormalToolStripMenuItem.Click += new System.EventHandler(this.ImportExcelNormalToolStripMenuItem_Click);
            // 
            // ExportExcelNormalToolStripMenuItem
            // 
            this.ExportExcelNormalToolStripMenuItem.Name = "ExportExcelNormalToolStripMenuItem";
            this.ExportExcelNormalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ExportExcelNormalToolStripMenuItem.Text = "Export Excel";
            this.ExportExcelNormalToolStripMenuItem.Click += new System.EventHandler(this.ExportExcelNormalToolStripMenuItem_Click);
            // 
            // ProcessSettingToolStripMenuItem
            // 
            this.ProcessSettingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImportExcelSettingToolStripMenuItem,
            this.ExportExcelSettingToolStripMenuItem});
            this.ProcessSettingToolStripMenuItem.Name = "ProcessSettingToolStripMenuItem";
            this.ProcessSettingToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.ProcessSettingToolStripMenuItem.Text = "Process Data (Setting)";
            // 
            // ImportExcelSettingToolStripMenuItem
            // 
            this.ImportExcelSettingToolStripMenuItem.Name = "ImportExcelSettingToolStripMenuItem";
            this.ImportExcelSettingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ImportExcelSettingToolStripMenuItem.Text = "Import Excel";
            this.ImportExcelSettingToolStripMenuItem.Click += new System.EventHandler(this.ImportExcelSettingToolStripMenuItem_Click);
            // 
            // ExportExcelSettingToolStripMenuItem
            // 
            this.ExportExcelSettingToolStripMenuItem.Name = "ExportExcelSettingToolStripMenuItem";
            this.ExportExcelSettingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ExportExcelSettingToolStripMenuItem.Text = "Export Excel";
            this.ExportExcelSettingToolStripMenuItem.Click += new System.EventHandler(this.ExportExcelSettingToolStripMenuItem_Click);
            // 
            // ProcessFileToolStripMenuItem
            // 
            this.ProcessFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingImportToolStripMenuItem,
            this.settingExportToolStripMenuItem});
            this.ProcessFileToolStripMenuItem.Name = "ProcessFileToolStripMenuItem";
            this.ProcessFileToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.ProcessFileToolStripMenuItem.Text = "Process File";
            // 
            // settingImportToolStripMenuItem
            // 
            this.settingImportToolStripMenuItem.Name = "settingImportToolStripMenuItem";
            this.settingImportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingImportToolStripMenuItem.Text = "Setting Import";
            this.settingImportToolStripMenuItem.Click += new System.EventHandler(this.settingImportToolStripMenuItem_Click);
            // 
            // settingExportToolStripMenuItem
            // 
            this.settingExportToolStripMenuItem.Name = "settingExportToolStripMenuItem";
            this.settingExportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingExportToolStripMenuItem.Text = "Setting Export";
            this.settingExportToolStripMenuItem.Click += new System.EventHandler(this.settingExportToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.chineseTToolStripMenuItem,
            this.chineseSToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.englishToolStripMenuItem.Text = "English";
            // 
            // chineseTToolStripMenuItem
            // 
            this.chineseTToolStripMenuItem.Name = "chineseTToolStripMenuItem";
            this.chineseTToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.chineseTToolStripMenuItem.Text = "Chinese (Traditional)";
            // 
            // chineseSToolStripMenuItem
            // 
            this.chineseSToolStripMenuItem.Name = "chineseSToolStripMenuItem";
            this.chineseSToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.chineseSToolStripMenuItem.Text = "Chinese (Simplified)";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatus,
            this.toolStripProgressBar1,
            this.toolStripStatusLabelTime,
            this.toolStripStatusLabelPCPO,
            this.toolStripStatusLabelPCPOStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 778);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1440, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(10, 16);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabelTime
            // 
            this.toolStripStatusLabelTime.Name = "toolStripStatusLabelTime";
            this.toolStripStatusLabelTime.Size = new System.Drawing.Size(10, 16);
            // 
            // toolStripStatusLabelPCPO
            // 
            this.toolStripStatusLabelPCPO.Name = "toolStripStatusLabelPCPO";
            this.toolStripStatusLabelPCPO.Size = new System.Drawing.Size(10, 16);
            this.toolStripStatusLabelPCPO.Visible = false;
            // 
            // toolStripStatusLabelPCPOStatus
            // 
            this.toolStripStatusLabelPCPOStatus.Name = "toolStripStatusLabelPCPOStatus";
            this.toolStripStatusLabelPCPOStatus.Size = new System.Drawing.Size(10, 16);
            this.toolStripStatusLabelPCPOStatus.Visible = false;
            // 
            // btnInfomation
            // 
            this.btnInfomation.Location = new System.Drawing.Point(8, 20);
            this.btnInfomation.Name = "btnInfomation";
            this.btnInfomation.Size = new System.Drawing.Size(134, 30);
            this.btnInfomation.TabIndex = 0;
            this.btnInfomation.Text = "Information";
            this.btnInfomation.UseVisualStyleBackColor = true;
            this.btnInfomation.Click += new System.EventHandler(this.btnInfomation_Click);
            // 
            // btnVoltage
            // 
            this.btnVoltage.Location = new System.Drawing.Point(8, 54);
            this.btnVoltage.Name = "btnVoltage";
            this.btnVoltage.Size = new System.Drawing.Size(134, 30);
            this.btnVoltage.TabIndex = 1;
            this.btnVoltage.Text = "Voltage";
            this.btnVoltage.UseVisualStyleBackColor = true;
            this.btnVoltage.Click += new System.EventHandler(this.btnVoltage_Click);
            // 
            // btnCurrent
            // 
            this.btnCurrent.Location = new System.Drawing.Point(8, 88);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new System.Drawing.Size(134, 30);
            this.btnCurrent.TabIndex = 2;
            this.btnCurrent.Text = "Current";
            this.btnCurrent.UseVisualStyleBackColor = true;
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);
            // 
            // btnPowerFactor
            // 
            this.btnPowerFactor.Location = new System.Drawing.Point(8, 122);
            this.btnPowerFactor.Name = "btnPowerFactor";
            this.btnPowerFactor.Size = new System.Drawing.Size(134, 30);
            this.btnPowerFactor.TabIndex = 3;
            this.btnPowerFactor.Text = "Power Factor";
            this.btnPowerFactor.UseVisualStyleBackColor = true;
            this.btnPowerFactor.Click += new System.EventHandler(this.btnPowerFactor_Click);
            // 
            // btnPower
            // 
            this.btnPower.Location = new System.Drawing.Point(8, 156);
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(134, 30);
            this.btnPower.TabIndex = 4;
            this.btnPower.Text = "Power";
            this.btnPower.UseVisualStyleBackColor = true;
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // btnEnergy
            // 
            this.btnEnergy.Location = new System.Drawing.Point(8, 190);
            this.btnEnergy.Name = "btnEnergy";
            this.btnEnergy.Size = new System.Drawing.Size(134, 30);
            this.btnEnergy.TabIndex = 5;
            this.btnEnergy.Text = "Energy";
            this.btnEnergy.UseVisualStyleBackColor = true;
            this.btnEnergy.Click += new System.EventHandler(this.btnEnergy_Click);
            // 
            // btnTHD
            // 
            this.btnTHD.Location = new System.Drawing.Point(8, 224);
            this.btnTHD.Name = "btnTHD";
            this.btnTHD.Size = new System.Drawing.Size(134, 30);
            this.btnTHD.TabIndex = 6;
            this.btnTHD.Text = "THD";
            this.btnTHD.UseVisualStyleBackColor = true;
            this.btnTHD.Click += new System.EventHandler(this.btnTHD_Click);
            // 
            // btnDemand
            // 
            this.btnDemand.Location = new System.Drawing.Point(8, 258);
            this.btnDemand.Name = "btnDemand";
            this.btnDemand.Size = new System.Drawing.Size(134, 30);
            this.btnDemand.TabIndex = 7;
            this.btnDemand.Text = "Demand";
            this.btnDemand.UseVisualStyleBackColor = true;
            this.btnDemand.Click += new System.EventHandler(this.btnDemand_Click);
            // 
            // btnMaximum
            // 
            this.btnMaximum.Location = new System.Drawing.Point(8, 292);
            this.btnMaximum.Name = "btnMaximum";
            this.btnMaximum.Size = new System.Drawing.Size(134, 30);
            this.btnMaximum.TabIndex = 8;
            this.btnMaximum.Text = "Maximum";
            this.btnMaximum.UseVisualStyleBackColor = true;
            this.btnMaximum.Click += new System.EventHandler(this.btnMaximum_Click);
            // 
            // btnMinimum
            // 
            this.btnMinimum.Location = new System.Drawing.Point(8, 326);
            this.btnMinimum.Name = "btnMinimum";
            this.btnMinimum.Size = new System.Drawing.Size(134, 30);
            this.btnMinimum.TabIndex = 9;
            this.btnMinimum.Text = "Minimum";
            this.btnMinimum.UseVisualStyleBackColor = true;
            this.btnMinimum.Click += new System.EventHandler(this.btnMinimum_Click);
            // 
            // btnAlarm
            // 
            this.btnAlarm.Location = new System.Drawing.Point(8, 360);
            this.btnAlarm.Name = "btnAlarm";
            this.btnAlarm.Size = new System.Drawing.Size(134, 30);
            this.btnAlarm.TabIndex = 10;
            this.btnAlarm.Text = "Alarm";
            this.btnAlarm.UseVisualStyleBackColor = true;
            this.btnAlarm.Click += new System.EventHandler(this.btnAlarm_Click);
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new System.Drawing.Point(8, 394);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(134, 30);
            this.btnGroup.TabIndex = 11;
            this.btnGroup.Text = "Group";
            this.btnGroup.UseVisualStyleBackColor = true;
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnAlarmHistory
            // 
            this.btnAlarmHistory.Location = new System.Drawing.Point(8, 428);
            this.btnAlarmHistory.Name = "btnAlarmHistory";
            this.btnAlarmHistory.Size = new System.Drawing.Size(134, 30);
            this.btnAlarmHistory.TabIndex = 12;
            this.btnAlarmHistory.Text = "Alarm History";
            this.btnAlarmHistory.UseVisualStyleBackColor = true;
            this.btnAlarmHistory.Click += new System.EventHandler(this.btnAlarmHistory_Click);
            // 
            // btnTariff
            // 
            this.btnTariff.Location = new System.Drawing.Point(8, 462);
            this.btnTariff.Name = "btnTariff";
            this.btnTariff.Size = new System.Drawing.Size(134, 30);
            this.btnTariff.TabIndex = 13;
            this.btnTariff.Text = "Tariff";
            this.btnTariff.UseVisualStyleBackColor = true;
            this.btnTariff.Click += new System.EventHandler(this.btnTariff_Click);
            // 
            // btnSystemSetting
            // 
            this.btnSystemSetting.Location = new System.Drawing.Point(8, 496);
            this.btnSystemSetting.Name = "btnSystemSetting";
            this.btnSystemSetting.Size = new System.Drawing.Size(134, 30);
            this.btnSystemSetting.TabIndex = 14;
            this.btnSystemSetting.Text = "System Setting";
            this.btnSystemSetting.UseVisualStyleBackColor = true;
            this.btnSystemSetting.Click += new System.EventHandler(this.btnSystemSetting_Click);
            // 
            // btnAdvanceSetting
            // 
            this.btnAdvanceSetting.Location = new System.Drawing.Point(8, 530);
            this.btnAdvanceSetting.Name = "btnAdvanceSetting";
            this.btnAdvanceSetting.Size = new System.Drawing.Size(134, 30);
            this.btnAdvanceSetting.TabIndex = 15;
            this.btnAdvanceSetting.Text = "Advance Setting";
            this.btnAdvanceSetting.UseVisualStyleBackColor = true;
            this.btnAdvanceSetting.Click += new System.EventHandler(this.btnAdvanceSetting_Click);
            // 
            // btnDataLog
            // 
            this.btnDataLog.Location = new System.Drawing.Point(8, 564);
            this.btnDataLog.Name = "btnDataLog";
            this.btnDataLog.Size = new System.Drawing.Size(134, 30);
            this.btnDataLog.TabIndex = 16;
            this.btnDataLog.Text = "Data Log";
            this.btnDataLog.UseVisualStyleBackColor = true;
            this.btnDataLog.Click += new System.EventHandler(this.btnDataLog_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnInfomation);
            this.groupBox1.Controls.Add(this.btnVoltage);
            this.groupBox1.Controls.Add(this.btnCurrent);
            this.groupBox1.Controls.Add(this.btnPowerFactor);
            this.groupBox1.Controls.Add(this.btnPower);
            this.groupBox1.Controls.Add(this.btnEnergy);
            this.groupBox1.Controls.Add(this.btnTHD);
            this.groupBox1.Controls.Add(this.btnDemand);
            this.groupBox1.Controls.Add(this.btnMaximum);
            this.groupBox1.Controls.Add(this.btnMinimum);
            this.groupBox1.Controls.Add(this.btnAlarm);
            this.groupBox1.Controls.Add(this.btnGroup);
            this.groupBox1.Controls.Add(this.btnAlarmHistory);
            this.groupBox1.Controls.Add(this.btnTariff);
            this.groupBox1.Controls.Add(this.btnSystemSetting);
            this.groupBox1.Controls.Add(this.btnAdvanceSetting);
            this.groupBox1.Controls.Add(this.btnDataLog);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 754);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Page";
            // 
            // btnGroupImport
            // 
            this.btnGroupImport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGroupImport.Name = "btnGroupImport";
            this.btnGroupImport.Size = new System.Drawing.Size(80, 32);
            this.btnGroupImport.Text = "Import";
            this.btnGroupImport.UseVisualStyleBackColor = true;
            this.btnGroupImport.Visible = false;
            this.btnGroupImport.Click += new System.EventHandler(this.btnGroupImport_Click);
            // 
            // btnGroupExport
            // 
            this.btnGroupExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGroupExport.Name = "btnGroupExport";
            this.btnGroupExport.Size = new System.Drawing.Size(80, 32);
            this.btnGroupExport.Text = "Export";
            this.btnGroupExport.UseVisualStyleBackColor = true;
            this.btnGroupExport.Visible = false;
            this.btnGroupExport.Click += new System.EventHandler(this.btnGroupExport_Click);
            // 
            // btnSetGroupSetting
            // 
            this.btnSetGroupSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSetGroupSetting.Name = "btnSetGroupSetting";
            this.btnSetGroupSetting.Size = new System.Drawing.Size(80, 32);
            this.btnSetGroupSetting.Text = "Set";
            this.btnSetGroupSetting.UseVisualStyleBackColor = true;
            this.btnSetGroupSetting.Visible = false;
            this.btnSetGroupSetting.Click += new System.EventHandler(this.btnSetGroupSetting_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "Information";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Controls.Add(this.btnGroupImport);
            this.panelTitle.Controls.Add(this.btnGroupExport);
            this.panelTitle.Controls.Add(this.btnSetGroupSetting);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1290, 32);
            // 
            // dataGridView1Index
            // 
            this.dataGridView1Index.HeaderText = "Index";
            this.dataGridView1Index.Name = "dataGridView1Index";
            this.dataGridView1Index.ReadOnly = true;
            // 
            // dataGridView1Name
            // 
            this.dataGridView1Name.HeaderText = "Name";
            this.dataGridView1Name.Name = "dataGridView1Name";
            this.dataGridView1Name.ReadOnly = true;
            // 
            // dataGridView1Description
            // 
            this.dataGridView1Description.HeaderText = "Description";
            this.dataGridView1Description.Name = "dataGridView1Description";
            this.dataGridView1Description.ReadOnly = true;
            this.dataGridView1Description.Width = 260;
            // 
            // dataGridView1Value
            // 
            this.dataGridView1Value.HeaderText = "Value";
            this.dataGridView1Value.Name = "dataGridView1Value";
            this.dataGridView1Value.ReadOnly = true;
            // 
            // dataGridView1Unit
            // 
            this.dataGridView1Unit.HeaderText = "Unit";
            this.dataGridView1Unit.Name = "dataGridView1Unit";
            this.dataGridView1Unit.ReadOnly = true;
            // 
            // dataGridView1Register
            // 
            this.dataGridView1Register.HeaderText = "Register";
            this.dataGridView1Register.Name = "dataGridView1Register";
            this.dataGridView1Register.ReadOnly = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView1Index,
            this.dataGridView1Name,
            this.dataGridView1Description,
            this.dataGridView1Value,
            this.dataGridView1Unit,
            this.dataGridView1Register});
            this.dataGridView1.Location = new System.Drawing.Point(0, 32);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1290, 700);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.Visible = false;
            // 
            // dataGridView2Index
            // 
            this.dataGridView2Index.HeaderText = "Index";
            this.dataGridView2Index.Name = "dataGridView2Index";
            this.dataGridView2Index.ReadOnly = true;
            // 
            // dataGridView2Name
            // 
            this.dataGridView2Name.HeaderText = "Name";
            this.dataGridView2Name.Name = "dataGridView2Name";
            this.dataGridView2Name.ReadOnly = true;
            // 
            // dataGridView2Description
            // 
            this.dataGridView2Description.HeaderText = "Description";
            this.dataGridView2Description.Name = "dataGridView2Description";
            this.dataGridView2Description.ReadOnly = true;
            this.dataGridView2Description.Width = 260;
            // 
            // dataGridView2Date
            // 
            this.dataGridView2Date.HeaderText = "Date";
            this.dataGridView2Date.Name = "dataGridView2Date";
            this.dataGridView2Date.ReadOnly = true;
            // 
            // dataGridView2Time
            // 
            this.dataGridView2Time.HeaderText = "Time";
            this.dataGridView2Time.Name = "dataGridView2Time";
            this.dataGridView2Time.ReadOnly = true;
            // 
            // dataGridView2Value
            // 
            this.dataGridView2Value.HeaderText = "Value";
            this.dataGridView2Value.Name = "dataGridView2Value";
            this.dataGridView2Value.ReadOnly = true;
            // 
            // dataGridView2Unit
            // 
            this.dataGridView2Unit.HeaderText = "Unit";
            this.dataGridView2Unit.Name = "dataGridView2Unit";
            this.dataGridView2Unit.ReadOnly = true;
            // 
            // dataGridView2Register
            // 
            this.dataGridView2Register.HeaderText = "Register";
            this.dataGridView2Register.Name = "dataGridView2Register";
            this.dataGridView2Register.ReadOnly = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView2Index,
            this.dataGridView2Name,
            this.dataGridView2Description,
            this.dataGridView2Date,
            this.dataGridView2Time,
            this.dataGridView2Value,
            this.dataGridView2Unit,
            this.dataGridView2Register});
            this.dataGridView2.Location = new System.Drawing.Point(0, 32);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(1290, 700);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.Visible = false;
            // 
            // dataGridView3Index
            // 
            this.dataGridView3Index.HeaderText = "Index";
            this.dataGridView3Index.Name = "dataGridView3Index";
            this.dataGridView3Index.ReadOnly = true;
            // 
            // dataGridView3Name
            // 
            this.dataGridView3Name.HeaderText = "Name";
            this.dataGridView3Name.Name = "dataGridView3Name";
            this.dataGridView3Name.ReadOnly = true;
            // 
            // dataGridView3Description
            // 
            this.dataGridView3Description.HeaderText = "Description";
            this.dataGridView3Description.Name = "dataGridView3Description";
            this.dataGridView3Description.ReadOnly = true;
            this.dataGridView3Description.Width = 260;
            // 
            // dataGridView3Value
            // 
            this.dataGridView3Value.HeaderText = "Value";
            this.dataGridView3Value.Name = "dataGridView3Value";
            this.dataGridView3Value.ReadOnly = true;
            // 
            // dataGridView3Unit
            // 
            this.dataGridView3Unit.HeaderText = "Unit";
            this.dataGridView3Unit.Name = "dataGridView3Unit";
            this.dataGridView3Unit.ReadOnly = true;
            // 
            // dataGridView3Register
            // 
            this.dataGridView3Register.HeaderText = "Register";
            this.dataGridView3Register.Name = "dataGridView3Register";
            this.dataGridView3Register.ReadOnly = true;
            // 
            // GroupSetting
            // 
            this.GroupSetting.HeaderText = "Group Setting";
            this.GroupSetting.Name = "GroupSetting";
            this.GroupSetting.Width = 260;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView3Index,
            this.dataGridView3Name,
            this.dataGridView3Description,
            this.dataGridView3Value,
            this.dataGridView3Unit,
            this.dataGridView3Register,
            this.GroupSetting});
            this.dataGridView3.Location = new System.Drawing.Point(0, 32);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(1290, 700);
            this.dataGridView3.TabIndex = 2;
            this.dataGridView3.Visible = false;
            // 
            // dataGridView4Index
            // 
            this.dataGridView4Index.HeaderText = "Index";
            this.dataGridView4Index.Name = "dataGridView4Index";
            this.dataGridView4Index.ReadOnly = true;
            // 
            // dataGridView4Type
            // 
            this.dataGridView4Type.HeaderText = "Type";
            this.dataGridView4Type.Name = "dataGridView4Type";
            this.dataGridView4Type.ReadOnly = true;
            this.dataGridView4Type.Width = 260;
            // 
            // dataGridView4Count
            // 
            this.dataGridView4Count.HeaderText = "Count";
            this.dataGridView4Count.Name = "dataGridView4Count";
            this.dataGridView4Count.ReadOnly = true;
            // 
            // dataGridView4Date
            // 
            this.dataGridView4Date.HeaderText = "Date";
            this.dataGridView4Date.Name = "dataGridView4Date";
            this.dataGridView4Date.ReadOnly = true;
            // 
            // dataGridView4Time
            // 
            this.dataGridView4Time.HeaderText = "Time";
            this.dataGridView4Time.Name = "dataGridView4Time";
            this.dataGridView4Time.ReadOnly = true;
            // 
            // dataGridView4Register
            // 
            this.dataGridView4Register.HeaderText = "Register";
            this.dataGridView4Register.Name = "dataGridView4Register";
            this.dataGridView4Register.ReadOnly = true;
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView4Index,
            this.dataGridView4Type,
            this.dataGridView4Count,
            this.dataGridView4Date,
            this.dataGridView4Time,
            this.dataGridView4Register});
            this.dataGridView4.Location = new System.Drawing.Point(0, 32);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(1290, 700);
            this.dataGridView4.TabIndex = 2;
            this.dataGridView4.Visible = false;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.grpInformation);
            this.panelContent.Controls.Add(this.grpSystemSetting);
            this.panelContent.Controls.Add(this.grpAdvanceSetting);
            this.panelContent.Controls.Add(this.grpDataLog);
            this.panelContent.Controls.Add(this.dataGridView1);
            this.panelContent.Controls.Add(this.dataGridView2);
            this.panelContent.Controls.Add(this.dataGridView3);
            this.panelContent.Controls.Add(this.dataGridView4);
            this.panelContent.Controls.Add(this.panelTitle);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1290, 754);
            // 
            // MainTimer
            // 
            this.MainTimer.Interval = 1000;
            this.MainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV (*.csv)|*.csv";
            // 
            // bgwGroupImport
            // 
            this.bgwGroupImport.WorkerReportsProgress = true;
            this.bgwGroupImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGroupImport_DoWork);
            this.bgwGroupImport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwGroupImport_ProgressChanged);
            this.bgwGroupImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGroupImport_RunWorkerCompleted);
            // 
            // DorneVoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1440, 800);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DorneVoForm";
            this.Text = "DorneVo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DorneVoForm_FormClosing);
            this.Load += new System.EventHandler(this.DorneVoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStation_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCT1_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT1_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPT2_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPickup_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpperTimeDelay_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDropout_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerTimeDelay_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAliveTime_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dudFloorArea_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dudReadSavingDataDay_value)).EndInit();
            this.grpDataLogSave.ResumeLayout(false);
            this.grpDataStoreSetting.ResumeLayout(false);
            this.grpDataLogInterval.ResumeLayout(false);
            this.grpEnergySaving.ResumeLayout(false);
            this.grpTariff.ResumeLayout(false);
            this.grpEnergyType.ResumeLayout(false);
            this.grpAutoReset.ResumeLayout(false);
            this.grpAutoRecording2.ResumeLayout(false);
            this.grpAutoRecording1.ResumeLayout(false);
            this.grpArea.ResumeLayout(false);
            this.groupBoxAutoPhaseSequence.ResumeLayout(false);
            this.grpNetwork.ResumeLayout(false);
            this.grpDIDO.ResumeLayout(false);
            this.grpBACnet.ResumeLayout(false);
            this.grpAlarm.ResumeLayout(false);
            this.grpMeterReset.ResumeLayout(false);
            this.grpDemand.ResumeLayout(false);
            this.grpSystemSet.ResumeLayout(false);
            this.grpTransformerRatio.ResumeLayout(false);
            this.grpDateTime.ResumeLayout(false);
            this.grpCommunication.ResumeLayout(false);
            this.grpMeterInformation.ResumeLayout(false);
            this.grpVIELog.ResumeLayout(false);
            this.grpTHD.ResumeLayout(false);
            this.grpEnergy.ResumeLayout(false);
            this.grpPower.ResumeLayout(false);
            this.grpPowerFactor.ResumeLayout(false);
            this.grpCurrent.ResumeLayout(false);
            this.grpVoltage.ResumeLayout(false);
            this.grpDataLog.ResumeLayout(false);
            this.grpAdvanceSetting.ResumeLayout(false);
            this.grpSystemSetting.ResumeLayout(false);
            this.grpInformation.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpVoltage;
        private System.Windows.Forms.Label lblVan_name;
        private System.Windows.Forms.TextBox txtVan_value;
        private System.Windows.Forms.Label lblVbn_name;
        private System.Windows.Forms.TextBox txtVbn_value;
        private System.Windows.Forms.Label lblVcn_name;
        private System.Windows.Forms.TextBox txtVcn_value;
        private System.Windows.Forms.Label lblVPhaseAverage_name;
        private System.Windows.Forms.TextBox txtVPhaseAverage_value;
        private System.Windows.Forms.Label lblVab_name;
        private System.Windows.Forms.TextBox txtVab_value;
        private System.Windows.Forms.Label lblVbc_name;
        private System.Windows.Forms.TextBox txtVbc_value;
        private System.Windows.Forms.Label lblVca_name;
        private System.Windows.Forms.TextBox txtVca_value;
        private System.Windows.Forms.Label lblVLineAverage_name;
        private System.Windows.Forms.TextBox txtVLineAverage_value;
        private System.Windows.Forms.GroupBox grpCurrent;
        private System.Windows.Forms.Label lblIa_name;
        private System.Windows.Forms.TextBox txtIa_value;
        private System.Windows.Forms.Label lblIb_name;
        private System.Windows.Forms.TextBox txtIb_value;
        private System.Windows.Forms.Label lblIc_name;
        private System.Windows.Forms.TextBox txtIc_value;
        private System.Windows.Forms.Label lblIAverage_name;
        private System.Windows.Forms.TextBox txtIAverage_value;
        private System.Windows.Forms.GroupBox grpPowerFactor;
        private System.Windows.Forms.Label lblPFa_name;
        private System.Windows.Forms.TextBox txtPFa_value;
        private System.Windows.Forms.Label lblPFb_name;
        private System.Windows.Forms.TextBox txtPFb_value;
        private System.Windows.Forms.Label lblPFc_name;
        private System.Windows.Forms.TextBox txtPFc_value;
        private System.Windows.Forms.Label lblPFtotal_name;
        private System.Windows.Forms.TextBox txtPFtotal_value;
        private System.Windows.Forms.GroupBox grpPower;
        private System.Windows.Forms.Label lblPa_name;
        private System.Windows.Forms.TextBox txtPa_value;
        private System.Windows.Forms.Label lblPb_name;
        private System.Windows.Forms.TextBox txtPb_value;
        private System.Windows.Forms.Label lblPc_name;
        private System.Windows.Forms.TextBox txtPc_value;
        private System.Windows.Forms.Label lblPtotal_name;
        private System.Windows.Forms.TextBox txtPtotal_value;
        private System.Windows.Forms.Label lblQa_name;
        private System.Windows.Forms.TextBox txtQa_value;
        private System.Windows.Forms.Label lblQb_name;
        private System.Windows.Forms.TextBox txtQb_value;
        private System.Windows.Forms.Label lblQc_name;
        private System.Windows.Forms.TextBox txtQc_value;
        private System.Windows.Forms.Label lblQtotal_name;
        private System.Windows.Forms.TextBox txtQtotal_value;
        private System.Windows.Forms.Label lblSa_name;
        private System.Windows.Forms.TextBox txtSa_value;
        private System.Windows.Forms.Label lblSb_name;
        private System.Windows.Forms.TextBox txtSb_value;
        private System.Windows.Forms.Label lblSc_name;
        private System.Windows.Forms.TextBox txtSc_value;
        private System.Windows.Forms.Label lblStotal_name;
        private System.Windows.Forms.TextBox txtStotal_value;
        private System.Windows.Forms.GroupBox grpEnergy;
        private System.Windows.Forms.Label lblAEd_name;
        private System.Windows.Forms.TextBox txtAEd_value;
        private System.Windows.Forms.Label lblAEr_name;
        private System.Windows.Forms.TextBox txtAEr_value;
        private System.Windows.Forms.Label lblAEdpAEr_name;
        private System.Windows.Forms.TextBox txtAEdpAEr_value;
        private System.Windows.Forms.Label lblAEdmAEr_name;
        private System.Windows.Forms.TextBox txtAEdmAEr_value;
        private System.Windows.Forms.Label lblREd_name;
        private System.Windows.Forms.TextBox txtREd_value;
        private System.Windows.Forms.Label lblREr_name;
        private System.Windows.Forms.TextBox txtREr_value;
        private System.Windows.Forms.Label lblREdpREr_name;
        private System.Windows.Forms.TextBox txtREdpREr_value;
        private System.Windows.Forms.Label lblREdmREr_name;
        private System.Windows.Forms.TextBox txtREdmREr_value;
        private System.Windows.Forms.Label lblApEd_name;
        private System.Windows.Forms.TextBox txtApEd_value;
        private System.Windows.Forms.Label lblApEr_name;
        private System.Windows.Forms.TextBox txtApEr_value;
        private System.Windows.Forms.Label lblApEdpApEr_name;
        private System.Windows.Forms.TextBox txtApEdpApEr_value;
        private System.Windows.Forms.Label lblApEdmApEr_name;
        private System.Windows.Forms.TextBox txtApEdmApEr_value;
        private System.Windows.Forms.GroupBox grpTHD;
        private System.Windows.Forms.Label lblTHDVa_name;
        private System.Windows.Forms.TextBox txtTHDVa_value;
        private System.Windows.Forms.Label lblTHDVb_name;
        private System.Windows.Forms.TextBox txtTHDVb_value;
        private System.Windows.Forms.Label lblTHDVc_name;
        private System.Windows.Forms.TextBox txtTHDVc_value;
        private System.Windows.Forms.Label lblTHDVtotal_name;
        private System.Windows.Forms.TextBox txtTHDVtotal_value;
        private System.Windows.Forms.Label lblTHDIa_name;
        private System.Windows.Forms.TextBox txtTHDIa_value;
        private System.Windows.Forms.Label lblTHDIb_name;
        private System.Windows.Forms.TextBox txtTHDIb_value;
        private System.Windows.Forms.Label lblTHDIc_name;
        private System.Windows.Forms.TextBox txtTHDIc_value;
        private System.Windows.Forms.Label lblTHDItotal_name;
        private System.Windows.Forms.TextBox txtTHDItotal_value;
        private System.Windows.Forms.GroupBox grpVIELog;
        private System.Windows.Forms.Button btnStartVIELog;
        private System.Windows.Forms.Button btnStopVIE;
        private System.Windows.Forms.GroupBox grpMeterInformation;
        private System.Windows.Forms.Label lblMeterTime_name;
        private System.Windows.Forms.Label lblMeterTime_value;
        private System.Windows.Forms.Label lblMeterConstant_name;
        private System.Windows.Forms.Label lblMeterConstant_value;
        private System.Windows.Forms.Label lblMeterModel_name;
        private System.Windows.Forms.Label lblMeterModel_value;
        private System.Windows.Forms.Label lblOperationTimeday_name;
        private System.Windows.Forms.Label lblOperationTimeday_value;
        private System.Windows.Forms.Label lblOperationTimetime_name;
        private System.Windows.Forms.Label lblOperationTimetime_value;
        private System.Windows.Forms.Label lblFWVersion_name;
        private System.Windows.Forms.Label lblFWVersion_value;
        private System.Windows.Forms.Label lblFWDate_name;
        private System.Windows.Forms.Label lblFWDate_value;
        private System.Windows.Forms.GroupBox grpCommunication;
        private System.Windows.Forms.Label lblBaudRate_name;
        private System.Windows.Forms.ComboBox cboBaudRate_value;
        private System.Windows.Forms.Label lblMode_name;
        private System.Windows.Forms.ComboBox cboMode_value;
        private System.Windows.Forms.Label lblDataBit_name;
        private System.Windows.Forms.ComboBox cboDataBit_value;
        private System.Windows.Forms.Label lblParity_name;
        private System.Windows.Forms.ComboBox cboParity_value;
        private System.Windows.Forms.Label lblStopBit_name;
        private System.Windows.Forms.ComboBox cboStopBit_value;
        private System.Windows.Forms.Label lblStation_name;
        private System.Windows.Forms.NumericUpDown nudStation_value;
        private System.Windows.Forms.Button btnCommuncationSet;
        private System.Windows.Forms.GroupBox grpDateTime;
        private System.Windows.Forms.Label lblDateTimePC_name;
        private System.Windows.Forms.RadioButton rdoDateTimePC_value;
        private System.Windows.Forms.Label lblDateTimeManual_name;
        private System.Windows.Forms.RadioButton rdoDateTimeManual_value;
        private System.Windows.Forms.Label lblTPDateTime_name;
        private System.Windows.Forms.DateTimePicker dtpTPDateTime_value;
        private System.Windows.Forms.Button btnDateTimeSet;
        private System.Windows.Forms.GroupBox grpTransformerRatio;
        private System.Windows.Forms.Label lblCT1_name;
        private System.Windows.Forms.NumericUpDown nudCT1_value;
        private System.Windows.Forms.Label lblCT2_name;
        private System.Windows.Forms.ComboBox cboCT2_value;
        private System.Windows.Forms.Label lblPT1_name;
        private System.Windows.Forms.NumericUpDown nudPT1_value;
        private System.Windows.Forms.Label lblPT2_name;
        private System.Windows.Forms.NumericUpDown nudPT2_value;
        private System.Windows.Forms.Button btnTransformerSet;
        private System.Windows.Forms.GroupBox grpSystemSet;
        private System.Windows.Forms.Label lblRotation_name;
        private System.Windows.Forms.ComboBox cboRotation_value;
        private System.Windows.Forms.Label lblPowerSystem_name;
        private System.Windows.Forms.ComboBox cboPowerSystem_value;
        private System.Windows.Forms.Label lblTransformerNumber3P4W_name;
        private System.Windows.Forms.ComboBox cboTransformerNumber3P4W_value;
        private System.Windows.Forms.ComboBox cboTransformerNumber3P3W_value;
        private System.Windows.Forms.ComboBox cboTransformerNumber1P3W_value;
        private System.Windows.Forms.ComboBox cboTransformerNumber1P2W_value;
        private System.Windows.Forms.Label lblLanguage_name;
        private System.Windows.Forms.ComboBox cboLanguage_value;
        private System.Windows.Forms.Label lblTimeout_name;
        private System.Windows.Forms.TextBox txtTimeout_value;
        private System.Windows.Forms.Label lblBacklight_name;
        private System.Windows.Forms.ComboBox cboBacklight_value;
        private System.Windows.Forms.Button btnSystemSet;
        private System.Windows.Forms.GroupBox grpDemand;
        private System.Windows.Forms.Label lblDemandMethod_name;
        private System.Windows.Forms.ComboBox cboDemandMethod_value;
        private System.Windows.Forms.Label lblDemandInterval_name;
        private System.Windows.Forms.TextBox txtDemandInterval_value;
        private System.Windows.Forms.Button btnDemandSet;
        private System.Windows.Forms.GroupBox grpMeterReset;
        private System.Windows.Forms.Label lblReset1_name;
        private System.Windows.Forms.ComboBox cboReset1_value;
        private System.Windows.Forms.ComboBox cboReset2_value;
        private System.Windows.Forms.ComboBox cboReset3_value;
        private System.Windows.Forms.Button btnResetSet;
        private System.Windows.Forms.GroupBox grpAlarm;
        private System.Windows.Forms.Label lblAlarmType1_name;
        private System.Windows.Forms.ComboBox cboAlarmType1_value;
        private System.Windows.Forms.ComboBox cboAlarmType_value;
        private System.Windows.Forms.Label lblAlarmEnable_name;
        private System.Windows.Forms.CheckBox chkAlarmEnable_value;
        private System.Windows.Forms.Label lblPickup_name;
        private System.Windows.Forms.NumericUpDown nudPickup_value;
        private System.Windows.Forms.Label lblPickup_unit;
        private System.Windows.Forms.Label lblUpperTimeDelay_name;
        private System.Windows.Forms.NumericUpDown nudUpperTimeDelay_value;
        private System.Windows.Forms.Label lblDropout_name;
        private System.Windows.Forms.NumericUpDown nudDropout_value;
        private System.Windows.Forms.Label lblDropout_unit;
        private System.Windows.Forms.Label lblLowerTimeDelay_name;
        private System.Windows.Forms.NumericUpDown nudLowerTimeDelay_value;
        private System.Windows.Forms.Button btnAlarmSet;
        private System.Windows.Forms.GroupBox grpBACnet;
        private System.Windows.Forms.Label lblBACnetDeviceID_name;
        private System.Windows.Forms.TextBox txtBACnetDeviceID_value;
        private System.Windows.Forms.Button btnBACnet;
        private System.Windows.Forms.GroupBox grpDIDO;
        private System.Windows.Forms.Label lblDI1_name;
        private System.Windows.Forms.CheckBox chkDI1_value;
        private System.Windows.Forms.Label lblDI2_name;
        private System.Windows.Forms.CheckBox chkDI2_value;
        private System.Windows.Forms.Label lblDI3_name;
        private System.Windows.Forms.CheckBox chkDI3_value;
        private System.Windows.Forms.Label lblDI4_name;
        private System.Windows.Forms.CheckBox chkDI4_value;
        private System.Windows.Forms.Label lblDI1Status_name;
        private System.Windows.Forms.Label lblDI1Status_value;
        private System.Windows.Forms.Label lblDI2Status_name;
        private System.Windows.Forms.Label lblDI2Status_value;
        private System.Windows.Forms.Label lblDI3Status_name;
        private System.Windows.Forms.Label lblDI3Status_value;
        private System.Windows.Forms.Label lblDI4Status_name;
        private System.Windows.Forms.Label lblDI4Status_value;
        private System.Windows.Forms.Label lblRelayOutput1_name;
        private System.Windows.Forms.ComboBox cboRelayOutput1_value;
        private System.Windows.Forms.Label lblRelayOutput2_name;
        private System.Windows.Forms.ComboBox cboRelayOutput2_value;
        private System.Windows.Forms.Label lblDO1Status_name;
        private System.Windows.Forms.Label lblDO1Status_value;
        private System.Windows.Forms.Label lblDO2Status_name;
        private System.Windows.Forms.Label lblDO2Status_value;
        private System.Windows.Forms.Button btnDIDOSet;
        private System.Windows.Forms.Button btnDO1Setting;
        private System.Windows.Forms.Button btnDO2Setting;
        private System.Windows.Forms.GroupBox grpNetwork;
        private System.Windows.Forms.Label lblIP1_name;
        private System.Windows.Forms.TextBox txtIP1_value;
        private System.Windows.Forms.Label lblIP2_name;
        private System.Windows.Forms.TextBox txtIP2_value;
        private System.Windows.Forms.Label lblIP3_name;
        private System.Windows.Forms.TextBox txtIP3_value;
        private System.Windows.Forms.Label lblIP4_name;
        private System.Windows.Forms.TextBox txtIP4_value;
        private System.Windows.Forms.Label lblSSID_name;
        private System.Windows.Forms.TextBox txtSSID_value;
        private System.Windows.Forms.Label lblPasswordEnable_name;
        private System.Windows.Forms.CheckBox chkPasswordEnable_value;
        private System.Windows.Forms.Label lblPassword_name;
        private System.Windows.Forms.TextBox txtPassword_value;
        private System.Windows.Forms.Label lblKeepAliveTime_name;
        private System.Windows.Forms.NumericUpDown nudKeepAliveTime_value;
        private System.Windows.Forms.Label lblWifiModuleFWVersion_name;
        private System.Windows.Forms.Label lblWifiModuleFWVersion_value;
        private System.Windows.Forms.Button btnConnectionSet;
        private System.Windows.Forms.GroupBox groupBoxAutoPhaseSequence;
        private System.Windows.Forms.CheckBox checkBoxAutoPhaseSequence;
        private System.Windows.Forms.Button buttonAutoPhaseSequece;
        private System.Windows.Forms.GroupBox grpArea;
        private System.Windows.Forms.Label lblFloorArea_name;
        private System.Windows.Forms.Button btnAreaSet;
        private System.Windows.Forms.Label lblAutoRecording1_name;
        private System.Windows.Forms.Button btnAutoRecording1;
        private System.Windows.Forms.Button btnAutoRecording2;
        private System.Windows.Forms.Label lblAutoResetInterval_name;
        private System.Windows.Forms.Button btnIntervalReset;
        private System.Windows.Forms.Label lblFloat_name;
        private System.Windows.Forms.Label lblUint_name;
        private System.Windows.Forms.Button btnEnergyType;
        private System.Windows.Forms.Label lblEDEHEnergyRecord_name;
        private System.Windows.Forms.Label lblTariffST1_name;
        private System.Windows.Forms.Label lblTariffST2_name;
        private System.Windows.Forms.Label lblTariffST3_name;
        private System.Windows.Forms.Label lblTariffST4_name;
        private System.Windows.Forms.Label lblTariffST5_name;
        private System.Windows.Forms.Label lblTariffST6_name;
        private System.Windows.Forms.Label lblTariffST7_name;
        private System.Windows.Forms.Label lblTariffST8_name;
        private System.Windows.Forms.Button btnTariffSet;
        private System.Windows.Forms.Label lblESNormal_name;
        private System.Windows.Forms.Label lblESEnergySaving_name;
        private System.Windows.Forms.Label lblEnergySaving_name;
        private System.Windows.Forms.Label lblSaveEnergyModeTime_name;
        private System.Windows.Forms.Label lblSaveEnergyModeTime_value;
        private System.Windows.Forms.Label lblSaveEnergyModeAccumulate_name;
        private System.Windows.Forms.Label lblSaveEnergyModeAccumulate_value;
        private System.Windows.Forms.Label lblNonSaveEnergyModeTime_name;
        private System.Windows.Forms.Label lblNonSaveEnergyModeTime_value;
        private System.Windows.Forms.Label lblNonEnergySavingModeAccumulate_name;
        private System.Windows.Forms.Label lblNonEnergySavingModeAccumulate_value;
        private System.Windows.Forms.Button btnEnergySavingSet;
        private System.Windows.Forms.GroupBox grpDataLogInterval;
        private System.Windows.Forms.Label lblDataLogInterval_name;
        private System.Windows.Forms.DateTimePicker dtpDataLogInterval_value;
        private System.Windows.Forms.ComboBox cbBDataLogInterval;
        private System.Windows.Forms.Label l_DLI;
        private System.Windows.Forms.Label lblDataLogMNP_name;
        private System.Windows.Forms.Label lblDataLogMNP_value;
        private System.Windows.Forms.Label lblDataLogMRD_name;
        private System.Windows.Forms.Label lblDataLogMRD_value;
        private System.Windows.Forms.Button btnDataLogIntervalSet;
        private System.Windows.Forms.GroupBox grpDataStoreSetting;
        private System.Windows.Forms.Label lblDSS01_name;
        private System.Windows.Forms.ComboBox cboDSS01_value;
        private System.Windows.Forms.Label lblDSS02_name;
        private System.Windows.Forms.ComboBox cboDSS02_value;
        private System.Windows.Forms.Label lblDSS03_name;
        private System.Windows.Forms.ComboBox cboDSS03_value;
        private System.Windows.Forms.Label lblDSS04_name;
        private System.Windows.Forms.ComboBox cboDSS04_value;
        private System.Windows.Forms.Label lblDSS05_name;
        private System.Windows.Forms.ComboBox cboDSS05_value;
        private System.Windows.Forms.Label lblDSS06_name;
        private System.Windows.Forms.ComboBox cboDSS06_value;
        private System.Windows.Forms.Label lblDSS07_name;
        private System.Windows.Forms.ComboBox cboDSS07_value;
        private System.Windows.Forms.Label lblDSS08_name;
        private System.Windows.Forms.ComboBox cboDSS08_value;
        private System.Windows.Forms.Label lblDSS09_name;
        private System.Windows.Forms.ComboBox cboDSS09_value;
        private System.Windows.Forms.Label lblDSS10_name;
        private System.Windows.Forms.ComboBox cboDSS10_value;
        private System.Windows.Forms.Label lblDSS11_name;
        private System.Windows.Forms.ComboBox cboDSS11_value;
        private System.Windows.Forms.Label lblDSS12_name;
        private System.Windows.Forms.ComboBox cboDSS12_value;
        private System.Windows.Forms.Label lblDSS13_name;
        private System.Windows.Forms.ComboBox cboDSS13_value;
        private System.Windows.Forms.Label lblDSS14_name;
        private System.Windows.Forms.ComboBox cboDSS14_value;
        private System.Windows.Forms.Label lblDSS15_name;
        private System.Windows.Forms.ComboBox cboDSS15_value;
        private System.Windows.Forms.Label lblDSS16_name;
        private System.Windows.Forms.ComboBox cboDSS16_value;
        private System.Windows.Forms.Label lblDSS17_name;
        private System.Windows.Forms.ComboBox cboDSS17_value;
        private System.Windows.Forms.Button btnSetDataLogSetting;
        private System.Windows.Forms.GroupBox grpDataLogSave;
        private System.Windows.Forms.Label lblSavingLocation_name;
        private System.Windows.Forms.TextBox txtSavingLocation_value;
        private System.Windows.Forms.Label lblReadSavingDataStartDate_name;
        private System.Windows.Forms.DateTimePicker dtpReadSavingDataStartDate_value;
        private System.Windows.Forms.Label lblReadSavingDataDay_name;
        private System.Windows.Forms.NumericUpDown dudReadSavingDataDay_value;
        private System.Windows.Forms.Label lblDataLogSDT_name;
        private System.Windows.Forms.Label lblDataLogSDT_value;
        private System.Windows.Forms.Button btnSaveDataLog;
        private System.Windows.Forms.Button btnStopSave;
        private System.Windows.Forms.GroupBox grpInformation;
        private System.Windows.Forms.GroupBox grpSystemSetting;
        private System.Windows.Forms.GroupBox grpDataLog;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem communacationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProcessNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportExcelNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportExcelNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProcessSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportExcelSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportExcelSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProcessFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseSToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPCPO;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPCPOStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnInfomation;
        private System.Windows.Forms.Button btnVoltage;
        private System.Windows.Forms.Button btnCurrent;
        private System.Windows.Forms.Button btnPowerFactor;
        private System.Windows.Forms.Button btnPower;
        private System.Windows.Forms.Button btnEnergy;
        private System.Windows.Forms.Button btnTHD;
        private System.Windows.Forms.Button btnDemand;
        private System.Windows.Forms.Button btnMaximum;
        private System.Windows.Forms.Button btnMinimum;
        private System.Windows.Forms.Button btnAlarm;
        private System.Windows.Forms.Button btnGroup;
        private System.Windows.Forms.Button btnAlarmHistory;
        private System.Windows.Forms.Button btnTariff;
        private System.Windows.Forms.Button btnSystemSetting;
        private System.Windows.Forms.Button btnAdvanceSetting;
        private System.Windows.Forms.Button btnDataLog;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnGroupImport;
        private System.Windows.Forms.Button btnGroupExport;
        private System.Windows.Forms.Button btnSetGroupSetting;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Register;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView2Register;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView3Register;
        private System.Windows.Forms.DataGridViewComboBoxColumn GroupSetting;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView4Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView4Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView4Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView4Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView4Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView4Register;
        private System.Windows.Forms.Timer MainTimer;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.BackgroundWorker bgwGroupImport;
    }
}
