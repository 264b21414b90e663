/*
 * View model for a force measurement screen. It follows the measurement events of the device being
 * configured, keeps the latest force measurement, and exposes its current, average, highest,
 * lowest and median values as text. Each value is converted from newtons into the unit of the
 * active unit provider and rounded to that provider's preferred decimal places. The provider comes
 * from the ForceUnit dynamic setting when present, otherwise from ForceUnitProvider.Instance.
 * Replacing the provider moves the UnitChanged subscription, rebuilds the cached converter and
 * refreshes every value. The header names the selected metric and mode once a measurement has
 * passed evaluation.
 */
using System;
using System.Collections.Generic;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.Extensions;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.Actors.Base;
using DSKey = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.Key;

namespace MyPod.ViewModel.Measurement
{
    /// <summary>
    /// Gets its dynamic settings through the base class indexer and reacts to base hooks for device
    /// and setting changes; it adds no device settings of its own.
    /// </summary>
    public class ForceMeasurementViewModel : GeneralSettingsViewModelBase
    {
        #region Fields
        private EnumerationDynamicSetting _forceMetricSetting ;
        private EnumerationDynamicSetting _forceModeSetting;
        private const ForceUnitsOfMeasurement BASE_UNIT_FORCE = ForceUnitsOfMeasurement.NewtonForce;
        private const int DEFAULT_DECIMAL_FORCE = 0;
        /// <summary>
        /// Translation key used for the unit label when no unit provider is set.
        /// </summary>
        private const string DEFAULT_ABBR_FORCE = "A_NewtonsForce_20";
        /// <summary>
        /// Converter from newtons into the provider's current unit, rebuilt by
        /// updateUnitProviderCaches; while null, values pass through unconverted and so display in
        /// newtons.
        /// </summary>
        private Func<decimal, decimal> _forceBaseToUnitConverterCache;
        private IUnitProvider<ForceUnitsOfMeasurement> _forceUnitProvider;
        private EZMetrology.EZAnything.Data.Models.Measurement _forceMeasurement;
        private EZSimpleDevice _device;
        #endregion

        #region Properties
        public EnumerationDynamicSetting ForceMetricSetting
        {
            get => _forceMetricSetting;
            // The header reads the selected metric, so replacing this setting raises ForceHeader.
            set => SetObservableValue(ref _forceMetricSetting, value, vmdl => OnPropertyChanged(nameof(ForceHeader)));
        }

        public EnumerationDynamicSetting ForceModeSetting
        {
            get => _forceModeSetting;
            set => SetObservableValue(ref _forceModeSetting, value, vmdl => OnPropertyChanged(nameof(ForceHeader)));
        }
        public string ForceHeader
        {
            get
            {
                // The metric name is cut at its first 'F' and uppercased, so a selected value
                // named PeakForce with mode Tension gives "PEAK OF TENSION"; a null setting makes
                // its part empty.
                if (IsMeasurementFinished)
                    return ForceMetricSetting?.SelectedEnum.Value.ToString().Split('F')[0].ToUpper() + 
                        " OF " + 
                        ForceModeSetting?.SelectedEnum.Value.ToString().ToUpper();
                return "CURRENT FORCE";
            }
        }
        public IUnitProvider<ForceUnitsOfMeasurement> ForceUnitProvider
        {
            get => _forceUnitProvider;
            private set
            {
                // updateUnitProvider runs on change, moving the UnitChanged subscription and
                // rebuilding the converter before the values refresh.
                SetValue(ref _forceUnitProvider, value, updateUnitProvider);
            }
        }
        /// <summary>
        /// Null when the indexer has no ForceUnit setting or it is not a
        /// UnitEnumerationDynamicSetting; GetForceUnitProvider relies on that to pick the fallback.
        /// </summary>
        public UnitEnumerationDynamicSetting ForceUnitSetting => this[DSKey.ForceUnit] as UnitEnumerationDynamicSetting;

        public EZMetrology.EZAnything.Data.Models.Measurement ForceMeasurement
        {
            get => _forceMeasurement;
            // Every display property derives from the measurement, so all of them are raised
            // whenever a new one is stored or it is cleared to null.
            private set => SetValue(ref _forceMeasurement, value,
                (vmdl, prev, curr) =>
                {
                    OnPropertyChanged(nameof(CurrentValue));
                    OnPropertyChanged(nameof(IsMeasurementFinished));
                    OnPropertyChanged(nameof(LedColor));
                    OnPropertyChanged(nameof(AverageValue));
                    OnPropertyChanged(nameof(HighestForceValue));
                    OnPropertyChanged(nameof(LowestForceValue));
                    OnPropertyChanged(nameof(MedianForceValue));
                    OnPropertyChanged(nameof(ForceHeader));
                });
        }
        public EZSimpleDevice Device
        {
            get => _device;
            private set => SetObservableValue(ref _device, value, vmdl => OnPropertyChanged(nameof(MeasurementEnabled)));
        }
        /// <summary>
        /// False when no device is set or the device is not a digital force gauge.
        /// </summary>
        public bool MeasurementEnabled => Device?.Type == DeviceType.DigitalForceGauge;

        /// <summary>
        /// Finished means the measurement's evaluation is Passed; with no measurement this is false
        /// and the header stays "CURRENT FORCE".
        /// </summary>
        public bool IsMeasurementFinished => ForceMeasurement?.Evaluation == Evaluation.Passed;
        public LedState LedColor => ForceMeasurement?.Leds ?? LedState.Unset;
        public string ForceUnit
        {
            get
            {
                var key = ForceUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_FORCE;
                return TranslationSource.Instance[key];
            }
        }

        public string CurrentValue
        {
            get
            {
                // A missing relevant force shows as an empty string rather than a number.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(ForceMeasurement?.RelevantForce)) return string.Empty;
                var decPlaces = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;

                var unitKey = ForceUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_FORCE;
                var unit = TranslationSource.Instance[unitKey];
                // The stored value is in newtons; it is converted to the display unit, then
                // formatted with the preferred decimals, so 12.3456 with two places gives "12.35"
                // and with no provider (zero places) 12.6 gives "13".
                var baseVal = Convert.ToDecimal(ForceMeasurement.RelevantForce);
                var convVal = ForceConvertBaseToUnit(baseVal);
                return convVal.ToString($"f{decPlaces}") ?? "";
            }
        }

        public string AverageValue
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(ForceMeasurement?.AverageForce)) return string.Empty;
                var decPlaces = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var baseVal = Convert.ToDecimal(ForceMeasurement.AverageForce);
                var convVal = ForceConvertBaseToUnit(baseVal);
                return convVal.ToString($"f{decPlaces}") ?? "";
            }
        }

        public string HighestForceValue
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(ForceMeasurement?.MaximumForce)) return string.Empty;
                var decPlaces = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var baseVal = Convert.ToDecimal(ForceMeasurement.MaximumForce);
                var convVal = ForceConvertBaseToUnit(baseVal);
                return convVal.ToString($"f{decPlaces}") ?? "";
            }
        }

        public string LowestForceValue
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(ForceMeasurement?.MinimumForce)) return string.Empty;
                var decPlaces = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var baseVal = Convert.ToDecimal(ForceMeasurement.MinimumForce);
                var convVal = ForceConvertBaseToUnit(baseVal);
                return convVal.ToString($"f{decPlaces}") ?? "";
            }
        }

        public string MedianForceValue
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(ForceMeasurement?.MedianForce)) return string.Empty;
                var decPlaces = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var baseVal = Convert.ToDecimal(ForceMeasurement.MedianForce);
                var convVal = ForceConvertBaseToUnit(baseVal);
                return convVal.ToString($"f{decPlaces}") ?? "";
            }
        }
        #endregion

        public ForceMeasurementViewModel(Model.Actors.MyPodApp model) : base(model)
        {
            // The provider is assigned first so its setter builds the converter cache before any
            // value can be read.
            ForceUnitProvider = GetForceUnitProvider();
            ForceMetricSetting = GetForceMetricSetting();
            ForceModeSetting = GetForceModeSetting();
        }


        private IUnitProvider<ForceUnitsOfMeasurement> GetForceUnitProvider()
        {
            // A present ForceUnit setting is wrapped so the user's unit choice drives conversion;
            // otherwise ForceUnitProvider.Instance is used.
            return ForceUnitSetting is not null
                ? UnitProviderShim.Create<ForceUnitsOfMeasurement>(ForceUnitSetting)
                : MyPod.Model.UnitProviders.ForceUnitProvider.Instance;
        }

        private EnumerationDynamicSetting GetForceMetricSetting() => this[DSKey.ForceMetric] as EnumerationDynamicSetting;
        private EnumerationDynamicSetting GetForceModeSetting() => this[DSKey.ForceMode] as EnumerationDynamicSetting;

        /// <summary>
        /// Unsubscribes from the previous device's measurements before subscribing to the new one,
        /// so only one device feeds this view model, and clears the stored measurement so stale
        /// values from the old device disappear.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            if (previous?.Measurements is not null) previous.Measurements.MeasurementReceived -= Measurements_MeasurementReceived;
            if (ConfiguringDevice?.Measurements is not null) ConfiguringDevice.Measurements.MeasurementReceived += Measurements_MeasurementReceived;
            ForceMeasurement = null;
            Device = ConfiguringDevice?.Device;
        }

        /// <summary>
        /// The metric and mode cases match the getter method names, reload the setting and return
        /// early because their setters already raise ForceHeader; ForceUnitSetting rebuilds the
        /// provider and then falls through, like any other name, to raise callerName.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(ForceUnitSetting):
                    ForceUnitProvider = GetForceUnitProvider();
                    break;
                case nameof(GetForceMetricSetting):
                    ForceMetricSetting = GetForceMetricSetting();
                    return;
                case nameof(GetForceModeSetting):
                    ForceModeSetting = GetForceModeSetting();
                    return;
            }
            OnPropertyChanged(callerName);
        }

        /// <summary>
        /// Yields an empty sequence, so this view model contributes no device settings.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield break;
        }

        /// <summary>
        /// Returns the input unchanged when no converter is cached.
        /// </summary>
        private decimal ForceConvertBaseToUnit(decimal value)
        {
            return _forceBaseToUnitConverterCache?.Invoke(value) ?? value;
        }

        #region Event Subscriptions
        /// <summary>
        /// Refreshes the header text.
        /// </summary>
        private void _forceMeasurement_ValueChanged(ForceMeasurementViewModel vmdl)
        {
            OnPropertyChanged(nameof(ForceHeader));
        }
        /// <summary>
        /// Refreshes the header text.
        /// </summary>
        private void _forceModeSetting_ValueChanged(ForceMeasurementViewModel vmdl)
        {
            OnPropertyChanged(nameof(ForceHeader));
        }
        /// <summary>
        /// Detaching from the previous provider keeps a replaced provider from still triggering
        /// refreshes here.
        /// </summary>
        private void updateUnitProvider(ForceMeasurementViewModel vmdl, IUnitProvider<ForceUnitsOfMeasurement> prev, IUnitProvider<ForceUnitsOfMeasurement> curr)
        {
            if (prev is not null) prev.UnitChanged -= _unitProvider_UnitChanged;
            if (curr is not null) curr.UnitChanged += _unitProvider_UnitChanged;
            updatePropertiesOnUnitChange();
        }
        /// <summary>
        /// Asks the provider for a converter from newtons; a null provider leaves the cache null.
        /// </summary>
        private void updateUnitProviderCaches()
        {
            // cache a unit converter function in the base unit
            _forceBaseToUnitConverterCache = _forceUnitProvider?.GetFromUnitConverter(BASE_UNIT_FORCE);
        }

        /// <summary>
        /// The cache is rebuilt before notifications are raised, because each value getter reads it
        /// when the view re-reads the property.
        /// </summary>
        private void updatePropertiesOnUnitChange()
        {
            updateUnitProviderCaches();
            OnPropertyChanged(nameof(CurrentValue));
            OnPropertyChanged(nameof(ForceUnit));
            OnPropertyChanged(nameof(AverageValue));
            OnPropertyChanged(nameof(HighestForceValue));
            OnPropertyChanged(nameof(LowestForceValue));
            OnPropertyChanged(nameof(MedianForceValue));
        }

        private void _unitProvider_UnitChanged(object sender, EventArgs e)
        {
            // Unit changes come from the provider, so the refresh is handed to the application
            // dispatcher through InvokeOrBegin instead of running directly in the raising call.
            App.Current.Dispatcher.InvokeOrBegin(updatePropertiesOnUnitChange);
        }
        /// <summary>
        /// Raises the same set of properties as the ForceMeasurement setter callback.
        /// </summary>
        private void _forceMeasurement_ValueChanged(ForceMeasurementViewModel _, EZMetrology.EZAnything.Data.Models.Measurement prev, EZMetrology.EZAnything.Data.Models.Measurement curr)
        {
            OnPropertyChanged(nameof(CurrentValue));
            OnPropertyChanged(nameof(IsMeasurementFinished));
            OnPropertyChanged(nameof(LedColor));
            OnPropertyChanged(nameof(AverageValue));
            OnPropertyChanged(nameof(HighestForceValue));
            OnPropertyChanged(nameof(LowestForceValue));
            OnPropertyChanged(nameof(MedianForceValue));
            OnPropertyChanged(nameof(ForceHeader));
        }

        /// <summary>
        /// Refreshes whether measuring is enabled.
        /// </summary>
        private void SelectedDevice_ValueChanged(ForceMeasurementViewModel _) => OnPropertyChanged(nameof(MeasurementEnabled));

        private void Measurements_MeasurementReceived(object sender, MeasurementEventArgs e)
        {
            // Only Force measurements replace the stored one; any other measurement type from the
            // device is ignored.
            switch (e.Measurement.Type)
            {
                case MeasurementType.Force:
                    ForceMeasurement = e.Measurement;
                    break;
            }
        }

        #endregion
    }
}
