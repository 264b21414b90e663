/*
 * Turns window shake measurements from the configuring device into display strings, an LED state
 * and enablement flags for a view. Each received WindowShake measurement is stored in
 * WindowVibrationMeasurement, whose setter raises change notifications for every property derived
 * from it. Values arrive in millimetres or millimetres per second. Three unit providers supply
 * converter functions to the current display units; these converters are cached and rebuilt
 * whenever a provider is replaced or reports a unit change. Settings are read through the
 * inherited Indexer and through a second indexer over factory settings, and
 * OnIndexerSettingChanged refreshes the cached settings and providers when an indexer reports a
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyPod.Model.Actors;
using MyPod.Extensions;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.Actors.Base;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using EZMetrology.Extensions;

namespace MyPod.ViewModel.Measurement
{
    /// <summary>
    /// Relies on inherited members such as Indexer, Settings and ConfiguringDevice, and on the
    /// overridable change hooks implemented below.
    /// </summary>
    public class WindowShakeMeasurementViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// A second indexer over Settings.FactorySettings, separate from the inherited Indexer. It
        /// is created last in the constructor and repointed in OnSettingsChanged; only
        /// WindowModuleEnabledSetting reads through it.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;

        /// <summary>
        /// The units of measurement that the calculation is done in
        /// </summary>
        private const DisplacementUnitsOfMeasurement BASE_UNIT_DISPLACEMENT = DisplacementUnitsOfMeasurement.Millimeter;
        /// <summary>
        /// Speed values arrive in mm/s, and the radial converter built from this unit also takes a
        /// radius in millimetres.
        /// </summary>
        private const SpeedUnitsOfMeasurement BASE_UNIT_SPEED = SpeedUnitsOfMeasurement.MillimeterPerSecond;
        private const LengthUnitsOfMeasurement BASE_UNIT_LENGTH = LengthUnitsOfMeasurement.Millimeter;
        /// <summary>
        /// The default decimal places that numeric values will be displayed with
        /// </summary>
        private const int DEFAULT_DECIMAL_DISPLACEMENT = 0;
        private const int DEFAULT_DECIMAL_SPEED = 0;
        private const int DEFAULT_DECIMAL_LENGTH = 0;
        /// <summary>
        /// The default units that will be displayed along side numeric values and labels
        /// </summary>
        private const string DEFAULT_ABBR_DISPLACEMENT = "A_MilliMeterDisplacement_20";
        private const string DEFAULT_ABBR_SPEED = "A_MMPerSecond_20";
        /// <summary>
        /// Length falls back to the same translation key as displacement.
        /// </summary>
        private const string DEFAULT_ABBR_LENGTH = "A_MilliMeterDisplacement_20";
        /// <summary>
        /// Door radius in millimetres, used by MeasurementRadius when the measurement carries no
        /// usable radius.
        /// </summary>
        private const decimal DEFAULT_DOOR_RADIUS_MM = 1000.0M;


        /// <summary>
        /// Converter that knocks down value in base units to current units for limits display
        /// </summary>
        private Func<decimal, decimal> _displacementBaseToUnitsConverterCache;
        /// <summary>
        /// Takes a value in mm/s and a radius in millimetres, because the speed conversion depends
        /// on the radius. It is null when there is no speed provider, and then speeds pass through
        /// unchanged.
        /// </summary>
        private Func<decimal, decimal, decimal> _speedBaseToUnitConverterCache;
        private Func<decimal, decimal> _lengthBaseToUnitConverterCache;

        /// <summary>
        /// Unit providers for required values that hold human readable values and support unit providing functions
        /// </summary>
        private IUnitProvider<LengthUnitsOfMeasurement> _lengthUnitProvider;
        private IUnitProvider<DisplacementUnitsOfMeasurement> _displacementUnitProvider;
        private IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider;

        /// <summary>
        ///Cached setting that is pulled from Indexer every time actors and settings are updated
        /// </summary>
        private UnitizedNumericDynamicSetting _windowRadiusSetting;
        private BooleanDynamicSetting _windowModeEnabled;

        /// <summary>
        /// Latest WindowShake measurement. It is null before one arrives and again after the
        /// configuring device changes.
        /// </summary>
        private EZMetrology.EZAnything.Data.Models.Measurement _windowVibrationMeasurement;

        /// <summary>
        /// Read from factory settings rather than the inherited Indexer and looked up again on each
        /// access. It is null when the key is absent or the setting is not boolean, and it must not
        /// be read before the constructor has assigned _factoryIndexer.
        /// </summary>
        public BooleanDynamicSetting WindowModuleEnabledSetting => _factoryIndexer[DynamicSettingInfo.Key.WindowModuleEnabled] as BooleanDynamicSetting;

        /// <summary>
        /// False while no measurement is held, since a null Evaluation never equals Evaluated.
        /// </summary>
        public bool IsMeasurementFinished => WindowVibrationMeasurement?.Evaluation == Evaluation.Evaluated;
        /// <summary>
        /// The LED reads Off whenever no measurement is held.
        /// </summary>
        public LedState LedColor => WindowVibrationMeasurement?.Leds ?? LedState.Off;

        public IUnitProvider<LengthUnitsOfMeasurement> LengthUnitProvider
        {
            get => _lengthUnitProvider;
            private set
            {
                // The callback moves the UnitChanged subscription from the replaced provider to
                // the new one, so a replaced provider no longer triggers updates, and then
                // rebuilds the converter cache at once. The += binds the (sender, EventArgs)
                // overload, which goes through the dispatcher, while the direct call runs
                // synchronously on the calling thread.
                SetValue(
                    ref _lengthUnitProvider, value, this,
                    (vmdl, prev, curr) =>
                    {
                        if (prev != null) prev.UnitChanged -= LengthUnitProvider_OnUnitChanged;
                        if (curr != null) curr.UnitChanged += LengthUnitProvider_OnUnitChanged;
                        LengthUnitProvider_OnUnitChanged();
                    }
                );
            }
        }

        public IUnitProvider<DisplacementUnitsOfMeasurement> DisplacementUnitProvider
        {
            get
            {
                return _displacementUnitProvider;
            }
            private set
            {
                // Same pattern as LengthUnitProvider: swap the UnitChanged subscription, then
                // rebuild the displacement converter and raise the displacement texts.
                SetValue
                (
                    ref _displacementUnitProvider, value, this,
                    (vmdl, prev, curr) =>
                    {
                        if (prev != null) prev.UnitChanged -= DisplacementUnitProvider_OnUnitChanged;
                        if (curr != null) curr.UnitChanged += DisplacementUnitProvider_OnUnitChanged;
                        DisplacementUnitProvider_OnUnitChanged();
                    }
                );
            }
        }

        public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
        {
            get
            {
                return _speedUnitProvider;
            }
            private set
            {
                // Same pattern again, rebuilding the radial speed converter and raising the speed
                // text and label.
                SetValue
                (
                    ref _speedUnitProvider, value, this,
                    (vmdl, prev, curr) =>
                    {
                        if (prev != null) prev.UnitChanged -= SpeedUnitProvider_OnUnitChanged;
                        if (curr != null) curr.UnitChanged += SpeedUnitProvider_OnUnitChanged;
                        SpeedUnitProvider_OnUnitChanged();
                    }
                );
            }
        }

        /// <summary>
        /// Fetched from the inherited Indexer on every access. OnIndexerSettingChanged matches
        /// nameof(SpeedUnitSetting) to rebuild SpeedUnitProvider, and matches
        /// DisplacementUnitSetting the same way.
        /// </summary>
        public UnitEnumerationDynamicSetting SpeedUnitSetting => Indexer[DynamicSettingInfo.Key.SPEED_UNIT] as UnitEnumerationDynamicSetting;

        public UnitEnumerationDynamicSetting DisplacementUnitSetting => Indexer[DynamicSettingInfo.Key.DISPLACEMENT_UNIT] as UnitEnumerationDynamicSetting;

        /// <summary>
        /// Getter for human readable setting
        /// </summary>
        public UnitizedNumericDynamicSetting WindowRadiusSetting
        {
            get
            {
                return _windowRadiusSetting;
            }
            private set
            {
                // Observes UserValue on the setting, because WindowRadiusValue falls back to that
                // value when the measured radius is zero.
                SetObservableValue
                (
                    ref _windowRadiusSetting, value, this, nameof(UnitizedNumericDynamicSetting.UserValue), vmdl => vmdl.OnPropertyChanged("WindowRadiusValue", false)
                );
            }
        }

        public BooleanDynamicSetting WindowModeEnabledSetting
        {
            get => _windowModeEnabled;
            // Observes IsEffectivelyTrue, so MeasurementEnabled is raised when the mode flag
            // changes.
            private set => SetObservableValue(ref _windowModeEnabled, value, this, nameof(BooleanDynamicSetting.IsEffectivelyTrue), vmdl => vmdl.OnPropertyChanged("MeasurementEnabled", false));
        }

        /// <summary>
        /// Means to access the data sent from the sorter on set values and pass/fail results
        /// </summary>
        public EZMetrology.EZAnything.Data.Models.Measurement WindowVibrationMeasurement
        {
            get => _windowVibrationMeasurement;
            private set
            {
                // Every property computed from the measurement is raised here. A new derived
                // property must be added to this list, or its text stays stale after a new
                // measurement or after a reset to null.
                SetValue
                (
                    ref _windowVibrationMeasurement, value, this,
                    (vmdl, prev, curr) =>
                    {
                        OnPropertyChanged("WindowVibrationDisplacement", fireBase: false);
                        OnPropertyChanged("WindowVibrationDisplayValue", fireBase: false);
                        OnPropertyChanged("WindowRadiusValue", fireBase: false);
                        OnPropertyChanged("WindowNominalValue", fireBase: false);
                        OnPropertyChanged("DoorOpeningSpeedValue", fireBase: false);
                        OnPropertyChanged("IsMeasurementFinished", fireBase: false);
                        OnPropertyChanged("LedColor", fireBase: false);
                        OnPropertyChanged("MeasurementRadius", fireBase: false);
                    }
                );
            }
        }

        /// <summary>
        /// True only when both the factory module flag and the mode flag exist and are effectively
        /// true; a missing setting counts as false.
        /// </summary>
        public bool MeasurementEnabled => (WindowModuleEnabledSetting?.IsEffectivelyTrue == true && WindowModeEnabledSetting?.IsEffectivelyTrue == true);


        /// <summary>
        /// Radius in millimetres, passed to the radial speed converter in DoorOpeningSpeedValue.
        /// </summary>
        public decimal MeasurementRadius
        {
            get
            {
                // The measurement radius is multiplied by 1000 into millimetres, so 0.75 gives
                // 750. When no radius arrives, DEFAULT_DOOR_RADIUS_MM is used, because the radial
                // speed converter always needs a radius; so is a NaN radius.
                return WindowVibrationMeasurement?.Radius is double radius && !double.IsNaN(radius)
                   ? Convert.ToDecimal(radius * 1000) 
                   : DEFAULT_DOOR_RADIUS_MM; 
            }
        }

        public string WindowVibrationDisplayValue
        {
            get
            {
                // A missing value gives an empty string, so the view shows no number.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(WindowVibrationMeasurement?.DisplayValue)) return String.Empty;
                // Falls back to zero decimal places when there is no provider.
                int decimalPlaces = DisplacementUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_DISPLACEMENT;
                decimal decimalValue = Convert.ToDecimal(WindowVibrationMeasurement.DisplayValue);
                decimal convertedValue = DisplacementConvertBaseToUnit(decimalValue);
                // The value is converted from millimetres with the cached converter, or left
                // unchanged if there is none, then rounded half away from zero. With 0 places, 2.5
                // becomes 3 and -2.5 becomes -3, whereas the default rounding to even would give 2
                // and -2.
                decimal decimalRoundedValue = Math.Round(
                    convertedValue,
                    decimalPlaces,
                    MidpointRounding.AwayFromZero);
                // The f format pads to exactly decimalPlaces digits, so 3 with 2 places prints as
                // 3.00, using the current culture's decimal separator.
                return decimalRoundedValue.ToString($"f{decimalPlaces}");
            }
        }

        public string DisplacementUnit
        {
            get
            {
                // Uses the provider's localized abbreviation key, or the millimetre default key
                // when there is no provider, and translates it through TranslationSource.
                string abbr = DisplacementUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_DISPLACEMENT;
                return TranslationSource.Instance[abbr];
            }
        }

        public string SpeedUnit
        {
            get
            {
                string abbr = SpeedUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_SPEED;
                return TranslationSource.Instance[abbr];
            }
        }


        public string LengthUnit
        {
            get
            {
                string abbr = LengthUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_LENGTH;
                return TranslationSource.Instance[abbr];
            }
        }


        /// <summary>
        /// Same pipeline as WindowVibrationDisplayValue, applied to the WindowDisplacement field.
        /// </summary>
        public string WindowVibrationDisplacement
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(WindowVibrationMeasurement?.WindowDisplacement)) return String.Empty;
                int decimalPlaces = DisplacementUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_DISPLACEMENT;
                decimal decimalValue = Convert.ToDecimal(WindowVibrationMeasurement.WindowDisplacement);
                decimal convertedValue = DisplacementConvertBaseToUnit(decimalValue);
                decimal decimalRoundedValue = Math.Round(
                    convertedValue,
                    decimalPlaces,
                    MidpointRounding.AwayFromZero);
                return decimalRoundedValue.ToString($"f{decimalPlaces}");
            }
        }

        public string DoorOpeningSpeedValue
        {
            get
            {
                // Unlike the displacement texts, the converter also receives MeasurementRadius, so
                // a missing or NaN radius makes the 1000 mm default part of the result.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(WindowVibrationMeasurement?.DoorOpeningSpeed)) return String.Empty;
                int decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
                decimal decimalValue = Convert.ToDecimal(WindowVibrationMeasurement.DoorOpeningSpeed);
                decimal convertedValue = SpeedConvertBaseToUnit(decimalValue, MeasurementRadius);
                decimal decimalRoundedValue = Math.Round(
                    convertedValue,
                    decimalPlaces,
                    MidpointRounding.AwayFromZero);
                return decimalRoundedValue.ToString($"f{decimalPlaces}");
            }
        }

        /// <summary>
        /// Uses the displacement provider and converter, so the nominal switches units together
        /// with the measured displacement.
        /// </summary>
        public string WindowNominalValue
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(WindowVibrationMeasurement?.Nominal)) return String.Empty;
                int decimalPlaces = DisplacementUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_DISPLACEMENT;
                decimal decimalValue = Convert.ToDecimal(WindowVibrationMeasurement.Nominal);
                decimal convertedValue = DisplacementConvertBaseToUnit(decimalValue);
                decimal decimalRoundedValue = Math.Round(
                    convertedValue,
                    decimalPlaces,
                    MidpointRounding.AwayFromZero);
                return decimalRoundedValue.ToString($"f{decimalPlaces}");
            }
        }

        public string WindowRadiusValue
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(WindowVibrationMeasurement?.WindowRadius)) return String.Empty;
                int decimalPlaces = LengthUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_LENGTH;
                // A measured radius of exactly zero is replaced by the configured
                // WindowRadiusSetting value, first brought into millimetres by
                // LengthConvertFixedTo1Decimal. Without that setting, the zero is shown as it is.
                decimal decimalValue = 
                    WindowVibrationMeasurement.WindowRadius == 0 && WindowRadiusSetting != null 
                    ? LengthConvertFixedTo1Decimal(WindowRadiusSetting.UserValue) 
                    : Convert.ToDecimal(WindowVibrationMeasurement.WindowRadius);
                decimal convertedValue = LengthConvertBaseToUnit(decimalValue);
                decimal decimalRoundedValue = Math.Round(
                    convertedValue,
                    decimalPlaces,
                    MidpointRounding.AwayFromZero);
                return decimalRoundedValue.ToString($"f{decimalPlaces}");
            }
        }

        public WindowShakeMeasurementViewModel(MyPodApp model) : base(model)
        {
            // Order matters. Assigning each provider runs its setter callback, which builds the
            // converter cache. _factoryIndexer is created last, so nothing that reads
            // WindowModuleEnabledSetting may run before it.
            SpeedUnitProvider = GetSpeedUnitProvider();
            DisplacementUnitProvider = GetDisplacementUnitProvider();
            // Length uses the shared LengthUnitProvider instance instead of a setting from the
            // indexer, so OnIndexerSettingChanged never replaces it.
            LengthUnitProvider = MyPod.Model.UnitProviders.LengthUnitProvider.Instance;
            WindowRadiusSetting = GetWindowRadiusSetting();
            WindowModeEnabledSetting = GetWindowModeEnabledSetting();

            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
        }

        #region Indexer related

        private IUnitProvider<SpeedUnitsOfMeasurement> GetSpeedUnitProvider()
        {
            // Wraps the indexer's unit setting in a provider through UnitProviderShim. The result
            // is null when the setting is absent, which leaves speeds unconverted in mm/s.
            return SpeedUnitSetting is null ? null : UnitProviderShim.Create<SpeedUnitsOfMeasurement>(SpeedUnitSetting);
        }

        private IUnitProvider<DisplacementUnitsOfMeasurement> GetDisplacementUnitProvider()
        {
            return DisplacementUnitSetting is null ? null : UnitProviderShim.Create<DisplacementUnitsOfMeasurement>(DisplacementUnitSetting);
        }

        private UnitizedNumericDynamicSetting GetWindowRadiusSetting() => Indexer[DynamicSettingInfo.Key.WindowRadius] as UnitizedNumericDynamicSetting;

        private BooleanDynamicSetting GetWindowModeEnabledSetting() => Indexer[DynamicSettingInfo.Key.WindowModeEnabled] as BooleanDynamicSetting;
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);

            // Moves the MeasurementReceived subscription to the new device, then clears the held
            // measurement so values from the previous device disappear. The derived texts, the LED
            // and the finished flag reset through the setter.
            if (previous?.Measurements != null) previous.Measurements.MeasurementReceived -= ConfiguringDevice_MeasurementReceived;
            if (ConfiguringDevice?.Measurements != null) ConfiguringDevice.Measurements.MeasurementReceived += ConfiguringDevice_MeasurementReceived;
            WindowVibrationMeasurement = null;
        }



        /// <summary>
        /// callerName is compared with nameof of the members that read through an indexer. The
        /// radius and mode cases update their cached setting and return, since those names are
        /// methods rather than bindable properties. The unit cases rebuild their provider, and any
        /// other name, such as WindowModuleEnabledSetting, is raised as a property change below.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(GetWindowRadiusSetting):
                    WindowRadiusSetting = GetWindowRadiusSetting();
                    return;
                case nameof(GetWindowModeEnabledSetting):
                    WindowModeEnabledSetting = GetWindowModeEnabledSetting();
                    return;
                case nameof(SpeedUnitSetting) :
                    SpeedUnitProvider = GetSpeedUnitProvider();
                    break;
                case nameof(DisplacementUnitSetting) :
                    DisplacementUnitProvider = GetDisplacementUnitProvider();
                    break;
                default:
                    break;
            }

            OnPropertyChanged(callerName);
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);

            // _factoryIndexer is null until the constructor body assigns it, so an earlier call
            // skips it. Later calls repoint the existing indexer at the new factory settings.
            if (_factoryIndexer != null) _factoryIndexer.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// Contributes no DeviceSetting entries of its own to the base class.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings() => Enumerable.Empty<DeviceSetting>();


        private decimal SpeedConvertBaseToUnit(decimal value, decimal radius)
        {
            // Falls back to the input when no converter is cached, so the value stays in mm/s; the
            // length and displacement helpers below keep values in millimetres the same way.
            return _speedBaseToUnitConverterCache?.Invoke(value, radius) ?? value;
        }

        private decimal LengthConvertBaseToUnit(decimal value)
        {
            return _lengthBaseToUnitConverterCache?.Invoke(value) ?? value;
        }

        private decimal DisplacementConvertBaseToUnit(decimal value)
        {
            return _displacementBaseToUnitsConverterCache?.Invoke(value) ?? value;
        }
        #endregion

        private void LengthUnitProvider_OnUnitChanged()
        {
            // Rebuilds the converter from millimetres to the provider's current unit, then raises
            // the radius text.
            _lengthBaseToUnitConverterCache = _lengthUnitProvider?.GetFromUnitConverter(BASE_UNIT_LENGTH);
            OnPropertyChanged("WindowRadiusValue");
            // Raises LengthUnit so the label follows the length provider.
            OnPropertyChanged("LengthUnit");
        }

        private void LengthUnitProvider_OnUnitChanged(Object sender, EventArgs e)
        {
            // Routes the refresh through App.Current.Dispatcher with InvokeOrBegin, so the cache
            // and the notifications are updated through the dispatcher whichever thread raised
            // UnitChanged.
            DispatcherExtensions.InvokeOrBegin(App.Current.Dispatcher, LengthUnitProvider_OnUnitChanged);
        }

        private void DisplacementUnitProvider_OnUnitChanged()
        {
            // This one converter serves the display value, the measured displacement and the
            // nominal, so all three texts and the unit label are raised.
            _displacementBaseToUnitsConverterCache = _displacementUnitProvider?.GetFromUnitConverter(BASE_UNIT_DISPLACEMENT);
            OnPropertyChanged("WindowVibrationDisplacement");
            OnPropertyChanged("WindowVibrationDisplayValue");
            OnPropertyChanged("WindowNominalValue");
            OnPropertyChanged("DisplacementUnit");
        }

        private void DisplacementUnitProvider_OnUnitChanged(Object sender, EventArgs e)
        {
            DispatcherExtensions.InvokeOrBegin(App.Current.Dispatcher, DisplacementUnitProvider_OnUnitChanged);
        }

        private void SpeedUnitProvider_OnUnitChanged()
        {
            // A radial converter, because the speed conversion needs a radius as its second
            // argument, supplied as MeasurementRadius in DoorOpeningSpeedValue.
            _speedBaseToUnitConverterCache = _speedUnitProvider?.GetFromRadialUnitConverter(BASE_UNIT_SPEED);
            OnPropertyChanged("DoorOpeningSpeedValue");
            OnPropertyChanged("SpeedUnit");
        }

        private void SpeedUnitProvider_OnUnitChanged(Object sender, EventArgs e)
        {
            DispatcherExtensions.InvokeOrBegin(App.Current.Dispatcher, SpeedUnitProvider_OnUnitChanged);
        }

        private decimal LengthConvertFixedTo1Decimal(decimal value)
        {
            // Precondition: WindowRadiusSetting must be non-null, since its Info.BaseUnit is read
            // whenever a length provider exists; WindowRadiusValue checks this before calling.
            // Without a provider, the value is returned unconverted.
            return LengthUnitProvider is null ? value : LengthUnitProvider.ConvertToUnit(value, WindowRadiusSetting.Info.BaseUnit, LengthUnitsOfMeasurement.Millimeter);
        }

        private void ConfiguringDevice_MeasurementReceived(object sender, EZMetrology.EZAnything.MeasurementEventArgs e)
        {
            // Only WindowShake measurements are kept. Any other type is ignored, so the last
            // window shake result stays on display.
            if (e.Measurement.Type != MeasurementType.WindowShake)
                return;

            WindowVibrationMeasurement = e.Measurement;
        }
    }
}
