namespace MyPod.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class strings {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MyPod.Properties.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string A_0P1HZ_20 {
            get {
                return ResourceManager.GetString("A_0P1HZ_20", resourceCulture);
            }
        }

        internal static string A_0P5HZ_20 {
            get {
                return ResourceManager.GetString("A_0P5HZ_20", resourceCulture);
            }
        }

        internal static string A_1000HTZ_20 {
            get {
                return ResourceManager.GetString("A_1000HTZ_20", resourceCulture);
            }
        }

        internal static string A_100GAccelScale_30 {
            get {
                return ResourceManager.GetString("A_100GAccelScale_30", resourceCulture);
            }
        }

        internal static string A_100GAccelScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_100GAccelScaleToolTip_255", resourceCulture);
            }
        }

        internal static string A_100GXAccelOffset_30 {
            get {
                return ResourceManager.GetString("A_100GXAccelOffset_30", resourceCulture);
            }
        }

        internal static string A_100GXAccelOffsetTooltip_255 {
            get {
                return ResourceManager.GetString("A_100GXAccelOffsetTooltip_255", resourceCulture);
            }
        }

        internal static string A_100GXAccelScale_30 {
            get {
                return ResourceManager.GetString("A_100GXAccelScale_30", resourceCulture);
            }
        }

        internal static string A_100GXAccelScaleTooltip_255 {
            get {
                return ResourceManager.GetString("A_100GXAccelScaleTooltip_255", resourceCulture);
            }
        }

        internal static string A_100GYAccelOffset_30 {
            get {
                return ResourceManager.GetString("A_100GYAccelOffset_30", resourceCulture);
            }
        }

        internal static string A_100GYAccelOffsetTooltip_255 {
            get {
                return ResourceManager.GetString("A_100GYAccelOffsetTooltip_255", resourceCulture);
            }
        }

        internal static string A_100GYAccelScale_30 {
            get {
                return ResourceManager.GetString("A_100GYAccelScale_30", resourceCulture);
            }
        }

        internal static string A_100GYAccelScaleTooltip_255 {
            get {
                return ResourceManager.GetString("A_100GYAccelScaleTooltip_255", resourceCulture);
            }
        }

        internal static string A_100GZAccelOffset_30 {
            get {
                return ResourceManager.GetString("A_100GZAccelOffset_30", resourceCulture);
            }
        }

        internal static string A_100GZAccelOffsetTooltip_255 {
            get {
                return ResourceManager.GetString("A_100GZAccelOffsetTooltip_255", resourceCulture);
            }
        }

        internal static string A_100GZAccelScale_30 {
            get {
                return ResourceManager.GetString("A_100GZAccelScale_30", resourceCulture);
            }
        }

        internal static string A_100GZAccelScaleTooltip_255 {
            get {
                return ResourceManager.GetString("A_100GZAccelScaleTooltip_255", resourceCulture);
            }
        }

        internal static string A_100HTZ_20 {
            get {
                return ResourceManager.GetString("A_100HTZ_20", resourceCulture);
            }
        }

        internal static string A_10HZ_20 {
            get {
                return ResourceManager.GetString("A_10HZ_20", resourceCulture);
            }
        }

        internal static string A_10V_20 {
            get {
                return ResourceManager.GetString("A_10V_20", resourceCulture);
            }
        }

        internal static string A_125GyroRange_20 {
            get {
                return ResourceManager.GetString("A_125GyroRange_20", resourceCulture);
            }
        }

        internal static string A_125HTZ_20 {
            get {
                return ResourceManager.GetString("A_125HTZ_20", resourceCulture);
            }
        }

        internal static string A_16000HTZ_20 {
            get {
                return ResourceManager.GetString("A_16000HTZ_20", resourceCulture);
            }
        }

        internal static string A_16000HZ_20 {
            get {
                return ResourceManager.GetString("A_16000HZ_20", resourceCulture);
            }
        }

        internal static string A_1600HTZ_20 {
            get {
                return ResourceManager.GetString("A_1600HTZ_20", resourceCulture);
            }
        }

        internal static string A_16GAccelRange_20 {
            get {
                return ResourceManager.GetString("A_16GAccelRange_20", resourceCulture);
            }
        }

        internal static string A_1HZ_20 {
            get {
                return ResourceManager.GetString("A_1HZ_20", resourceCulture);
            }
        }

        internal static string A_2000HTZ_20 {
            get {
                return ResourceManager.GetString("A_2000HTZ_20", resourceCulture);
            }
        }

        internal static string A_200HTZ_20 {
            get {
                return ResourceManager.GetString("A_200HTZ_20", resourceCulture);
            }
        }

        internal static string A_20HZ_20 {
            get {
                return ResourceManager.GetString("A_20HZ_20", resourceCulture);
            }
        }

        internal static string A_20V_20 {
            get {
                return ResourceManager.GetString("A_20V_20", resourceCulture);
            }
        }

        internal static string A_250GyroRange_20 {
            get {
                return ResourceManager.GetString("A_250GyroRange_20", resourceCulture);
            }
        }

        internal static string A_250HTZ_20 {
            get {
                return ResourceManager.GetString("A_250HTZ_20", resourceCulture);
            }
        }

        internal static string A_25HTZ_20 {
            get {
                return ResourceManager.GetString("A_25HTZ_20", resourceCulture);
            }
        }

        internal static string A_2GAccelRange_20 {
            get {
                return ResourceManager.GetString("A_2GAccelRange_20", resourceCulture);
            }
        }

        internal static string A_300HTZ_20 {
            get {
                return ResourceManager.GetString("A_300HTZ_20", resourceCulture);
            }
        }

        internal static string A_30V_20 {
            get {
                return ResourceManager.GetString("A_30V_20", resourceCulture);
            }
        }

        internal static string A_4000HTZ_20 {
            get {
                return ResourceManager.GetString("A_4000HTZ_20", resourceCulture);
            }
        }

        internal static string A_400HTZ_20 {
            get {
                return ResourceManager.GetString("A_400HTZ_20", resourceCulture);
            }
        }

        internal static string A_4GAccelRange_20 {
            get {
                return ResourceManager.GetString("A_4GAccelRange_20", resourceCulture);
            }
        }

        internal static string A_500GyroRange_20 {
            get {
                return ResourceManager.GetString("A_500GyroRange_20", resourceCulture);
            }
        }

        internal static string A_500HTZ_20 {
            get {
                return ResourceManager.GetString("A_500HTZ_20", resourceCulture);
            }
        }

        internal static string A_50HTZ_20 {
            get {
                return ResourceManager.GetString("A_50HTZ_20", resourceCulture);
            }
        }

        internal static string A_5HZ_20 {
            get {
                return ResourceManager.GetString("A_5HZ_20", resourceCulture);
            }
        }

        internal static string A_5V_20 {
            get {
                return ResourceManager.GetString("A_5V_20", resourceCulture);
            }
        }

        internal static string A_8000HTZ_20 {
            get {
                return ResourceManager.GetString("A_8000HTZ_20", resourceCulture);
            }
        }

        internal static string A_800HTZ_20 {
            get {
                return ResourceManager.GetString("A_800HTZ_20", resourceCulture);
            }
        }

        internal static string A_8GAccelRange_20 {
            get {
                return ResourceManager.GetString("A_8GAccelRange_20", resourceCulture);
            }
        }

        internal static string A_AboutTab_255 {
            get {
                return ResourceManager.GetString("A_AboutTab_255", resourceCulture);
            }
        }

        internal static string A_AccelerationRange_255 {
            get {
                return ResourceManager.GetString("A_AccelerationRange_255", resourceCulture);
            }
        }

        internal static string A_AccelerationRangeToolTip_255 {
            get {
                return ResourceManager.GetString("A_AccelerationRangeToolTip_255", resourceCulture);
            }
        }

        internal static string A_AccelerationUnitsSettingName_255 {
            get {
                return ResourceManager.GetString("A_AccelerationUnitsSettingName_255", resourceCulture);
            }
        }

        internal static string A_AccelerationUnitsSettingTooltip_255 {
            get {
                return ResourceManager.GetString("A_AccelerationUnitsSettingTooltip_255", resourceCulture);
            }
        }

        internal static string A_AccessPoint_20 {
            get {
                return ResourceManager.GetString("A_AccessPoint_20", resourceCulture);
            }
        }

        internal static string A_ActivateBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_ActivateBtnToolTip_255", resourceCulture);
            }
        }

        internal static string A_ActivateButtonText_255 {
            get {
                return ResourceManager.GetString("A_ActivateButtonText_255", resourceCulture);
            }
        }

        internal static string A_ActivateProfileToolTip_255 {
            get {
                return ResourceManager.GetString("A_ActivateProfileToolTip_255", resourceCulture);
            }
        }

        internal static string A_ActiveChannelsHeader_255 {
            get {
                return ResourceManager.GetString("A_ActiveChannelsHeader_255", resourceCulture);
            }
        }

        internal static string A_ActiveDoorsHeader_255 {
            get {
                return ResourceManager.GetString("A_ActiveDoorsHeader_255", resourceCulture);
            }
        }

        internal static string A_ActiveProfile_255 {
            get {
                return ResourceManager.GetString("A_ActiveProfile_255", resourceCulture);
            }
        }

        internal static string A_Adaptive_20 {
            get {
                return ResourceManager.GetString("A_Adaptive_20", resourceCulture);
            }
        }

        internal static string A_AdcCalibrationFactorToolTip_255 {
            get {
                return ResourceManager.GetString("A_AdcCalibrationFactorToolTip_255", resourceCulture);
            }
        }

        internal static string A_AdcOffsetX_255 {
            get {
                return ResourceManager.GetString("A_AdcOffsetX_255", resourceCulture);
            }
        }

        internal static string A_AdcOffsetY_255 {
            get {
                return ResourceManager.GetString("A_AdcOffsetY_255", resourceCulture);
            }
        }

        internal static string A_AdcOffsetZ_255 {
            get {
                return ResourceManager.GetString("A_AdcOffsetZ_255", resourceCulture);
            }
        }

        internal static string A_AdcScaleX_255 {
            get {
                return ResourceManager.GetString("A_AdcScaleX_255", resourceCulture);
            }
        }

        internal static string A_AdcScaleY_255 {
            get {
                return ResourceManager.GetString("A_AdcScaleY_255", resourceCulture);
            }
        }

        internal static string A_AdcScaleZ_255 {
            get {
                return ResourceManager.GetString("A_AdcScaleZ_255", resourceCulture);
            }
        }

        internal static string A_AddCom_12 {
            get {
                return ResourceManager.GetString("A_AddCom_12", resourceCulture);
            }
        }

        internal static string A_Admin_20 {
            get {
                return ResourceManager.GetString("A_Admin_20", resourceCulture);
            }
        }

        internal static string A_AdminToolTip_255 {
            get {
                return ResourceManager.GetString("A_AdminToolTip_255", resourceCulture);
            }
        }

        internal static string A_Advanced_30 {
            get {
                return ResourceManager.GetString("A_Advanced_30", resourceCulture);
            }
        }

        internal static string A_AdvancedBtn_20 {
            get {
                return ResourceManager.GetString("A_AdvancedBtn_20", resourceCulture);
            }
        }

        internal static string A_AdvancedBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_AdvancedBtnToolTip_255", resourceCulture);
            }
        }

        internal static string A_AdvancedSettingsHeader_255 {
            get {
                return ResourceManager.GetString("A_AdvancedSettingsHeader_255", resourceCulture);
            }
        }

        internal static string A_All_30 {
            get {
                return ResourceManager.GetString("A_All_30", resourceCulture);
            }
        }

        internal static string A_AllLatchesMatch_255 {
            get {
                return ResourceManager.GetString("A_AllLatchesMatch_255", resourceCulture);
            }
        }

        internal static string A_AllowedModes_255 {
            get {
                return ResourceManager.GetString("A_AllowedModes_255", resourceCulture);
            }
        }

        internal static string A_AllowedModesToolTip_255 {
            get {
                return ResourceManager.GetString("A_AllowedModesToolTip_255", resourceCulture);
            }
        }

        internal static string A_AmbientEnabled_255 {
            get {
                return ResourceManager.GetString("A_AmbientEnabled_255", resourceCulture);
            }
        }

        internal static string A_AmbientTemperatureEnabled_255 {
            get {
                return ResourceManager.GetString("A_AmbientTemperatureEnabled_255", resourceCulture);
            }
        }

        internal static string A_AmbientTemperatureEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_AmbientTemperatureEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_AmbientTemperatureOffset_30 {
            get {
                return ResourceManager.GetString("A_AmbientTemperatureOffset_30", resourceCulture);
            }
        }

        internal static string A_AmbientTemperatureOffsetToolTip_255 {
            get {
                return ResourceManager.GetString("A_AmbientTemperatureOffsetToolTip_255", resourceCulture);
            }
        }

        internal static string A_AmbientTemperatureScale_30 {
            get {
                return ResourceManager.GetString("A_AmbientTemperatureScale_30", resourceCulture);
            }
        }

        internal static string A_AmbientTemperatureScaleToolTip_255 {
            get {
                return ResourceManager.GetString("A_AmbientTemperatureScaleToolTip_255", resourceCulture);
            }
        }

        internal static string A_AngleForSpeed_20 {
            get {
                return ResourceManager.GetString("A_AngleForSpeed_20", resourceCulture);
            }
        }

        internal static string A_AngleForSpeedToolTip_255 {
            get {
                return ResourceManager.GetString("A_AngleForSpeedToolTip_255", resourceCulture);
            }
        }

        internal static string A_AngleUnitsSettingName_255 {
            get {
                return ResourceManager.GetString("A_AngleUnitsSettingName_255", resourceCulture);
            }
        }

        internal static string A_AngleUnitsTooltip_255 {
            get {
                return ResourceManager.GetString("A_AngleUnitsTooltip_255", resourceCulture);
            }
        }

        internal static string A_ApplyingProfile_255 {
            get {
                return ResourceManager.GetString("A_ApplyingProfile_255", resourceCulture);
            }
        }

        internal static string A_ApplyProfile_25 {
            get {
                return ResourceManager.GetString("A_ApplyProfile_25", resourceCulture);
            }
        }

        internal static string A_ApplyResultsButton_255 {
            get {
                return ResourceManager.GetString("A_ApplyResultsButton_255", resourceCulture);
            }
        }

        internal static string A_ApplySettingsToDevice_20 {
            get {
                return ResourceManager.GetString("A_ApplySettingsToDevice_20", resourceCulture);
            }
        }

        internal static string A_AreaLowerTolerance_255 {
            get {
                return ResourceManager.GetString("A_AreaLowerTolerance_255", resourceCulture);
            }
        }

        internal static string A_AreaLowerToleranceTooltip_255 {
            get {
                return ResourceManager.GetString("A_AreaLowerToleranceTooltip_255", resourceCulture);
            }
        }

        internal static string A_AreaUpperTolerance_255 {
            get {
                return ResourceManager.GetString("A_AreaUpperTolerance_255", resourceCulture);
            }
        }

        internal static string A_AreaUpperToleranceTooltip_255 {
            get {
                return ResourceManager.GetString("A_AreaUpperToleranceTooltip_255", resourceCulture);
            }
        }

        internal static string A_AutoLabel_20 {
            get {
                return ResourceManager.GetString("A_AutoLabel_20", resourceCulture);
            }
        }

        internal static string A_AutoLatchDetection_255 {
            get {
                return ResourceManager.GetString("A_AutoLatchDetection_255", resourceCulture);
            }
        }

        internal static string A_AutoLatchDetectionToolTip_255 {
            get {
                return ResourceManager.GetString("A_AutoLatchDetectionToolTip_255", resourceCulture);
            }
        }

        internal static string A_AutoLatchHeader_255 {
            get {
                return ResourceManager.GetString("A_AutoLatchHeader_255", resourceCulture);
            }
        }

        internal static string A_AutoLog_20 {
            get {
                return ResourceManager.GetString("A_AutoLog_20", resourceCulture);
            }
        }

        internal static string A_AvailableChannelsHeader_255 {
            get {
                return ResourceManager.GetString("A_AvailableChannelsHeader_255", resourceCulture);
            }
        }

        internal static string A_AverageClosingSpeedHeader_255 {
            get {
                return ResourceManager.GetString("A_AverageClosingSpeedHeader_255", resourceCulture);
            }
        }

        internal static string A_AverageDoorAngleHeader_255 {
            get {
                return ResourceManager.GetString("A_AverageDoorAngleHeader_255", resourceCulture);
            }
        }

        internal static string A_AverageEnergy_20 {
            get {
                return ResourceManager.GetString("A_AverageEnergy_20", resourceCulture);
            }
        }

        internal static string A_AverageFrictionHeader_255 {
            get {
                return ResourceManager.GetString("A_AverageFrictionHeader_255", resourceCulture);
            }
        }

        internal static string A_AverageHingeTipXHeader_255 {
            get {
                return ResourceManager.GetString("A_AverageHingeTipXHeader_255", resourceCulture);
            }
        }

        internal static string A_AverageHingeTipYHeader_255 {
            get {
                return ResourceManager.GetString("A_AverageHingeTipYHeader_255", resourceCulture);
            }
        }

        internal static string A_AverageSpeed_30 {
            get {
                return ResourceManager.GetString("A_AverageSpeed_30", resourceCulture);
            }
        }

        internal static string A_AverageSpeedHeader_20 {
            get {
                return ResourceManager.GetString("A_AverageSpeedHeader_20", resourceCulture);
            }
        }

        internal static string A_AverageValue_255 {
            get {
                return ResourceManager.GetString("A_AverageValue_255", resourceCulture);
            }
        }

        internal static string A_AverageWindowShakeHeader_255 {
            get {
                return ResourceManager.GetString("A_AverageWindowShakeHeader_255", resourceCulture);
            }
        }

        internal static string A_AveragingMethod_20 {
            get {
                return ResourceManager.GetString("A_AveragingMethod_20", resourceCulture);
            }
        }

        internal static string A_AveragingMethodTooltip_255 {
            get {
                return ResourceManager.GetString("A_AveragingMethodTooltip_255", resourceCulture);
            }
        }

        internal static string A_AvgForceHeader_255 {
            get {
                return ResourceManager.GetString("A_AvgForceHeader_255", resourceCulture);
            }
        }

        internal static string A_AvgMaxPressureTitle_255 {
            get {
                return ResourceManager.GetString("A_AvgMaxPressureTitle_255", resourceCulture);
            }
        }

        internal static string A_AvgMinPressureTitle_255 {
            get {
                return ResourceManager.GetString("A_AvgMinPressureTitle_255", resourceCulture);
            }
        }

        internal static string A_AvgPressureCurveAreaTitle_255 {
            get {
                return ResourceManager.GetString("A_AvgPressureCurveAreaTitle_255", resourceCulture);
            }
        }

        internal static string A_AWaveEnabled_255 {
            get {
                return ResourceManager.GetString("A_AWaveEnabled_255", resourceCulture);
            }
        }

        internal static string A_AWaveEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_AWaveEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_AWaveInverted_255 {
            get {
                return ResourceManager.GetString("A_AWaveInverted_255", resourceCulture);
            }
        }

        internal static string A_AWaveInvertedToolTip_255 {
            get {
                return ResourceManager.GetString("A_AWaveInvertedToolTip_255", resourceCulture);
            }
        }

        internal static string A_AWaveLower_255 {
            get {
                return ResourceManager.GetString("A_AWaveLower_255", resourceCulture);
            }
        }

        internal static string A_AWaveLowerToolTip_255 {
            get {
                return ResourceManager.GetString("A_AWaveLowerToolTip_255", resourceCulture);
            }
        }

        internal static string A_AWaveUpper_255 {
            get {
                return ResourceManager.GetString("A_AWaveUpper_255", resourceCulture);
            }
        }

        internal static string A_AWaveUpperToolTip_255 {
            get {
                return ResourceManager.GetString("A_AWaveUpperToolTip_255", resourceCulture);
            }
        }

        internal static string A_AWaveWeight_255 {
            get {
                return ResourceManager.GetString("A_AWaveWeight_255", resourceCulture);
            }
        }

        internal static string A_AWaveWeightToolTIp_255 {
            get {
                return ResourceManager.GetString("A_AWaveWeightToolTIp_255", resourceCulture);
            }
        }

        internal static string A_B0Label_10 {
            get {
                return ResourceManager.GetString("A_B0Label_10", resourceCulture);
            }
        }

        internal static string A_Battery1Level_30 {
            get {
                return ResourceManager.GetString("A_Battery1Level_30", resourceCulture);
            }
        }

        internal static string A_Battery2Level_30 {
            get {
                return ResourceManager.GetString("A_Battery2Level_30", resourceCulture);
            }
        }

        internal static string A_BatteryLevel_30 {
            get {
                return ResourceManager.GetString("A_BatteryLevel_30", resourceCulture);
            }
        }

        internal static string A_BaudRateLabel_255 {
            get {
                return ResourceManager.GetString("A_BaudRateLabel_255", resourceCulture);
            }
        }

        internal static string A_BeginManualRecording_255 {
            get {
                return ResourceManager.GetString("A_BeginManualRecording_255", resourceCulture);
            }
        }

        internal static string A_Bitrate100Kbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate100Kbps_20", resourceCulture);
            }
        }

        internal static string A_Bitrate125Kbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate125Kbps_20", resourceCulture);
            }
        }

        internal static string A_Bitrate1Mbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate1Mbps_20", resourceCulture);
            }
        }

        internal static string A_Bitrate250Kbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate250Kbps_20", resourceCulture);
            }
        }

        internal static string A_Bitrate25Kbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate25Kbps_20", resourceCulture);
            }
        }

        internal static string A_Bitrate500Kbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate500Kbps_20", resourceCulture);
            }
        }

        internal static string A_Bitrate50Kbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate50Kbps_20", resourceCulture);
            }
        }

        internal static string A_Bitrate800Kbps_20 {
            get {
                return ResourceManager.GetString("A_Bitrate800Kbps_20", resourceCulture);
            }
        }

        internal static string A_BluetoothEnabled_255 {
            get {
                return ResourceManager.GetString("A_BluetoothEnabled_255", resourceCulture);
            }
        }

        internal static string A_BluetoothEnabledToolTip_255 {
            get {
                return ResourceManager.GetString("A_BluetoothEnabledToolTip_255", resourceCulture);
            }
        }

        internal static string A_BlueToothLabel_20 {
            get {
                return ResourceManager.GetString("A_BlueToothLabel_20", resourceCulture);
            }
        }

        internal static string A_BluetoothReset_20 {
            get {
                return ResourceManager.GetString("A_BluetoothReset_20", resourceCulture);
            }
        }

        internal static string A_BluetoothResetBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_BluetoothResetBtnToolTip_255", resourceCulture);
            }
        }

        internal static string A_Bool_255 {
            get {
                return ResourceManager.GetString("A_Bool_255", resourceCulture);
            }
        }

        internal static string A_BothTriggerMoment_20 {
            get {
                return ResourceManager.GetString("A_BothTriggerMoment_20", resourceCulture);
            }
        }

        internal static string A_BufferSize_50 {
            get {
                return ResourceManager.GetString("A_BufferSize_50", resourceCulture);
            }
        }

        internal static string A_Byte_255 {
            get {
                return ResourceManager.GetString("A_Byte_255", resourceCulture);
            }
        }

        internal static string A_CalibrateBtn_20 {
            get {
                return ResourceManager.GetString("A_CalibrateBtn_20", resourceCulture);
            }
        }

        internal static string A_CalibrateBtnToolTip_255 {
            get {
                return ResourceManager.GetString("A_CalibrateBtnToolTip_255", resourceCulture);
            }
        }

        internal static string A_CalibrationDate_255 {
            get {
                return ResourceManager.GetString("A_CalibrationDate_255", resourceCulture);
            }
        }

        internal static string A_CalibrationDateToolTip_255 {
            get {
                return ResourceManager.GetString("A_CalibrationDateToolTip_255", resourceCulture);
            }
        }

        internal static string A_CalibrationPeriod_255 {
            get {
                return ResourceManager.GetString("A_CalibrationPeriod_255", resourceCulture);
            }
        }

        internal static string A_CalibrationRunType_30 {
            get {
                return ResourceManager.GetString("A_CalibrationRunType_30", resourceCulture);
            }
        }

        internal static string A_CalibrationRunTypeToolTip_255 {
            get {
                return ResourceManager.GetString("A_CalibrationRunTypeToolTip_255", resourceCulture);
            }
        }

        internal static string A_CameraName01_255 {
            get {
                return ResourceManager.GetString("A_CameraName01_255", resourceCulture);
            }
        }

        internal static string A_CameraName02_255 {
            get {
                return ResourceManager.GetString("A_CameraName02_255", resourceCulture);
            }
        }

        internal static string A_CameraName03_255 {
            get {
                return ResourceManager.GetString("A_CameraName03_255", resourceCulture);
            }
        }

        internal static string A_CameraName04_255 {
            get {
                return ResourceManager.GetString("A_CameraName04_255", resourceCulture);
            }
        }

        internal static string A_CameraNameToolTip_255 {
            get {
                return ResourceManager.GetString("A_CameraNameToolTip_255", resourceCulture);
            }
        }

        internal static string A_CancelLabel_20 {
            get {
                return ResourceManager.GetString("A_CancelLabel_20", resourceCulture);
            }
        }

        internal static string A_CanChannel10BitLength_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10BitLength_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10BitStart_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10BitStart_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10DataLengthCode_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10DataLengthCode_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10Enabled_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10Enabled_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10Id_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10Id_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10IsLittleEndian_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10IsLittleEndian_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10Maximum_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10Maximum_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10Minimum_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10Minimum_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10Offset_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10Offset_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10Scale_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10Scale_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10SignalName_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10SignalName_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10Units_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10Units_255", resourceCulture);
            }
        }

        internal static string A_CanChannel10ValueType_255 {
            get {
                return ResourceManager.GetString("A_CanChannel10ValueType_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1BitLength_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1BitLength_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1BitStart_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1BitStart_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1DataLengthCode_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1DataLengthCode_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1Enabled_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1Enabled_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1Id_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1Id_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1IsLittleEndian_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1IsLittleEndian_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1Maximum_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1Maximum_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1Minimum_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1Minimum_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1Offset_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1Offset_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1Scale_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1Scale_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1SignalName_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1SignalName_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1Units_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1Units_255", resourceCulture);
            }
        }

        internal static string A_CanChannel1ValueType_255 {
            get {
                return ResourceManager.GetString("A_CanChannel1ValueType_255", resourceCulture);
            }
        }

        internal static string A_CanChannel2BitLength_255 {
            get {
                return ResourceManager.GetString("A_CanChannel2BitLength_255", resourceCulture);
            }
        }

        internal static string A_CanChannel2BitStart_255 {
            get {
                return ResourceManager.GetString("A_CanChannel2BitStart_255", resourceCulture);
            }
        }

        internal static string A_CanChannel2DataLengthCode_255 {
            get {
                return ResourceManager.GetString("A_CanChannel2DataLengthCode_255", resourceCulture);
            }
        }
    }
}
