/*
 * Shows force readings from the device being configured. It listens to that device's measurement
 * stream, keeps only force measurements, and exposes the current, average, highest, lowest and
 * median values as text. Each value is converted from newtons into the unit chosen by a force unit
 * provider before it is shown. Settings are fetched through the base indexer and read again when
 * the base reports that an indexer setting changed. A new unit or a new measurement raises change
 * notifications for the dependent text properties. The converter is cached and rebuilt whenever
 * the provider or its unit changes.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.Actors.Base;
using System;
using System.Collections.Generic;

namespace MyPod.ViewModel.Measurement
{
    using Data = EZMetrology.EZAnything.Data;

    public class PushMeasurementViewModel : GeneralSettingsViewModelBase
    {
        #region Private Fields
        private EnumerationDynamicSetting _pushMeasurementMetricSetting;
        private EnumerationDynamicSetting _pushModeSetting;

        /// <summary>
        /// Raw measurement values are in newtons, so every conversion is requested from this unit.
        /// </summary>
        private const ForceUnitsOfMeasurement BASE_UNIT_FORCE = ForceUnitsOfMeasurement.Newtons;
        private const int DEFAULT_DECIMAL_FORCE = 0;
        /// <summary>
        /// A localization key, not display text, used when no provider is present; it is resolved
        /// through TranslationSource.
        /// </summary>
        private const string DEFAULT_ABBR_FORCE = "A_NewtonsForce_20";
        /// <summary>
        /// A cached converter from newtons to the provider's current unit. When it is null, values
        /// are shown unconverted. Only UpdateConversions assigns it.
        /// </summary>
        private Func<decimal, decimal> _forceBaseToUnitConverterCache;
        private IUnitProvider<ForceUnitsOfMeasurement> _forceUnitProvider;

        private BooleanDynamicSetting _pushModeEnabledSetting;
        private Data.Models.Measurement _forceMeasurement;
        private EZSimpleDevice _device;
        #endregion

        #region Public Properties
        public EnumerationDynamicSetting PushMeasurementMetricSetting
        {
            get { return _pushMeasurementMetricSetting; }
            set
            {
                // The arguments name SelectedEnum as the property to watch on the assigned setting
                // and ForceHeader as the notification to raise in response.
                SetObservableValue(ref _pushMeasurementMetricSetting, value, this, nameof(EnumerationDynamicSetting.SelectedEnum), vmdl => vmdl.OnPropertyChanged(nameof(ForceHeader)));
            }
        }
        public EnumerationDynamicSetting PushModeSetting
        {
            get { return _pushModeSetting; }
            set { SetObservableValue(ref _pushModeSetting, value, this, nameof(EnumerationDynamicSetting.SelectedEnum), vmdl => vmdl.OnPropertyChanged(nameof(ForceHeader))); }
        }
        public string ForceHeader => "CURRENT FORCE";
        public IUnitProvider<ForceUnitsOfMeasurement> ForceUnitProvider
        {
            get { return _forceUnitProvider; }
            // The change callback moves the UnitChanged subscription from the old provider to the
            // new one and rebuilds the converter, so displayed values follow the new provider at
            // once.
            private set { SetValue(ref _forceUnitProvider, value, this, OnForceUnitProviderChangedIf); }
        }
        public UnitEnumerationDynamicSetting ForceUnitSetting => this[DynamicSettingInfo.ForceUnitButton] as UnitEnumerationDynamicSetting;
        public BooleanDynamicSetting PushModeEnabledSetting
        {
            get { return _pushModeEnabledSetting; }
            private set
            {
                SetObservableValue
                (
                    ref _pushModeEnabledSetting,
                    value,
                    this,
                    nameof(BooleanDynamicSetting.IsEffectivelyTrue), vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled))
                );
            }
        }
        public Data.Models.Measurement PushMeasurement
        {
            get { return _forceMeasurement; }
            private set { SetValue(ref _forceMeasurement, value, this, OnForceMeasurementChangedIf); }
        }
        public EZSimpleDevice Device
        {
            get { return _device; }
            private set { SetObservableValue(ref _device, value, this, nameof(Device.Type), vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled))); }
        }
        /// <summary>
        /// This is true only when the device type is Triangle and the push-mode setting is
        /// effectively true. A null device or a null setting yields false.
        /// </summary>
        public bool MeasurementEnabled => (Device?.Type == DeviceType.Triangle) ? (PushModeEnabledSetting?.IsEffectivelyTrue == true) : false;

        /// <summary>
        /// A measurement counts as finished once its evaluation is Closed. With no measurement this
        /// is false, since null never equals Closed.
        /// </summary>
        public bool IsMeasurementFinished => PushMeasurement?.Evaluation == Evaluation.Closed;
        public LedState LedColor => PushMeasurement?.Leds ?? default(LedState);
        public string ForceUnit
        {
            get
            {
                // Falls back to the default newton key when there is no provider, so the unit
                // label is never requested with a null key.
                var key = ForceUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_FORCE;
                return TranslationSource.Instance[key];
            }
        }
        public string CurrentValue
        {
            get
            {
                // A missing raw value gives empty text, so bindings show a blank instead of a
                // number.
                if (Data.Models.Measurement.IsMissing(PushMeasurement?.RawValue)) return string.Empty;

                // Without a provider, values are formatted with zero decimal places.
                var decimalForce = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var abbreviationKeyForce = ForceUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_FORCE;
                var abbreviationForce = TranslationSource.Instance[abbreviationKeyForce];

                // The raw value is treated as newtons and converted to the current unit before
                // formatting.
                var force = Convert.ToDecimal(PushMeasurement.RawValue);
                var finalForce = ForceConvertBaseToUnit(force);

                // Example: with a raw value of 12.347, an identity converter and 2 preferred
                // decimals, the format "f2" gives "12.35". With the default of 0 decimals it gives
                // "12".
                return finalForce.ToString($"f{decimalForce}") ?? "";
            }
        }
        public string AverageValue
        {
            get
            {
                // Same pattern as CurrentValue, applied to the measurement's raw average.
                if (Data.Models.Measurement.IsMissing(PushMeasurement?.RawAverageValue)) return string.Empty;

                var decimalForce = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var force = Convert.ToDecimal(PushMeasurement.RawAverageValue);
                var finalForce = ForceConvertBaseToUnit(force);

                return finalForce.ToString($"f{decimalForce}") ?? "";
            }
        }
        public string HighestForceValue
        {
            get
            {
                // Uses the measurement's highest unclosed raw value, converted and formatted like
                // the other values.
                if (Data.Models.Measurement.IsMissing(PushMeasurement?.RawHighestUnclosedValue)) return string.Empty;

                var decimalForce = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var force = Convert.ToDecimal(PushMeasurement.RawHighestUnclosedValue);
                var finalForce = ForceConvertBaseToUnit(force);

                return finalForce.ToString($"f{decimalForce}") ?? "";
            }
        }
        public string LowestForceValue
        {
            get
            {
                // Uses the measurement's lowest closed raw value, converted and formatted like the
                // other values.
                if (Data.Models.Measurement.IsMissing(PushMeasurement?.RawLowestClosedValue)) return string.Empty;

                var decimalForce = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var force = Convert.ToDecimal(PushMeasurement.RawLowestClosedValue);
                var finalForce = ForceConvertBaseToUnit(force);

                return finalForce.ToString($"f{decimalForce}") ?? "";
            }
        }
        public string MedianForceValue
        {
            get
            {
                // Uses the measurement's median force, converted and formatted like the other
                // values.
                if (Data.Models.Measurement.IsMissing(PushMeasurement?.MedianForce)) return string.Empty;

                var decimalForce = ForceUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_FORCE;
                var force = Convert.ToDecimal(PushMeasurement.MedianForce);
                var finalForce = ForceConvertBaseToUnit(force);

                return finalForce.ToString($"f{decimalForce}") ?? "";
            }
        }
        #endregion
        /// <summary>
        /// The provider is set first. Its setter callback subscribes to unit changes and builds the
        /// converter before any value is read.
        /// </summary>
        public PushMeasurementViewModel(MyPodApp model) : base(model)
        {
            ForceUnitProvider = GetForceUnitProvider();
            PushMeasurementMetricSetting = GetPushMeasurementMetricSetting();
            PushModeSetting = GetPushModeSetting();
            PushModeEnabledSetting = GetPushModeEnabledSetting();
        }

        #region Private Methods
        private IUnitProvider<ForceUnitsOfMeasurement> GetForceUnitProvider()
        {
            // If the indexer yields a unit enumeration setting, it is wrapped as a provider.
            // Otherwise the shared ForceUnitProvider instance is used.
            IUnitProvider<ForceUnitsOfMeasurement> forceUnitProvider = (ForceUnitSetting != null)
                ? UnitProviderShim.Create<ForceUnitsOfMeasurement>(ForceUnitSetting)
                : MyPod.Model.UnitProviders.ForceUnitProvider.Instance;

            return forceUnitProvider;
        }
        private EnumerationDynamicSetting GetPushMeasurementMetricSetting() => this[DynamicSettingInfo.PushMeasurementMetric] as EnumerationDynamicSetting;
        private EnumerationDynamicSetting GetPushModeSetting() => this[DynamicSettingInfo.PushMeasurementMode] as EnumerationDynamicSetting;
        private BooleanDynamicSetting GetPushModeEnabledSetting() => this[DynamicSettingInfo.PushMode] as BooleanDynamicSetting;
        #endregion
        #region Protected Methods (Override)
        /// <summary>
        /// The handler is moved from the previous device's measurement collection to the new one,
        /// so only the current device feeds PushMeasurement. Clearing the measurement blanks any
        /// values left from the previous device.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            if (previous?.Measurements != null) previous.Measurements.MeasurementReceived -= OnDeviceMeasurementReceived;
            if (ConfiguringDevice?.Measurements != null) ConfiguringDevice.Measurements.MeasurementReceived += OnDeviceMeasurementReceived;
            PushMeasurement = null;

            // Assigning the device re-evaluates MeasurementEnabled, because the setter raises that
            // notification.
            Device = ConfiguringDevice?.Device;
        }
        /// <summary>
        /// The caller name decides what to refresh. Each known name reads its setting again from
        /// the indexer, and any other name is simply forwarded as a property change.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                // ForceUnitSetting is computed from the indexer, so the provider is rebuilt from
                // the new setting and the setting itself is then announced.
                case nameof(ForceUnitSetting):
                    ForceUnitProvider = GetForceUnitProvider();
                    OnPropertyChanged(callerName);
                    break;
                // The case labels are the getter method names, so a caller must report the change
                // under those names for the properties to be refreshed.
                case nameof(GetPushMeasurementMetricSetting):
                    PushMeasurementMetricSetting = GetPushMeasurementMetricSetting();
                    break;
                case nameof(GetPushModeSetting):
                    PushModeSetting = GetPushModeSetting();
                    break;
                case nameof(GetPushModeEnabledSetting):
                    PushModeEnabledSetting = GetPushModeEnabledSetting();
                    break;

                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }
        /// <summary>
        /// This view model contributes no device settings; the iterator yields an empty sequence.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield break;
        }
        #endregion

        #region Private Methods for Conversion
        private decimal ForceConvertBaseToUnit(decimal value)
        {
            // Returns the input unchanged when no converter is cached, for example when the
            // provider returned none.
            return _forceBaseToUnitConverterCache?.Invoke(value) ?? value;
        }
        #endregion
        #region Reactors
        #region Reactors for Properties Updating
        private void OnHeaderDependenciesChanged(PushMeasurementViewModel vmdl) => OnPropertyChanged(nameof(ForceHeader));
        private void OnForceMeasurementChanged(PushMeasurementViewModel vmdl) => OnPropertyChanged(nameof(ForceHeader));
        #endregion
        #region Reactors for Force-Related Changes
        private void OnForceUnitProviderChangedIf(PushMeasurementViewModel vmdl, IUnitProvider<ForceUnitsOfMeasurement> prev, IUnitProvider<ForceUnitsOfMeasurement> curr)
        {
            // Detaching from the previous provider stops a discarded provider's unit changes from
            // refreshing this view model.
            if (prev != null) prev.UnitChanged -= OnForceUnitChanged;
            if (curr != null) curr.UnitChanged += OnForceUnitChanged;

            // Runs on every provider change, including a change to null, so the converter and the
            // displayed values never lag behind the provider.
            UpdateForceUnitDependents();
        }
        #endregion
        #region Reactors for Conversions-Related Changes
        private void UpdateConversions()
        {
            // Rebuilt on every provider or unit change so the cached delegate matches the unit now
            // in effect. A null provider leaves the cache null.
            _forceBaseToUnitConverterCache =
                ForceUnitProvider?.GetFromUnitConverter(BASE_UNIT_FORCE);
        }
        private void UpdateForceUnitDependents()
        {
            // The converter is refreshed before the notifications, so bindings that re-read the
            // values get the new unit rather than the old one.
            UpdateConversions();

            OnPropertyChanged(nameof(CurrentValue));
            OnPropertyChanged(nameof(ForceUnit));
            OnPropertyChanged(nameof(AverageValue));
            OnPropertyChanged(nameof(HighestForceValue));
            OnPropertyChanged(nameof(LowestForceValue));
            OnPropertyChanged(nameof(MedianForceValue));
        }
        #endregion

        #region Reactors for Dependencies
        private void OnForceUnitChanged(object sender, EventArgs e)
        {
            // The refresh is routed through the application dispatcher, so the converter update
            // and the notifications run on the dispatcher's thread.
            App.Current.Dispatcher.InvokeOrBegin(UpdateForceUnitDependents);
        }
        #endregion
        #endregion

        #region Reactors for Property Updating
        /// <summary>
        /// Any new measurement, including null from a device switch, announces every displayed
        /// value. The previous and current values are not inspected.
        /// </summary>
        private void OnForceMeasurementChangedIf(PushMeasurementViewModel vmdl, Data.Models.Measurement prev, Data.Models.Measurement curr)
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
        private void OnMeasurementEnabledDependenciesChanged(PushMeasurementViewModel vmdl) => OnPropertyChanged(nameof(MeasurementEnabled));
        private void OnDeviceMeasurementReceived(object sender, MeasurementEventArgs e)
        {
            // Only force measurements replace PushMeasurement. Measurements of other types from
            // the same device are ignored.
            if (e.Measurement.Type is MeasurementType.Force) PushMeasurement = e.Measurement;
        }
        #endregion
    }
}
