/*
 * Keeps the latest hinge-tip measurement reported by the configuring device and turns it into
 * display strings for two axes, each with a current and a final reading. OnMeasurementReceived
 * stores the measurement, and its setter raises change notifications for every derived property.
 * The value getters then format the raw angles and, as a side effect, fill the direction-specific
 * fields and the headers. Whether measuring is enabled is derived from three boolean device
 * settings: two are read through the base indexer and one through a separate factory-settings
 * indexer. Switching device moves the event subscription and clears the measurement, and switching
 * settings repoints the factory indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyPod.Model;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.Extensions;
using MyPod.ViewModel.Actors.Base;
using EZMetrology.MVVM;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using MyPod.Model.Actors;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;

namespace MyPod.ViewModel.Measurement
{
    /// <summary>
    /// ViewModel for the hinge tip measurement.
    /// </summary>
    public class HingeTipMeasurementViewModel : GeneralSettingsViewModelBase
    {
        BooleanDynamicSetting _trajectoryModuleEnabledSetting;
        BooleanDynamicSetting _hingetipModuleEnabledSetting;

        /// <summary>
        /// Reads from the factory settings collection, which is separate from the base Indexer.
        /// Only the trajectory module flag is read through it, and OnSettingsChanged repoints it
        /// when the settings manager changes.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;

        static EZMetrology.EZAnything.Data.AngleUnitsOfMeasurement BASE_UNIT_ANGLE = EZMetrology.EZAnything.Data.AngleUnitsOfMeasurement.DEGREE;

        /// <summary>
        /// Decimal places used when no angle unit provider is set.
        /// </summary>
        const int DEFAULT_DECIMAL_ANGLE = 0;

        /// <summary>
        /// Translation key that AngleUnit uses when the provider, or its abbreviation key, is null.
        /// </summary>
        const string DEFAULT_ABBR_ANGLE = "A_Degrees_20";
        IUnitProvider<AngleUnitsOfMeasurement> _angleUnitProvider;
        EZMetrology.EZAnything.Data.Models.Measurement _hingeTipMeasurement;
        BooleanDynamicSetting _hingeTipModeEnabledSetting;

        /// <summary>
        /// Header labels are written by the value getters, not by the measurement setter, so each
        /// holds the text left by the last read of its matching value.
        /// </summary>
        string _currentXHeader;
        string _currentYHeader;
        string _finalXHeader;
        string _finalYHeader;

        /// <summary>
        /// Device setting enabling the trajectory module.
        /// </summary>
        public BooleanDynamicSetting TrajectoryModuleEnabledSetting
        {
            get { return _trajectoryModuleEnabledSetting; }
            // The helper is given the name IsEffectivelyTrue and a callback that re-raises
            // MeasurementEnabled, which is the only property derived from this setting.
            private set { ReactiveBindableBase.SetObservableValue(ref _trajectoryModuleEnabledSetting, value, this, "IsEffectivelyTrue", vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled))); }
        }

        /// <summary>
        /// Device setting enabling the hinge tip module.
        /// </summary>
        public BooleanDynamicSetting HingetipModuleEnabledSetting
        {
            get { return _hingetipModuleEnabledSetting; }
            private set { ReactiveBindableBase.SetObservableValue(ref _hingetipModuleEnabledSetting, value, this, "IsEffectivelyTrue", vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled))); }
        }

        public IUnitProvider<AngleUnitsOfMeasurement> AngleUnitProvider
        {
            get { return _angleUnitProvider; }
            private set
            {
                // Only the four formatted values are re-announced, because their text depends on
                // the provider's preferred decimal places.
                this.SetValue(ref _angleUnitProvider, value, this,
                              (vmdl, prev, curr) =>
                              {
                                  vmdl.OnPropertyChanged(nameof(CurrentXValue));
                                  vmdl.OnPropertyChanged(nameof(FinalXValue));
                                  vmdl.OnPropertyChanged(nameof(CurrentYValue));
                                  vmdl.OnPropertyChanged(nameof(FinalYValue));
                              });
            }
        }

        public EZMetrology.EZAnything.Data.Models.Measurement HingeTipMeasurement
        {
            get { return _hingeTipMeasurement; }
            private set
            {
                // Replacing the measurement, including with null, re-raises every derived
                // property. The four value properties come before the direction fields and
                // headers, because those are refreshed only when a value getter runs; a view that
                // reads the value first then sees direction fields that match it.
                this.SetValue(ref _hingeTipMeasurement, value, this,
                              (vmdl, prev, curr) =>
                              {
                                  vmdl.OnPropertyChanged(nameof(CurrentXValue));
                                  vmdl.OnPropertyChanged(nameof(FinalXValue));
                                  vmdl.OnPropertyChanged(nameof(CurrentYValue));
                                  vmdl.OnPropertyChanged(nameof(FinalYValue));
                                  vmdl.OnPropertyChanged(nameof(IsMeasurementFinished));
                                  vmdl.OnPropertyChanged(nameof(LedColor));
                                  vmdl.OnPropertyChanged(nameof(CurrentXForwardValue));
                                  vmdl.OnPropertyChanged(nameof(CurrentXRearwardValue));
                                  vmdl.OnPropertyChanged(nameof(FinalXForwardValue));
                                  vmdl.OnPropertyChanged(nameof(FinalXRearwardValue));
                                  vmdl.OnPropertyChanged(nameof(CurrentYInwardValue));
                                  vmdl.OnPropertyChanged(nameof(CurrentYOutwardValue));
                                  vmdl.OnPropertyChanged(nameof(FinalYInwardValue));
                                  vmdl.OnPropertyChanged(nameof(FinalYOutwardValue));
                                  vmdl.OnPropertyChanged(nameof(CurrentXHeader));
                                  vmdl.OnPropertyChanged(nameof(CurrentYHeader));
                                  vmdl.OnPropertyChanged(nameof(FinalXHeader));
                                  vmdl.OnPropertyChanged(nameof(FinalYHeader));
                              });
            }
        }

        public BooleanDynamicSetting HingeTipModeEnabledSetting
        {
            get { return _hingeTipModeEnabledSetting; }
            private set { ReactiveBindableBase.SetObservableValue(ref _hingeTipModeEnabledSetting, value, this, "IsEffectivelyTrue", vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled))); }
        }

        /// <summary>
        /// Equivalent to HingeTipMode &amp;&amp; (TrajectoryModule || HingetipModule). A null
        /// setting counts as false, so if the mode setting is missing, measuring is disabled
        /// whatever the module flags say.
        /// </summary>
        public bool MeasurementEnabled => TrajectoryModuleEnabledSetting?.IsEffectivelyTrue == true && HingeTipModeEnabledSetting?.IsEffectivelyTrue == true ||
            HingetipModuleEnabledSetting?.IsEffectivelyTrue == true && HingeTipModeEnabledSetting?.IsEffectivelyTrue == true;

        public string CurrentXHeader
        {
            get { return _currentXHeader; }
            // The setter is public because the value getters call it to switch between the plain
            // label and the directional one.
            set { SetValue(ref _currentXHeader, value); }
        }

        public string CurrentYHeader
        {
            get { return _currentYHeader; }
            set { SetValue(ref _currentYHeader, value); }
        }

        public string FinalXHeader
        {
            get { return _finalXHeader; }
            set { SetValue(ref _finalXHeader, value); }
        }

        public string FinalYHeader
        {
            get { return _finalYHeader; }
            set { SetValue(ref _finalYHeader, value); }
        }

        public string AngleUnit
        {
            get
            {
                // Falls back to the default key when the provider or its key is null, then
                // translates the key for display.
                string unitKey = AngleUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_ANGLE;
                return TranslationSource.Instance[unitKey];
            }
        }

        public bool IsMeasurementFinished
        {
            get
            {
                // False when there is no measurement, because the null-propagated comparison is
                // then false.
                return HingeTipMeasurement?.Evaluation == EZMetrology.EZAnything.Data.Evaluation.Finish;
            }
        }

        /// <summary>
        /// No measurement means LedState.None.
        /// </summary>
        public LedState LedColor => HingeTipMeasurement?.Leds ?? LedState.None;

        public string CurrentXValue
        {
            get
            {
                // CurrentXValue shows RawValue. This getter has side effects: it writes the header
                // and the direction fields. When the value is missing, the header goes back to the
                // plain label, but the direction fields keep their last contents.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(HingeTipMeasurement?.RawValue))
                {
                    CurrentXHeader = "CURRENT X";
                    return string.Empty;
                }
                else
                {
                    int decimalPlaces;
                    // Uses the provider's preferred decimal places, or 0 when there is no
                    // provider.
                    decimalPlaces = AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_ANGLE;
                    // A NaN value returns empty and leaves the header and direction fields
                    // untouched. Convert.ToDecimal below throws OverflowException for infinities
                    // or for magnitudes outside decimal's range.
                    if (!double.IsNaN(HingeTipMeasurement.RawValue))
                    {
                        decimal value = Convert.ToDecimal(HingeTipMeasurement.RawValue);
                        // Zero counts as rearward. The direction field that was not written is
                        // cleared, so only one of the forward and rearward fields holds a value.
                        if (value >= 0)
                        {
                            // Formatting uses the current culture, so the decimal separator
                            // follows the machine's settings. The signed string is kept, so a
                            // rearward value never carries a minus sign and a frontward one always
                            // does.
                            CurrentXRearwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            CurrentXForwardValue = string.Empty;
                            CurrentXHeader = "CURRENT X (REARWARD)";
                        }
                        else
                        {
                            // Example: a RawValue of -1.234 with 2 decimal places formats as
                            // "-1.23". That text goes to CurrentXForwardValue, under the header
                            // CURRENT X (FRONTWARD).
                            CurrentXForwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            CurrentXRearwardValue = string.Empty;
                            CurrentXHeader = "CURRENT X (FRONTWARD)";
                        }

                        return value.ToString($"f{decimalPlaces}") ?? "";
                    }
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// These are plain auto-properties with no change notification of their own. They are
        /// announced only from the HingeTipMeasurement setter and are updated only inside the value
        /// getters.
        /// </summary>
        public string CurrentXForwardValue { get; set; }
        public string CurrentXRearwardValue { get; set; }
        public string FinalXForwardValue { get; set; }
        public string FinalXRearwardValue { get; set; }
        public string FinalXValue
        {
            get
            {
                // FinalXValue shows RawLowestClosedValue under the AVERAGE X label. It uses the
                // same sign rule as the current X reading: 0 and above is rearward, below 0 is
                // frontward.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(HingeTipMeasurement?.RawLowestClosedValue))
                {
                    FinalXHeader = "AVERAGE X";
                    return string.Empty;
                }
                else
                {
                    int decimalPlaces;
                    decimalPlaces = AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_ANGLE;
                    if (!double.IsNaN(HingeTipMeasurement.RawLowestClosedValue))
                    {
                        decimal value = Convert.ToDecimal(HingeTipMeasurement.RawLowestClosedValue);
                        if (value >= 0)
                        {
                            FinalXRearwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            FinalXForwardValue = string.Empty;
                            FinalXHeader = "AVERAGE X (REARWARD)";

                            // Returns the string just stored, which is the same text as formatting
                            // the value again.
                            return FinalXRearwardValue;
                        }
                        else
                        {
                            FinalXForwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            FinalXRearwardValue = string.Empty;
                            FinalXHeader = "AVERAGE X (FRONTWARD)";
                            return value.ToString($"f{decimalPlaces}") ?? "";

                        }
                    }

                    return string.Empty;
                }
            }
        }

        public string CurrentYValue
        {
            get
            {
                // CurrentYValue shows RawHighestUnclosedValue, and the sign picks the side: 0 and
                // above is outboard, negative is inboard. For example, 0.5 with 1 decimal place
                // gives "0.5" in CurrentYOutwardValue, under the header CURRENT Y (OUTBOARD).
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(HingeTipMeasurement?.RawHighestUnclosedValue))
                {
                    CurrentYHeader = "CURRENT Y";
                    return string.Empty;
                }
                else
                {
                    int decimalPlaces;
                    decimalPlaces = AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_ANGLE;
                    if (!double.IsNaN(HingeTipMeasurement.RawHighestUnclosedValue))
                    {
                        decimal value = Convert.ToDecimal(HingeTipMeasurement.RawHighestUnclosedValue);
                        if (value >= 0)
                        {
                            CurrentYOutwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            CurrentYInwardValue = string.Empty;
                            CurrentYHeader = "CURRENT Y (OUTBOARD)";
                        }
                        else
                        {
                            CurrentYInwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            CurrentYOutwardValue = string.Empty;
                            CurrentYHeader = "CURRENT Y (INBOARD)";
                        }

                        return value.ToString($"f{decimalPlaces}") ?? "";
                    }

                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// These are the Y counterparts of the X direction fields, and only the Y value getters
        /// fill them.
        /// </summary>
        public string CurrentYInwardValue { get; set; }
        public string CurrentYOutwardValue { get; set; }
        public string FinalYInwardValue { get; set; }
        public string FinalYOutwardValue { get; set; }

        public string FinalYValue
        {
            get
            {
                // FinalYValue shows RawAverageValue, with the same outboard and inboard split as
                // the current Y reading.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(HingeTipMeasurement?.RawAverageValue))
                {
                    FinalYHeader = "AVERAGE Y";
                    return string.Empty;
                }
                else
                {
                    int decimalPlaces;
                    decimalPlaces = AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_ANGLE;
                    if (!double.IsNaN(HingeTipMeasurement.RawAverageValue))
                    {
                        decimal value = Convert.ToDecimal(HingeTipMeasurement.RawAverageValue);
                        if (value >= 0)
                        {
                            FinalYOutwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            FinalYInwardValue = string.Empty;
                            FinalYHeader = "AVERAGE Y (OUTBOARD)";
                        }
                        else
                        {
                            FinalYInwardValue = value.ToString($"f{decimalPlaces}") ?? "";
                            FinalYOutwardValue = string.Empty;
                            FinalYHeader = "AVERAGE Y (INBOARD)";
                        }
                        return value.ToString($"f{decimalPlaces}") ?? "";
                    }

                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Instantiate Hinge Tip Measurement View Model.
        /// </summary>
        /// <param name="model">The model.</param>
        public HingeTipMeasurementViewModel(MyPodApp model) : base(model)
        {
            // Order matters here. The two settings read through the base Indexer can be fetched at
            // once, but the factory indexer must exist before GetTrajectoryModuleEnabledSetting
            // runs, because that method reads from it.
            AngleUnitProvider = MyPod.Model.UnitProviders.AngleUnitProvider.Instance;
            HingeTipModeEnabledSetting = GetHingeTipModeEnabledSetting();
            HingetipModuleEnabledSetting = GetHingetipModuleEnabledSetting();

            // Changes are reported through OnIndexerSettingChanged, the same handler the base
            // indexer uses. A null FactorySettings is passed through unchanged.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);

            TrajectoryModuleEnabledSetting = GetTrajectoryModuleEnabledSetting();
        }

        /// <summary>
        /// The names of these three getter methods double as the keys that OnIndexerSettingChanged
        /// switches on.
        /// </summary>
        private BooleanDynamicSetting GetHingeTipModeEnabledSetting() => Indexer[DynamicSettingInfo.Key.HINGETIP_MODE_SETTING] as BooleanDynamicSetting;

        private BooleanDynamicSetting GetHingetipModuleEnabledSetting() => Indexer[DynamicSettingInfo.Key.HINGE_TIP_MEASUREMENT_MODULE_ENABLED] as BooleanDynamicSetting;

        private BooleanDynamicSetting GetTrajectoryModuleEnabledSetting() => _factoryIndexer[DynamicSettingInfo.Key.TRAJECTORY_MODULE_ENABLED] as BooleanDynamicSetting;

        /// <summary>
        /// Called when configuring device changed.
        /// </summary>
        /// <param name="previous">The previous.</param>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // Always call the base class method first to notify bound controls of the main property of this view model.
            base.OnConfiguringDeviceChanged(previous);

            // Detach from the old device first, so its measurements no longer replace the current
            // one.
            if (previous?.Measurements != null)
            {
                previous.Measurements.MeasurementReceived -= OnMeasurementReceived;
            }

            if (ConfiguringDevice?.Measurements != null)
            {
                ConfiguringDevice.Measurements.MeasurementReceived += OnMeasurementReceived;
            }
            // Clearing the measurement re-raises all derived properties, which then show empty
            // values under the plain headers.
            HingeTipMeasurement = null;

        }

        /// <summary>
        /// Called when indexer dynamic settings changed.
        /// </summary>
        /// <param name="callerName">Name of the caller.</param>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            // The switch expects callerName to be one of the getter method names. For those, the
            // setting object is fetched again and reassigned, which re-raises MeasurementEnabled.
            // Any other name is raised directly as a property change.
            switch (callerName)
            {
                case nameof(GetHingeTipModeEnabledSetting):
                    HingeTipModeEnabledSetting = GetHingeTipModeEnabledSetting();
                    break;
                case nameof(GetHingetipModuleEnabledSetting):
                    HingetipModuleEnabledSetting = GetHingetipModuleEnabledSetting();
                    break;
                case nameof(GetTrajectoryModuleEnabledSetting):
                    TrajectoryModuleEnabledSetting = GetTrajectoryModuleEnabledSetting();
                    break;
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <summary>
        /// Called when settings changed.
        /// </summary>
        /// <param name="previous">The previous.</param>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // Points the factory indexer at the new manager's factory settings. The
            // null-conditional covers a call made before the constructor has created the indexer.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// Enumerates the all settings.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // This view model exposes no settings through the enumeration.
            return Enumerable.Empty<DeviceSetting>();
        }

        void OnMeasurementReceived(object sender, MeasurementEventArgs e)
        {
            // Only hinge-tip measurements are kept, and every other type is ignored. Each new one
            // replaces the previous, so only the latest is shown.
            switch (e.Measurement.Type)
            {
                case (MeasurementType.MEASURE_HINGE_TIP):
                    HingeTipMeasurement = e.Measurement;
                    break;
            }
        }
    }
}
