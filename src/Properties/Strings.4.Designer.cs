namespace MyPod.Properties {
    internal partial class strings {
        
        internal static string A_EZThreeDSensorType2_20 {
            get {
                return ResourceManager.GetString("A_EZThreeDSensorType2_20", resourceCulture);
            }
        }
        
        internal static string A_EZTwoDSensorType1_20 {
            get {
                return ResourceManager.GetString("A_EZTwoDSensorType1_20", resourceCulture);
            }
        }

        internal static string A_FactoryHeader_255 {
            get {
                return ResourceManager.GetString("A_FactoryHeader_255", resourceCulture);
            }
        }
        
        internal static string A_FactorySettingsBtn_20 {
            get {
                return ResourceManager.GetString("A_FactorySettingsBtn_20", resourceCulture);
            }
        }

        internal static string A_FactorySettingsBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_FactorySettingsBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Fahrenheit_20 {
            get {
                return ResourceManager.GetString("A_Fahrenheit_20", resourceCulture);
            }
        }
        
        internal static string A_FastLabel_20 {
            get {
                return ResourceManager.GetString("A_FastLabel_20", resourceCulture);
            }
        }
        
        internal static string A_FiftyPercentLabel_30 {
            get {
                return ResourceManager.GetString("A_FiftyPercentLabel_30", resourceCulture);
            }
        }
        
        internal static string A_FileID_50 {
            get {
                return ResourceManager.GetString("A_FileID_50", resourceCulture);
            }
        }

        internal static string A_FileNameLabel_255 {
            get {
                return ResourceManager.GetString("A_FileNameLabel_255", resourceCulture);
            }
        }

        internal static string A_FileNameLabel_50 {
            get {
                return ResourceManager.GetString("A_FileNameLabel_50", resourceCulture);
            }
        }
        
        internal static string A_FileOpenWarning_255 {
            get {
                return ResourceManager.GetString("A_FileOpenWarning_255", resourceCulture);
            }
        }
        
        internal static string A_FileOverwriteWarning_255 {
            get {
                return ResourceManager.GetString("A_FileOverwriteWarning_255", resourceCulture);
            }
        }

        internal static string A_Filtering_20 {
            get {
                return ResourceManager.GetString("A_Filtering_20", resourceCulture);
            }
        }

        internal static string A_FilteringBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_FilteringBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FinalFrictionValueDes_255 {
            get {
                return ResourceManager.GetString("A_FinalFrictionValueDes_255", resourceCulture);
            }
        }

        internal static string A_FinalFrictionValueTitle_255 {
            get {
                return ResourceManager.GetString("A_FinalFrictionValueTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FinalOnlyOffTooltip_255 {
            get {
                return ResourceManager.GetString("A_FinalOnlyOffTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_FinalOnlyOnTooltip_255 {
            get {
                return ResourceManager.GetString("A_FinalOnlyOnTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_FinalToggleLabel_255 {
            get {
                return ResourceManager.GetString("A_FinalToggleLabel_255", resourceCulture);
            }
        }
        
        internal static string A_FinFlagDesc_255 {
            get {
                return ResourceManager.GetString("A_FinFlagDesc_255", resourceCulture);
            }
        }
        
        internal static string A_FinFlagTitle_255 {
            get {
                return ResourceManager.GetString("A_FinFlagTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FinMeasImageDesc_255 {
            get {
                return ResourceManager.GetString("A_FinMeasImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_FinMeasImageTitle_255 {
            get {
                return ResourceManager.GetString("A_FinMeasImageTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FinValImageDesc_255 {
            get {
                return ResourceManager.GetString("A_FinValImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_FinValImageTitle_255 {
            get {
                return ResourceManager.GetString("A_FinValImageTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FirmUpdateBtn_20 {
            get {
                return ResourceManager.GetString("A_FirmUpdateBtn_20", resourceCulture);
            }
        }

        internal static string A_FirmUpdateBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_FirmUpdateBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareFailedPlugInMessage_255 {
            get {
                return ResourceManager.GetString("A_FirmwareFailedPlugInMessage_255", resourceCulture);
            }
        }

        internal static string A_FirmwareInstallFail_255 {
            get {
                return ResourceManager.GetString("A_FirmwareInstallFail_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareInstallInstruction_255 {
            get {
                return ResourceManager.GetString("A_FirmwareInstallInstruction_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareInstallProgBar_40 {
            get {
                return ResourceManager.GetString("A_FirmwareInstallProgBar_40", resourceCulture);
            }
        }
        
        internal static string A_FirmwareInstallSuccess_255 {
            get {
                return ResourceManager.GetString("A_FirmwareInstallSuccess_255", resourceCulture);
            }
        }

        internal static string A_FirmwareInstructPlugInMessage_255 {
            get {
                return ResourceManager.GetString("A_FirmwareInstructPlugInMessage_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareInterruptedInstallMessage_255 {
            get {
                return ResourceManager.GetString("A_FirmwareInterruptedInstallMessage_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareLabel_20 {
            get {
                return ResourceManager.GetString("A_FirmwareLabel_20", resourceCulture);
            }
        }

        internal static string A_FirmwareSuccessMessage_255 {
            get {
                return ResourceManager.GetString("A_FirmwareSuccessMessage_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareUnableInstallMessage_255 {
            get {
                return ResourceManager.GetString("A_FirmwareUnableInstallMessage_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareUnsuccessfulMessage_255 {
            get {
                return ResourceManager.GetString("A_FirmwareUnsuccessfulMessage_255", resourceCulture);
            }
        }

        internal static string A_FirmwareUpdateErrorDialogTitle_255 {
            get {
                return ResourceManager.GetString("A_FirmwareUpdateErrorDialogTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareUpdateImportFileFailed_255 {
            get {
                return ResourceManager.GetString("A_FirmwareUpdateImportFileFailed_255", resourceCulture);
            }
        }
        
        internal static string A_FirmwareVersion_30 {
            get {
                return ResourceManager.GetString("A_FirmwareVersion_30", resourceCulture);
            }
        }

        internal static string A_FirmwareVersionTitle_255 {
            get {
                return ResourceManager.GetString("A_FirmwareVersionTitle_255", resourceCulture);
            }
        }

        internal static string A_Float_255 {
            get {
                return ResourceManager.GetString("A_Float_255", resourceCulture);
            }
        }

        internal static string A_Float2DArray_255 {
            get {
                return ResourceManager.GetString("A_Float2DArray_255", resourceCulture);
            }
        }

        internal static string A_ForceFinishCondition_255 {
            get {
                return ResourceManager.GetString("A_ForceFinishCondition_255", resourceCulture);
            }
        }
        
        internal static string A_ForceFinishConditionToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceFinishConditionToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceFrequency_255 {
            get {
                return ResourceManager.GetString("A_ForceFrequency_255", resourceCulture);
            }
        }
        
        internal static string A_ForceFrequencyToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceFrequencyToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceHeader_255 {
            get {
                return ResourceManager.GetString("A_ForceHeader_255", resourceCulture);
            }
        }
        
        internal static string A_ForceInputChannels_255 {
            get {
                return ResourceManager.GetString("A_ForceInputChannels_255", resourceCulture);
            }
        }
        
        internal static string A_ForceInputChannelsToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceInputChannelsToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerTol_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerTol_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerTolEnabled_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerTolEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerTolEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerTolEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerTolToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerTolToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerWarning_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerWarning_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerWarningEnabled_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerWarningEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerWarningEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerWarningEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceLowerWarningToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceLowerWarningToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceMetric_255 {
            get {
                return ResourceManager.GetString("A_ForceMetric_255", resourceCulture);
            }
        }
        
        internal static string A_ForceMetricAvgLabel_255 {
            get {
                return ResourceManager.GetString("A_ForceMetricAvgLabel_255", resourceCulture);
            }
        }
        
        internal static string A_ForceMetricHighestLabel_255 {
            get {
                return ResourceManager.GetString("A_ForceMetricHighestLabel_255", resourceCulture);
            }
        }
        
        internal static string A_ForceMetricLowestLabel_255 {
            get {
                return ResourceManager.GetString("A_ForceMetricLowestLabel_255", resourceCulture);
            }
        }
        
        internal static string A_ForceMetricMedianLabel_255 {
            get {
                return ResourceManager.GetString("A_ForceMetricMedianLabel_255", resourceCulture);
            }
        }
        
        internal static string A_ForceMetricToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceMetricToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceMetricType_255 {
            get {
                return ResourceManager.GetString("A_ForceMetricType_255", resourceCulture);
            }
        }
        
        internal static string A_ForceOffset1DToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceOffset1DToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceOffsetX_255 {
            get {
                return ResourceManager.GetString("A_ForceOffsetX_255", resourceCulture);
            }
        }

        internal static string A_ForceOffsetXToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceOffsetXToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceOffsetY_255 {
            get {
                return ResourceManager.GetString("A_ForceOffsetY_255", resourceCulture);
            }
        }
        
        internal static string A_ForceOffsetYToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceOffsetYToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceOffsetZ_255 {
            get {
                return ResourceManager.GetString("A_ForceOffsetZ_255", resourceCulture);
            }
        }
        
        internal static string A_ForceOffsetZToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceOffsetZToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForcePodLabel_30 {
            get {
                return ResourceManager.GetString("A_ForcePodLabel_30", resourceCulture);
            }
        }
        
        internal static string A_ForcePodStreamInputMessage_255 {
            get {
                return ResourceManager.GetString("A_ForcePodStreamInputMessage_255", resourceCulture);
            }
        }
        
        internal static string A_ForcePodStreamInputTitle_255 {
            get {
                return ResourceManager.GetString("A_ForcePodStreamInputTitle_255", resourceCulture);
            }
        }
        
        internal static string A_ForceRangeCheckEnabled_255 {
            get {
                return ResourceManager.GetString("A_ForceRangeCheckEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_ForceRangeCheckEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceRangeCheckEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceRangeCheckMax_255 {
            get {
                return ResourceManager.GetString("A_ForceRangeCheckMax_255", resourceCulture);
            }
        }
        
        internal static string A_ForceRangeCheckMaxToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceRangeCheckMaxToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceRangeCheckMin_255 {
            get {
                return ResourceManager.GetString("A_ForceRangeCheckMin_255", resourceCulture);
            }
        }
        
        internal static string A_ForceRangeCheckMinToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceRangeCheckMinToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceSampleCount_255 {
            get {
                return ResourceManager.GetString("A_ForceSampleCount_255", resourceCulture);
            }
        }
        
        internal static string A_ForceSampleCountTooltip_255 {
            get {
                return ResourceManager.GetString("A_ForceSampleCountTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceScale1DToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceScale1DToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceScaleX_30 {
            get {
                return ResourceManager.GetString("A_ForceScaleX_30", resourceCulture);
            }
        }
        
        internal static string A_ForceScaleXTooltip_255 {
            get {
                return ResourceManager.GetString("A_ForceScaleXTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceScaleY_30 {
            get {
                return ResourceManager.GetString("A_ForceScaleY_30", resourceCulture);
            }
        }
        
        internal static string A_ForceScaleYTooltip_255 {
            get {
                return ResourceManager.GetString("A_ForceScaleYTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceScaleZ_30 {
            get {
                return ResourceManager.GetString("A_ForceScaleZ_30", resourceCulture);
            }
        }
        
        internal static string A_ForceScaleZTooltip_255 {
            get {
                return ResourceManager.GetString("A_ForceScaleZTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceTitle_255 {
            get {
                return ResourceManager.GetString("A_ForceTitle_255", resourceCulture);
            }
        }
        
        internal static string A_ForceType_255 {
            get {
                return ResourceManager.GetString("A_ForceType_255", resourceCulture);
            }
        }
        
        internal static string A_ForceTypeEndLabel_255 {
            get {
                return ResourceManager.GetString("A_ForceTypeEndLabel_255", resourceCulture);
            }
        }
        
        internal static string A_ForceTypePullLabel_255 {
            get {
                return ResourceManager.GetString("A_ForceTypePullLabel_255", resourceCulture);
            }
        }
        
        internal static string A_ForceTypePushLabel_255 {
            get {
                return ResourceManager.GetString("A_ForceTypePushLabel_255", resourceCulture);
            }
        }
        
        internal static string A_ForceTypeToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceTypeToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUnitsSettingName_255 {
            get {
                return ResourceManager.GetString("A_ForceUnitsSettingName_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUnitsTooltip_255 {
            get {
                return ResourceManager.GetString("A_ForceUnitsTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperTol_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperTol_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperTolEnabled_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperTolEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperTolEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperTolEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperTolToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperTolToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperWarning_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperWarning_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperWarningEnabled_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperWarningEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperWarningEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperWarningEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ForceUpperWarningToolTip_255 {
            get {
                return ResourceManager.GetString("A_ForceUpperWarningToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Format_255 {
            get {
                return ResourceManager.GetString("A_Format_255", resourceCulture);
            }
        }

        internal static string A_FramelessWindowEnabled_255 {
            get {
                return ResourceManager.GetString("A_FramelessWindowEnabled_255", resourceCulture);
            }
        }

        internal static string A_FramelessWindowEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_FramelessWindowEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_FramelessWindowSensitivity_30 {
            get {
                return ResourceManager.GetString("A_FramelessWindowSensitivity_30", resourceCulture);
            }
        }

        internal static string A_FramelessWindowSensitivityToolTip_255 {
            get {
                return ResourceManager.GetString("A_FramelessWindowSensitivityToolTip_255", resourceCulture);
            }
        }

        internal static string A_FrictionClosingSpeedDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionClosingSpeedDes_255", resourceCulture);
            }
        }

        internal static string A_FrictionClosingSpeedTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionClosingSpeedTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionCurrentValueDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionCurrentValueDes_255", resourceCulture);
            }
        }
                
        internal static string A_FrictionCurrentValueTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionCurrentValueTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionFinalFinishFlagDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionFinalFinishFlagDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionFinalFinishFlagTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionFinalFinishFlagTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionFinalMeasurementScreenDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionFinalMeasurementScreenDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionFinalMeasurementScreenTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionFinalMeasurementScreenTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionFinishFlagDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionFinishFlagDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionFinishFlagTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionFinishFlagTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionImageDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionImageDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionImageTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionImageTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionLossGainDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionLossGainDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionLossGainTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionLossGainTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionLowerToleranceEnabled_255 {
            get {
                return ResourceManager.GetString("A_FrictionLowerToleranceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionLowerToleranceEnabledTooltip_255 {
            get {
                return ResourceManager.GetString("A_FrictionLowerToleranceEnabledTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionMmtCtrDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionMmtCtrDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionMmtCtrTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionMmtCtrTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionModeDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionModeDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionModeEnabled_255 {
            get {
                return ResourceManager.GetString("A_FrictionModeEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionModeTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionModeTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionModuleEnabled_255 {
            get {
                return ResourceManager.GetString("A_FrictionModuleEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionModuleEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_FrictionModuleEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionNormalization_20 {
            get {
                return ResourceManager.GetString("A_FrictionNormalization_20", resourceCulture);
            }
        }
        
        internal static string A_FrictionNormalizationTooltip_255 {
            get {
                return ResourceManager.GetString("A_FrictionNormalizationTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionSpeedScale_255 {
            get {
                return ResourceManager.GetString("A_FrictionSpeedScale_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionSpeedScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_FrictionSpeedScaleToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionTitle_20 {
            get {
                return ResourceManager.GetString("A_FrictionTitle_20", resourceCulture);
            }
        }
        
        internal static string A_FrictionTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionToleranceEnabled_255 {
            get {
                return ResourceManager.GetString("A_FrictionToleranceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionToleranceEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_FrictionToleranceEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionTolerances_255 {
            get {
                return ResourceManager.GetString("A_FrictionTolerances_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionTolerancesToolTip_255 {
            get {
                return ResourceManager.GetString("A_FrictionTolerancesToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionTrueValueImageDes_255 {
            get {
                return ResourceManager.GetString("A_FrictionTrueValueImageDes_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionTrueValueImageTitle_255 {
            get {
                return ResourceManager.GetString("A_FrictionTrueValueImageTitle_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionUncertainityEnabled_255 {
            get {
                return ResourceManager.GetString("A_FrictionUncertainityEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionUncertainityEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_FrictionUncertainityEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionUpperToleranceEnabled_255 {
            get {
                return ResourceManager.GetString("A_FrictionUpperToleranceEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_FrictionUpperToleranceEnabledTooltip_255 {
            get {
                return ResourceManager.GetString("A_FrictionUpperToleranceEnabledTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_FRLowerTolerance_255 {
            get {
                return ResourceManager.GetString("A_FRLowerTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_FRLowerToleranceToolTip_255 {
            get {
                return ResourceManager.GetString("A_FRLowerToleranceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FRUncertainity_255 {
            get {
                return ResourceManager.GetString("A_FRUncertainity_255", resourceCulture);
            }
        }
        
        internal static string A_FRUncertainityEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_FRUncertainityEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FRUncertainityToolTip_255 {
            get {
                return ResourceManager.GetString("A_FRUncertainityToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FRUpperTolerance_255 {
            get {
                return ResourceManager.GetString("A_FRUpperTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_FRUpperToleranceToolTip_255 {
            get {
                return ResourceManager.GetString("A_FRUpperToleranceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_FTPerSecond_20 {
            get {
                return ResourceManager.GetString("A_FTPerSecond_20", resourceCulture);
            }
        }
        
        internal static string A_GapCount_30 {
            get {
                return ResourceManager.GetString("A_GapCount_30", resourceCulture);
            }
        }
        
        internal static string A_GapCountToolTip_255 {
            get {
                return ResourceManager.GetString("A_GapCountToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GapModeEnabled_20 {
            get {
                return ResourceManager.GetString("A_GapModeEnabled_20", resourceCulture);
            }
        }
        
        internal static string A_GapModeToolTip_255 {
            get {
                return ResourceManager.GetString("A_GapModeToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GapTolerance_20 {
            get {
                return ResourceManager.GetString("A_GapTolerance_20", resourceCulture);
            }
        }
        
        internal static string A_GapToleranceImageDesc_255 {
            get {
                return ResourceManager.GetString("A_GapToleranceImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_GapToleranceImageTitle_255 {
            get {
                return ResourceManager.GetString("A_GapToleranceImageTitle_255", resourceCulture);
            }
        }
        
        internal static string A_GapToleranceToolTip_255 {
            get {
                return ResourceManager.GetString("A_GapToleranceToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GeneralHeader_255 {
            get {
                return ResourceManager.GetString("A_GeneralHeader_255", resourceCulture);
            }
        }
        
        internal static string A_GeneralPackSettings_255 {
            get {
                return ResourceManager.GetString("A_GeneralPackSettings_255", resourceCulture);
            }
        }
        
        internal static string A_GenericErrorMessage_255 {
            get {
                return ResourceManager.GetString("A_GenericErrorMessage_255", resourceCulture);
            }
        }
        
        internal static string A_GenericErrorTitle_5 {
            get {
                return ResourceManager.GetString("A_GenericErrorTitle_5", resourceCulture);
            }
        }
        
        internal static string A_GeometrySettingsHeader_255 {
            get {
                return ResourceManager.GetString("A_GeometrySettingsHeader_255", resourceCulture);
            }
        }
        
        internal static string A_GeometrySettingsView_255 {
            get {
                return ResourceManager.GetString("A_GeometrySettingsView_255", resourceCulture);
            }
        }
        
        internal static string A_GoNoGoMode_20 {
            get {
                return ResourceManager.GetString("A_GoNoGoMode_20", resourceCulture);
            }
        }
        
        internal static string A_GUnits_20 {
            get {
                return ResourceManager.GetString("A_GUnits_20", resourceCulture);
            }
        }
        
        internal static string A_GWaveEnabled_255 {
            get {
                return ResourceManager.GetString("A_GWaveEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_GWaveEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveInverted_255 {
            get {
                return ResourceManager.GetString("A_GWaveInverted_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveInvertedToolTip_255 {
            get {
                return ResourceManager.GetString("A_GWaveInvertedToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveLower_255 {
            get {
                return ResourceManager.GetString("A_GWaveLower_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveLowerToolTip_255 {
            get {
                return ResourceManager.GetString("A_GWaveLowerToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveUpper_255 {
            get {
                return ResourceManager.GetString("A_GWaveUpper_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveUpperToolTip_255 {
            get {
                return ResourceManager.GetString("A_GWaveUpperToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveWeight_255 {
            get {
                return ResourceManager.GetString("A_GWaveWeight_255", resourceCulture);
            }
        }
        
        internal static string A_GWaveWeightToolTip_255 {
            get {
                return ResourceManager.GetString("A_GWaveWeightToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_GyroRange_255 {
            get {
                return ResourceManager.GetString("A_GyroRange_255", resourceCulture);
            }
        }
        
        internal static string A_GyroRangeToolTip_255 {
            get {
                return ResourceManager.GetString("A_GyroRangeToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_Help_12 {
            get {
                return ResourceManager.GetString("A_Help_12", resourceCulture);
            }
        }
    }
}
