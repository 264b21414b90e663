namespace MyPod.Properties {
    internal partial class strings {

		internal static string A_Millivolts_20 {
			get {
				return ResourceManager.GetString("A_Millivolts_20", resourceCulture);
			}
		}
		
		internal static string A_MinElectricityValue_255 {
			get {
				return ResourceManager.GetString("A_MinElectricityValue_255", resourceCulture);
			}
		}
		
		internal static string A_MinElectricityValueXToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinElectricityValueXToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinForceWeight_255 {
			get {
				return ResourceManager.GetString("A_MinForceWeight_255", resourceCulture);
			}
		}
		
		internal static string A_MinForceWeightXToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinForceWeightXToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimizeToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimizeToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumAngle_255 {
			get {
				return ResourceManager.GetString("A_MinimumAngle_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumAngleToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumAngleToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumEnergyLimit_255 {
			get {
				return ResourceManager.GetString("A_MinimumEnergyLimit_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumEnergyLimitEnabled_255 {
			get {
				return ResourceManager.GetString("A_MinimumEnergyLimitEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumEnergyLimitEnabledToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumEnergyLimitEnabledToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumEnergyLimitToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumEnergyLimitToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumJerk_255 {
			get {
				return ResourceManager.GetString("A_MinimumJerk_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumJerkEnabled_255 {
			get {
				return ResourceManager.GetString("A_MinimumJerkEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumJerkEnabledToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumJerkEnabledToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumJerkToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumJerkToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumNoOfSamples_255 {
			get {
				return ResourceManager.GetString("A_MinimumNoOfSamples_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumNoOfSamplesToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumNoOfSamplesToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumRequiredAngleEnabled_255 {
			get {
				return ResourceManager.GetString("A_MinimumRequiredAngleEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumRequiredAngleEnabledToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumRequiredAngleEnabledToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumSpeed_255 {
			get {
				return ResourceManager.GetString("A_MinimumSpeed_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumSpeedLimit_255 {
			get {
				return ResourceManager.GetString("A_MinimumSpeedLimit_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumSpeedLimitEnabled_255 {
			get {
				return ResourceManager.GetString("A_MinimumSpeedLimitEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumSpeedLimitEnabledToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumSpeedLimitEnabledToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumSpeedLimitToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumSpeedLimitToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumSpeedToolTip_255 {
			get {
				return ResourceManager.GetString("A_MinimumSpeedToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumTravelLabel_255 {
			get {
				return ResourceManager.GetString("A_MinimumTravelLabel_255", resourceCulture);
			}
		}
		
		internal static string A_MinimumTravelLabelTooltip_255 {
			get {
				return ResourceManager.GetString("A_MinimumTravelLabelTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_MinLowerTolerance_255 {
			get {
				return ResourceManager.GetString("A_MinLowerTolerance_255", resourceCulture);
			}
		}
		
		internal static string A_MinLowerToleranceTooltip_255 {
			get {
				return ResourceManager.GetString("A_MinLowerToleranceTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_MinSamples_255 {
			get {
				return ResourceManager.GetString("A_MinSamples_255", resourceCulture);
			}
		}
		
		internal static string A_MinUpperTolerance_255 {
			get {
				return ResourceManager.GetString("A_MinUpperTolerance_255", resourceCulture);
			}
		}
		
		internal static string A_MinUpperToleranceTooltip_255 {
			get {
				return ResourceManager.GetString("A_MinUpperToleranceTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_mmH2O_20 {
			get {
				return ResourceManager.GetString("A_mmH2O_20", resourceCulture);
			}
		}
		
		internal static string A_mmHg_20 {
			get {
				return ResourceManager.GetString("A_mmHg_20", resourceCulture);
			}
		}
		
		internal static string A_MMPerSecond_20 {
			get {
				return ResourceManager.GetString("A_MMPerSecond_20", resourceCulture);
			}
		}
		
		internal static string A_ModifiedDateLabel_20 {
			get {
				return ResourceManager.GetString("A_ModifiedDateLabel_20", resourceCulture);
			}
		}
		
		internal static string A_ModifiedDateLabelToolTip_255 {
			get {
				return ResourceManager.GetString("A_ModifiedDateLabelToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_Modules_20 {
			get {
				return ResourceManager.GetString("A_Modules_20", resourceCulture);
			}
		}
		
		internal static string A_MotionFilter_255 {
			get {
				return ResourceManager.GetString("A_MotionFilter_255", resourceCulture);
			}
		}
		
		internal static string A_MotionFilterToolTip_255 {
			get {
				return ResourceManager.GetString("A_MotionFilterToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_MPerSecond_20 {
			get {
				return ResourceManager.GetString("A_MPerSecond_20", resourceCulture);
			}
		}
		
		internal static string A_MultiGapHighest_20 {
			get {
				return ResourceManager.GetString("A_MultiGapHighest_20", resourceCulture);
			}
		}
		
		internal static string A_MultiGapLowest_20 {
			get {
				return ResourceManager.GetString("A_MultiGapLowest_20", resourceCulture);
			}
		}
		
		internal static string A_MultiSurface_20 {
			get {
				return ResourceManager.GetString("A_MultiSurface_20", resourceCulture);
			}
		}
		
		internal static string A_NameHeader_20 {
			get {
				return ResourceManager.GetString("A_NameHeader_20", resourceCulture);
			}
		}
		
		internal static string A_NameHeaderToolTip_255 {
			get {
				return ResourceManager.GetString("A_NameHeaderToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_NewTestMessage_255 {
			get {
				return ResourceManager.GetString("A_NewTestMessage_255", resourceCulture);
			}
		}
		
		internal static string A_NewTestTitle_255 {
			get {
				return ResourceManager.GetString("A_NewTestTitle_255", resourceCulture);
			}
		}
		
		internal static string A_NewtonsForce_20 {
			get {
				return ResourceManager.GetString("A_NewtonsForce_20", resourceCulture);
			}
		}
		
		internal static string A_NoLabel_20 {
			get {
				return ResourceManager.GetString("A_NoLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Nominal_20 {
			get {
				return ResourceManager.GetString("A_Nominal_20", resourceCulture);
			}
		}
		
		internal static string A_NominalHeader_30 {
			get {
				return ResourceManager.GetString("A_NominalHeader_30", resourceCulture);
			}
		}
		
		internal static string A_NominalToolTip_255 {
			get {
				return ResourceManager.GetString("A_NominalToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_NominalValueError_255 {
			get {
				return ResourceManager.GetString("A_NominalValueError_255", resourceCulture);
			}
		}
		
		internal static string A_NominnalFrictionHeader_255 {
			get {
				return ResourceManager.GetString("A_NominnalFrictionHeader_255", resourceCulture);
			}
		}
		
		internal static string A_NoneLabel_20 {
			get {
				return ResourceManager.GetString("A_NoneLabel_20", resourceCulture);
			}
		}
		
		internal static string A_NonVerticalHinge_255 {
			get {
				return ResourceManager.GetString("A_NonVerticalHinge_255", resourceCulture);
			}
		}
		
		internal static string A_NormalizedFrictionHeader_255 {
			get {
				return ResourceManager.GetString("A_NormalizedFrictionHeader_255", resourceCulture);
			}
		}
		
		internal static string A_NormalizedPressure_255 {
			get {
				return ResourceManager.GetString("A_NormalizedPressure_255", resourceCulture);
			}
		}
		
		internal static string A_NormalizedPressureTooltip_255 {
			get {
				return ResourceManager.GetString("A_NormalizedPressureTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_NormalRange_20 {
			get {
				return ResourceManager.GetString("A_NormalRange_20", resourceCulture);
			}
		}
		
		internal static string A_NotAvailable_20 {
			get {
				return ResourceManager.GetString("A_NotAvailable_20", resourceCulture);
			}
		}
		
		internal static string A_NotConfigDevice_255 {
			get {
				return ResourceManager.GetString("A_NotConfigDevice_255", resourceCulture);
			}
		}
		
		internal static string A_NotLatchDesc_255 {
			get {
				return ResourceManager.GetString("A_NotLatchDesc_255", resourceCulture);
			}
		}
		
		internal static string A_NotLatchedTitle_255 {
			get {
				return ResourceManager.GetString("A_NotLatchedTitle_255", resourceCulture);
			}
		}
		
		internal static string A_NotLicensed_255 {
			get {
				return ResourceManager.GetString("A_NotLicensed_255", resourceCulture);
			}
		}
		
		internal static string A_NumberIsTooLargeError_255 {
			get {
				return ResourceManager.GetString("A_NumberIsTooLargeError_255", resourceCulture);
			}
		}
		
		internal static string A_NumberIsTooPrecise_255 {
			get {
				return ResourceManager.GetString("A_NumberIsTooPrecise_255", resourceCulture);
			}
		}
		
		internal static string A_NumberIsTooSmallError_255 {
			get {
				return ResourceManager.GetString("A_NumberIsTooSmallError_255", resourceCulture);
			}
		}
		
		internal static string A_O1Label_10 {
			get {
				return ResourceManager.GetString("A_O1Label_10", resourceCulture);
			}
		}
		
		internal static string A_O1Tooltip_255 {
			get {
				return ResourceManager.GetString("A_O1Tooltip_255", resourceCulture);
			}
		}
		
		internal static string A_O2Label_10 {
			get {
				return ResourceManager.GetString("A_O2Label_10", resourceCulture);
			}
		}
		
		internal static string A_O2Tooltip_255 {
			get {
				return ResourceManager.GetString("A_O2Tooltip_255", resourceCulture);
			}
		}
		
		internal static string A_O3Label_10 {
			get {
				return ResourceManager.GetString("A_O3Label_10", resourceCulture);
			}
		}
		
		internal static string A_O3TLabel_10 {
			get {
				return ResourceManager.GetString("A_O3TLabel_10", resourceCulture);
			}
		}
		
		internal static string A_O3Tooltip_255 {
			get {
				return ResourceManager.GetString("A_O3Tooltip_255", resourceCulture);
			}
		}
		
		internal static string A_ObjectEnabled_255 {
			get {
				return ResourceManager.GetString("A_ObjectEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_ObjectType_30 {
			get {
				return ResourceManager.GetString("A_ObjectType_30", resourceCulture);
			}
		}
		
		internal static string A_ObjectTypeToolTip_255 {
			get {
				return ResourceManager.GetString("A_ObjectTypeToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_Offset_255 {
			get {
				return ResourceManager.GetString("A_Offset_255", resourceCulture);
			}
		}
		
		internal static string A_OneAxis_20 {
			get {
				return ResourceManager.GetString("A_OneAxis_20", resourceCulture);
			}
		}
		
		internal static string A_Opening_20 {
			get {
				return ResourceManager.GetString("A_Opening_20", resourceCulture);
			}
		}
		
		internal static string A_OperationChecksEnabled_255 {
			get {
				return ResourceManager.GetString("A_OperationChecksEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_OperationChecksEnabledToolTip_255 {
			get {
				return ResourceManager.GetString("A_OperationChecksEnabledToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_OperationChecksHeader_255 {
			get {
				return ResourceManager.GetString("A_OperationChecksHeader_255", resourceCulture);
			}
		}
		
		internal static string A_OperationMode_30 {
			get {
				return ResourceManager.GetString("A_OperationMode_30", resourceCulture);
			}
		}
		
		internal static string A_OperationModeToolTip_255 {
			get {
				return ResourceManager.GetString("A_OperationModeToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_OverwriteMessage_255 {
			get {
				return ResourceManager.GetString("A_OverwriteMessage_255", resourceCulture);
			}
		}
		
		internal static string A_PackNickname_255 {
			get {
				return ResourceManager.GetString("A_PackNickname_255", resourceCulture);
			}
		}
		
		internal static string A_PackNicknameToolTip_255 {
			get {
				return ResourceManager.GetString("A_PackNicknameToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PackSettingsPanelHeader_255 {
			get {
				return ResourceManager.GetString("A_PackSettingsPanelHeader_255", resourceCulture);
			}
		}
		
		internal static string A_PanelVis_255 {
			get {
				return ResourceManager.GetString("A_PanelVis_255", resourceCulture);
			}
		}
		
		internal static string A_Pascal_20 {
			get {
				return ResourceManager.GetString("A_Pascal_20", resourceCulture);
			}
		}
		
		internal static string A_PasswordSettingName_255 {
			get {
				return ResourceManager.GetString("A_PasswordSettingName_255", resourceCulture);
			}
		}
		
		internal static string A_PasswordSettingToolTip_255 {
			get {
				return ResourceManager.GetString("A_PasswordSettingToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PeakTriggerMoment_20 {
			get {
				return ResourceManager.GetString("A_PeakTriggerMoment_20", resourceCulture);
			}
		}
		
		internal static string A_Performance_20 {
			get {
				return ResourceManager.GetString("A_Performance_20", resourceCulture);
			}
		}
		
		internal static string A_PlopModeAllowedToolTip_255 {
			get {
				return ResourceManager.GetString("A_PlopModeAllowedToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PlopModeLabel_255 {
			get {
				return ResourceManager.GetString("A_PlopModeLabel_255", resourceCulture);
			}
		}
		
		internal static string A_PoundsForce_20 {
			get {
				return ResourceManager.GetString("A_PoundsForce_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure1000SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure1000SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure1250SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure1250SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure1500SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure1500SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure1750SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure1750SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure2000SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure2000SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure250SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure250SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure500SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure500SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_Pressure750SamplesPerSecondLabel_20 {
			get {
				return ResourceManager.GetString("A_Pressure750SamplesPerSecondLabel_20", resourceCulture);
			}
		}
		
		internal static string A_PressureEnabled1_255 {
			get {
				return ResourceManager.GetString("A_PressureEnabled1_255", resourceCulture);
			}
		}
		
		internal static string A_PressureEnabled2_255 {
			get {
				return ResourceManager.GetString("A_PressureEnabled2_255", resourceCulture);
			}
		}
		
		internal static string A_PressureEnabled3_255 {
			get {
				return ResourceManager.GetString("A_PressureEnabled3_255", resourceCulture);
			}
		}
		
		internal static string A_PressureEnabled4_255 {
			get {
				return ResourceManager.GetString("A_PressureEnabled4_255", resourceCulture);
			}
		}
		
		internal static string A_PressureEnabled5_255 {
			get {
				return ResourceManager.GetString("A_PressureEnabled5_255", resourceCulture);
			}
		}
		
		internal static string A_PressureEnabled6_255 {
			get {
				return ResourceManager.GetString("A_PressureEnabled6_255", resourceCulture);
			}
		}
		
		internal static string A_PressureEnabledToolTip_255 {
			get {
				return ResourceManager.GetString("A_PressureEnabledToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureMode_255 {
			get {
				return ResourceManager.GetString("A_PressureMode_255", resourceCulture);
			}
		}
		
		internal static string A_PressureModeMeasurementLabel_20 {
			get {
				return ResourceManager.GetString("A_PressureModeMeasurementLabel_20", resourceCulture);
			}
		}
		
		internal static string A_PressureModeTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressureModeTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureOffset1_30 {
			get {
				return ResourceManager.GetString("A_PressureOffset1_30", resourceCulture);
			}
		}
		
		internal static string A_PressureOffset2_30 {
			get {
				return ResourceManager.GetString("A_PressureOffset2_30", resourceCulture);
			}
		}
		
		internal static string A_PressureOffset3_30 {
			get {
				return ResourceManager.GetString("A_PressureOffset3_30", resourceCulture);
			}
		}
		
		internal static string A_PressureOffset4_30 {
			get {
				return ResourceManager.GetString("A_PressureOffset4_30", resourceCulture);
			}
		}
		
		internal static string A_PressureOffset5_30 {
			get {
				return ResourceManager.GetString("A_PressureOffset5_30", resourceCulture);
			}
		}
		
		internal static string A_PressureOffset6_30 {
			get {
				return ResourceManager.GetString("A_PressureOffset6_30", resourceCulture);
			}
		}
		
		internal static string A_PressureOffsetToolTip_255 {
			get {
				return ResourceManager.GetString("A_PressureOffsetToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodAreaLowerToleranceEnabled_255 {
			get {
				return ResourceManager.GetString("A_PressurePodAreaLowerToleranceEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodAreaLowerToleranceEnabledTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodAreaLowerToleranceEnabledTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodAreaUpperToleranceEnabled_255 {
			get {
				return ResourceManager.GetString("A_PressurePodAreaUpperToleranceEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodAreaUpperToleranceEnabledTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodAreaUpperToleranceEnabledTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodFlagScreenEnabled_255 {
			get {
				return ResourceManager.GetString("A_PressurePodFlagScreenEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodFlagScreenEnabledTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodFlagScreenEnabledTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodLabel_30 {
			get {
				return ResourceManager.GetString("A_PressurePodLabel_30", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMaxLowerToleranceEnabled_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMaxLowerToleranceEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMaxLowerToleranceEnabledTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMaxLowerToleranceEnabledTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMaxUpperToleranceEnabled_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMaxUpperToleranceEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMaxUpperToleranceEnabledTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMaxUpperToleranceEnabledTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMinLowerToleranceEnabled_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMinLowerToleranceEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMinLowerToleranceEnabledTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMinLowerToleranceEnabledTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMinUpperToleranceEnabled_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMinUpperToleranceEnabled_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodMinUpperToleranceEnabledTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodMinUpperToleranceEnabledTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodScale_255 {
			get {
				return ResourceManager.GetString("A_PressurePodScale_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodScaleToolTip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodScaleToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodSleepTimer_255 {
			get {
				return ResourceManager.GetString("A_PressurePodSleepTimer_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodSleepTimerToolTip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodSleepTimerToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodValveStateLabel_255 {
			get {
				return ResourceManager.GetString("A_PressurePodValveStateLabel_255", resourceCulture);
			}
		}
		
		internal static string A_PressurePodValveStateTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressurePodValveStateTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureSampleCount_255 {
			get {
				return ResourceManager.GetString("A_PressureSampleCount_255", resourceCulture);
			}
		}
		
		internal static string A_PressureSampleCountTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressureSampleCountTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureSamplesPerSecond_255 {
			get {
				return ResourceManager.GetString("A_PressureSamplesPerSecond_255", resourceCulture);
			}
		}
		
		internal static string A_PressureSamplesPerSecondTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressureSamplesPerSecondTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureScale1_30 {
			get {
				return ResourceManager.GetString("A_PressureScale1_30", resourceCulture);
			}
		}
		
		internal static string A_PressureScale2_30 {
			get {
				return ResourceManager.GetString("A_PressureScale2_30", resourceCulture);
			}
		}
		
		internal static string A_PressureScale3_30 {
			get {
				return ResourceManager.GetString("A_PressureScale3_30", resourceCulture);
			}
		}
		
		internal static string A_PressureScale4_30 {
			get {
				return ResourceManager.GetString("A_PressureScale4_30", resourceCulture);
			}
		}
		
		internal static string A_PressureScale5_30 {
			get {
				return ResourceManager.GetString("A_PressureScale5_30", resourceCulture);
			}
		}
		
		internal static string A_PressureScale6_30 {
			get {
				return ResourceManager.GetString("A_PressureScale6_30", resourceCulture);
			}
		}
		
		internal static string A_PressureScaleToolTip_255 {
			get {
				return ResourceManager.GetString("A_PressureScaleToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureSleepTImerToolTip_30 {
			get {
				return ResourceManager.GetString("A_PressureSleepTImerToolTip_30", resourceCulture);
			}
		}
		
		internal static string A_PressureTitle_255 {
			get {
				return ResourceManager.GetString("A_PressureTitle_255", resourceCulture);
			}
		}
		
		internal static string A_PressureTriggerMoment_255 {
			get {
				return ResourceManager.GetString("A_PressureTriggerMoment_255", resourceCulture);
			}
		}
		
		internal static string A_PressureTriggerMomentTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressureTriggerMomentTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureUnit_255 {
			get {
				return ResourceManager.GetString("A_PressureUnit_255", resourceCulture);
			}
		}
		
		internal static string A_PressureUnitTooltip_255 {
			get {
				return ResourceManager.GetString("A_PressureUnitTooltip_255", resourceCulture);
			}
		}
		
		internal static string A_PressureValveStateOpen_20 {
			get {
				return ResourceManager.GetString("A_PressureValveStateOpen_20", resourceCulture);
			}
		}
		
		internal static string A_ProfileActivationFailed_255 {
			get {
				return ResourceManager.GetString("A_ProfileActivationFailed_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileCommandGBHeader_255 {
			get {
				return ResourceManager.GetString("A_ProfileCommandGBHeader_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictCopyDeviceButton_15 {
			get {
				return ResourceManager.GetString("A_ProfileConflictCopyDeviceButton_15", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictCopyDeviceButtonToolTip_255 {
			get {
				return ResourceManager.GetString("A_ProfileConflictCopyDeviceButtonToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictKeepDeviceButton_15 {
			get {
				return ResourceManager.GetString("A_ProfileConflictKeepDeviceButton_15", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictKeepDeviceButtonToolTip_255 {
			get {
				return ResourceManager.GetString("A_ProfileConflictKeepDeviceButtonToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictKeepLocalButton_15 {
			get {
				return ResourceManager.GetString("A_ProfileConflictKeepLocalButton_15", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictKeepLocalButtonToolTip_255 {
			get {
				return ResourceManager.GetString("A_ProfileConflictKeepLocalButtonToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictMostRecentButton_15 {
			get {
				return ResourceManager.GetString("A_ProfileConflictMostRecentButton_15", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictMostRecentButtonToolTip_255 {
			get {
				return ResourceManager.GetString("A_ProfileConflictMostRecentButtonToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictResolveButton_255 {
			get {
				return ResourceManager.GetString("A_ProfileConflictResolveButton_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictUserMessage_255 {
			get {
				return ResourceManager.GetString("A_ProfileConflictUserMessage_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileConflictWindowTitle_255 {
			get {
				return ResourceManager.GetString("A_ProfileConflictWindowTitle_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileCreateFailed_255 {
			get {
				return ResourceManager.GetString("A_ProfileCreateFailed_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileDisplayName_255 {
			get {
				return ResourceManager.GetString("A_ProfileDisplayName_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileDisplayNameToolTip_255 {
			get {
				return ResourceManager.GetString("A_ProfileDisplayNameToolTip_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileErrorDialogTitle_255 {
			get {
				return ResourceManager.GetString("A_ProfileErrorDialogTitle_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileExportDialogTitle_255 {
			get {
				return ResourceManager.GetString("A_ProfileExportDialogTitle_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileExportFileFailed_255 {
			get {
				return ResourceManager.GetString("A_ProfileExportFileFailed_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileExportFileSuccess_255 {
			get {
				return ResourceManager.GetString("A_ProfileExportFileSuccess_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileHeader_255 {
			get {
				return ResourceManager.GetString("A_ProfileHeader_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileImportDialogTitle_255 {
			get {
				return ResourceManager.GetString("A_ProfileImportDialogTitle_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileImportFileFailed_255 {
			get {
				return ResourceManager.GetString("A_ProfileImportFileFailed_255", resourceCulture);
			}
		}
		
		internal static string A_ProfileInfoGBHeader_255 {
			get {
				return ResourceManager.GetString("A_ProfileInfoGBHeader_255", resourceCulture);
			}
		}
	}
}
