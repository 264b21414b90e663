using MyPod.Extensions;
using MyPod.Model.Actors;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.Extensions;
using EZMetrology.MVVM;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Measurement
{
    using Measurement = EZMetrology.EZAnything.Data.Models.Measurement;

    /// <summary>
    /// An observable class for viewing the values of the door radius and the door opening speed.
    /// </summary>
    public class ClosingSpeedMeasurementViewModel : GeneralSettingsViewModelBase
    {
        #region Constants

        private const SpeedUnitsOfMeasurement BASE_UNIT_SPEED = SpeedUnitsOfMeasurement.DegreesPerSecond;

        private const LengthUnitsOfMeasurement BASE_UNIT_LENGTH = LengthUnitsOfMeasurement.Meter;

        private const int DEFAULT_DECIMAL_SPEED = 0;
        private const int DEFAULT_DECIMAL_LENGTH = 3;

        private const string DEFAULT_ABBR_SPEED = "A_DegreesPerSecond_20";
        private const string DEFAULT_ABBR_LENGTH = "A_MeterDisplacement_20";

        /// <summary>
        /// Used in millimetres as the radius for speed conversion when a measurement carries no
        /// radius, i.e. one metre.
        /// </summary>
        private const decimal DEFAULT_DOOR_RADIUS_MM = 1000.0M;

        #endregion

        #region Private stuff

        /// <summary>
        /// The converters are cached when a unit provider is assigned or its unit changes. When
        /// they are null, values are shown unconverted in the base unit.
        /// </summary>
        private Func<decimal, decimal, decimal> _speedBaseToUnitConverterCache;
        private Func<decimal, decimal> _lengthBaseToUnitConverterCache;

        #endregion

        #region Properties

        /// <summary>
        /// A provider through which this object's subscription to unit properties into 
        /// lengths are delivered, and to which the corresponding unit 
        /// conversions are set.
        /// </summary>
        public IUnitProvider<LengthUnitsOfMeasurement> LengthUnitProvider
        {
            get => _lengthUnitProvider;
            // Moves the UnitChanged handler from the old provider to the new one so a replaced
            // provider no longer triggers refreshes, then rebuilds the converter for the new unit.
            private set => SetValue(ref _lengthUnitProvider, value, this, (vmdl, prev, curr) =>
            {
                if (prev != null) prev.UnitChanged -= OnLengthUnitChanged;
                if (curr != null) curr.UnitChanged += OnLengthUnitChanged;
                RefreshLengthSettings();
            });
        }
        IUnitProvider<LengthUnitsOfMeasurement> _lengthUnitProvider;

        /// <summary>
        /// A provider through which this object's subscription to unit properties into 
        /// speed are delivered, and to which the corresponding unit 
        /// conversions are set.
        /// </summary>
        public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
        {
            get => _speedUnitProvider;
            private set => SetValue(ref _speedUnitProvider, value, this, (vmdl, prev, curr) => 
            {
                if (prev != null) prev.UnitChanged -= OnSpeedUnitChanged;
                if (curr != null) curr.UnitChanged += OnSpeedUnitChanged;
                RefreshSpeedSettings();
            });
        }
        IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider;

        /// <summary>
        /// A Speed unit setting of the measurement, if available from the device.
        /// </summary>
        public UnitEnumerationDynamicSetting SpeedUnitSetting => Indexer[DynamicSettingInfo.Key.SpeedUnitSetting] as UnitEnumerationDynamicSetting;

        /// <summary>
        /// A setting that gets the door radius for Closing Speed test
        /// </summary>
        public UnitizedNumericDynamicSetting DoorRadiusSetting
        {
            get => _doorRadiusSetting;
            // Watches UserValue so the displayed radius follows edits to the door radius setting.
            private set => SetObservableValue(ref _doorRadiusSetting, value, this, nameof(UnitizedNumericDynamicSetting.UserValue), vmdl => vmdl.OnPropertyChanged(nameof(ClosingSpeedRadius)));
        }
        UnitizedNumericDynamicSetting _doorRadiusSetting;

        /// <summary>
        /// A setting that defines whether the door radius for Closing Speed test is active and visible.
        /// </summary>
        public BooleanDynamicSetting SpeedModeEnabledSetting
        {
            get => _speedModeEnabledSetting;
            private set => SetObservableValue(ref _speedModeEnabledSetting, value, this, nameof(BooleanDynamicSetting.IsEffectivelyTrue), vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)));
        }
        BooleanDynamicSetting _speedModeEnabledSetting;

        /// <summary>
        /// The latest closing speed measurement received from the device.
        /// </summary>
        public Measurement ClosingSpeedMeasurement 
        { 
            get => _closingSpeedMeasurement; 
            // Every displayed value derives from this measurement, so each one is re-raised
            // whenever a new measurement arrives.
            private set => SetValue(ref _closingSpeedMeasurement, value, this,
                (vmdl, prev, curr) =>
                {
                    OnPropertyChanged(nameof(RawClosingSpeedValue));
                    OnPropertyChanged(nameof(RawAverageSpeedValue));
                    OnPropertyChanged(nameof(RawLowestClosedValue));
                    OnPropertyChanged(nameof(RawHighestUnclosedValue));
                    OnPropertyChanged(nameof(MultiGapHighestValue));
                    OnPropertyChanged(nameof(MultiGapLowestValue));
                    OnPropertyChanged(nameof(ClosingSpeedRadius));
                    OnPropertyChanged(nameof(IsMeasurementFinished));
                    OnPropertyChanged(nameof(LedColor));
                    OnPropertyChanged(nameof(MeasurementRadius));
                });
        }
        Measurement _closingSpeedMeasurement;

        /// <summary>
        /// Check if measurement is enabled either by the user or a Startup SNAP
        /// </summary>
        public bool MeasurementEnabled => SpeedModeEnabledSetting?.IsEffectivelyTrue ?? false;

        /// <summary>
        /// A measurement door radius in millimeter
        /// Since the decimals are required for the computation
        /// making this readonly property as decimal type
        /// </summary>
        public decimal MeasurementRadius 
        {
            get
            {
                // The device reports the radius in metres and the converter takes it in
                // millimetres, e.g. 0.85 m gives 850 mm. A missing or NaN radius falls back to 1000 mm.
                if (ClosingSpeedMeasurement?.Radius is double value && !double.IsNaN(value))
                {
                    return Convert.ToDecimal(value * 1000);
                }
                return DEFAULT_DOOR_RADIUS_MM;
            }
        }

        /// <summary>
        /// Get the Display unit
        /// </summary>
        public string SpeedUnit
        {
            get
            {
                // When no provider is set, the degrees-per-second key is used so the label matches
                // the unconverted values.
                string abbrKey = SpeedUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_SPEED;
                return TranslationSource.Instance[abbrKey];
            }
        }

        /// <summary>
        /// Get the Display unit
        /// </summary>
        public string LengthUnit
        {
            get
            {
                string abbrKey = LengthUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_LENGTH;
                return TranslationSource.Instance[abbrKey];
            }
        }

        /// <summary>
        /// Returns true if measurement has finished with a definitive result
        /// </summary>
        public bool IsMeasurementFinished => ClosingSpeedMeasurement?.Evaluation == Evaluation.Success;

        /// <summary>
        /// Return the LED color from the Base measurement
        /// </summary>
        public LedState LedColor
        {
            get => ClosingSpeedMeasurement?.Leds ?? LedState.None;
        }

        /// <summary>
        /// Returns the Closing Speed with the selected unit signature
        /// </summary>
        public string RawClosingSpeedValue => FormatSpeedValue(ClosingSpeedMeasurement?.RawValue);

        /// <summary>
        /// Returns the Average while Closing Speed with the selected unit signature
        /// </summary>
        public string RawAverageSpeedValue => FormatSpeedValue(ClosingSpeedMeasurement?.RawAverageValue);

        /// <summary>
        /// Returns the Latest Unclosed Value with the selected unit signature
        /// </summary>
        public string RawHighestUnclosedValue => FormatSpeedValue(ClosingSpeedMeasurement?.RawHighestUnclosedValue);

        /// <summary>
        /// Returns the Latest Closed Value signature with the selected unit
        /// </summary>
        public string RawLowestClosedValue => FormatSpeedValue(ClosingSpeedMeasurement?.RawLowestClosedValue);

        /// <summary>
        /// Returns the Multi gap lowest value with the selected unit signature
        /// </summary>
        public string MultiGapLowestValue => FormatSpeedValue(ClosingSpeedMeasurement?.LowestMultiGapValue);

        /// <summary>
        /// Returns the Multi gap Highest Value signature with the selected unit.
        /// </summary>
        public string MultiGapHighestValue => FormatSpeedValue(ClosingSpeedMeasurement?.HighestMultiGapValue);

        /// <summary>
        /// Returns the preferred unit door radius based on the Enun or standard converter
        /// </summary>
        public string ClosingSpeedRadius
        {
            get
            {
                // A missing measurement is turned into NaN here so that it shows as blank along
                // with a NaN radius. This also ensures ClosingSpeedMeasurement is non-null below.
                if (double.IsNaN(ClosingSpeedMeasurement?.Radius ?? double.NaN))
                    return string.Empty;

                int decimalPlaces = LengthUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_LENGTH;

                // When the device reports a zero radius, display the preferred door radius setting instead.
                decimal decimalRadiusValue = ClosingSpeedMeasurement.Radius == 0 && DoorRadiusSetting != null ? GetPreferredLocalizedRadiusValue() : Convert.ToDecimal(ClosingSpeedMeasurement.Radius);
                decimal unitWiseValue = LengthConvertBaseToUnit(decimalRadiusValue);
                // Rounds midpoints away from zero rather than to even, e.g. 0.8125 m at three
                // places gives 0.813.
                decimal roundAwayFromZero = Math.Round(unitWiseValue, decimalPlaces, MidpointRounding.AwayFromZero);
                return roundAwayFromZero.ToString($"f{decimalPlaces}");
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosingSpeedMeasurementViewModel"/> class.
        /// </summary>
        /// <param name="model">
        /// An actual, logical <see cref="MyPodApp"/> UI-independent object that represents the DM collection
        /// and is the 'backbone' of the system. This object is the same across all platforms (WPF, iOS, Mobile, etc).
        /// </param>
        public ClosingSpeedMeasurementViewModel(MyPodApp model) 
            : base(model)
        {
            // Setting initial settings
            SpeedUnitProvider = GetSpeedUnitProvider();
            // Length always uses the shared application provider, while speed prefers the device's
            // unit setting when one exists.
            LengthUnitProvider = MyPod.Model.UnitProviders.LengthUnitProvider.Instance;
            DoorRadiusSetting = GetDoorRadiusSetting();
            SpeedModeEnabledSetting = GetSpeedModeEnabledSetting();
        }

        /// <summary>
        /// Format the speed value, localize and use the preferred decimal place
        /// </summary>
        /// <param name="speed">Speed to be formatted</param>
        /// <returns>string</returns>
        string FormatSpeedValue(double? speed)
        {
            // Missing values show as blank instead of zero.
            if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(speed))
                return string.Empty;

            // Negative speeds are clamped to zero before conversion.
            if (speed < 0) speed = 0;
            int decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
            decimal decimalspeedvalue = Convert.ToDecimal(speed.GetValueOrDefault());
            // The radius is passed along because converting angular speed to a linear unit depends
            // on the door radius in millimetres.
            decimal unitWiseValue = SpeedConvertBaseToUnit(decimalspeedvalue, MeasurementRadius);
            decimal roundAwayFromZero = Math.Round(unitWiseValue, decimalPlaces, MidpointRounding.AwayFromZero);
            // Fixed-point formatting keeps trailing zeros, e.g. with 2 places, 12.5 is shown as
            // "12.50".
            return roundAwayFromZero.ToString($"f{decimalPlaces}");
        }

        IUnitProvider<SpeedUnitsOfMeasurement> GetSpeedUnitProvider()
        {
            // Wraps the device's speed unit setting when it is present; otherwise the shared
            // application speed provider is used.
            return SpeedUnitSetting != null ? UnitProviderShim.Create<SpeedUnitsOfMeasurement>(SpeedUnitSetting) : MyPod.Model.UnitProviders.SpeedUnitProvider.Instance;
        }

        UnitizedNumericDynamicSetting GetDoorRadiusSetting() => Indexer[DynamicSettingInfo.Key.DoorRadius] as UnitizedNumericDynamicSetting;

        BooleanDynamicSetting GetSpeedModeEnabledSetting() => Indexer[DynamicSettingInfo.Key.SpeedModeEnabled] as BooleanDynamicSetting;

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            if (previous?.Measurements != null) previous.Measurements.MeasurementReceived -= OnMeasurementReceived;
            if (ConfiguringDevice?.Measurements != null) ConfiguringDevice.Measurements.MeasurementReceived += OnMeasurementReceived;
            ClosingSpeedMeasurement = null;
        }

        /// <summary>
        /// Door radius and speed mode return early because their setters already raise the
        /// dependent notifications. A speed unit change replaces the provider and then still
        /// notifies its own name.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(GetDoorRadiusSetting):
                    DoorRadiusSetting = GetDoorRadiusSetting();
                    return;
                case nameof(GetSpeedModeEnabledSetting):
                    SpeedModeEnabledSetting = GetSpeedModeEnabledSetting();
                    return;
                case nameof(SpeedUnitSetting):
                    SpeedUnitProvider = GetSpeedUnitProvider();
                    break;
            }
            OnPropertyChanged(callerName);
        }

        /// <summary>
        /// List of all available settings in current object,
        /// so it can be reset singly
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // This view model only displays values, so it exposes nothing to reset.
            return Enumerable.Empty<DeviceSetting>();
        }

        #region Private helpers: Conversion & Refreshing

        decimal SpeedConvertBaseToUnit(decimal value, decimal radius) =>
            _speedBaseToUnitConverterCache?.Invoke(value, radius) ?? value;

        decimal LengthConvertBaseToUnit(decimal value) =>
            _lengthBaseToUnitConverterCache?.Invoke(value) ?? value;

        #endregion
        #region Private helpers
        private void RefreshLengthSettings()
        {
            // The converter maps from metres to the provider's current unit. It is rebuilt here
            // because a cached converter would keep showing the old unit.
            _lengthBaseToUnitConverterCache = LengthUnitProvider?.GetFromUnitConverter(BASE_UNIT_LENGTH);
            OnPropertyChanged(nameof(ClosingSpeedRadius));
            OnPropertyChanged(nameof(LengthUnit));
        }

        private void OnLengthUnitChanged(object sender, EventArgs e)
        {
            // UnitChanged can be raised off the UI thread, so the refresh is run through the
            // dispatcher.
            App.Current.Dispatcher.InvokeOrBegin(RefreshLengthSettings);
        }

        private void RefreshSpeedSettings()
        {
            _speedBaseToUnitConverterCache = SpeedUnitProvider?.GetFromRadialUnitConverter(BASE_UNIT_SPEED);
            OnPropertyChanged(nameof(RawClosingSpeedValue));
            OnPropertyChanged(nameof(RawAverageSpeedValue));
            OnPropertyChanged(nameof(RawHighestUnclosedValue));
            OnPropertyChanged(nameof(RawLowestClosedValue));
            OnPropertyChanged(nameof(MultiGapHighestValue));
            OnPropertyChanged(nameof(MultiGapLowestValue));
            OnPropertyChanged(nameof(SpeedUnit));
        }

        private void OnSpeedUnitChanged(object sender, EventArgs e)
        {
            App.Current.Dispatcher.InvokeOrBegin(RefreshSpeedSettings);
        }

        /// <summary>
        /// Get the localized radius value
        /// </summary>
        /// <returns>decimal</returns>
        decimal GetPreferredLocalizedRadiusValue()
        {
            //If the Unit is null No need to localize the radius value
            if (LengthUnitProvider == null)
                return DoorRadiusSetting.UserValue;

            return LengthUnitProvider.ConvertToUnit(DoorRadiusSetting.UserValue, DoorRadiusSetting.Info.BaseUnit, LengthUnitsOfMeasurement.Meter);
        }

        void OnMeasurementReceived(object sender, MeasurementEventArgs e)
        {
            // Only closing speed measurements are kept; all other measurement types are ignored.
            switch (e.Measurement.Type)
            {
                case MeasurementType.ClosingSpeed:
                    ClosingSpeedMeasurement = e.Measurement;
                    break;
            }
        }
        #endregion

    }
}
