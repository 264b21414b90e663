using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using System;
using System.Collections.Generic;

namespace MyPod.ViewModel.Tabs
{
    /// <summary>
    /// The <see cref="ForceTabViewModel"/> allows push-pull force module settings to be changed via the Device Settings window,
    /// then deployed to the pod using the Save button.
    /// </summary>
    public class ForceTabViewModel : GeneralSettingsViewModelBase
    {
        //
        // FIELDS
        //

        private readonly DynamicSettingIndexer _factoryIndexer;

        //
        // PROPERTIES
        //

        /// <summary>
        /// Accesses the operation mode enum setting (Camera on/Camera off)
        /// </summary>
        public EnumerationDynamicSetting OperationModeSetting
        {
            // Each read looks the setting up again through the shared indexer, so the binding
            // follows whichever collection the indexer currently points at. The "as" cast yields
            // null when the key is absent or holds a different setting type.
            get { return Indexer[DynamicSettingInfo.Key.OperationMode] as EnumerationDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Force Mode" enum setting (Unidirectional/Directional)
        /// </summary>
        public EnumerationDynamicSetting ForceModeSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.ForceMode_Integer_Int32] as EnumerationDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Upper Tolerance" (mm) numeric setting
        /// </summary>
        public BooleanDynamicSetting ForceUpperTolEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.TwoPointForceUpperTolEnabled_Boolean] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Upper Warning" (mm) numeric setting
        /// </summary>
        public BooleanDynamicSetting ForceUpperWarnEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.TwoPointForceUpperWarningEnabled_Boolean] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Lower Tolerance" (mm) numeric setting
        /// </summary>
        public BooleanDynamicSetting ForceLowerTolEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.TwoPointForceLowerTolEnabled_Boolean] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Lower Warning" (mm) numeric setting
        /// </summary>
        public BooleanDynamicSetting ForceLowerWarnEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.TwoPointForceLowerWarningEnabled_Boolean] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Upper Tolerance" (mm) numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting ForceUpperTolSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.Length_TwoPointForceUpperTol_Float] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Lower Tolerance" (mm) numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting ForceLowerTolSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.Length_TwoPointForceLowerTol_Float] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Upper Warning" (mm) numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting ForceUpperWarningSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.Length_TwoPointForceUpperWarning_Float] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Lower Warning" (mm) numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting ForceLowerWarningSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.Length_TwoPointForceLowerWarning_Float] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Input Channel" setting, enumerating which hardware
        /// channel on the pod the force sensor is connected to.
        /// </summary>
        public EnumerationDynamicSetting ForceInputChannelSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.ForceInputChannels_NotApplicableForAnything_Int32] as EnumerationDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Force Metric" (Maximum/Minimum/Range) enumeration setting.
        /// </summary>
        public EnumerationDynamicSetting ForceMetricSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.ForceMetric_Integer_Int32] as EnumerationDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Minimum Force" (mm) numeric setting on the device.
        /// Whenever the measured force exceeds this threshold, data collection begins.
        /// </summary>
        public NumericDynamicSetting TriggerThresholdSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.ForceTriggerThreshold_Any_0000] as NumericDynamicSetting; }
        }

        //
        // CONSTRUCTION
        //

        public ForceTabViewModel(MyPodApp model) : base(model)
        {
            // This second indexer reads the factory collection rather than the active one.
            // Module-installed flags come from it, while editable values go through the base
            // Indexer. Settings can still be null here, which leaves the indexer without a
            // collection until OnSettingsChanged supplies one.
            _factoryIndexer = new DynamicSettingIndexer(
                (Settings?.FactorySettings),
                callerName => OnPropertyChanged(callerName)
            );
        }

        //
        // OVERRIDES
        //

        /// <summary>
        /// Called when the <see cref="Settings"/> property changes
        /// </summary>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            // The base call runs first so that Settings already holds the new manager when the
            // factory indexer is repointed below.
            base.OnSettingsChanged(previous);
            // The null-conditional on the field covers a call that arrives before this constructor
            // body has assigned it. The one on Settings covers having no manager at all, which
            // leaves the indexer with a null collection.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// Yields pod settings by which the view model's other settings can be sorted or grouped on the:
        ///  * <see cref="DeviceSettingsWindow"/>
        ///  * Active Device Settings tab
        ///  * Factory Settings tab
        ///  * Job Settings tab
        ///  * Default Settings tab
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // The order of the yields sets the order the window uses to sort or group these
            // settings. A property whose key is missing yields null here rather than being
            // skipped.
            yield return ForceModeSetting;
            yield return ForceUpperTolEnabledSetting;
            yield return ForceUpperWarnEnabledSetting;
            yield return ForceLowerTolEnabledSetting;
            yield return ForceLowerWarnEnabledSetting;
            yield return ForceUpperTolSetting;
            yield return ForceLowerTolSetting;
            yield return ForceUpperWarningSetting;
            yield return ForceLowerWarningSetting;
            yield return ForceInputChannelSetting;
            yield return ForceMetricSetting;
            yield return TriggerThresholdSetting;
        }
    }

    /// <summary>
    /// The <see cref="FrictionTabViewModel"/> allows friction slope module settings to be changed via the Device
    /// Settings window, then deployed to the pod using the Save button.
    /// </summary>
    public class FrictionTabViewModel : GeneralSettingsViewModelBase
    {
        //
        // FIELDS / CONSTANTS
        //

        private Func<decimal, decimal> _speedBaseToUnitConverterCache;
        private Func<decimal, decimal> _speedUnitToBaseConverterCache;
        private Func<decimal, decimal> _nominalBaseToUnitConverterCache;
        private Func<decimal, decimal> _nominalUnitToBaseConverterCache;
        private Func<decimal, decimal> _frictionSpeedBaseToUnitConverterCache;

        /// <summary>
        /// Reads from the factory settings collection, separate from the base Indexer over the
        /// active settings. The installed-module flags below are looked up through it.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;
        private const string DEFAULT_ABBR_SPEED = "A_DegreesPerSecond_20"; // DegreesPerSecond_20
        private const decimal DEFAULT_DOOR_RADIUS_MM = 1000.0m;

        //
        // PROPERTIES
        //

        /// <summary>
        /// Accesses the operation mode enum setting (Camera on/Camera off)
        /// </summary>
        public EnumerationDynamicSetting OperationModeSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.OperationMode] as EnumerationDynamicSetting; }
        }

        /// <summary>
        /// Whether the friction slope module is even installed on the device
        /// </summary>
        public BooleanDynamicSetting FrictionModuleEnabledSetting
        {
            // Read from the factory collection, so this flag changes only when the factory
            // settings change, not through edits on this tab.
            get { return _factoryIndexer[DynamicSettingInfo.Key.ModulePowerFriction] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Whether the trajectory friction module is enabled on the device
        /// </summary>
        public BooleanDynamicSetting TrajectoryModuleEnabledSetting
        {
            get { return _factoryIndexer[DynamicSettingInfo.Key.TRAJECTORY_MODULE_ENABLED] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the combined "Normal (Door|Gate) Friction" module mode
        /// </summary>
        public BooleanDynamicSetting FrictionModeEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.PowerFrictionId] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Tolerance" (%) numeric setting
        /// </summary>
        public BooleanDynamicSetting FrictionToleranceEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.FrictionToleranceModeEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for input of the friction slope "Uncertainity" data field
        /// </summary>
        public BooleanDynamicSetting FrictionUncertainityEnabledSetting
        {
            // Only the on/off switch for uncertainty input is looked up live here. The value
            // itself is held in a field further down.
            get { return Indexer[DynamicSettingInfo.Key.FrictionUncertainityEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "(Upper|Lower) Limit (mm)" numeric settings of friction slope
        /// </summary>
        public BooleanDynamicSetting FrictionLowerToleranceEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.FrictionLowerToleranceEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "(Upper|Lower) Limit (mm)" numeric settings of friction slope
        /// </summary>
        public BooleanDynamicSetting FrictionUpperToleranceEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.FrictionLowerToleranceEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Upper Limit (mm)" numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting FrictionUpperToleranceSetting
        {
            // Like the other getters, this returns null when the key is absent or the stored
            // setting is not unitized.
            get { return Indexer[DynamicSettingInfo.Key.FrictionUpperTolerance] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Normal (Door|Gate) Friction Uncertainity" (mm) numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting FrictionUncertainitySetting
        {
            // Unlike the other getters, this returns a cached instance rather than querying the
            // indexer. It only changes when OnIndexerSettingChanged re-fetches it, or when the
            // constructor first assigns it.
            get { return _frictionUncertainitySetting; }
            // SetValue raises PropertyChanged for this property, so bindings pick up the new
            // instance when it is replaced.
            set { SetValue(ref _frictionUncertainitySetting, value); }
        }

        /// <summary>
        /// The indexer reports this method's name as the caller whenever the setting it reads
        /// changes. OnIndexerSettingChanged matches on that name, so renaming the method means
        /// updating the case label to match.
        /// </summary>
        private UnitizedNumericDynamicSetting GetFrictionUncertainitySetting()
        {
            return Indexer[DynamicSettingInfo.Key.FrictionUncertainity] as UnitizedNumericDynamicSetting;
        }

        private UnitizedNumericDynamicSetting _frictionUncertainitySetting;

        /// <summary>
        /// Accesses the "Lower Limit (mm)" numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting FrictionLowerToleranceSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.FrictionLowerTolerance] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Slope (mm/mm)" for the friction slope module
        /// </summary>
        public NumericDynamicSetting FrictionSlopeSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.FrictionSlope] as NumericDynamicSetting; }
        }

        //
        // CONSTRUCTION
        //

        public FrictionTabViewModel(MyPodApp model) : base(model)
        {
            // The tab's own OnIndexerSettingChanged is passed, not a bare OnPropertyChanged. This
            // lets a change reported for the uncertainty lookup reach the re-fetch below.
            _factoryIndexer = new DynamicSettingIndexer(
                (Settings?.FactorySettings),
                OnIndexerSettingChanged
            );

            // This is the first fill of the cached uncertainty setting. Without it the property
            // stays null until the indexer first reports a change for this key.
            FrictionUncertainitySetting = GetFrictionUncertainitySetting();
        }

        //
        // OVERRIDES
        //

        /// <summary>
        /// Called when the <see cref="Settings"/> property changes
        /// </summary>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // The null-conditional on the field covers a call that arrives before the constructor
            // body has assigned it.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        protected override void OnIndexerSettingChanged(string callerName)
        {
            // A callerName that names a lookup method, not a bindable property, has to be turned
            // into a reassignment. Raising PropertyChanged under a method name would update no
            // binding.
            switch (callerName)
            {
                case nameof(GetFrictionUncertainitySetting):
                    // Assigning through the property setter both replaces the cache and notifies
                    // bindings, in that order.
                    FrictionUncertainitySetting = GetFrictionUncertainitySetting();
                    break;
                default:
                    // Every other name already matches a public property and is raised as is.
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <summary>
        /// Yields pod settings by which the view model's other settings can be sorted or grouped on the:
        ///  * <see cref="DeviceSettingsWindow"/>
        ///  * Active Device Settings tab
        ///  * Factory Settings tab
        ///  * Job Settings tab
        ///  * Default Settings tab
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // The cached uncertainty instance is yielded here, not a fresh lookup. It is null if
            // the key was missing at the last refresh.
            yield return FrictionModeEnabledSetting;
            yield return FrictionUncertainityEnabledSetting;
            yield return FrictionUncertainitySetting;
            yield return FrictionToleranceEnabledSetting;
            yield return FrictionLowerToleranceEnabledSetting;
            yield return FrictionUpperToleranceEnabledSetting;
            yield return FrictionUpperToleranceSetting;
            yield return FrictionLowerToleranceSetting;
            yield return FrictionSlopeSetting;
        }
    }

    /// <summary>
    /// The <see cref="HingetipTabViewModel"/> allows friction hingetip module settings to be changed via the Device
    /// Settings window, then deployed to the pod using the Save button.
    /// </summary>
    public class HingetipTabViewModel : GeneralSettingsViewModelBase
    {
        //
        // FIELDS
        //

        private readonly DynamicSettingIndexer _factoryIndexer;

        //
        // PROPERTIES
        //

        /// <summary>
        /// Accesses the operation mode enum setting (Camera on/Camera off)
        /// </summary>
        public EnumerationDynamicSetting OperationModeSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.OperationMode] as EnumerationDynamicSetting; }
        }

        /// <summary>
        /// Whether the friction hingetip module is even installed on the device
        /// </summary>
        public BooleanDynamicSetting HingetipModuleEnabledSetting
        {
            // Read from the factory collection, so it reflects what is installed rather than what
            // this tab edits.
            get { return _factoryIndexer[DynamicSettingInfo.Key.HINGE_TIP_MEASUREMENT_MODULE_ENABLED] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Whether the trajectory friction module is enabled on the device
        /// </summary>
        public BooleanDynamicSetting TrajectoryModuleEnabledSetting
        {
            get { return _factoryIndexer[DynamicSettingInfo.Key.TRAJECTORY_MODULE_ENABLED] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the combined "Hingetip Friction" module mode (aka same as a normal gate)
        /// </summary>
        public BooleanDynamicSetting HingetipModeEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HINGETIP_MODE_SETTING] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Actual X (mm)" numeric setting
        /// </summary>
        public BooleanDynamicSetting HTUpperToleranceXEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipUpperToleranceXEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Actual Y (mm)" numeric setting
        /// </summary>
        public BooleanDynamicSetting HTUpperToleranceYEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipUpperToleranceYEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Limit X (mm)" numeric setting
        /// </summary>
        public BooleanDynamicSetting HTLowerToleranceXEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipLowerToleranceXEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for the "Limit Y (mm)" numeric setting
        /// </summary>
        public BooleanDynamicSetting HTLowerToleranceYEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipLowerToleranceYEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Actual X (mm)" numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting HTUpperToleranceXSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipUpperToleranceX] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Actual Y (mm)" numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting HTUpperToleranceYSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipUpperToleranceY] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Limit X (mm)" numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting HTLowerToleranceXSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipLowerToleranceX] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Limit Y (mm)" numeric setting
        /// </summary>
        public UnitizedNumericDynamicSetting HTLowerToleranceYSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipLowerToleranceY] as UnitizedNumericDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Enabled" boolean setting for input of the hingetip "Uncertainity" data field
        /// </summary>
        public BooleanDynamicSetting HTUncertainityEnabledSetting
        {
            get { return Indexer[DynamicSettingInfo.Key.HingeTipUncertainityEnabled] as BooleanDynamicSetting; }
        }

        /// <summary>
        /// Accesses the "Hingetip Uncertainity" data field
        /// </summary>
        public UnitizedNumericDynamicSetting HTUncertainitySetting
        {
            // This returns the cached instance, refreshed only through OnIndexerSettingChanged or
            // the constructor. The other getters query the indexer on every read.
            get { return _hingetipUncertainitySetting; }
            set { SetValue(ref _hingetipUncertainitySetting, value); }
        }
        private UnitizedNumericDynamicSetting _hingetipUncertainitySetting;
        /// <summary>
        /// The indexer reports this method's name when the setting changes. The case label in
        /// OnIndexerSettingChanged depends on it, so the two must be renamed together.
        /// </summary>
        private UnitizedNumericDynamicSetting GetHTUncertainitySetting()
        {
            return Indexer[DynamicSettingInfo.Key.HingeTipUncertainity] as UnitizedNumericDynamicSetting;
        }

        //
        // CONSTRUCTION
        //

        public HingetipTabViewModel(MyPodApp model) : base(model)
        {
            // Change notices from the factory indexer go through the tab's own handler, so a
            // report naming the uncertainty lookup triggers a re-fetch.
            _factoryIndexer = new DynamicSettingIndexer(
                (Settings?.FactorySettings),
                OnIndexerSettingChanged
            );

            // This initial fill is needed because the property holds a cache, not a live lookup.
            // It would otherwise stay null until the first change notice.
            HTUncertainitySetting = GetHTUncertainitySetting();
        }

        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                // A method name arrives here instead of a property name. Refreshing the cache
                // through the setter produces the PropertyChanged that bindings actually listen
                // for.
                case nameof(GetHTUncertainitySetting):
                    HTUncertainitySetting = GetHTUncertainitySetting();
                    break;
                default:
                    // Names of real properties pass straight through to the change notification.
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <summary>
        /// Called when the <see cref="Settings"/> property changes
        /// </summary>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // The base call has already updated Settings. The factory indexer is then pointed at
            // the new manager's factory collection, or at null when there is none.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }
        
        /// <summary>
        /// Yields pod settings by which the view model's other settings can be sorted or grouped on the:
        ///  * <see cref="DeviceSettingsWindow"/>
        ///  * Active Device Settings tab
        ///  * Factory Settings tab
        ///  * Job Settings tab
        ///  * Default Settings tab
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // The cached uncertainty instance is yielded last and can be null if its key was
            // missing at the last refresh.
            yield return HingetipModeEnabledSetting;
            yield return HTUpperToleranceXEnabledSetting;
            yield return HTUpperToleranceYEnabledSetting;
            yield return HTLowerToleranceXEnabledSetting;
            yield return HTLowerToleranceYEnabledSetting;
            yield return HTUpperToleranceXSetting;
            yield return HTUpperToleranceYSetting;
            yield return HTLowerToleranceXSetting;
            yield return HTLowerToleranceYSetting;
            yield return HTUncertainityEnabledSetting;
            yield return HTUncertainitySetting;
        }
    }
}
