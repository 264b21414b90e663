using EZMetrology.EZAnything.Data;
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
using System.Runtime.CompilerServices;

namespace MyPod.ViewModel.Tabs
{
    public class ClosingSpeedTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// This is a truncated PI used in both directions of the angle and distance conversion, so
        /// the round trip stays consistent.
        /// </summary>
        private const double PI = 3.1415926535;

        UnitizedNumericDynamicSetting _angleForSpeedSetting;
        UnitizedNumericDynamicSetting _doorSpeedUncertainitySetting;
        UnitizedNumericDynamicSetting _upperToleranceSetting;
        UnitizedNumericDynamicSetting _upperWarningSetting;
        UnitizedNumericDynamicSetting _lowerWarningSetting;
        UnitizedNumericDynamicSetting _lowerToleranceSetting;

        /// <summary>
        /// Gets or sets the angle for speed setting.
        /// </summary>
        /// <value>The angle for speed setting.</value>
        public UnitizedNumericDynamicSetting AngleForSpeedSetting
        {
            get => _angleForSpeedSetting;
            set => SetObservableValue(ref _angleForSpeedSetting, value, this, vmdl =>
            {
                // This runs for a new angle setting object and for every change the setting
                // raises, its value included: the cached typed distance no longer matches it, so
                // the next read of DistanceForSpeed recomputes it from the angle and radius.
                _useCachedDistanceForSpeed = false;
                vmdl.OnPropertyChanged(nameof(AngleForSpeed));
                vmdl.OnPropertyChanged(nameof(DistanceForSpeed));
            });
        }
        /// <summary>
        /// Gets or sets the door speed uncertainity setting.
        /// </summary>
        /// <value>The door speed uncertainity setting.</value>
        public UnitizedNumericDynamicSetting DoorSpeedUncertainitySetting { get => _doorSpeedUncertainitySetting; set => SetValue(ref _doorSpeedUncertainitySetting, value); }
        /// <summary>
        /// Gets the upper tol enabled setting.
        /// </summary>
        /// <value>The upper tol enabled setting.</value>
        public BooleanDynamicSetting UpperTolEnabledSetting => this[DynamicSettingInfo.Key.UPPER_TOL_ENABLED] as BooleanDynamicSetting;
        /// <summary>
        /// Gets the upper warn enabled setting.
        /// </summary>
        /// <value>The upper warn enabled setting.</value>
        public BooleanDynamicSetting UpperWarnEnabledSetting => this[DynamicSettingInfo.Key.UPPER_WARN_ENABLED] as BooleanDynamicSetting;
        /// <summary>
        /// Gets the lower tol enabled setting.
        /// </summary>
        /// <value>The lower tol enabled setting.</value>
        public BooleanDynamicSetting LowerTolEnabledSetting => this[DynamicSettingInfo.Key.LOWER_TOL_ENABLED] as BooleanDynamicSetting;
        /// <summary>
        /// Gets the lower warn enabled setting.
        /// </summary>
        /// <value>The lower warn enabled setting.</value>
        public BooleanDynamicSetting LowerWarnEnabledSetting => this[DynamicSettingInfo.Key.LOWER_WARN_ENABLED] as BooleanDynamicSetting;

        /// <summary>
        /// Gets the gap mode enabled setting.
        /// </summary>
        /// <value>The gap mode enabled setting.</value>
        public BooleanDynamicSetting GapModeEnabledSetting => this[DynamicSettingInfo.Key.GAP_MODE_ENABLED] as BooleanDynamicSetting;
        /// <summary>
        /// Gets the gap tolerance setting.
        /// </summary>
        /// <value>The gap tolerance setting.</value>
        public UnitizedNumericDynamicSetting GapToleranceSetting => this[DynamicSettingInfo.Key.GAP_TOLERANCE] as UnitizedNumericDynamicSetting;
        /// <summary>
        /// Gets or sets the upper tolerance setting.
        /// </summary>
        /// <value>The upper tolerance setting.</value>
        public UnitizedNumericDynamicSetting UpperToleranceSetting { get => _upperToleranceSetting; set => SetValue(ref _upperToleranceSetting, value); }
        /// <summary>
        /// Gets or sets the upper warning setting.
        /// </summary>
        /// <value>The upper warning setting.</value>
        public UnitizedNumericDynamicSetting UpperWarningSetting { get => _upperWarningSetting; set => SetValue(ref _upperWarningSetting, value); }
        /// <summary>
        /// Gets or sets the lower warning setting.
        /// </summary>
        /// <value>The lower warning setting.</value>
        public UnitizedNumericDynamicSetting LowerWarningSetting { get => _lowerWarningSetting; set => SetValue(ref _lowerWarningSetting, value); }
        /// <summary>
        /// Gets or sets the lower tolerance setting.
        /// </summary>
        /// <value>The lower tolerance setting.</value>
        public UnitizedNumericDynamicSetting LowerToleranceSetting { get => _lowerToleranceSetting; set => SetValue(ref _lowerToleranceSetting, value); }

        /// <summary>
        /// Gets the speed mode enabled setting.
        /// </summary>
        /// <value>The speed mode enabled setting.</value>
        public BooleanDynamicSetting SpeedModeEnabledSetting => this[DynamicSettingInfo.Key.SPEED_MODE_ENABLED] as BooleanDynamicSetting;

        /// <summary>
        /// Gets the door speed uncertainity enabled setting.
        /// </summary>
        /// <value>The door speed uncertainity enabled setting.</value>
        public BooleanDynamicSetting DoorSpeedUncertainityEnabledSetting => this[DynamicSettingInfo.Key.DOOR_SPEED_UNCERTAINITY_ENABLED] as BooleanDynamicSetting;
        /// <summary>
        /// Gets the maximum number readings setting.
        /// </summary>
        /// <value>The maximum number readings setting.</value>
        public NumericDynamicSetting MaxNumReadingsSetting => this[DynamicSettingInfo.Key.MAX_NUM_READINGS] as NumericDynamicSetting;
        /// <summary>
        /// Gets the operation mode setting.
        /// </summary>
        /// <value>The operation mode setting.</value>
        public OperationModeSetting OperationModeSetting => this[DynamicSettingInfo.Key.OPERATION_MODE] as OperationModeSetting;
        /// <summary>
        /// Gets the self closing limit setting.
        /// </summary>
        /// <value>The self closing limit setting.</value>
        public UnitizedNumericDynamicSetting SelfClosingLimitSetting => this[DynamicSettingInfo.Key.CLOSING_SPEED_DOOR_SELF_CLOSING_LIMIT] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// Gets the door radius cs setting.
        /// </summary>
        /// <value>The door radius cs setting.</value>
        public UnitizedNumericDynamicSetting DoorRadiusCSSetting => this[DynamicSettingInfo.Key.DOOR_RADIUS_CS] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// Gets the multi gap count setting.
        /// </summary>
        /// <value>The multi gap count setting.</value>
        public NumericDynamicSetting MultiGapCountSetting => this[DynamicSettingInfo.Key.MULTI_GAP_COUNT] as NumericDynamicSetting;

        private IUnitProvider<DisplacementUnitsOfMeasurement> _displacementUnitProvider;
        private IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider;
        private IUnitProvider<AngleUnitsOfMeasurement> _angleUnitProvider;
        /// <summary>
        /// Gets the displacement unit provider setting.
        /// </summary>
        /// <value>The displacement unit provider setting.</value>
        public IUnitProvider<DisplacementUnitsOfMeasurement> DisplacementUnitProvider
        {
            get => _displacementUnitProvider;
            private set
            {
                SetValue(ref _displacementUnitProvider, value, this, (vmdl, prev, curr) =>
                {
                    // Unhooking the old provider keeps a replaced provider from raising updates on
                    // this view model. The handler is a method group, so the same delegate is
                    // removed.
                    if (prev != null) prev.UnitChanged -= DisplacementUnitProvider_UnitChanged;
                    if (curr != null) curr.UnitChanged += DisplacementUnitProvider_UnitChanged;
                    _UpdateDisplacementUnitProvider();
                });
            }
        }
        /// <summary>
        /// Gets the speed unit provider setting.
        /// </summary>
        /// <value>The speed unit provider setting.</value>
        public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
        {
            get => _speedUnitProvider;
            private set
            {
                SetValue(ref _speedUnitProvider, value, this, (vmdl, prev, curr) =>
                {
                    if (prev != null) prev.UnitChanged -= SpeedUnitProvider_UnitChanged;
                    if (curr != null) curr.UnitChanged += SpeedUnitProvider_UnitChanged;
                    _UpdateSpeedUnitProvider();
                });
            }
        }
        /// <summary>
        /// Gets the angle unit provider setting.
        /// </summary>
        /// <value>The angle unit provider setting.</value>
        public IUnitProvider<AngleUnitsOfMeasurement> AngleUnitProvider
        {
            get => _angleUnitProvider;
            private set
            {
                SetValue(ref _angleUnitProvider, value, this, (vmdl, prev, curr) =>
                {
                    if (prev != null) prev.UnitChanged -= AngleUnitProvider_UnitChanged;
                    if (curr != null) curr.UnitChanged += AngleUnitProvider_UnitChanged;
                    _UpdateAngleUnitProvider();
                });
            }
        }
        /// <summary>
        /// Gets the displacement unit setting.
        /// </summary>
        /// <value>The displacement unit setting.</value>
        public UnitEnumerationDynamicSetting DisplacementUnitSetting => this[DynamicSettingInfo.Key.DISPLACEMENT_UNIT] as UnitEnumerationDynamicSetting;

        /// <summary>
        /// Gets the speed unit setting.
        /// </summary>
        /// <value>The speed unit setting.</value>
        public UnitEnumerationDynamicSetting SpeedUnitSetting => this[DynamicSettingInfo.Key.SPEED_UNIT] as UnitEnumerationDynamicSetting;


        bool _angleForSpeedEnabled = false;
        bool _distanceForSpeedEnabled = false;
        decimal _cachedDistanceForSpeed = 0.0M;
        bool _useCachedDistanceForSpeed = false;
        decimal _displayedDistanceForSpeed = 0.0M;

        /// <summary>
        /// Gets or sets a value indicating whether [angle for speed enabled].
        /// </summary>
        /// <value><c>true</c> if [angle for speed enabled]; otherwise, <c>false</c>.</value>
        public bool AngleForSpeedEnabled
        {
            get => _angleForSpeedEnabled;
            set
            {
                // Angle mode and distance mode are mutually exclusive when switched on. Switching
                // one off does not switch the other on, so both can be off. Both change notices
                // are raised so the bound controls stay in step.
                _angleForSpeedEnabled = value;
                if (value)
                {
                    _distanceForSpeedEnabled = false;
                }
                OnPropertyChanged(nameof(DistanceForSpeedEnabled));
                OnPropertyChanged(nameof(AngleForSpeedEnabled));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [distance for speed enabled].
        /// </summary>
        /// <value><c>true</c> if [distance for speed enabled]; otherwise, <c>false</c>.</value>
        public bool DistanceForSpeedEnabled
        {
            get => _distanceForSpeedEnabled;
            set
            {
                // This mirrors AngleForSpeedEnabled: turning distance on turns angle off, and both
                // notices are raised.
                _distanceForSpeedEnabled = value;
                if (value)
                {
                    _angleForSpeedEnabled = false;
                }
                OnPropertyChanged(nameof(AngleForSpeedEnabled));
                OnPropertyChanged(nameof(DistanceForSpeedEnabled));
            }
        }

        /// <summary>
        /// Gets or sets the distance for speed.
        /// </summary>
        /// <value>The distance for speed.</value>
        public decimal DistanceForSpeed
        {
            get
            {
                // The cached value is used only after the user has typed a distance that differs
                // from the computed one. It is cleared whenever the angle setting changes (see
                // AngleForSpeedSetting).
                if(_useCachedDistanceForSpeed)
                    return _cachedDistanceForSpeed;
                else
                {
                    decimal displaydoorRadius = DoorRadiusCSSetting?.UserValue ?? 0.0M;
                    decimal displayangleforspeed = AngleForSpeedSetting?.UserValue ?? 0.0M;
                    // Arc length s = angle(deg) * PI * radius / 180, computed in double and cast
                    // back to decimal. Example: 90 degrees on a 1000 radius gives 90 *
                    // 3.1415926535 * 1000 / 180 = 1570.796 in the radius's units. The result is
                    // treated as millimetres and then converted to the current displacement unit
                    // on the next line.
                    decimal storeddistanceforspeed = (decimal)((double)displayangleforspeed * PI * (double)displaydoorRadius / 180.0);
                    // Without a displacement provider the displayed distance is 0, even when an
                    // angle and radius are set.
                    _displayedDistanceForSpeed = DisplacementUnitProvider?.ConvertToUnit(storeddistanceforspeed, DisplacementUnitsOfMeasurement.MILLIMETER_SINGULAR, DisplacementUnitProvider?.CurrentUnit) ?? 0.0M;
                    return _displayedDistanceForSpeed;
                }
            }
            set
            {
                _displayedDistanceForSpeed = value;
                OnPropertyChanged(nameof(DistanceForSpeed));
                // Converts the typed value from the current display unit back to millimetres
                // before it is turned into an angle, so the angle does not depend on the display
                // unit.
                decimal storeddistanceforspeed = DisplacementUnitProvider?.ConvertToUnit(_displayedDistanceForSpeed, DisplacementUnitProvider?.CurrentUnit, DisplacementUnitsOfMeasurement.MILLIMETER_SINGULAR) ?? 0.0M;
                decimal storeddoorRadius = DoorRadiusCSSetting?.UserValue ?? 0.0M;
                // Inverse of the arc formula: angle = s * 180 / (PI * radius). A radius of zero
                // gives a division by zero in double, so the cast to decimal throws an
                // OverflowException for a nonzero distance. Example: 1570.796 on a 1000 radius
                // gives 90 degrees.
                decimal storedangleforspeed = (decimal)((double)(storeddistanceforspeed * 180.0M) / (PI * (double)storeddoorRadius));
                // This reads the getter again, which recomputes from the current angle unless the
                // cache is on. When the entered value does not match the computed one, the entered
                // value is cached so the field keeps showing what the user typed rather than the
                // rounded round-trip value.
                if(this.DistanceForSpeed != value)
                {
                    _cachedDistanceForSpeed = value;
                    _useCachedDistanceForSpeed = true;
                }

                // The angle is written back only after the cache flag is set. The write raises the
                // setting's change, which clears the flag again and raises AngleForSpeed and
                // DistanceForSpeed (see AngleForSpeedSetting).
                if (AngleForSpeedSetting != null)
                    AngleForSpeedSetting.Value = storedangleforspeed;
            }
        }
        /// <summary>
        /// Gets or sets the angle for speed.
        /// </summary>
        /// <value>The angle for speed.</value>
        public decimal AngleForSpeed
        {
            get => AngleForSpeedSetting?.UserValue ?? 0.0M;
            set
            {
                // The change notice is raised before the value is stored, so a binding that reads
                // AngleForSpeed at that moment still sees the old value.
                OnPropertyChanged(nameof(AngleForSpeed));
                decimal storeddoorRadius = DoorRadiusCSSetting?.UserValue ?? 0.0M;
                decimal storedAngleForSpeed = AngleForSpeedSetting?.UserValue ?? 0.0M;
                // This recomputes the displayed distance from the angle already stored, before the
                // new value is written on the following line, so _displayedDistanceForSpeed
                // reflects the previous angle.
                decimal storeddistanceforspeed = (decimal)((double)storedAngleForSpeed * PI * (double)storeddoorRadius / 180.0);
                _displayedDistanceForSpeed = DisplacementUnitProvider?.ConvertToUnit(storeddistanceforspeed, DisplacementUnitsOfMeasurement.MILLIMETER_SINGULAR, DisplacementUnitProvider?.CurrentUnit) ?? 0.0M;
                // Unlike the getter, this has no null check, so it throws when no angle setting is
                // present.
                AngleForSpeedSetting.Value = value;

            }
        }

        //=============================================================================================//
        // Setting retrievers
        //=============================================================================================//

        private UnitizedNumericDynamicSetting GetAngleForSpeedSetting() => this[DynamicSettingInfo.Key.ANGLE_FOR_SPEED] as UnitizedNumericDynamicSetting;
        private UnitizedNumericDynamicSetting GetUpperToleranceSetting() => this[DynamicSettingInfo.Key.UPPER_TOL] as UnitizedNumericDynamicSetting;
        private UnitizedNumericDynamicSetting GetUpperWarningSetting() => this[DynamicSettingInfo.Key.UPPER_WARN] as UnitizedNumericDynamicSetting;
        private UnitizedNumericDynamicSetting GetLowerWarningSetting() => this[DynamicSettingInfo.Key.LOWER_WARN] as UnitizedNumericDynamicSetting;
        private UnitizedNumericDynamicSetting GetLowerToleranceSetting() => this[DynamicSettingInfo.Key.LOWER_TOL] as UnitizedNumericDynamicSetting;
        private UnitizedNumericDynamicSetting GetDoorSpeedUncertainitySetting() => this[DynamicSettingInfo.Key.DOOR_SPEED_UNCERTAINITY] as UnitizedNumericDynamicSetting;

        /// <summary>
        /// When no displacement unit setting is present, the shared provider is used. Otherwise the
        /// shim follows the unit chosen in the device setting.
        /// </summary>
        private IUnitProvider<DisplacementUnitsOfMeasurement> GetDisplacementUnitProvider()
            => DisplacementUnitSetting is null
                ? MyPod.Model.UnitProviders.DisplacementUnitProvider.Instance
                : UnitProviderShim.Create<DisplacementUnitsOfMeasurement>(DisplacementUnitSetting);

        private IUnitProvider<SpeedUnitsOfMeasurement> GetSpeedUnitProvider()
            => SpeedUnitSetting is null
                ? MyPod.Model.UnitProviders.SpeedUnitProvider.Instance
                : UnitProviderShim.Create<SpeedUnitsOfMeasurement>(SpeedUnitSetting);

        /// <summary>
        /// The angle unit always comes from the shared provider, because this tab has no angle unit
        /// setting.
        /// </summary>
        private IUnitProvider<AngleUnitsOfMeasurement> GetAngleUnitProvider()
             => MyPod.Model.UnitProviders.AngleUnitProvider.Instance;


        /// <summary>
        /// Initializes a new instance of the <see cref="ClosingSpeedTabViewModel"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        public ClosingSpeedTabViewModel(MyPodApp model) : base(model)
        {
            // This is assigned first so that the unit provider setters, which raise
            // DistanceForSpeed, already have an angle to compute from.
            AngleForSpeedSetting = GetAngleForSpeedSetting();

            // Each provider setter subscribes to UnitChanged and refreshes the dependent mask and
            // unit text.
            DisplacementUnitProvider = GetDisplacementUnitProvider();
            AngleUnitProvider = GetAngleUnitProvider();
            SpeedUnitProvider = GetSpeedUnitProvider();

            DoorSpeedUncertainitySetting = GetDoorSpeedUncertainitySetting();
            UpperToleranceSetting = GetUpperToleranceSetting();
            UpperWarningSetting = GetUpperWarningSetting();
            LowerWarningSetting = GetLowerWarningSetting();
            LowerToleranceSetting = GetLowerToleranceSetting();

            // The tab starts in angle mode. This runs after the settings and providers are
            // assigned, so the first notices find them set.
            AngleForSpeedEnabled = true;
        }

        /// <summary>
        /// Gets the distance for speed mask.
        /// </summary>
        /// <value>The distance for speed mask.</value>
        public string DistanceForSpeedMask
        {
            get
            {
                // Without a provider, the mask falls back to one decimal place.
                int decimalPlaces = DisplacementUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_ALLOWED_DISPLACEMENT_DECIMAL_PLACES;
                return UnitizedNumericDynamicSetting.GetMask(decimalPlaces, DisplacementUnit);
            }
        }

        /// <summary>
        /// Gets the speed unit.
        /// </summary>
        /// <value>The speed unit.</value>
        public string SpeedUnit
        {
            get
            {
                // Without a provider, the default abbreviation key is used and then translated.
                string key = SpeedUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_SPEED;
                return TranslationSource.Instance[key];
            }
        }

        /// <summary>
        /// Gets the displacement unit.
        /// </summary>
        /// <value>The displacement unit.</value>
        public string DisplacementUnit
        {
            get
            {
                string key = DisplacementUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_DISPLACEMENT;
                return TranslationSource.Instance[key];
            }
        }

        /// <summary>
        /// Gets the angle for speed mask.
        /// </summary>
        /// <value>The angle for speed mask.</value>
        public string AngleForSpeedMask
        {
            get
            {
                int decimalPlaces = AngleUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_ALLOWED_ANGLE_DECIMAL_PLACES;
                return UnitizedNumericDynamicSetting.GetMask(decimalPlaces, AngleUnit);
            }
        }

        /// <summary>
        /// Gets the angle unit.
        /// </summary>
        /// <value>The angle unit.</value>
        public string AngleUnit
        {
            get
            {
                string key = AngleUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_ANGLE;
                return TranslationSource.Instance[key];
            }
        }

        /// <summary>
        /// Called when [indexer setting changed].
        /// </summary>
        /// <param name="callername">The callername.</param>
        protected override void OnIndexerSettingChanged(string callername)
        {
            // Cases that reassign a property return early, because that setter already raises its
            // own notice. The unit setting cases break so that the setting's own name is also
            // raised after the provider is swapped. Any other name is passed straight through.
            switch (callername)
            {
                // The case labels are the retriever method names, so the indexer must report
                // changes under those names for these properties to be refreshed.
                case nameof(GetAngleForSpeedSetting):
                    AngleForSpeedSetting = GetAngleForSpeedSetting();
                    return;
                case nameof(GetUpperToleranceSetting):
                    UpperToleranceSetting = GetUpperToleranceSetting();
                    return;
                case nameof(GetUpperWarningSetting):
                    UpperWarningSetting = GetUpperWarningSetting();
                    return;
                case nameof(GetLowerWarningSetting):
                    LowerWarningSetting = GetLowerWarningSetting();
                    return;
                case nameof(GetLowerToleranceSetting):
                    LowerToleranceSetting = GetLowerToleranceSetting();
                    return;
                case nameof(DisplacementUnitSetting):
                    DisplacementUnitProvider = GetDisplacementUnitProvider();
                    break;
                case nameof(SpeedUnitSetting):
                    SpeedUnitProvider = GetSpeedUnitProvider();
                    break;
                case nameof(GetDoorSpeedUncertainitySetting):
                    DoorSpeedUncertainitySetting = GetDoorSpeedUncertainitySetting();
                    return;
            }

            OnPropertyChanged(callername);
        }

        /// <summary>
        /// These are the settings this tab owns. Null entries are yielded when a key is absent from
        /// the indexer.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return AngleForSpeedSetting;
            yield return UpperTolEnabledSetting;
            yield return UpperWarnEnabledSetting;
            yield return LowerTolEnabledSetting;
            yield return LowerWarnEnabledSetting;

            yield return GapModeEnabledSetting;
            yield return GapToleranceSetting;
            yield return UpperToleranceSetting;
            yield return UpperWarningSetting;
            yield return LowerWarningSetting;
            yield return LowerToleranceSetting;

            yield return SpeedModeEnabledSetting;
            yield return MaxNumReadingsSetting;

            yield return SelfClosingLimitSetting;

            yield return DoorRadiusCSSetting;
            yield return DisplacementUnitSetting;
            yield return SpeedUnitSetting;
            yield return DoorSpeedUncertainityEnabledSetting;
            yield return DoorSpeedUncertainitySetting;
            yield return MultiGapCountSetting;
        }

        private const EZMetrology.EZAnything.Data.DisplacementUnitsOfMeasurement BASE_UNIT_DISPLACEMENT = EZMetrology.EZAnything.Data.DisplacementUnitsOfMeasurement.MILLIMETER_SINGULAR;
        private const EZMetrology.EZAnything.Data.SpeedUnitsOfMeasurement BASE_UNIT_SPEED = EZMetrology.EZAnything.Data.SpeedUnitsOfMeasurement.MILLIMETER_SECOND;
        private const EZMetrology.EZAnything.Data.AngleUnitsOfMeasurement BASE_UNIT_ANGLE = EZMetrology.EZAnything.Data.AngleUnitsOfMeasurement.DEGREE;

        private const int DEFAULT_DECIMAL_DISPLACEMENT = 0;
        private const int DEFAULT_DECIMAL_SPEED = 0;

        private const int DEFAULT_ALLOWED_DISPLACEMENT_DECIMAL_PLACES = 1;
        private const int DEFAULT_ALLOWED_ANGLE_DECIMAL_PLACES = 1;
        private const int DEFAULT_ALLOWED_SPEED_DECIMAL_PLACES = 0;

        private const string DEFAULT_ABBR_DISPLACEMENT = "A_MilliMeterDisplacement_20";
        private const string DEFAULT_ABBR_ANGLE = "A_DegreesUnitSymbol_20";
        private const string DEFAULT_ABBR_SPEED = "A_DegreesPerSecond_20";

        private System.Func<decimal, decimal> _displacementBaseToUnitsConverterCache = null;
        private System.Func<decimal, decimal> _angleBaseToUnitsConverterCache = null;
        private System.Func<decimal, decimal, decimal> _speedBaseToUnitsConverterCache = null;

        private void _UpdateDisplacementUnitProvider()
        {
            // Update cache
            _displacementBaseToUnitsConverterCache =
                _displacementUnitProvider?.GetFromUnitConverter(BASE_UNIT_DISPLACEMENT);

            // Mask and unit only UI-visible
            OnPropertyChanged(nameof(DistanceForSpeedMask));
            OnPropertyChanged(nameof(DisplacementUnit));

            // The distance is shown in displacement units, so it has to be re-read when the unit
            // changes. The angle is stored in degrees and does not change here.
            OnPropertyChanged(nameof(DistanceForSpeed));
        }

        private void _UpdateAngleUnitProvider()
        {
            // Update cache
            _angleBaseToUnitsConverterCache =
                _angleUnitProvider?.GetFromUnitConverter(BASE_UNIT_ANGLE);

            // Mask and unit only UI-visible
            OnPropertyChanged(nameof(AngleForSpeedMask));
            OnPropertyChanged(nameof(AngleUnit));
        }

        private void _UpdateSpeedUnitProvider()
        {
            // Update cache
            _speedBaseToUnitsConverterCache =
                _speedUnitProvider?.GetFromRadialUnitConverter(BASE_UNIT_SPEED);

            // None of the values here depend on current Speed unit.
            // But they need to be notified when unit changes.
            OnPropertyChanged(nameof(SpeedUnit));
            // The uncertainty value is shown in speed units, so its binding is refreshed when the
            // speed unit changes even though the setting object is the same.
            OnPropertyChanged(nameof(DoorSpeedUncertainitySetting));
        }

        // PROVIDER EVENT HANDLERS

        private void DisplacementUnitProvider_UnitChanged(object sender, EventArgs e)
        {
            // UnitChanged may be raised off the UI thread, so the property notices are marshalled
            // to the dispatcher.
            App.Current.Dispatcher.InvokeOrBegin(_UpdateDisplacementUnitProvider);
        }

        private void SpeedUnitProvider_UnitChanged(object sender, EventArgs e)
        {
            App.Current.Dispatcher.InvokeOrBegin(_UpdateSpeedUnitProvider);
        }

        private void AngleUnitProvider_UnitChanged(object sender, EventArgs e)
        {
            App.Current.Dispatcher.InvokeOrBegin(_UpdateAngleUnitProvider);
        }
    }
}
