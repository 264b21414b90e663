/*
 * Presents live friction measurements from the device being configured as display strings,
 * converting speeds from millimeters per second and lengths from millimeters into the units the
 * unit providers currently select. The constructor reads settings through the base Indexer and
 * through a second indexer over the factory settings. Each indexer reports a change by the name
 * passed at lookup, and OnIndexerSettingChanged uses that name to refresh the matching property.
 * Measurements arrive through the configuring device's MeasurementReceived event, and only
 * friction-type ones replace FrictionMeasurement, whose setter re-announces every value derived
 * from it. A unit change rebuilds a cached base-to-unit converter and re-announces the affected
 * strings, so the getters never ask the provider for a converter themselves.
 */
using System;
using System.Collections.Generic;

using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models;
using EZMetrology.Extensions;
using EZMetrology.MVVM;

using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Measurement
{
    public class FrictionMeasurementViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Indexer over the factory settings, kept apart from the base Indexer; the trajectory
        /// module switch is read through it. It reports changes to OnIndexerSettingChanged in the
        /// same way, and OnSettingsChanged retargets it.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;
        private BooleanDynamicSetting _trajectoryModuleEnabledSetting;
        private BooleanDynamicSetting _frictionModuleEnabledSetting;

        /// <summary>
        /// Friction, speed and low and high point values are taken to be in this unit; the speed
        /// converter cache translates from it to the unit the speed provider selects.
        /// </summary>
        private const SpeedUnitsOfMeasurement BASE_UNIT_FRICTION_SPEED = SpeedUnitsOfMeasurement.MillimetersPerSecond;
        /// <summary>
        /// DoorRadius builds its value in this unit before the length converter cache translates it
        /// for display.
        /// </summary>
        private const LengthUnitsOfMeasurement BASE_UNIT_LENGTH = LengthUnitsOfMeasurement.Millimeters;
        /// <summary>
        /// Decimal places used when no speed provider is set; the length default below plays the
        /// same role for DoorRadius.
        /// </summary>
        private const int DEFAULT_DECIMAL_SPEED = 0;
        private const int DEFAULT_DECIMAL_LENGTH = 3;
        /// <summary>
        /// Translation keys used by SpeedUnit and LengthUnit when their provider is null.
        /// </summary>
        private const string DEFAULT_ABBR_SPEED = "A_DegreesPerSecond_20";
        private const string DEFAULT_ABBR_LENGTH = "A_MeterDisplacement_20";
        /// <summary>
        /// Fallback returned by MeasurementRadius when there is no usable measured radius.
        /// </summary>
        private const decimal DEFAULT_DOOR_RADIUS_MM = 1000.0m;

        /// <summary>
        /// Built in SpeedUnitProvider_UnitChanged from the current speed provider; while it is
        /// null, FrictionSpeedConvertBaseToUnit passes values through unchanged.
        /// </summary>
        private Func<decimal, decimal> _frictionSpeedBaseToUnitConverterCache;
        /// <summary>
        /// Built in LengthUnitProvider_UnitChanged; while it is null, LengthConvertBaseToUnit
        /// passes values through unchanged.
        /// </summary>
        private Func<decimal, decimal> _lengthBaseToUnitConverterCache;
        private IUnitProvider<LengthUnitsOfMeasurement> _lengthUnitProvider;
        private IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider;
        private UnitizedNumericDynamicSetting _doorRadiusSetting;
        private BooleanDynamicSetting _frictionModeEnabledSetting;
        private EZMetrology.EZAnything.Data.Models.Measurement _frictionMeasurement;


        public BooleanDynamicSetting TrajectoryModuleEnabledSetting
        {
            get => _trajectoryModuleEnabledSetting;
            // Replacing any of the three enable switches re-announces MeasurementEnabled, which
            // combines them.
            private set => this.SetObservableValue(ref _trajectoryModuleEnabledSetting, value, vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)), nameof(TrajectoryModuleEnabledSetting));
        }
        public BooleanDynamicSetting FrictionModuleEnabledSetting
        {
            get => _frictionModuleEnabledSetting;
            private set => this.SetObservableValue(ref _frictionModuleEnabledSetting, value, vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)), nameof(FrictionModuleEnabledSetting));
        }
        public IUnitProvider<LengthUnitsOfMeasurement> LengthUnitProvider
        {
            get => _lengthUnitProvider;
            private set
            {
                // Moves the UnitChanged subscription from the previous provider to the new one,
                // then refreshes at once so the converter cache and dependent strings match the
                // new provider. A null provider leaves the cache null.
                SetValue(ref _lengthUnitProvider, value, (vmdl, prev, curr) =>
                {
                    if (prev != null)
                        prev.UnitChanged -= LengthUnitProvider_UnitChanged;

                    if (curr != null)
                        curr.UnitChanged += LengthUnitProvider_UnitChanged;

                    LengthUnitProvider_UnitChanged();
                });
            }
        }

        public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
        {
            get => _speedUnitProvider;
            private set
            {
                // Same swap as LengthUnitProvider; the direct call rebuilds the speed converter
                // cache and re-announces every speed-based string.
                SetValue(ref _speedUnitProvider, value, (vmdl, prev, curr) =>
                {
                    if (prev != null)
                        prev.UnitChanged -= SpeedUnitProvider_UnitChanged;

                    if (curr != null)
                        curr.UnitChanged += SpeedUnitProvider_UnitChanged;

                    SpeedUnitProvider_UnitChanged();
                });
            }
        }

        /// <summary>
        /// Looked up on each read. When this setting changes, the name passed here comes back to
        /// OnIndexerSettingChanged, where the speed provider is rebuilt from the setting.
        /// </summary>
        public UnitEnumerationDynamicSetting SpeedUnitSetting => Indexer[DynamicSettingInfo.Key.PodSpeedUnitId, nameof(SpeedUnitSetting)] as UnitEnumerationDynamicSetting;
        public UnitizedNumericDynamicSetting DoorRadiusSetting
        {
            get => _doorRadiusSetting;
            // A new door radius setting re-announces DoorRadius, which falls back to this setting
            // when the measured radius is zero.
            private set => this.SetObservableValue(ref _doorRadiusSetting, value, vmdl => vmdl.OnPropertyChanged(nameof(DoorRadius)), nameof(DoorRadiusSetting));
        }

        public BooleanDynamicSetting FrictionModeEnabledSetting
        {
            get => _frictionModeEnabledSetting;
            private set => this.SetObservableValue(ref _frictionModeEnabledSetting, value, vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)), nameof(FrictionModeEnabledSetting));
        }
        public EZMetrology.EZAnything.Data.Models.Measurement FrictionMeasurement
        {
            get => _frictionMeasurement;
            private set
            {
                // A new measurement replaces every displayed value at once, so each dependent
                // property is re-announced. DoorRadius is in this list too, as it also reads
                // the measurement.
                SetValue(ref _frictionMeasurement, value, (vmdl, prev, curr) =>
                {
                    OnPropertyChanged(nameof(CurrentFrictionValue));
                    OnPropertyChanged(nameof(CurrentNormalizedFrictionValue));
                    OnPropertyChanged(nameof(CurrentSpeedValue));
                    OnPropertyChanged(nameof(CurrentSlopeValue));
                    OnPropertyChanged(nameof(CurrentLowPointValue));
                    OnPropertyChanged(nameof(CurrentHighPointValue));
                    OnPropertyChanged(nameof(FinalFrictionValue));
                    OnPropertyChanged(nameof(IsMeasurementFinished));
                    OnPropertyChanged(nameof(LedColor));
                    OnPropertyChanged(nameof(MeasurementRadius));
                    OnPropertyChanged(nameof(DoorRadius));
                });
            }
        }
        /// <summary>
        /// 使用しづらいので統合しました
        /// </summary>
        public bool MeasurementEnabled => TrajectoryModuleEnabledSetting?.IsEffectivelyTrue == true &&
                                    FrictionModeEnabledSetting?.IsEffectivelyTrue == true||
                                    FrictionModuleEnabledSetting?.IsEffectivelyTrue==true &&
                                    FrictionModeEnabledSetting?.IsEffectivelyTrue == true;
        public decimal MeasurementRadius
        {
            get
            {
                // Radius arrives in meters and is scaled by 1000 to millimeters, so a radius of
                // 0.85 gives 850. With no measurement, or a null or NaN radius, the fixed 1000 mm
                // default is used instead.
                if (FrictionMeasurement?.Radius is double radius && !double.IsNaN(radius))
                    return Convert.ToDecimal(radius * 1000);//mmでデータを持ってくる！
                
                return DEFAULT_DOOR_RADIUS_MM;
            }
        }

        public string SpeedUnit
        {
            get
            {
                // Uses the current speed unit's abbreviation key, or the default key without a
                // provider, and looks it up in the translation table.
                var abbrKey = SpeedUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_SPEED;
                return TranslationSource.Instance[abbrKey];
            }
        }
        public string LengthUnit
        {
            get
            {
                var abbrKey = LengthUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_LENGTH;
                return TranslationSource.Instance[abbrKey];
            }
        }
        /// <summary>
        /// False when there is no measurement, since the null result never equals Final.
        /// </summary>
        public bool IsMeasurementFinished => FrictionMeasurement?.Evaluation == Evaluation.Final;
        /// <summary>
        /// With no measurement the LEDs read as dark.
        /// </summary>
        public LedState LedColor => FrictionMeasurement?.Leds ?? LedState.Dark;
        public string CurrentFrictionValue
        {
            get
            {
                // Values that IsMissing flags show as an empty string; the measurement is
                // dereferenced only after this check.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(FrictionMeasurement?.CurrentFriction))
                    return string.Empty;

                // Decimal places follow the speed provider's preference, or 0 without a provider.
                // For example, 12.346 with no cached converter and 2 places formats as 12.35.
                var decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
                decimal valueInMmPerSec = Convert.ToDecimal(FrictionMeasurement.CurrentFriction);
                // Converts from millimeters per second through the cached converter, or leaves the
                // value as it is if none is cached.
                var convertedValue = FrictionSpeedConvertBaseToUnit(valueInMmPerSec);

                // The fixed-point format pads or rounds to exactly decimalPlaces digits, so 3 with
                // 2 places prints as 3.00.
                return convertedValue.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }
        public string CurrentNormalizedFrictionValue
        {
            get
            {
                // Same path as CurrentFrictionValue, applied to the normalized friction.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(FrictionMeasurement?.CurrentNormalizedFriction))
                    return string.Empty;

                var decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
                decimal valueInMmPerSec = Convert.ToDecimal(FrictionMeasurement.CurrentNormalizedFriction);
                var convertedValue = FrictionSpeedConvertBaseToUnit(valueInMmPerSec);

                return convertedValue.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }
        public string CurrentSpeedValue
        {
            get
            {
                // Same conversion and formatting as the friction value, applied to the current
                // speed.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(FrictionMeasurement?.CurrentSpeed))
                    return string.Empty;

                var decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
                decimal valueInMmPerSec = Convert.ToDecimal(FrictionMeasurement.CurrentSpeed);
                var convertedValue = FrictionSpeedConvertBaseToUnit(valueInMmPerSec);

                return convertedValue.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }
        public string CurrentSlopeValue
        {
            get
            {
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(FrictionMeasurement?.CurrentSlope))
                    return string.Empty;

                // Slope skips unit conversion and the provider's decimal places and always prints
                // with two decimals, so 0.4567 shows as 0.46.
                var decimalPlaces = 2;
                decimal valueInMmPerSec= Convert.ToDecimal(FrictionMeasurement.CurrentSlope);

                return valueInMmPerSec.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }
        public string CurrentLowPointValue
        {
            get
            {
                // The low point goes through the same speed conversion and formatting as the
                // friction values.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(FrictionMeasurement?.CurrentLowPoint))
                    return string.Empty;

                var decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
                decimal valueInMmPerSec = Convert.ToDecimal(FrictionMeasurement.CurrentLowPoint);
                var convertedValue = FrictionSpeedConvertBaseToUnit(valueInMmPerSec);

                return convertedValue.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }
        public string CurrentHighPointValue
        {
            get
            {
                // The high point goes through the same speed conversion and formatting.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(FrictionMeasurement?.CurrentHighPoint))
                    return string.Empty;

                var decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
                decimal valueInMmPerSec = Convert.ToDecimal(FrictionMeasurement.CurrentHighPoint);
                var convertedValue = FrictionSpeedConvertBaseToUnit(valueInMmPerSec);

                return convertedValue.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }
        public string FinalFrictionValue
        {
            get
            {
                // The final friction uses the same path, once the measurement carries it.
                if (EZMetrology.EZAnything.Data.Models.Measurement.IsMissing(FrictionMeasurement?.FinalFriction))
                    return string.Empty;

                var decimalPlaces = SpeedUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_SPEED;
                decimal valueInMmPerSec = Convert.ToDecimal(FrictionMeasurement.FinalFriction);
                var convertedValue = FrictionSpeedConvertBaseToUnit(valueInMmPerSec);

                return convertedValue.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }

        /// <summary>
        /// mmでは出してほしくないという要望から用意したプロパティ
        /// </summary>
        public string DoorRadius
        {
            get
            {
                // No measurement or a NaN radius gives an empty string. A null radius counts as 0
                // only for the NaN test, so it passes this check.
                if (FrictionMeasurement == null || double.IsNaN(FrictionMeasurement.Radius ?? 0d))
                    return string.Empty;

                // Length decimals default to 3 without a length provider.
                var decimalPlaces = LengthUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_LENGTH;
                // A measured radius of exactly zero falls back to the configured door radius,
                // converted from the setting's own base unit into millimeters, or used as it is
                // without a length provider. Any other radius is read as meters and scaled to
                // millimeters, so 0.85 becomes 850.
                decimal value= FrictionMeasurement.Radius == 0d && DoorRadiusSetting is { } doorRadiusSetting
                                   ? LengthUnitProvider?.ConvertToUnit(doorRadiusSetting.UserValue, doorRadiusSetting.Info.BaseUnit, BASE_UNIT_LENGTH) ?? doorRadiusSetting.UserValue
                                   : Convert.ToDecimal(FrictionMeasurement.Radius * 1000);
                // The millimeter value then passes through the length converter cache. With no
                // cache, 850 stays 850 and prints as 850.000 with the default 3 places.
                var convertedValue = LengthConvertBaseToUnit(value);
                return convertedValue.ToString($"f{decimalPlaces}") ?? "";//銀行丸めから四捨五入へ！
            }
        }
        public FrictionMeasurementViewModel(MyPodApp model) : base(model)
        {
            // The unit providers are set first, because their setters build at once the converter
            // caches that the display properties use.
            SpeedUnitProvider = GetSpeedUnitProvider();
            // Length always comes from the shared provider instance, while speed may come from a
            // device setting.
            LengthUnitProvider = MyPod.Model.UnitProviders.LengthUnitProvider.Instance;

            DoorRadiusSetting = GetDoorRadiusSetting();
            FrictionModeEnabledSetting = GetFrictionModeEnabledSetting();
            FrictionModuleEnabledSetting = GetFrictionModuleEnabledSetting();
            // The factory indexer must exist before GetTrajectoryModuleEnabledSetting runs, since
            // that method reads from it.
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            TrajectoryModuleEnabledSetting = GetTrajectoryModuleEnabledSetting();
        }
        
        
        #region ModelからUnitProvider取得

        private IUnitProvider<SpeedUnitsOfMeasurement> GetSpeedUnitProvider()
        {
            // Wraps the device's speed unit setting in a provider when the setting exists, so
            // displayed speeds follow it; otherwise falls back to the shared speed provider.
            return SpeedUnitSetting is var speedUnitSetting and not null
                       ? UnitProviderShim.Create<SpeedUnitsOfMeasurement>(speedUnitSetting)
                       : MyPod.Model.UnitProviders.SpeedUnitProvider.Instance;
        }

#pragma warning disable CA1822 // Mark members as static

        /// <summary>
        /// Each getter passes its own name to the indexer, and that name is the key
        /// OnIndexerSettingChanged switches on to call the getter again.
        /// </summary>
        private UnitizedNumericDynamicSetting GetDoorRadiusSetting()
        {
            return Indexer[DynamicSettingInfo.Key.DoorRadius, nameof(GetDoorRadiusSetting)] as UnitizedNumericDynamicSetting;
        }
        private BooleanDynamicSetting GetFrictionModeEnabledSetting()
        {
            return Indexer[DynamicSettingInfo.Key.PowerFrictionId, nameof(GetFrictionModeEnabledSetting)] as BooleanDynamicSetting;
        }
        private BooleanDynamicSetting GetFrictionModuleEnabledSetting()
        {
            return Indexer[DynamicSettingInfo.Key.ModulePowerFriction, nameof(GetFrictionModuleEnabledSetting)] as BooleanDynamicSetting;
        }
        private BooleanDynamicSetting GetTrajectoryModuleEnabledSetting()
        {
            // Read from the factory settings rather than through the base Indexer.
            return _factoryIndexer[DynamicSettingInfo.Key.ModulePowerTrajectory, nameof(GetTrajectoryModuleEnabledSetting)] as BooleanDynamicSetting;
        }

#pragma warning restore CA1822 // Mark members as static

        #endregion //ModelからUnitProvider取得

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);

            // Unsubscribes from the previous device's measurements so its events stop updating
            // this view model.
            if (previous?.Measurements is { } prev)
                prev.MeasurementReceived -= OnMeasurementReceived;

            if (ConfiguringDevice?.Measurements is var curr and not null)
                curr.MeasurementReceived += OnMeasurementReceived;
            // Drops the old device's measurement. The setter re-announces every derived property,
            // so DoorRadius goes empty, the LEDs go dark and MeasurementRadius returns to 1000 mm.
            FrictionMeasurement = null;
        }

        protected override void OnIndexerSettingChanged(string callerName)
        {
            // callerName is the name given to an indexer at lookup. Each matching case fetches
            // that setting again through its property setter, which raises the needed
            // notifications.
            switch (callerName)
            {
                case nameof(GetDoorRadiusSetting):
                    DoorRadiusSetting = GetDoorRadiusSetting();
                    break;
                case nameof(GetFrictionModeEnabledSetting):
                    FrictionModeEnabledSetting = GetFrictionModeEnabledSetting();
                    break;
                case nameof(GetFrictionModuleEnabledSetting):
                    FrictionModuleEnabledSetting = GetFrictionModuleEnabledSetting();
                    break;
                // A changed speed unit setting needs a new provider built from the updated
                // setting, and a notification for SpeedUnitSetting itself, since that property has
                // no setter to raise one.
                case nameof(SpeedUnitSetting):
                    SpeedUnitProvider = GetSpeedUnitProvider();
                    OnPropertyChanged(callerName);
                    break;
                case nameof(GetTrajectoryModuleEnabledSetting):
                    TrajectoryModuleEnabledSetting = GetTrajectoryModuleEnabledSetting();
                    break;

                // Any other name is passed straight on as a property change notification.
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);

            // Points the factory indexer at the new manager's factory settings. The null check
            // covers any call made before the constructor body assigns it, which is the only place
            // it is set.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // Yields an empty sequence, so the base enumerates no settings from this view model.
            return System.Linq.Enumerable.Empty<DeviceSetting>();
        }

        private decimal FrictionSpeedConvertBaseToUnit(decimal value)
        {
            return _frictionSpeedBaseToUnitConverterCache?.Invoke(value) ?? value;
        }
        private decimal LengthConvertBaseToUnit(decimal value)
        {
            return _lengthBaseToUnitConverterCache?.Invoke(value) ?? value;
        }
        private void LengthUnitProvider_UnitChanged(object sender, EventArgs e)
        {
            // The provider's event is routed through the application dispatcher before the cache
            // and bindings are refreshed.
            App.Current.Dispatcher.InvokeOrBegin(LengthUnitProvider_UnitChanged);
        }
        private void LengthUnitProvider_UnitChanged()
        {
            // Rebuilds the converter from millimeters to the provider's current unit, then
            // re-announces the two strings that depend on it.
            _lengthBaseToUnitConverterCache = LengthUnitProvider?.GetFromUnitConverter(BASE_UNIT_LENGTH);
            OnPropertyChanged(nameof(DoorRadius));
            OnPropertyChanged(nameof(LengthUnit));
        }
        private void SpeedUnitProvider_UnitChanged(object sender, EventArgs e)
        {
            App.Current.Dispatcher.InvokeOrBegin(SpeedUnitProvider_UnitChanged);
        }
        private void SpeedUnitProvider_UnitChanged()
        {
            // Rebuilds the converter from millimeters per second to the provider's current unit;
            // every speed-based string is re-announced, including slope, which does not use the
            // converter.
            _frictionSpeedBaseToUnitConverterCache = SpeedUnitProvider?.GetFromUnitConverter(BASE_UNIT_FRICTION_SPEED);

            OnPropertyChanged(nameof(CurrentFrictionValue));
            OnPropertyChanged(nameof(CurrentNormalizedFrictionValue));
            OnPropertyChanged(nameof(CurrentSpeedValue));
            OnPropertyChanged(nameof(CurrentSlopeValue));
            OnPropertyChanged(nameof(CurrentLowPointValue));
            OnPropertyChanged(nameof(CurrentHighPointValue));
            OnPropertyChanged(nameof(FinalFrictionValue));
            OnPropertyChanged(nameof(SpeedUnit));
        }


        private void OnMeasurementReceived(object sender, MeasurementEventArgs e)
        {
#pragma warning disable IDE0010
            // Only friction measurements are kept; other types fall through the switch and are
            // ignored, and the analyzer warning about unhandled enum values is turned off for this
            // switch.
            switch (e.Measurement.Type)
            {
                case MeasurementType.Friction:
                    FrictionMeasurement = e.Measurement;
                    break;
            }           
        }
    }

}
