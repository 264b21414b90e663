namespace MyPod.Properties {
    using System;
    
    
    internal partial class strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Profile Lock.
        /// </summary>
        internal static string A_ProfileLock_255 => ResourceManager.GetString("A_ProfileLock_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile is locked. Unlock owner checks box to edit..
        /// </summary>
        internal static string A_ProfileLockToolTip_255 => ResourceManager.GetString("A_ProfileLockToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile name cannot exceed 256 characters. Try again..
        /// </summary>
        internal static string A_ProfileNameSaveFailed_255 => ResourceManager.GetString("A_ProfileNameSaveFailed_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile name cannot exceed 256 characters..
        /// </summary>
        internal static string A_ProfileNameToLong_255 => ResourceManager.GetString("A_ProfileNameToLong_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save Failure.
        /// </summary>
        internal static string A_ProfileNameToLongHeader_255 => ResourceManager.GetString("A_ProfileNameToLongHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile Selection.
        /// </summary>
        internal static string A_ProfileSelectionGBHeader_255 => ResourceManager.GetString("A_ProfileSelectionGBHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profiles.
        /// </summary>
        internal static string A_ProfileSelectionPanelHeader_255 => ResourceManager.GetString("A_ProfileSelectionPanelHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile is locked. Enable Unlock check box to edit.
        /// </summary>
        internal static string A_ProfileSettingsLockedTooltip_255 => ResourceManager.GetString("A_ProfileSettingsLockedTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile Settings.
        /// </summary>
        internal static string A_ProfilesSettingsHeader_255 => ResourceManager.GetString("A_ProfilesSettingsHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profiles Settings.
        /// </summary>
        internal static string A_ProfilesSettingsPanelHeader_255 => ResourceManager.GetString("A_ProfilesSettingsPanelHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile Saved.
        /// </summary>
        internal static string A_ProfileSuccessDialogTitle_255 => ResourceManager.GetString("A_ProfileSuccessDialogTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile will appear in the Measure Tab titled with this name..
        /// </summary>
        internal static string A_ProfileTabDisplayNameToolTip_255 => ResourceManager.GetString("A_ProfileTabDisplayNameToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Name for profile that will appear in interface.
        /// </summary>
        internal static string A_ProfileTabNameToolTip_255 => ResourceManager.GetString("A_ProfileTabNameToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile file|*.xml;.
        /// </summary>
        internal static string A_ProfileXMLFileFilterText_255 => ResourceManager.GetString("A_ProfileXMLFileFilterText_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Protocol.
        /// </summary>
        internal static string A_Protocol_255 => ResourceManager.GetString("A_Protocol_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to psi.
        /// </summary>
        internal static string A_psi_20 => ResourceManager.GetString("A_psi_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Push Enabled.
        /// </summary>
        internal static string A_PushEnabled_255 => ResourceManager.GetString("A_PushEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Determines if the Push feature is enabled..
        /// </summary>
        internal static string A_PushEnabledTooltip_255 => ResourceManager.GetString("A_PushEnabledTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Finish Condition.
        /// </summary>
        internal static string A_PushFinishCondition_255 => ResourceManager.GetString("A_PushFinishCondition_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Specifies Condition For End Of Push Sampling..
        /// </summary>
        internal static string A_PushFinishConditionToolTip_255 => ResourceManager.GetString("A_PushFinishConditionToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Tolerance.
        /// </summary>
        internal static string A_PushLowerTol_255 => ResourceManager.GetString("A_PushLowerTol_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Tolerance Enabled.
        /// </summary>
        internal static string A_PushLowerTolEnabled_255 => ResourceManager.GetString("A_PushLowerTolEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables Push Lower Tolerance .
        /// </summary>
        internal static string A_PushLowerTolEnabledToolTip_255 => ResourceManager.GetString("A_PushLowerTolEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to If pod does not receive regular updates of this signal then this value will be assumed..
        /// </summary>
        internal static string A_PushLowerTolToolTip_255 => ResourceManager.GetString("A_PushLowerTolToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Warning.
        /// </summary>
        internal static string A_PushLowerWarning_255 => ResourceManager.GetString("A_PushLowerWarning_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Warning Enabled.
        /// </summary>
        internal static string A_PushLowerWarningEnabled_255 => ResourceManager.GetString("A_PushLowerWarningEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables Push Lower Warning. If value falls below this value &quot;LOW&quot; will be displayed in the interface when the measurement is captured.  .
        /// </summary>
        internal static string A_PushLowerWarningEnabledToolTip_255 => ResourceManager.GetString("A_PushLowerWarningEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Warning will be reported if the new value exceeds this value.
        ///&quot;lo-&quot; or &quot;LOW&quot; will be displayed in the interface rather than a value when lower warning is enabled and reached. .
        /// </summary>
        internal static string A_PushLowerWarningToolTip_255 => ResourceManager.GetString("A_PushLowerWarningToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Push Mode.
        /// </summary>
        internal static string A_PushMode_255 => ResourceManager.GetString("A_PushMode_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Specifies what type of Push sampling uses..
        /// </summary>
        internal static string A_PushModeToolTip_255 => ResourceManager.GetString("A_PushModeToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sample Count.
        /// </summary>
        internal static string A_PushSampleCount_255 => ResourceManager.GetString("A_PushSampleCount_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to The number of samples used to calculate an average value..
        /// </summary>
        internal static string A_PushSampleCountTooltip_255 => ResourceManager.GetString("A_PushSampleCountTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Push.
        /// </summary>
        internal static string A_PushTitle_255 => ResourceManager.GetString("A_PushTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Upper Tolerance.
        /// </summary>
        internal static string A_PushUpperTol_255 => ResourceManager.GetString("A_PushUpperTol_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Upper Tolerance Enabled.
        /// </summary>
        internal static string A_PushUpperTolEnabled_255 => ResourceManager.GetString("A_PushUpperTolEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables Push Upper Tolerance .
        /// </summary>
        internal static string A_PushUpperTolEnabledToolTip_255 => ResourceManager.GetString("A_PushUpperTolEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to If pod does not receive regular updates of this signal then this value will be assumed..
        /// </summary>
        internal static string A_PushUpperTolToolTip_255 => ResourceManager.GetString("A_PushUpperTolToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Upper Warning.
        /// </summary>
        internal static string A_PushUpperWarning_255 => ResourceManager.GetString("A_PushUpperWarning_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Upper Warning Enabled.
        /// </summary>
        internal static string A_PushUpperWarningEnabled_255 => ResourceManager.GetString("A_PushUpperWarningEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables Push Upper Warning. If value exceeds this value &quot;HI&quot; will be displayed in the interface when the measurement is captured.  .
        /// </summary>
        internal static string A_PushUpperWarningEnabledToolTip_255 => ResourceManager.GetString("A_PushUpperWarningEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Upper Warning will be reported if the new value exceeds this value.
        ///&quot;HI&quot; will be displayed in the interface rather than a value when upper warning is enabled and reached. .
        /// </summary>
        internal static string A_PushUpperWarningToolTip_255 => ResourceManager.GetString("A_PushUpperWarningToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to The profile applied to the selected tab..
        /// </summary>
        internal static string A_QuickActivateProfile_255 => ResourceManager.GetString("A_QuickActivateProfile_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Radius.
        /// </summary>
        internal static string A_Radius_255 => ResourceManager.GetString("A_Radius_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Reboot.
        /// </summary>
        internal static string A_RebootButton_12 => ResourceManager.GetString("A_RebootButton_12", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Reboot MMU.
        /// </summary>
        internal static string A_RebootButtonTooltip_255 => ResourceManager.GetString("A_RebootButtonTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Unable to reboot device.
        /// </summary>
        internal static string A_RebootFail_255 => ResourceManager.GetString("A_RebootFail_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Rebooting Pod.
        /// </summary>
        internal static string A_RebootingProgBar_40 => ResourceManager.GetString("A_RebootingProgBar_40", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Reboot Pod.
        /// </summary>
        internal static string A_RebootProgBar_40 => ResourceManager.GetString("A_RebootProgBar_40", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Rebooting device....
        /// </summary>
        internal static string A_RebootRequiredDialogTitle_255 => ResourceManager.GetString("A_RebootRequiredDialogTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Very rarely the device firmware may need to be rebooted in the field. This is performed by cycling the power on the Sensor Pod..
        /// </summary>
        internal static string A_RebootRequiredMessage_255 => ResourceManager.GetString("A_RebootRequiredMessage_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to The pod did not respond after rebooting..
        /// </summary>
        internal static string A_RebootUnresponsiveMessage_255 => ResourceManager.GetString("A_RebootUnresponsiveMessage_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Data recording complete..
        /// </summary>
        internal static string A_RecordingComplete_255 => ResourceManager.GetString("A_RecordingComplete_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Failed to Start Recording.
        /// </summary>
        internal static string A_RecordingFailed_255 => ResourceManager.GetString("A_RecordingFailed_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Recording Data.
        /// </summary>
        internal static string A_RecordingInProgress_255 => ResourceManager.GetString("A_RecordingInProgress_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Release Device.
        /// </summary>
        internal static string A_Release_20 => ResourceManager.GetString("A_Release_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Remove All.
        /// </summary>
        internal static string A_RemoveAllButton_12 => ResourceManager.GetString("A_RemoveAllButton_12", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Remove all devices.
        /// </summary>
        internal static string A_RemoveAllDevicesTooltip_255 => ResourceManager.GetString("A_RemoveAllDevicesTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Remove Device.
        /// </summary>
        internal static string A_RemoveBtnToolTip_255 => ResourceManager.GetString("A_RemoveBtnToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        internal static string A_RemoveButton_12 => ResourceManager.GetString("A_RemoveButton_12", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Remove Pod.
        /// </summary>
        internal static string A_RemoveDeviceTooltip_255 => ResourceManager.GetString("A_RemoveDeviceTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Attempt to re-pair Link Module to Sensor Pod..
        /// </summary>
        internal static string A_RePairButtonTooltip_255 => ResourceManager.GetString("A_RePairButtonTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        internal static string A_ReportBtn_20 => ResourceManager.GetString("A_ReportBtn_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Print Report.
        /// </summary>
        internal static string A_ReportBtnToolTip_255 => ResourceManager.GetString("A_ReportBtnToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        internal static string A_ResetToDefault_20 => ResourceManager.GetString("A_ResetToDefault_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Restore To Factory Default Settings.
        /// </summary>
        internal static string A_ResetToDefaultBtnToolTip_255 => ResourceManager.GetString("A_ResetToDefaultBtnToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Restore To Factory Default Settings.
        /// </summary>
        internal static string A_ResetToDefaultToolTip_255 => ResourceManager.GetString("A_ResetToDefaultToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Restore.
        /// </summary>
        internal static string A_RestoreButton_12 => ResourceManager.GetString("A_RestoreButton_12", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Restore Settings From Sensor Pod.
        /// </summary>
        internal static string A_RestoreToolTip_255 => ResourceManager.GetString("A_RestoreToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Right Delta X Enabled.
        /// </summary>
        internal static string A_RightDeltaXEnabled_255 => ResourceManager.GetString("A_RightDeltaXEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables Right End Delta X.
        /// </summary>
        internal static string A_RightDeltaXEnabledToolTip_255 => ResourceManager.GetString("A_RightDeltaXEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Right Delta Y Enabled.
        /// </summary>
        internal static string A_RightDeltaYEnabled_255 => ResourceManager.GetString("A_RightDeltaYEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables Right End Delta Y.
        /// </summary>
        internal static string A_RightDeltaYEnabledToolTip_255 => ResourceManager.GetString("A_RightDeltaYEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Front.
        /// </summary>
        internal static string A_RightFrontLabel_20 => ResourceManager.GetString("A_RightFrontLabel_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Rear.
        /// </summary>
        internal static string A_RightRearLabel_20 => ResourceManager.GetString("A_RightRearLabel_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        internal static string A_RightSurfaceQuality1Enabled_255 => ResourceManager.GetString("A_RightSurfaceQuality1Enabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string A_RightSurfaceQuality2Enabled_255 => ResourceManager.GetString("A_RightSurfaceQuality2Enabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables Right Surface Quality.
        /// </summary>
        internal static string A_RightSurfaceQualityEnabledToolTip_255 => ResourceManager.GetString("A_RightSurfaceQualityEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Roll.
        /// </summary>
        internal static string A_Roll_20 => ResourceManager.GetString("A_Roll_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Represents the rotational difference between the short sides of the rectangle in degrees..
        /// </summary>
        internal static string A_RollToolTip_255 => ResourceManager.GetString("A_RollToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Connected to Sensor Pod.
        /// </summary>
        internal static string A_RouterLabel_255 => ResourceManager.GetString("A_RouterLabel_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Run.
        /// </summary>
        internal static string A_Run_50 => ResourceManager.GetString("A_Run_50", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Run All.
        /// </summary>
        internal static string A_RunAllBtn_20 => ResourceManager.GetString("A_RunAllBtn_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Run all tests.
        /// </summary>
        internal static string A_RunAllBtnToolTip_255 => ResourceManager.GetString("A_RunAllBtnToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Run.
        /// </summary>
        internal static string A_RunIndividualBtn_20 => ResourceManager.GetString("A_RunIndividualBtn_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Run individual test.
        /// </summary>
        internal static string A_RunIndividualBtnToolTip_255 => ResourceManager.GetString("A_RunIndividualBtnToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sample Frequency.
        /// </summary>
        internal static string A_SampleFrequency_255 => ResourceManager.GetString("A_SampleFrequency_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sample Rate....
        /// </summary>
        internal static string A_SampleRate_30 => ResourceManager.GetString("A_SampleRate_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to The number of times the Sensor Pod outputs sampled forces per second..
        /// </summary>
        internal static string A_SampleRateTooltip_255 => ResourceManager.GetString("A_SampleRateTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save Algorithm Buffer.
        /// </summary>
        internal static string A_SaveAlgoBufferToSD_255 => ResourceManager.GetString("A_SaveAlgoBufferToSD_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Continuously save the algorithm buffer..
        /// </summary>
        internal static string A_SaveAlgoBufferToSDTooltip_255 => ResourceManager.GetString("A_SaveAlgoBufferToSDTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Connect pod before saving latch table to profile..
        /// </summary>
        internal static string A_SaveLatchToProfileDisconnected_255 => ResourceManager.GetString("A_SaveLatchToProfileDisconnected_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Export Latch Table.
        /// </summary>
        internal static string A_SaveLatchToProfileExportLatchTable_255 => ResourceManager.GetString("A_SaveLatchToProfileExportLatchTable_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save the Latch data injected from Force Tab to selected profile?.
        /// </summary>
        internal static string A_SaveLatchToProfileQuestion_255 => ResourceManager.GetString("A_SaveLatchToProfileQuestion_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save Latch to Profile.
        /// </summary>
        internal static string A_SaveLatchToProfileWindow_255 => ResourceManager.GetString("A_SaveLatchToProfileWindow_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string A_SaveLog_20 => ResourceManager.GetString("A_SaveLog_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Opens a file dialog to save the current contents of the console log..
        /// </summary>
        internal static string A_SaveLogTooltip_255 => ResourceManager.GetString("A_SaveLogTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save Measurement.
        /// </summary>
        internal static string A_SaveMeasurement_30 => ResourceManager.GetString("A_SaveMeasurement_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Measurement Error.
        /// </summary>
        internal static string A_SaveMeasurementErrorDialogTitle_255 => ResourceManager.GetString("A_SaveMeasurementErrorDialogTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Invalid characters in the filename.
        ///Please enter another name..
        /// </summary>
        internal static string A_SaveMeasurementInvalidFileName_255 => ResourceManager.GetString("A_SaveMeasurementInvalidFileName_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Export CSV.
        /// </summary>
        internal static string A_SaveMeasurementsCSV_255 => ResourceManager.GetString("A_SaveMeasurementsCSV_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save data to comma separated value file on PC.
        ///Requires Software label checked in the report..
        /// </summary>
        internal static string A_SaveMeasurementsCSVToolTip_255 => ResourceManager.GetString("A_SaveMeasurementsCSVToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Saves the current latch data to searchable name on pod..
        /// </summary>
        internal static string A_SaveMeasurementToolTip_255 => ResourceManager.GetString("A_SaveMeasurementToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save Measurement.
        /// </summary>
        internal static string A_SaveMeasurementWindow_255 => ResourceManager.GetString("A_SaveMeasurementWindow_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Profile successfully saved to the pod..
        /// </summary>
        internal static string A_SaveSuccessMessage_255 => ResourceManager.GetString("A_SaveSuccessMessage_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save Successful.
        /// </summary>
        internal static string A_SaveSuccessTitle_255 => ResourceManager.GetString("A_SaveSuccessTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save to Sensor Pod.
        /// </summary>
        internal static string A_SaveToDeviceBtn_20 => ResourceManager.GetString("A_SaveToDeviceBtn_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Saves MMU settings to local profile..
        /// </summary>
        internal static string A_SaveToDeviceBtnToolTip_255 => ResourceManager.GetString("A_SaveToDeviceBtnToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save to Link Module.
        /// </summary>
        internal static string A_SaveToFlash_20 => ResourceManager.GetString("A_SaveToFlash_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save MMU settings to Link Module.
        ///The profile will automatically load every time MMU is powered up..
        /// </summary>
        internal static string A_SaveToFlashButtonTooltip_255 => ResourceManager.GetString("A_SaveToFlashButtonTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Unable to save settings to flash.
        /// </summary>
        internal static string A_SaveToFlashFail_255 => ResourceManager.GetString("A_SaveToFlashFail_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to The device did not respond after restoring..
        /// </summary>
        internal static string A_SaveToFlashUnresponsiveMessage_255 => ResourceManager.GetString("A_SaveToFlashUnresponsiveMessage_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string A_SaveToPC_20 => ResourceManager.GetString("A_SaveToPC_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save to PC....
        /// </summary>
        internal static string A_SaveToPCLabel_30 => ResourceManager.GetString("A_SaveToPCLabel_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to To save data to computer running EZ Metrology..
        /// </summary>
        internal static string A_SaveToPCTooltip_255 => ResourceManager.GetString("A_SaveToPCTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save To Profile.
        /// </summary>
        internal static string A_SaveToProfileButton_255 => ResourceManager.GetString("A_SaveToProfileButton_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Saves the current latch data to the current profile..
        /// </summary>
        internal static string A_SaveToProfileToolTip_255 => ResourceManager.GetString("A_SaveToProfileToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save To Flash.
        /// </summary>
        internal static string A_SaveToSD_20 => ResourceManager.GetString("A_SaveToSD_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Save to SD Card....
        /// </summary>
        internal static string A_SaveToSDLabel_30 => ResourceManager.GetString("A_SaveToSDLabel_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Transfer measurements for export..
        /// </summary>
        internal static string A_SaveToSDToolTip_255 => ResourceManager.GetString("A_SaveToSDToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Saving data to Link Module.
        /// </summary>
        internal static string A_SavingData_255 => ResourceManager.GetString("A_SavingData_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Data Type.
        /// </summary>
        internal static string A_SByte_255 => ResourceManager.GetString("A_SByte_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Scale.
        /// </summary>
        internal static string A_Scale_255 => ResourceManager.GetString("A_Scale_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to SD Card Spec:.
        /// </summary>
        internal static string A_SDCardSpec_30 => ResourceManager.GetString("A_SDCardSpec_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Seal Scan.
        /// </summary>
        internal static string A_SealScanTitle_20 => ResourceManager.GetString("A_SealScanTitle_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        internal static string A_SearchButton_12 => ResourceManager.GetString("A_SearchButton_12", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Ping all devices..
        /// </summary>
        internal static string A_SearchButtonTooltip_255 => ResourceManager.GetString("A_SearchButtonTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Searching for devices.
        /// </summary>
        internal static string A_SearchingDevices_255 => ResourceManager.GetString("A_SearchingDevices_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to seconds.
        /// </summary>
        internal static string A_Seconds_20 => ResourceManager.GetString("A_Seconds_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Selected active channel is CAN__.
        /// </summary>
        internal static string A_SelectedActiveCanChannelLabel_255 => ResourceManager.GetString("A_SelectedActiveCanChannelLabel_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Active profile is {0}..
        /// </summary>
        internal static string A_SelectedProfile_255 => ResourceManager.GetString("A_SelectedProfile_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Self Closing Limit.
        /// </summary>
        internal static string A_SelfClosingLimit_20 => ResourceManager.GetString("A_SelfClosingLimit_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Self Closing Limit.
        /// </summary>
        internal static string A_SelfClosingLimit_255 => ResourceManager.GetString("A_SelfClosingLimit_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Defines the threshold where an opening door is considered fully closed. A value of 0 disables this feature..
        /// </summary>
        internal static string A_SelfClosingLimitToolTip_255 => ResourceManager.GetString("A_SelfClosingLimitToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Less.
        /// </summary>
        internal static string A_SensitivityLess_20 => ResourceManager.GetString("A_SensitivityLess_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to More.
        /// </summary>
        internal static string A_SensitivityMore_20 => ResourceManager.GetString("A_SensitivityMore_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        internal static string A_SensitivityOff_20 => ResourceManager.GetString("A_SensitivityOff_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sensor Pod.
        /// </summary>
        internal static string A_SensorPodLabel_30 => ResourceManager.GetString("A_SensorPodLabel_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Ensure Sensor Pod is connected.
        ///One file will automatically transfer when a Sensor Pod is connected..
        /// </summary>
        internal static string A_SensorPodStreamInputMessage_255 => ResourceManager.GetString("A_SensorPodStreamInputMessage_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sensor Pod Not Connected.
        /// </summary>
        internal static string A_SensorPodStreamInputTitle_255 => ResourceManager.GetString("A_SensorPodStreamInputTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sensor.
        /// </summary>
        internal static string A_SensorTitle_20 => ResourceManager.GetString("A_SensorTitle_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Serial Number.
        /// </summary>
        internal static string A_SerialNumber_255 => ResourceManager.GetString("A_SerialNumber_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Session Commands.
        /// </summary>
        internal static string A_SessionCommandsHeader_255 => ResourceManager.GetString("A_SessionCommandsHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Session.
        /// </summary>
        internal static string A_SessionHeader_20 => ResourceManager.GetString("A_SessionHeader_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Set Time.
        /// </summary>
        internal static string A_SetTimeButtonText_20 => ResourceManager.GetString("A_SetTimeButtonText_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Updates the time stored in the device to match the PC time..
        /// </summary>
        internal static string A_SetTimeToolTip_255 => ResourceManager.GetString("A_SetTimeToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Click to configure setting..
        /// </summary>
        internal static string A_SettingBtnToolTip_255 => ResourceManager.GetString("A_SettingBtnToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Setting Category.
        /// </summary>
        internal static string A_SettingCategoryLabel_255 => ResourceManager.GetString("A_SettingCategoryLabel_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Category of settings to filter.
        /// </summary>
        internal static string A_SettingCategoryToolTip_255 => ResourceManager.GetString("A_SettingCategoryToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Setting Filters.
        /// </summary>
        internal static string A_SettingFiltersHeader_255 => ResourceManager.GetString("A_SettingFiltersHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string A_SettingNameHeader_30 => ResourceManager.GetString("A_SettingNameHeader_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to More than one Sensor Pod is connected.
        ///More than one Sensor Pod is required for some settings..
        /// </summary>
        internal static string A_SettingsConflictMessage_255 => ResourceManager.GetString("A_SettingsConflictMessage_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Setting Conflict.
        /// </summary>
        internal static string A_SettingsConflictTitle_255 => ResourceManager.GetString("A_SettingsConflictTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string A_SettingValueHeader_30 => ResourceManager.GetString("A_SettingValueHeader_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Signed short.
        /// </summary>
        internal static string A_Short_255 => ResourceManager.GetString("A_Short_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Short Name.
        /// </summary>
        internal static string A_ShortName_255 => ResourceManager.GetString("A_ShortName_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Single MMT Sigma.
        /// </summary>
        internal static string A_SingleMMTSigma_255 => ResourceManager.GetString("A_SingleMMTSigma_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to # of Standard Deviations above and below the measured value that return from a singular measurement sample..
        /// </summary>
        internal static string A_SingleMMTSigmaTooltip_255 => ResourceManager.GetString("A_SingleMMTSigmaTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sleep Mode.
        /// </summary>
        internal static string A_SleepHeader_255 => ResourceManager.GetString("A_SleepHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sleep Timer.
        /// </summary>
        internal static string A_SleepTimerSettingName_255 => ResourceManager.GetString("A_SleepTimerSettingName_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to If this module is enabled and the door is closed and the connection  is lost when battery voltage is below 2,5V the sleep mode is activated..
        /// </summary>
        internal static string A_SleepTimerTooltip_255 => ResourceManager.GetString("A_SleepTimerTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to 
        ///Sliding Door Hinge.
        /// </summary>
        internal static string A_SlidingDoorHinge_255 => ResourceManager.GetString("A_SlidingDoorHinge_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sliding Door Module Enabled.
        /// </summary>
        internal static string A_SlidingDoorModuleEnabled_30 => ResourceManager.GetString("A_SlidingDoorModuleEnabled_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sliding Door Module Enabled.
        /// </summary>
        internal static string A_SlidingDoorModuleEnabledTooltip_255 => ResourceManager.GetString("A_SlidingDoorModuleEnabledTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Slow.
        /// </summary>
        internal static string A_SlowLabel_20 => ResourceManager.GetString("A_SlowLabel_20", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Software Communication.
        /// </summary>
        internal static string A_SoftwareCommunicationHeader_255 => ResourceManager.GetString("A_SoftwareCommunicationHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed Angle.
        /// </summary>
        internal static string A_SpeedAngle_255 => ResourceManager.GetString("A_SpeedAngle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Represents the slope of the speed in degrees..
        /// </summary>
        internal static string A_SpeedAngleToolTip_255 => ResourceManager.GetString("A_SpeedAngleToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        internal static string A_SpeedColumnHeader_30 => ResourceManager.GetString("A_SpeedColumnHeader_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to An image showing the direction that the door is assumed to be traveling in..
        /// </summary>
        internal static string A_SpeedFlagImageDesc_255 => ResourceManager.GetString("A_SpeedFlagImageDesc_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed Flag Image.
        /// </summary>
        internal static string A_SpeedFlagImageTitle_255 => ResourceManager.GetString("A_SpeedFlagImageTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed Settings.
        /// </summary>
        internal static string A_SpeedHeader_255 => ResourceManager.GetString("A_SpeedHeader_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed Buffer Size.
        /// </summary>
        internal static string A_SpeedMaxNumReadings_255 => ResourceManager.GetString("A_SpeedMaxNumReadings_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Used to calculate the speed. The sample frequency and this setting must both fit within the sample buffer size..
        /// </summary>
        internal static string A_SpeedMaxNumReadingsTooltip_255 => ResourceManager.GetString("A_SpeedMaxNumReadingsTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables speed mode to be activated by future settings..
        /// </summary>
        internal static string A_SpeedModeAllowedToolTip_255 => ResourceManager.GetString("A_SpeedModeAllowedToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed Mode Enabled.
        /// </summary>
        internal static string A_SpeedModeEnabled_255 => ResourceManager.GetString("A_SpeedModeEnabled_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables the device to calculate and stream Speed..
        /// </summary>
        internal static string A_SpeedModeEnabledTooltip_255 => ResourceManager.GetString("A_SpeedModeEnabledTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed Mode.
        /// </summary>
        internal static string A_SpeedModeLabel_255 => ResourceManager.GetString("A_SpeedModeLabel_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Sensor Pod.
        /// </summary>
        internal static string A_SpeedPodLabel_30 => ResourceManager.GetString("A_SpeedPodLabel_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to An image showing the assumed units of speed. X=Proximity, Y=Metrology, Z=Metrology..
        /// </summary>
        internal static string A_SpeedUnitsImageDesc_255 => ResourceManager.GetString("A_SpeedUnitsImageDesc_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed Units Image.
        /// </summary>
        internal static string A_SpeedUnitsImageTitle_255 => ResourceManager.GetString("A_SpeedUnitsImageTitle_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Proximity speed is assumed to be in meters, metrology speed is assumed to be in millimeters..
        /// </summary>
        internal static string A_SpeedUnitsSettingTooltip_255 => ResourceManager.GetString("A_SpeedUnitsSettingTooltip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Speed is unable to be calculated because the module does not have the required commput stream.
        ///Valid commput streams are: LTM_PROX_MODE_DISTANCE or LTM_PROX_MODE_DISTANCE_AND_MET..
        /// </summary>
        internal static string A_SpeedValueError_255 => ResourceManager.GetString("A_SpeedValueError_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Bound is greater than the Upper Bound..
        /// </summary>
        internal static string A_SpinEditValidationErrorInvalidRangeToolTip_255 => ResourceManager.GetString("A_SpinEditValidationErrorInvalidRangeToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Entered Value is not in the Lower and Upper Bounds. Bounds are in the format of [Lower Bounds - Upper Bounds]..
        /// </summary>
        internal static string A_SpinEditValidationErrorValueOutOfRangeToolTip_255 => ResourceManager.GetString("A_SpinEditValidationErrorValueOutOfRangeToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables the deceleration sample of directionality..
        /// </summary>
        internal static string A_SpringDirectionSampleEnabledToolTip_255 => ResourceManager.GetString("A_SpringDirectionSampleEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Tolerance.
        /// </summary>
        internal static string A_SpringLowerTolerance_255 => ResourceManager.GetString("A_SpringLowerTolerance_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower Tolerance Enabled.
        /// </summary>
        internal static string A_SpringLowerToleranceEnabled_30 => ResourceManager.GetString("A_SpringLowerToleranceEnabled_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables/Disables the lower tolerance mode of measurements. If a sampled measurement is below the lower tolerance it will be clipped..
        /// </summary>
        internal static string A_SpringLowerToleranceEnabledToolTip_255 => ResourceManager.GetString("A_SpringLowerToleranceEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Lower tolerance opens in N, with a maximum value of 4,096..
        /// </summary>
        internal static string A_SpringLowerToleranceToolTip_255 => ResourceManager.GetString("A_SpringLowerToleranceToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        internal static string A_SpringModeEnabled_30 => ResourceManager.GetString("A_SpringModeEnabled_30", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Enables the device to calculate the spring signals..
        /// </summary>
        internal static string A_SpringModeEnabledToolTip_255 => ResourceManager.GetString("A_SpringModeEnabledToolTip_255", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Spring.
        /// </summary>
        internal static string A_SpringTitle_20 => ResourceManager.GetString("A_SpringTitle_20", resourceCulture);
    }
}
