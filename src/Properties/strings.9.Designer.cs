namespace MyPod.Properties {
    internal partial class strings {
        
        internal static string A_SpringUncertainity_255 {
            get {
                return ResourceManager.GetString("A_SpringUncertainity_255", resourceCulture);
            }
        }
        
        internal static string A_SpringUncertainityEnabled_30 {
            get {
                return ResourceManager.GetString("A_SpringUncertainityEnabled_30", resourceCulture);
            }
        }
        
        internal static string A_SpringUncertainityEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_SpringUncertainityEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_SpringUncertainityToolTip_255 {
            get {
                return ResourceManager.GetString("A_SpringUncertainityToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_SpringUpperTolerance_255 {
            get {
                return ResourceManager.GetString("A_SpringUpperTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_SpringUpperTolerance_30 {
            get {
                return ResourceManager.GetString("A_SpringUpperTolerance_30", resourceCulture);
            }
        }
        
        internal static string A_SpringUpperToleranceEnabled_30 {
            get {
                return ResourceManager.GetString("A_SpringUpperToleranceEnabled_30", resourceCulture);
            }
        }
        
        internal static string A_SpringUpperToleranceEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_SpringUpperToleranceEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_SpringUpperToleranceToolTip_255 {
            get {
                return ResourceManager.GetString("A_SpringUpperToleranceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_SSIDSettingName_255 {
            get {
                return ResourceManager.GetString("A_SSIDSettingName_255", resourceCulture);
            }
        }
        
        internal static string A_SSIDSettingToolTip_255 {
            get {
                return ResourceManager.GetString("A_SSIDSettingToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StableAfterStop_255 {
            get {
                return ResourceManager.GetString("A_StableAfterStop_255", resourceCulture);
            }
        }
        
        internal static string A_StableAfterStopToolTip_255 {
            get {
                return ResourceManager.GetString("A_StableAfterStopToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Standard_20 {
            get {
                return ResourceManager.GetString("A_Standard_20", resourceCulture);
            }
        }
        
        internal static string A_StartBtnLabel_20 {
            get {
                return ResourceManager.GetString("A_StartBtnLabel_20", resourceCulture);
            }
        }
        
        internal static string A_StartConfigDeviceToolTip_255 {
            get {
                return ResourceManager.GetString("A_StartConfigDeviceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StartLatchToolTip_255 {
            get {
                return ResourceManager.GetString("A_StartLatchToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StartManualRecordingBtn_20 {
            get {
                return ResourceManager.GetString("A_StartManualRecordingBtn_20", resourceCulture);
            }
        }
        
        internal static string A_StartManualRecordingToolTip_255 {
            get {
                return ResourceManager.GetString("A_StartManualRecordingToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StartMMTAngle_255 {
            get {
                return ResourceManager.GetString("A_StartMMTAngle_255", resourceCulture);
            }
        }
        
        internal static string A_StartMMTAngleToolTip_255 {
            get {
                return ResourceManager.GetString("A_StartMMTAngleToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StartNewTestBtn_20 {
            get {
                return ResourceManager.GetString("A_StartNewTestBtn_20", resourceCulture);
            }
        }
        
        internal static string A_StartNewTestBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_StartNewTestBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StaticLabel_20 {
            get {
                return ResourceManager.GetString("A_StaticLabel_20", resourceCulture);
            }
        }
        
        internal static string A_Station_20 {
            get {
                return ResourceManager.GetString("A_Station_20", resourceCulture);
            }
        }
        
        internal static string A_StatusHeader_255 {
            get {
                return ResourceManager.GetString("A_StatusHeader_255", resourceCulture);
            }
        }
        
        internal static string A_Stop_20 {
            get {
                return ResourceManager.GetString("A_Stop_20", resourceCulture);
            }
        }
        
        internal static string A_StopBtn_20 {
            get {
                return ResourceManager.GetString("A_StopBtn_20", resourceCulture);
            }
        }
        
        internal static string A_StopBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_StopBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StopConfigDeviceInLatchSessionToolTip_255 {
            get {
                return ResourceManager.GetString("A_StopConfigDeviceInLatchSessionToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StopConfigDeviceToolTip_255 {
            get {
                return ResourceManager.GetString("A_StopConfigDeviceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StopDelay_255 {
            get {
                return ResourceManager.GetString("A_StopDelay_255", resourceCulture);
            }
        }
        
        internal static string A_StopDelayToolTip_255 {
            get {
                return ResourceManager.GetString("A_StopDelayToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StopLatchToolTip_255 {
            get {
                return ResourceManager.GetString("A_StopLatchToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StopManualRecordingBtn_20 {
            get {
                return ResourceManager.GetString("A_StopManualRecordingBtn_20", resourceCulture);
            }
        }
        
        internal static string A_StopManualRecordingToolTip_255 {
            get {
                return ResourceManager.GetString("A_StopManualRecordingToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StopToolTip_255 {
            get {
                return ResourceManager.GetString("A_StopToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StreamingImageDesc_255 {
            get {
                return ResourceManager.GetString("A_StreamingImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_StreamingLabel_20 {
            get {
                return ResourceManager.GetString("A_StreamingLabel_20", resourceCulture);
            }
        }
        
        internal static string A_StreamingToolTip_255 {
            get {
                return ResourceManager.GetString("A_StreamingToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_StreamLabel_20 {
            get {
                return ResourceManager.GetString("A_StreamLabel_20", resourceCulture);
            }
        }
        
        internal static string A_StrikerPodPowerMode_255 {
            get {
                return ResourceManager.GetString("A_StrikerPodPowerMode_255", resourceCulture);
            }
        }
        
        internal static string A_StrikerPodPowerModeToolTip_255 {
            get {
                return ResourceManager.GetString("A_StrikerPodPowerModeToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_String_255 {
            get {
                return ResourceManager.GetString("A_String_255", resourceCulture);
            }
        }
        
        internal static string A_SupportHeader_20 {
            get {
                return ResourceManager.GetString("A_SupportHeader_20", resourceCulture);
            }
        }
        
        internal static string A_SupportLog_20 {
            get {
                return ResourceManager.GetString("A_SupportLog_20", resourceCulture);
            }
        }
        
        internal static string A_SupportLogTooltip_255 {
            get {
                return ResourceManager.GetString("A_SupportLogTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_SwitchStreamImageEnabled_255 {
            get {
                return ResourceManager.GetString("A_SwitchStreamImageEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_SwitchStreamImageEnabledLabelText_255 {
            get {
                return ResourceManager.GetString("A_SwitchStreamImageEnabledLabelText_255", resourceCulture);
            }
        }
        
        internal static string A_SwitchStreamImageEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_SwitchStreamImageEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TabletLayout_20 {
            get {
                return ResourceManager.GetString("A_TabletLayout_20", resourceCulture);
            }
        }
        
        internal static string A_TabletLayoutToolTip_255 {
            get {
                return ResourceManager.GetString("A_TabletLayoutToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TagsLabel_255 {
            get {
                return ResourceManager.GetString("A_TagsLabel_255", resourceCulture);
            }
        }
        
        internal static string A_TagsToolTip_255 {
            get {
                return ResourceManager.GetString("A_TagsToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSChipSerialNumber_255 {
            get {
                return ResourceManager.GetString("A_TEDSChipSerialNumber_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSChipSerialNumberToolTip_255 {
            get {
                return ResourceManager.GetString("A_TEDSChipSerialNumberToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSDataFormat_30 {
            get {
                return ResourceManager.GetString("A_TEDSDataFormat_30", resourceCulture);
            }
        }
        
        internal static string A_TEDSDataFormatToolTip_255 {
            get {
                return ResourceManager.GetString("A_TEDSDataFormatToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSElectricityOffsetX_255 {
            get {
                return ResourceManager.GetString("A_TEDSElectricityOffsetX_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSElectricityOffsetY_255 {
            get {
                return ResourceManager.GetString("A_TEDSElectricityOffsetY_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSElectricityOffsetZ_255 {
            get {
                return ResourceManager.GetString("A_TEDSElectricityOffsetZ_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue1_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue1_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue2_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue2_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue3_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue3_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue4_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue4_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue5_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue5_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue6_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue6_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue7_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue7_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue8_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue8_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMatrixValue9_255 {
            get {
                return ResourceManager.GetString("A_TEDSMatrixValue9_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMaxElectricityValueX_255 {
            get {
                return ResourceManager.GetString("A_TEDSMaxElectricityValueX_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMaxElectricityValueY_255 {
            get {
                return ResourceManager.GetString("A_TEDSMaxElectricityValueY_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMaxElectricityValueZ_255 {
            get {
                return ResourceManager.GetString("A_TEDSMaxElectricityValueZ_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMaxForceWeightX_255 {
            get {
                return ResourceManager.GetString("A_TEDSMaxForceWeightX_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMaxForceWeightY_255 {
            get {
                return ResourceManager.GetString("A_TEDSMaxForceWeightY_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMaxForceWeightZ_255 {
            get {
                return ResourceManager.GetString("A_TEDSMaxForceWeightZ_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMicrostrainOffsetX_255 {
            get {
                return ResourceManager.GetString("A_TEDSMicrostrainOffsetX_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMicrostrainOffsetY_255 {
            get {
                return ResourceManager.GetString("A_TEDSMicrostrainOffsetY_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMicrostrainOffsetZ_255 {
            get {
                return ResourceManager.GetString("A_TEDSMicrostrainOffsetZ_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMinElectricityValueX_255 {
            get {
                return ResourceManager.GetString("A_TEDSMinElectricityValueX_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMinElectricityValueY_255 {
            get {
                return ResourceManager.GetString("A_TEDSMinElectricityValueY_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMinElectricityValueZ_255 {
            get {
                return ResourceManager.GetString("A_TEDSMinElectricityValueZ_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMinForceWeightX_255 {
            get {
                return ResourceManager.GetString("A_TEDSMinForceWeightX_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMinForceWeightY_255 {
            get {
                return ResourceManager.GetString("A_TEDSMinForceWeightY_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSMinForceWeightZ_255 {
            get {
                return ResourceManager.GetString("A_TEDSMinForceWeightZ_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSScaleFactorX_255 {
            get {
                return ResourceManager.GetString("A_TEDSScaleFactorX_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSScaleFactorXToolTip_255 {
            get {
                return ResourceManager.GetString("A_TEDSScaleFactorXToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSScaleFactorY_255 {
            get {
                return ResourceManager.GetString("A_TEDSScaleFactorY_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSScaleFactorZ_255 {
            get {
                return ResourceManager.GetString("A_TEDSScaleFactorZ_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSSensorCalibrationDate_255 {
            get {
                return ResourceManager.GetString("A_TEDSSensorCalibrationDate_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSSensorCalibrationDateToolTip {
            get {
                return ResourceManager.GetString("A_TEDSSensorCalibrationDateToolTip", resourceCulture);
            }
        }
        
        internal static string A_TEDSSensorCalibrationPeriod_255 {
            get {
                return ResourceManager.GetString("A_TEDSSensorCalibrationPeriod_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSSensorCalibrationPeriodToolTip_255 {
            get {
                return ResourceManager.GetString("A_TEDSSensorCalibrationPeriodToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSSensorSerialNumber_255 {
            get {
                return ResourceManager.GetString("A_TEDSSensorSerialNumber_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSSensorSerialNumberToolTip_255 {
            get {
                return ResourceManager.GetString("A_TEDSSensorSerialNumberToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TEDSSettingsLabel_30 {
            get {
                return ResourceManager.GetString("A_TEDSSettingsLabel_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureAmbientEnabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureAmbientEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureAmbientOffset_255 {
            get {
                return ResourceManager.GetString("A_TemperatureAmbientOffset_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureAmbientOffsetToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureAmbientOffsetToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureAmbientScale_255 {
            get {
                return ResourceManager.GetString("A_TemperatureAmbientScale_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureAmbientScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureAmbientScaleToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureEnabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject10Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject10Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject10Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject10Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject10Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject10Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject10Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject10Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject1Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject1Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject1Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject1Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject1Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject1Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject1Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject1Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject2Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject2Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject2Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject2Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject2Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject2Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject2Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject2Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject3Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject3Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject3Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject3Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject3Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject3Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject3Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject3Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject4Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject4Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject4Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject4Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject4Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject4Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject4Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject4Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject5Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject5Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject5Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject5Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject5Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject5Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject5Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject5Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject6Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject6Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject6Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject6Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject6Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject6Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject6Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject6Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject7Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject7Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject7Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject7Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject7Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject7Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject7Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject7Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject8Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject8Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject8Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject8Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject8Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject8Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject8Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject8Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject9Emissivity_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject9Emissivity_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject9Enabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObject9Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject9Offset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject9Offset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObject9Scale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureObject9Scale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectEmissivity_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectEmissivity_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectEmissivityToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectEmissivityToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectEnabled_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectOffset_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectOffset_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectOffsetToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectOffsetToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectScale_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectScale_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureObjectScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureObjectScaleToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureOffset_30 {
            get {
                return ResourceManager.GetString("A_TemperatureOffset_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureOffsetToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureOffsetToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureScale_30 {
            get {
                return ResourceManager.GetString("A_TemperatureScale_30", resourceCulture);
            }
        }
        
        internal static string A_TemperatureScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureScaleToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureUnits_255 {
            get {
                return ResourceManager.GetString("A_TemperatureUnits_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureUnitsSettingName_255 {
            get {
                return ResourceManager.GetString("A_TemperatureUnitsSettingName_255", resourceCulture);
            }
        }
        
        internal static string A_TemperatureUnitsToolTip_255 {
            get {
                return ResourceManager.GetString("A_TemperatureUnitsToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TerminationIndicatorImageDesc_255 {
            get {
                return ResourceManager.GetString("A_TerminationIndicatorImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_TerminationIndicatorImageTitle_255 {
            get {
                return ResourceManager.GetString("A_TerminationIndicatorImageTitle_255", resourceCulture);
            }
        }
        
        internal static string A_ThreeAxis_20 {
            get {
                return ResourceManager.GetString("A_ThreeAxis_20", resourceCulture);
            }
        }
        
        internal static string A_TimeSetting_255 {
            get {
                return ResourceManager.GetString("A_TimeSetting_255", resourceCulture);
            }
        }
        
        internal static string A_TimeSettingToolTip_255 {
            get {
                return ResourceManager.GetString("A_TimeSettingToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ToggleDevicePanel_20 {
            get {
                return ResourceManager.GetString("A_ToggleDevicePanel_20", resourceCulture);
            }
        }
        
        internal static string A_ToggleDevicePanelToolTip_255 {
            get {
                return ResourceManager.GetString("A_ToggleDevicePanelToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ToggleMeasurement_20 {
            get {
                return ResourceManager.GetString("A_ToggleMeasurement_20", resourceCulture);
            }
        }
        
        internal static string A_ToggleMeasurementToolTip_255 {
            get {
                return ResourceManager.GetString("A_ToggleMeasurementToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TogglePackSettingsToolTip_255 {
            get {
                return ResourceManager.GetString("A_TogglePackSettingsToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ToggleProfileList_20 {
            get {
                return ResourceManager.GetString("A_ToggleProfileList_20", resourceCulture);
            }
        }
        
        internal static string A_ToggleProfileListToolTip_255 {
            get {
                return ResourceManager.GetString("A_ToggleProfileListToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ToggleProfileSettings_20 {
            get {
                return ResourceManager.GetString("A_ToggleProfileSettings_20", resourceCulture);
            }
        }
        
        internal static string A_ToggleProfileSettingsToolTip_255 {
            get {
                return ResourceManager.GetString("A_ToggleProfileSettingsToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TrajectoryModuleEnabled_30 {
            get {
                return ResourceManager.GetString("A_TrajectoryModuleEnabled_30", resourceCulture);
            }
        }
        
        internal static string A_TrajectoryModuleEnabledTooltip_255 {
            get {
                return ResourceManager.GetString("A_TrajectoryModuleEnabledTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_Translucent_20 {
            get {
                return ResourceManager.GetString("A_Translucent_20", resourceCulture);
            }
        }
        
        internal static string A_TransmissionFrequency_255 {
            get {
                return ResourceManager.GetString("A_TransmissionFrequency_255", resourceCulture);
            }
        }
        
        internal static string A_TransmissionFrequencyToolTip_255 {
            get {
                return ResourceManager.GetString("A_TransmissionFrequencyToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_TriggerThreshold_255 {
            get {
                return ResourceManager.GetString("A_TriggerThreshold_255", resourceCulture);
            }
        }
        
        internal static string A_TriggerThreshold_30 {
            get {
                return ResourceManager.GetString("A_TriggerThreshold_30", resourceCulture);
            }
        }
        
        internal static string A_TriggerThresholdTooltip_255 {
            get {
                return ResourceManager.GetString("A_TriggerThresholdTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_TrueValueMode_20 {
            get {
                return ResourceManager.GetString("A_TrueValueMode_20", resourceCulture);
            }
        }
        
        internal static string A_TrunkLabel_20 {
            get {
                return ResourceManager.GetString("A_TrunkLabel_20", resourceCulture);
            }
        }
        
        internal static string A_UInt_255 {
            get {
                return ResourceManager.GetString("A_UInt_255", resourceCulture);
            }
        }
        
        internal static string A_ULong_255 {
            get {
                return ResourceManager.GetString("A_ULong_255", resourceCulture);
            }
        }
        
        internal static string A_UnableFetchDiagnosticJson_255 {
            get {
                return ResourceManager.GetString("A_UnableFetchDiagnosticJson_255", resourceCulture);
            }
        }
        
        internal static string A_Uncategorized_30 {
            get {
                return ResourceManager.GetString("A_Uncategorized_30", resourceCulture);
            }
        }
    }
}
