namespace MyPod.Properties {
    internal partial class strings {
        
        internal static string A_Undefined_20 {
            get {
                return ResourceManager.GetString("A_Undefined_20", resourceCulture);
            }
        }
        
        internal static string A_UnhandledExceptionDialogTitle_255 {
            get {
                return ResourceManager.GetString("A_UnhandledExceptionDialogTitle_255", resourceCulture);
            }
        }
        
        internal static string A_UniqueIDLabel_20 {
            get {
                return ResourceManager.GetString("A_UniqueIDLabel_20", resourceCulture);
            }
        }
        
        internal static string A_UniqueIDLabelToolTip_255 {
            get {
                return ResourceManager.GetString("A_UniqueIDLabelToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_UnitsHeader_255 {
            get {
                return ResourceManager.GetString("A_UnitsHeader_255", resourceCulture);
            }
        }
        
        internal static string A_UnitsImageDesc_255 {
            get {
                return ResourceManager.GetString("A_UnitsImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_UnitsImageTitle_255 {
            get {
                return ResourceManager.GetString("A_UnitsImageTitle_255", resourceCulture);
            }
        }
        
        internal static string A_UniversalHingeModuleEnabled_30 {
            get {
                return ResourceManager.GetString("A_UniversalHingeModuleEnabled_30", resourceCulture);
            }
        }
        
        internal static string A_UniversalHingeModuleEnabledTooltip_255 {
            get {
                return ResourceManager.GetString("A_UniversalHingeModuleEnabledTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_Unknown_20 {
            get {
                return ResourceManager.GetString("A_Unknown_20", resourceCulture);
            }
        }
        
        internal static string A_UnknownSettings_40 {
            get {
                return ResourceManager.GetString("A_UnknownSettings_40", resourceCulture);
            }
        }
        
        internal static string A_UnloadingDeviceSetting_255 {
            get {
                return ResourceManager.GetString("A_UnloadingDeviceSetting_255", resourceCulture);
            }
        }
        
        internal static string A_UnloadingFirmware_255 {
            get {
                return ResourceManager.GetString("A_UnloadingFirmware_255", resourceCulture);
            }
        }
        
        internal static string A_UnloadingProfiles_255 {
            get {
                return ResourceManager.GetString("A_UnloadingProfiles_255", resourceCulture);
            }
        }
        
        internal static string A_UnlockCodeLabel_30 {
            get {
                return ResourceManager.GetString("A_UnlockCodeLabel_30", resourceCulture);
            }
        }
        
        internal static string A_UnlockCodeLabelToolTip_255 {
            get {
                return ResourceManager.GetString("A_UnlockCodeLabelToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_UnsupportedDataType_255 {
            get {
                return ResourceManager.GetString("A_UnsupportedDataType_255", resourceCulture);
            }
        }
        
        internal static string A_UpdatesHeader_255 {
            get {
                return ResourceManager.GetString("A_UpdatesHeader_255", resourceCulture);
            }
        }
        
        internal static string A_UpperTolerance_255 {
            get {
                return ResourceManager.GetString("A_UpperTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_UpperWarning_255 {
            get {
                return ResourceManager.GetString("A_UpperWarning_255", resourceCulture);
            }
        }
        
        internal static string A_UsageCounter_255 {
            get {
                return ResourceManager.GetString("A_UsageCounter_255", resourceCulture);
            }
        }
        
        internal static string A_UsageCounterToolTip_255 {
            get {
                return ResourceManager.GetString("A_UsageCounterToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_UShort_255 {
            get {
                return ResourceManager.GetString("A_UShort_255", resourceCulture);
            }
        }
        
        internal static string A_VaccumTriggerMoment_20 {
            get {
                return ResourceManager.GetString("A_VaccumTriggerMoment_20", resourceCulture);
            }
        }
        
        internal static string A_ValidForceEnabled_255 {
            get {
                return ResourceManager.GetString("A_ValidForceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_ValidForceEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_ValidForceEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ValueHeaderToolTip_255 {
            get {
                return ResourceManager.GetString("A_ValueHeaderToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ValveType_255 {
            get {
                return ResourceManager.GetString("A_ValveType_255", resourceCulture);
            }
        }
        
        internal static string A_ValveType_ToolTip_255 {
            get {
                return ResourceManager.GetString("A_ValveType_ToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ValveTypeLatching_255 {
            get {
                return ResourceManager.GetString("A_ValveTypeLatching_255", resourceCulture);
            }
        }
        
        internal static string A_ValveTypeSpring_255 {
            get {
                return ResourceManager.GetString("A_ValveTypeSpring_255", resourceCulture);
            }
        }
        
        internal static string A_VectorLast_255 {
            get {
                return ResourceManager.GetString("A_VectorLast_255", resourceCulture);
            }
        }
        
        internal static string A_VectorLastToolTip_255 {
            get {
                return ResourceManager.GetString("A_VectorLastToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VectorSpeed_255 {
            get {
                return ResourceManager.GetString("A_VectorSpeed_255", resourceCulture);
            }
        }
        
        internal static string A_VectorSpeedToolTip_255 {
            get {
                return ResourceManager.GetString("A_VectorSpeedToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VectorTolerance_255 {
            get {
                return ResourceManager.GetString("A_VectorTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_VectorToleranceToolTip_255 {
            get {
                return ResourceManager.GetString("A_VectorToleranceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VehicleIdentificationHeader_255 {
            get {
                return ResourceManager.GetString("A_VehicleIdentificationHeader_255", resourceCulture);
            }
        }
        
        internal static string A_Verification100DPSTestResult_255 {
            get {
                return ResourceManager.GetString("A_Verification100DPSTestResult_255", resourceCulture);
            }
        }
        
        internal static string A_Verification100DPSTestResultToolTIp_255 {
            get {
                return ResourceManager.GetString("A_Verification100DPSTestResultToolTIp_255", resourceCulture);
            }
        }
        
        internal static string A_Verification190DPSTestResult_255 {
            get {
                return ResourceManager.GetString("A_Verification190DPSTestResult_255", resourceCulture);
            }
        }
        
        internal static string A_Verification190DPSTestResultToolTip_255 {
            get {
                return ResourceManager.GetString("A_Verification190DPSTestResultToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Verification25DPSTestResult_255 {
            get {
                return ResourceManager.GetString("A_Verification25DPSTestResult_255", resourceCulture);
            }
        }
        
        internal static string A_Verification25DPSTestResultToolTip_255 {
            get {
                return ResourceManager.GetString("A_Verification25DPSTestResultToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Verification390DPSTestResult_255 {
            get {
                return ResourceManager.GetString("A_Verification390DPSTestResult_255", resourceCulture);
            }
        }
        
        internal static string A_Verification390DPSTestResultToolTip_255 {
            get {
                return ResourceManager.GetString("A_Verification390DPSTestResultToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Verification50DPSTestResult_255 {
            get {
                return ResourceManager.GetString("A_Verification50DPSTestResult_255", resourceCulture);
            }
        }
        
        internal static string A_Verification50DPSTestResultToolTip_255 {
            get {
                return ResourceManager.GetString("A_Verification50DPSTestResultToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Verification6DPSTestResult_255 {
            get {
                return ResourceManager.GetString("A_Verification6DPSTestResult_255", resourceCulture);
            }
        }
        
        internal static string A_Verification6DPSTestResultToolTip_255 {
            get {
                return ResourceManager.GetString("A_Verification6DPSTestResultToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationDate_255 {
            get {
                return ResourceManager.GetString("A_VerificationDate_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationDateToolTip_255 {
            get {
                return ResourceManager.GetString("A_VerificationDateToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationInterval_255 {
            get {
                return ResourceManager.GetString("A_VerificationInterval_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationInterval12Months_255 {
            get {
                return ResourceManager.GetString("A_VerificationInterval12Months_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationInterval3Months_255 {
            get {
                return ResourceManager.GetString("A_VerificationInterval3Months_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationInterval6Months_255 {
            get {
                return ResourceManager.GetString("A_VerificationInterval6Months_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationIntervalToolTip_255 {
            get {
                return ResourceManager.GetString("A_VerificationIntervalToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationStaticTestResult_255 {
            get {
                return ResourceManager.GetString("A_VerificationStaticTestResult_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationStaticTestResultToolTip_255 {
            get {
                return ResourceManager.GetString("A_VerificationStaticTestResultToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationWarningImageDesc_255 {
            get {
                return ResourceManager.GetString("A_VerificationWarningImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationWarningTitle_255 {
            get {
                return ResourceManager.GetString("A_VerificationWarningTitle_255", resourceCulture);
            }
        }
        
        internal static string A_VerificationWindowText_255 {
            get {
                return ResourceManager.GetString("A_VerificationWindowText_255", resourceCulture);
            }
        }
        
        internal static string A_VerifyBtn_20 {
            get {
                return ResourceManager.GetString("A_VerifyBtn_20", resourceCulture);
            }
        }
        
        internal static string A_VerifyBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_VerifyBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VerifyTabConnectBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_VerifyTabConnectBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Version_20 {
            get {
                return ResourceManager.GetString("A_Version_20", resourceCulture);
            }
        }
        
        internal static string A_VerticalHinge_255 {
            get {
                return ResourceManager.GetString("A_VerticalHinge_255", resourceCulture);
            }
        }
        
        internal static string A_VerticalHingeGeometry_255 {
            get {
                return ResourceManager.GetString("A_VerticalHingeGeometry_255", resourceCulture);
            }
        }
        
        internal static string A_VerticalHingeGeometryToolTip_255 {
            get {
                return ResourceManager.GetString("A_VerticalHingeGeometryToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ViewResults_255 {
            get {
                return ResourceManager.GetString("A_ViewResults_255", resourceCulture);
            }
        }
        
        internal static string A_ViewTab_255 {
            get {
                return ResourceManager.GetString("A_ViewTab_255", resourceCulture);
            }
        }
        
        internal static string A_VinErrorMessage_255 {
            get {
                return ResourceManager.GetString("A_VinErrorMessage_255", resourceCulture);
            }
        }
        
        internal static string A_Volts_20 {
            get {
                return ResourceManager.GetString("A_Volts_20", resourceCulture);
            }
        }
        
        internal static string A_VWaveEnabled_255 {
            get {
                return ResourceManager.GetString("A_VWaveEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_VWaveEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveInverted_255 {
            get {
                return ResourceManager.GetString("A_VWaveInverted_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveInvertedToolTip_255 {
            get {
                return ResourceManager.GetString("A_VWaveInvertedToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveLower_255 {
            get {
                return ResourceManager.GetString("A_VWaveLower_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveLowerToolTip_255 {
            get {
                return ResourceManager.GetString("A_VWaveLowerToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveUpper_255 {
            get {
                return ResourceManager.GetString("A_VWaveUpper_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveUpperToolTip_255 {
            get {
                return ResourceManager.GetString("A_VWaveUpperToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveWeight_255 {
            get {
                return ResourceManager.GetString("A_VWaveWeight_255", resourceCulture);
            }
        }
        
        internal static string A_VWaveWeightToolTip_255 {
            get {
                return ResourceManager.GetString("A_VWaveWeightToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Warning_255 {
            get {
                return ResourceManager.GetString("A_Warning_255", resourceCulture);
            }
        }
        
        internal static string A_WifiEnabled_255 {
            get {
                return ResourceManager.GetString("A_WifiEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WifiEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_WifiEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WifiHubMode_255 {
            get {
                return ResourceManager.GetString("A_WifiHubMode_255", resourceCulture);
            }
        }
        
        internal static string A_WifiHubModeToolTip_255 {
            get {
                return ResourceManager.GetString("A_WifiHubModeToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WifiLabel_20 {
            get {
                return ResourceManager.GetString("A_WifiLabel_20", resourceCulture);
            }
        }
        
        internal static string A_WinCurMeasDesc_255 {
            get {
                return ResourceManager.GetString("A_WinCurMeasDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WinCurMeasTitle_255 {
            get {
                return ResourceManager.GetString("A_WinCurMeasTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WindowDisplacement_255 {
            get {
                return ResourceManager.GetString("A_WindowDisplacement_255", resourceCulture);
            }
        }
        
        internal static string A_WindowGeometrySettings_255 {
            get {
                return ResourceManager.GetString("A_WindowGeometrySettings_255", resourceCulture);
            }
        }
        
        internal static string A_WindowMaxNumReadings_255 {
            get {
                return ResourceManager.GetString("A_WindowMaxNumReadings_255", resourceCulture);
            }
        }
        
        internal static string A_WindowMaxNumReadingsTooltip_255 {
            get {
                return ResourceManager.GetString("A_WindowMaxNumReadingsTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowMeasurementHeader_255 {
            get {
                return ResourceManager.GetString("A_WindowMeasurementHeader_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModeAllowedToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowModeAllowedToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModeEnabled_255 {
            get {
                return ResourceManager.GetString("A_WindowModeEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModeEnabledTooltip_255 {
            get {
                return ResourceManager.GetString("A_WindowModeEnabledTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModeEngineerEnabled_255 {
            get {
                return ResourceManager.GetString("A_WindowModeEngineerEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModeEngineerToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowModeEngineerToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModelLabel_255 {
            get {
                return ResourceManager.GetString("A_WindowModelLabel_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModuleEnabled_255 {
            get {
                return ResourceManager.GetString("A_WindowModuleEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WindowModuleEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowModuleEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationLowerTolerance_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationLowerTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationLowerToleranceEnabled_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationLowerToleranceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationLowerToleranceEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationLowerToleranceEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationLowerToleranceToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationLowerToleranceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationUpperTolerance_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationUpperTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationUpperToleranceEnabled_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationUpperToleranceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationUpperToleranceEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationUpperToleranceEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowPenetrationUpperToleranceToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowPenetrationUpperToleranceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowRadius_20 {
            get {
                return ResourceManager.GetString("A_WindowRadius_20", resourceCulture);
            }
        }
        
        internal static string A_WindowRadiusTooltip_255 {
            get {
                return ResourceManager.GetString("A_WindowRadiusTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowShakeDesc_255 {
            get {
                return ResourceManager.GetString("A_WindowShakeDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WindowShakeTitle_255 {
            get {
                return ResourceManager.GetString("A_WindowShakeTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WindowShakeToleranceEnabled_255 {
            get {
                return ResourceManager.GetString("A_WindowShakeToleranceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WindowShakeToleranceEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowShakeToleranceEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowShakeUncertainityEnabled_255 {
            get {
                return ResourceManager.GetString("A_WindowShakeUncertainityEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_WindowShakeUncertainityEnabledTooltip_255 {
            get {
                return ResourceManager.GetString("A_WindowShakeUncertainityEnabledTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowSpeedColumnToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowSpeedColumnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WindowTolerances_255 {
            get {
                return ResourceManager.GetString("A_WindowTolerances_255", resourceCulture);
            }
        }
        
        internal static string A_WindowTolerancesToolTip_255 {
            get {
                return ResourceManager.GetString("A_WindowTolerancesToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_WinFinFLagDesc_255 {
            get {
                return ResourceManager.GetString("A_WinFinFLagDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WinFinFlagTitle_255 {
            get {
                return ResourceManager.GetString("A_WinFinFlagTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WinFinishedDesc_255 {
            get {
                return ResourceManager.GetString("A_WinFinishedDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WinFinishedTitle_255 {
            get {
                return ResourceManager.GetString("A_WinFinishedTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WinFinReadingDesc_255 {
            get {
                return ResourceManager.GetString("A_WinFinReadingDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WinFinReadingTitle_255 {
            get {
                return ResourceManager.GetString("A_WinFinReadingTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WinPartFinFlagDesc_255 {
            get {
                return ResourceManager.GetString("A_WinPartFinFlagDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WinPartFinFlagTitle_255 {
            get {
                return ResourceManager.GetString("A_WinPartFinFlagTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WinTolDesc_255 {
            get {
                return ResourceManager.GetString("A_WinTolDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WinTolTitle_255 {
            get {
                return ResourceManager.GetString("A_WinTolTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WinUnitsDesc_255 {
            get {
                return ResourceManager.GetString("A_WinUnitsDesc_255", resourceCulture);
            }
        }
        
        internal static string A_WinUnitsTitle_255 {
            get {
                return ResourceManager.GetString("A_WinUnitsTitle_255", resourceCulture);
            }
        }
        
        internal static string A_WirelessSettingsHeader_255 {
            get {
                return ResourceManager.GetString("A_WirelessSettingsHeader_255", resourceCulture);
            }
        }
        
        internal static string A_WSToleranceEnabled_255 {
            get {
                return ResourceManager.GetString("A_WSToleranceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_XBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_XBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_YesLabel_20 {
            get {
                return ResourceManager.GetString("A_YesLabel_20", resourceCulture);
            }
        }
        
        internal static string EnergyModeEnabled_255 {
            get {
                return ResourceManager.GetString("EnergyModeEnabled_255", resourceCulture);
            }
        }
        
        internal static string EnergyModeEnabledTooltip_255 {
            get {
                return ResourceManager.GetString("EnergyModeEnabledTooltip_255", resourceCulture);
            }
        }
    }
}
