namespace MyPod.Properties {
    internal partial class strings {
        
        internal static string A_LatchHeader_255 {
            get {
                return ResourceManager.GetString("A_LatchHeader_255", resourceCulture);
            }
        }

        internal static string A_LatchImportDisconnected_255 {
            get {
                return ResourceManager.GetString("A_LatchImportDisconnected_255", resourceCulture);
            }
        }
        
        internal static string A_LatchImportFileFailed_255 {
            get {
                return ResourceManager.GetString("A_LatchImportFileFailed_255", resourceCulture);
            }
        }
        
        internal static string A_LatchImportMeasurementsDialogTitle_255 {
            get {
                return ResourceManager.GetString("A_LatchImportMeasurementsDialogTitle_255", resourceCulture);
            }
        }

        internal static string A_LatchImportRecordsImperfectResult_255 {
            get {
                return ResourceManager.GetString("A_LatchImportRecordsImperfectResult_255", resourceCulture);
            }
        }
        
        internal static string A_LatchInfoToolTip_255 {
            get {
                return ResourceManager.GetString("A_LatchInfoToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_LatchInfoWindow_255 {
            get {
                return ResourceManager.GetString("A_LatchInfoWindow_255", resourceCulture);
            }
        }
        
        internal static string A_LatchInverted_20 {
            get {
                return ResourceManager.GetString("A_LatchInverted_20", resourceCulture);
            }
        }
        
        internal static string A_LatchLatchedButton_16 {
            get {
                return ResourceManager.GetString("A_LatchLatchedButton_16", resourceCulture);
            }
        }
        
        internal static string A_LatchLowerTolerance_20 {
            get {
                return ResourceManager.GetString("A_LatchLowerTolerance_20", resourceCulture);
            }
        }
        
        internal static string A_LatchMeasurementClosingSpeedLabel_40 {
            get {
                return ResourceManager.GetString("A_LatchMeasurementClosingSpeedLabel_40", resourceCulture);
            }
        }
        
        internal static string A_LatchMeasurementFileFilterText_255 {
            get {
                return ResourceManager.GetString("A_LatchMeasurementFileFilterText_255", resourceCulture);
            }
        }

        internal static string A_LatchMeasurementReceivedPrompt_50 {
            get {
                return ResourceManager.GetString("A_LatchMeasurementReceivedPrompt_50", resourceCulture);
            }
        }
        
        internal static string A_LatchMinLatchedSamplesFlyout_255 {
            get {
                return ResourceManager.GetString("A_LatchMinLatchedSamplesFlyout_255", resourceCulture);
            }
        }

        internal static string A_LatchMinLatchedSamplesInGapTolFlyout_255 {
            get {
                return ResourceManager.GetString("A_LatchMinLatchedSamplesInGapTolFlyout_255", resourceCulture);
            }
        }

        internal static string A_LatchMinLatchedSamplesOutGapTolFlyout_255 {
            get {
                return ResourceManager.GetString("A_LatchMinLatchedSamplesOutGapTolFlyout_255", resourceCulture);
            }
        }
        
        internal static string A_LatchMinNotLatchedSamplesFlyout_255 {
            get {
                return ResourceManager.GetString("A_LatchMinNotLatchedSamplesFlyout_255", resourceCulture);
            }
        }

        internal static string A_LatchMinNotLatchedSamplesInGapTolFlyout_255 {
            get {
                return ResourceManager.GetString("A_LatchMinNotLatchedSamplesInGapTolFlyout_255", resourceCulture);
            }
        }
        
        internal static string A_LatchMinNotLatchedSamplesOutGapTolFlyout_255 {
            get {
                return ResourceManager.GetString("A_LatchMinNotLatchedSamplesOutGapTolFlyout_255", resourceCulture);
            }
        }
        
        internal static string A_LatchMinTotalSpeedRangeFlyout_255 {
            get {
                return ResourceManager.GetString("A_LatchMinTotalSpeedRangeFlyout_255", resourceCulture);
            }
        }

        internal static string A_LatchNotLatched_Button_16 {
            get {
                return ResourceManager.GetString("A_LatchNotLatched_Button_16", resourceCulture);
            }
        }
        
        internal static string A_LatchOptimalSettingsHeader_20 {
            get {
                return ResourceManager.GetString("A_LatchOptimalSettingsHeader_20", resourceCulture);
            }
        }
        
        internal static string A_LatchOverlapsGapBoundaryTooltip_255 {
            get {
                return ResourceManager.GetString("A_LatchOverlapsGapBoundaryTooltip_255", resourceCulture);
            }
        }

        internal static string A_LatchPassDesc_255 {
            get {
                return ResourceManager.GetString("A_LatchPassDesc_255", resourceCulture);
            }
        }
        
        internal static string A_LatchPassTitle_255 {
            get {
                return ResourceManager.GetString("A_LatchPassTitle_255", resourceCulture);
            }
        }

        internal static string A_LatchPredictionColumnHeader_10 {
            get {
                return ResourceManager.GetString("A_LatchPredictionColumnHeader_10", resourceCulture);
            }
        }

        internal static string A_LatchProcessRecordsButton_11 {
            get {
                return ResourceManager.GetString("A_LatchProcessRecordsButton_11", resourceCulture);
            }
        }
        
        internal static string A_LatchQuestionableTooltip_255 {
            get {
                return ResourceManager.GetString("A_LatchQuestionableTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_LatchRemoveRecordButton_9 {
            get {
                return ResourceManager.GetString("A_LatchRemoveRecordButton_9", resourceCulture);
            }
        }
        
        internal static string A_LatchRemoveToolTip_255 {
            get {
                return ResourceManager.GetString("A_LatchRemoveToolTip_255", resourceCulture);
            }
        }

        internal static string A_LatchSampleBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_LatchSampleBtnToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_LatchSamplesHeader_30 {
            get {
                return ResourceManager.GetString("A_LatchSamplesHeader_30", resourceCulture);
            }
        }
        
        internal static string A_LatchSampleWindowText_255 {
            get {
                return ResourceManager.GetString("A_LatchSampleWindowText_255", resourceCulture);
            }
        }

        internal static string A_LatchScoreTol_255 {
            get {
                return ResourceManager.GetString("A_LatchScoreTol_255", resourceCulture);
            }
        }
        
        internal static string A_LatchScoreTolerance_20 {
            get {
                return ResourceManager.GetString("A_LatchScoreTolerance_20", resourceCulture);
            }
        }
        
        internal static string A_LatchScoreTolToolTip_255 {
            get {
                return ResourceManager.GetString("A_LatchScoreTolToolTip_255", resourceCulture);
            }
        }

        internal static string A_LatchSessionFinishWiredConnectionFailed_255 {
            get {
                return ResourceManager.GetString("A_LatchSessionFinishWiredConnectionFailed_255", resourceCulture);
            }
        }
        
        internal static string A_LatchSessionStartWirelessConnectionFailed_255 {
            get {
                return ResourceManager.GetString("A_LatchSessionStartWirelessConnectionFailed_255", resourceCulture);
            }
        }
        
        internal static string A_LatchSettingNotFoundError_20 {
            get {
                return ResourceManager.GetString("A_LatchSettingNotFoundError_20", resourceCulture);
            }
        }
        
        internal static string A_LatchSettings_40 {
            get {
                return ResourceManager.GetString("A_LatchSettings_40", resourceCulture);
            }
        }
        
        internal static string A_LatchSettingsHeader_30 {
            get {
                return ResourceManager.GetString("A_LatchSettingsHeader_30", resourceCulture);
            }
        }
        
        internal static string A_LatchSettingsNotOptimalTooltip_255 {
            get {
                return ResourceManager.GetString("A_LatchSettingsNotOptimalTooltip_255", resourceCulture);
            }
        }

        internal static string A_LatchSettingsNotValidTooltip_255 {
            get {
                return ResourceManager.GetString("A_LatchSettingsNotValidTooltip_255", resourceCulture);
            }
        }

        internal static string A_LatchSpeedColumnHeader_9 {
            get {
                return ResourceManager.GetString("A_LatchSpeedColumnHeader_9", resourceCulture);
            }
        }
        
        internal static string A_LatchStartButton_40 {
            get {
                return ResourceManager.GetString("A_LatchStartButton_40", resourceCulture);
            }
        }
        
        internal static string A_LatchStateError_12 {
            get {
                return ResourceManager.GetString("A_LatchStateError_12", resourceCulture);
            }
        }
        
        internal static string A_LatchStateLatched_12 {
            get {
                return ResourceManager.GetString("A_LatchStateLatched_12", resourceCulture);
            }
        }
        
        internal static string A_LatchStateNotLatched_12 {
            get {
                return ResourceManager.GetString("A_LatchStateNotLatched_12", resourceCulture);
            }
        }
        
        internal static string A_LatchStateUnknown_12 {
            get {
                return ResourceManager.GetString("A_LatchStateUnknown_12", resourceCulture);
            }
        }
        
        internal static string A_LatchSuccessDialogTitle_255 {
            get {
                return ResourceManager.GetString("A_LatchSuccessDialogTitle_255", resourceCulture);
            }
        }

        internal static string A_LatchSystemColumnHeader_10 {
            get {
                return ResourceManager.GetString("A_LatchSystemColumnHeader_10", resourceCulture);
            }
        }
        
        internal static string A_LatchTable_255 {
            get {
                return ResourceManager.GetString("A_LatchTable_255", resourceCulture);
            }
        }
        
        internal static string A_LatchTableDroppedMessage_255 {
            get {
                return ResourceManager.GetString("A_LatchTableDroppedMessage_255", resourceCulture);
            }
        }
        
        internal static string A_LatchTableToolTip_255 {
            get {
                return ResourceManager.GetString("A_LatchTableToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_LatchTime_255 {
            get {
                return ResourceManager.GetString("A_LatchTime_255", resourceCulture);
            }
        }

        internal static string A_LatchTimeToolTip_255 {
            get {
                return ResourceManager.GetString("A_LatchTimeToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_LatchUpperTolerance_20 {
            get {
                return ResourceManager.GetString("A_LatchUpperTolerance_20", resourceCulture);
            }
        }
        
        internal static string A_LatchUserColumnHeader_10 {
            get {
                return ResourceManager.GetString("A_LatchUserColumnHeader_10", resourceCulture);
            }
        }
        
        internal static string A_LatchUserSystemMismatchTooltip_255 {
            get {
                return ResourceManager.GetString("A_LatchUserSystemMismatchTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_LatchVEnabled_20 {
            get {
                return ResourceManager.GetString("A_LatchVEnabled_20", resourceCulture);
            }
        }
        
        internal static string A_LatchVInverted_20 {
            get {
                return ResourceManager.GetString("A_LatchVInverted_20", resourceCulture);
            }
        }

        internal static string A_LatchVLowerTolerance_20 {
            get {
                return ResourceManager.GetString("A_LatchVLowerTolerance_20", resourceCulture);
            }
        }
        
        internal static string A_LatchVUpperTolerance_20 {
            get {
                return ResourceManager.GetString("A_LatchVUpperTolerance_20", resourceCulture);
            }
        }
        
        internal static string A_LatchVWeight_20 {
            get {
                return ResourceManager.GetString("A_LatchVWeight_20", resourceCulture);
            }
        }
        
        internal static string A_LatchWarnDesc_255 {
            get {
                return ResourceManager.GetString("A_LatchWarnDesc_255", resourceCulture);
            }
        }
        
        internal static string A_LatchWarningDialogTitle_255 {
            get {
                return ResourceManager.GetString("A_LatchWarningDialogTitle_255", resourceCulture);
            }
        }
        
        internal static string A_LatchWarnTitle_255 {
            get {
                return ResourceManager.GetString("A_LatchWarnTitle_255", resourceCulture);
            }
        }
        
        internal static string A_LatchWeight_20 {
            get {
                return ResourceManager.GetString("A_LatchWeight_20", resourceCulture);
            }
        }
        
        internal static string A_LatitudeEnabled_255 {
            get {
                return ResourceManager.GetString("A_LatitudeEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_LatitudeEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_LatitudeEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_LeftDeltaXEnabled_255 {
            get {
                return ResourceManager.GetString("A_LeftDeltaXEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_LeftDeltaXEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_LeftDeltaXEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_LeftDeltaYEnabled_255 {
            get {
                return ResourceManager.GetString("A_LeftDeltaYEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_LeftDeltaYEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_LeftDeltaYEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_LeftFrontLabel_20 {
            get {
                return ResourceManager.GetString("A_LeftFrontLabel_20", resourceCulture);
            }
        }
        
        internal static string A_LeftRearLabel_20 {
            get {
                return ResourceManager.GetString("A_LeftRearLabel_20", resourceCulture);
            }
        }
        
        internal static string A_LeftSurfaceQuality1Enabled_255 {
            get {
                return ResourceManager.GetString("A_LeftSurfaceQuality1Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_LeftSurfaceQuality2Enabled_255 {
            get {
                return ResourceManager.GetString("A_LeftSurfaceQuality2Enabled_255", resourceCulture);
            }
        }
        
        internal static string A_LeftSurfaceQualityEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_LeftSurfaceQualityEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_LengthUnitSettingName_255 {
            get {
                return ResourceManager.GetString("A_LengthUnitSettingName_255", resourceCulture);
            }
        }
        
        internal static string A_LengthUnitsSettingToolTip_255 {
            get {
                return ResourceManager.GetString("A_LengthUnitsSettingToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_LiveModeLabel_255 {
            get {
                return ResourceManager.GetString("A_LiveModeLabel_255", resourceCulture);
            }
        }
        
        internal static string A_LoadingDevice_255 {
            get {
                return ResourceManager.GetString("A_LoadingDevice_255", resourceCulture);
            }
        }

        internal static string A_LoadingFirmware_255 {
            get {
                return ResourceManager.GetString("A_LoadingFirmware_255", resourceCulture);
            }
        }
        
        internal static string A_LoadingProfile_255 {
            get {
                return ResourceManager.GetString("A_LoadingProfile_255", resourceCulture);
            }
        }

        internal static string A_LocalHeader_20 {
            get {
                return ResourceManager.GetString("A_LocalHeader_20", resourceCulture);
            }
        }

        internal static string A_LocalizationHeader_255 {
            get {
                return ResourceManager.GetString("A_LocalizationHeader_255", resourceCulture);
            }
        }

        internal static string A_LockHeader_255 {
            get {
                return ResourceManager.GetString("A_LockHeader_255", resourceCulture);
            }
        }
        
        internal static string A_LoggingHeader_255 {
            get {
                return ResourceManager.GetString("A_LoggingHeader_255", resourceCulture);
            }
        }
        
        internal static string A_LogMeasurementBtn_20 {
            get {
                return ResourceManager.GetString("A_LogMeasurementBtn_20", resourceCulture);
            }
        }
        
        internal static string A_LogSensorBtn_20 {
            get {
                return ResourceManager.GetString("A_LogSensorBtn_20", resourceCulture);
            }
        }

        internal static string A_LogToSDSettingName_255 {
            get {
                return ResourceManager.GetString("A_LogToSDSettingName_255", resourceCulture);
            }
        }
        
        internal static string A_LogToSDTooltip_255 {
            get {
                return ResourceManager.GetString("A_LogToSDTooltip_255", resourceCulture);
            }
        }

        internal static string A_Long_255 {
            get {
                return ResourceManager.GetString("A_Long_255", resourceCulture);
            }
        }
        
        internal static string A_LongitudeEnabled_255 {
            get {
                return ResourceManager.GetString("A_LongitudeEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_LongitudeEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_LongitudeEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_LowerClosedImageDesc_255 {
            get {
                return ResourceManager.GetString("A_LowerClosedImageDesc_255", resourceCulture);
            }
        }
        
        internal static string A_LowerClosedImageTitle_255 {
            get {
                return ResourceManager.GetString("A_LowerClosedImageTitle_255", resourceCulture);
            }
        }

        internal static string A_LowerTolerance_255 {
            get {
                return ResourceManager.GetString("A_LowerTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_LowerWarning_255 {
            get {
                return ResourceManager.GetString("A_LowerWarning_255", resourceCulture);
            }
        }
        
        internal static string A_LowestClosed_255 {
            get {
                return ResourceManager.GetString("A_LowestClosed_255", resourceCulture);
            }
        }

        internal static string A_LowestForceHeader_255 {
            get {
                return ResourceManager.GetString("A_LowestForceHeader_255", resourceCulture);
            }
        }
        
        internal static string A_LowLabel_20 {
            get {
                return ResourceManager.GetString("A_LowLabel_20", resourceCulture);
            }
        }

        internal static string A_LowPointHeader_30 {
            get {
                return ResourceManager.GetString("A_LowPointHeader_30", resourceCulture);
            }
        }
        
        internal static string A_LowTransmitFreqLabelText_255 {
            get {
                return ResourceManager.GetString("A_LowTransmitFreqLabelText_255", resourceCulture);
            }
        }
        
        internal static string A_LowTransmitFrequency_255 {
            get {
                return ResourceManager.GetString("A_LowTransmitFrequency_255", resourceCulture);
            }
        }

        internal static string A_LowTransmitFrequencyToolTip_255 {
            get {
                return ResourceManager.GetString("A_LowTransmitFrequencyToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_M2PerS_20 {
            get {
                return ResourceManager.GetString("A_M2PerS_20", resourceCulture);
            }
        }
        
        internal static string A_MagFieldXEnabled_255 {
            get {
                return ResourceManager.GetString("A_MagFieldXEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldXEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldXEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldXOffset_30 {
            get {
                return ResourceManager.GetString("A_MagFieldXOffset_30", resourceCulture);
            }
        }
        
        internal static string A_MagFieldXOffsetToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldXOffsetToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldXScale_30 {
            get {
                return ResourceManager.GetString("A_MagFieldXScale_30", resourceCulture);
            }
        }
        
        internal static string A_MagFieldXScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldXScaleToolTip_255", resourceCulture);
            }
        }

        internal static string A_MagFieldYEnabled_255 {
            get {
                return ResourceManager.GetString("A_MagFieldYEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldYEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldYEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldYOffset_30 {
            get {
                return ResourceManager.GetString("A_MagFieldYOffset_30", resourceCulture);
            }
        }
        
        internal static string A_MagFieldYOffsetToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldYOffsetToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldYScale_30 {
            get {
                return ResourceManager.GetString("A_MagFieldYScale_30", resourceCulture);
            }
        }
        
        internal static string A_MagFieldYScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldYScaleToolTip_255", resourceCulture);
            }
        }

        internal static string A_MagFieldZEnabled_255 {
            get {
                return ResourceManager.GetString("A_MagFieldZEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldZEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldZEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldZOffset_30 {
            get {
                return ResourceManager.GetString("A_MagFieldZOffset_30", resourceCulture);
            }
        }
        
        internal static string A_MagFieldZOffsetToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldZOffsetToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MagFieldZScale_30 {
            get {
                return ResourceManager.GetString("A_MagFieldZScale_30", resourceCulture);
            }
        }
        
        internal static string A_MagFieldZScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_MagFieldZScaleToolTip_255", resourceCulture);
            }
        }

        internal static string A_Management_255 {
            get {
                return ResourceManager.GetString("A_Management_255", resourceCulture);
            }
        }
        
        internal static string A_Manual_Not_Found_255 {
            get {
                return ResourceManager.GetString("A_Manual_Not_Found_255", resourceCulture);
            }
        }
        
        internal static string A_Manual_Not_Start_255 {
            get {
                return ResourceManager.GetString("A_Manual_Not_Start_255", resourceCulture);
            }
        }

        internal static string A_ManualModeOff_20 {
            get {
                return ResourceManager.GetString("A_ManualModeOff_20", resourceCulture);
            }
        }
        
        internal static string A_ManualRecordBuffer_255 {
            get {
                return ResourceManager.GetString("A_ManualRecordBuffer_255", resourceCulture);
            }
        }
        
        internal static string A_ManualRecordBufferToolTip_255 {
            get {
                return ResourceManager.GetString("A_ManualRecordBufferToolTip_255", resourceCulture);
            }
        }

        internal static string A_ManualRecordMode_255 {
            get {
                return ResourceManager.GetString("A_ManualRecordMode_255", resourceCulture);
            }
        }
        
        internal static string A_ManualRecordModeEnabled_255 {
            get {
                return ResourceManager.GetString("A_ManualRecordModeEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_ManualRecordModeEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_ManualRecordModeEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_ManualRecordModeTooltip_255 {
            get {
                return ResourceManager.GetString("A_ManualRecordModeTooltip_255", resourceCulture);
            }
        }

        internal static string A_MatrixValue1_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue1_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue2_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue2_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue3_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue3_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue4_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue4_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue5_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue5_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue6_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue6_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue7_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue7_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue8_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue8_255", resourceCulture);
            }
        }
        
        internal static string A_MatrixValue9_255 {
            get {
                return ResourceManager.GetString("A_MatrixValue9_255", resourceCulture);
            }
        }

        internal static string A_MaxAllowableSpeed_30 {
            get {
                return ResourceManager.GetString("A_MaxAllowableSpeed_30", resourceCulture);
            }
        }
        
        internal static string A_MaxElectricityValue_255 {
            get {
                return ResourceManager.GetString("A_MaxElectricityValue_255", resourceCulture);
            }
        }
        
        internal static string A_MaxElectricityValueXToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaxElectricityValueXToolTip_255", resourceCulture);
            }
        }

        internal static string A_MaxForceWeight_255 {
            get {
                return ResourceManager.GetString("A_MaxForceWeight_255", resourceCulture);
            }
        }
        
        internal static string A_MaxForceWeightXToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaxForceWeightXToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MaxHZ_20 {
            get {
                return ResourceManager.GetString("A_MaxHZ_20", resourceCulture);
            }
        }
        
        internal static string A_MaximizeToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaximizeToolTip_255", resourceCulture);
            }
        }

        internal static string A_MaximumEnergyLimit_255 {
            get {
                return ResourceManager.GetString("A_MaximumEnergyLimit_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumEnergyLimitEnabled_255 {
            get {
                return ResourceManager.GetString("A_MaximumEnergyLimitEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumEnergyLimitEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaximumEnergyLimitEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumEnergyLimitToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaximumEnergyLimitToolTip_255", resourceCulture);
            }
        }

        internal static string A_MaximumNoOfSamples_255 {
            get {
                return ResourceManager.GetString("A_MaximumNoOfSamples_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumNoOfSamplesToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaximumNoOfSamplesToolTip_255", resourceCulture);
            }
        }

        internal static string A_MaximumReleaseAngleEnabled_255 {
            get {
                return ResourceManager.GetString("A_MaximumReleaseAngleEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumReleaseAngleEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaximumReleaseAngleEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_MaximumSpeedLimit_255 {
            get {
                return ResourceManager.GetString("A_MaximumSpeedLimit_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumSpeedLimitEnabled_255 {
            get {
                return ResourceManager.GetString("A_MaximumSpeedLimitEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumSpeedLimitEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaximumSpeedLimitEnabledToolTip_255", resourceCulture);
            }
        }
        
        internal static string A_MaximumSpeedLimitToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaximumSpeedLimitToolTip_255", resourceCulture);
            }
        }

        internal static string A_MaxLowerTolerance_255 {
            get {
                return ResourceManager.GetString("A_MaxLowerTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_MaxLowerToleranceTooltip_255 {
            get {
                return ResourceManager.GetString("A_MaxLowerToleranceTooltip_255", resourceCulture);
            }
        }

        internal static string A_MaxReleaseAngle_255 {
            get {
                return ResourceManager.GetString("A_MaxReleaseAngle_255", resourceCulture);
            }
        }
        
        internal static string A_MaxReleaseAngleToolTip_255 {
            get {
                return ResourceManager.GetString("A_MaxReleaseAngleToolTip_255", resourceCulture);
            }
        }

        internal static string A_MaxSamples_255 {
            get {
                return ResourceManager.GetString("A_MaxSamples_255", resourceCulture);
            }
        }

        internal static string A_MaxUpperTolerance_255 {
            get {
                return ResourceManager.GetString("A_MaxUpperTolerance_255", resourceCulture);
            }
        }
        
        internal static string A_MaxUpperToleranceTooltip_255 {
            get {
                return ResourceManager.GetString("A_MaxUpperToleranceTooltip_255", resourceCulture);
            }
        }
        
        internal static string A_mbar_20 {
            get {
                return ResourceManager.GetString("A_mbar_20", resourceCulture);
            }
        }
        
        internal static string A_MeasureHeader_255 {
            get {
                return ResourceManager.GetString("A_MeasureHeader_255", resourceCulture);
            }
        }
        
        internal static string A_MeasurementAngle_255 {
            get {
                return ResourceManager.GetString("A_MeasurementAngle_255", resourceCulture);
            }
        }
        
        internal static string A_MeasurementAngleEnabled_255 {
            get {
                return ResourceManager.GetString("A_MeasurementAngleEnabled_255", resourceCulture);
            }
        }
        
        internal static string A_MeasurementAngleTooltip_255 {
            get {
                return ResourceManager.GetString("A_MeasurementAngleTooltip_255", resourceCulture);
            }
        }

        internal static string A_MediumLabel_20 {
            get {
                return ResourceManager.GetString("A_MediumLabel_20", resourceCulture);
            }
        }
        
        internal static string A_MessageMode_255 {
            get {
                return ResourceManager.GetString("A_MessageMode_255", resourceCulture);
            }
        }
        
        internal static string A_MessageModeAllMessagesLabel_255 {
            get {
                return ResourceManager.GetString("A_MessageModeAllMessagesLabel_255", resourceCulture);
            }
        }
        
        internal static string A_MessageModeFinalMessageLabel_255 {
            get {
                return ResourceManager.GetString("A_MessageModeFinalMessageLabel_255", resourceCulture);
            }
        }
        
        internal static string A_MessageModeGapMessagesLabel_255 {
            get {
                return ResourceManager.GetString("A_MessageModeGapMessagesLabel_255", resourceCulture);
            }
        }
        
        internal static string A_MessageModeToolTip_255 {
            get {
                return ResourceManager.GetString("A_MessageModeToolTip_255", resourceCulture);
            }
        }

        internal static string A_MessagesHeader_20 {
            get {
                return ResourceManager.GetString("A_MessagesHeader_20", resourceCulture);
            }
        }
        
        internal static string A_MeterDisplacement_20 {
            get {
                return ResourceManager.GetString("A_MeterDisplacement_20", resourceCulture);
            }
        }

        internal static string A_MetersPerSecondCubedSymbol_20 {
            get {
                return ResourceManager.GetString("A_MetersPerSecondCubedSymbol_20", resourceCulture);
            }
        }
        
        internal static string A_MicrostrainOffset_255 {
            get {
                return ResourceManager.GetString("A_MicrostrainOffset_255", resourceCulture);
            }
        }
        
        internal static string A_MilliG_20 {
            get {
                return ResourceManager.GetString("A_MilliG_20", resourceCulture);
            }
        }
        
        internal static string A_MilliMeterDisplacement_20 {
            get {
                return ResourceManager.GetString("A_MilliMeterDisplacement_20", resourceCulture);
            }
        }
    }
}
