namespace MyPod.ViewModel.Measurement
{
    using System;
    using System.Linq;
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
    using EnergyUnitsOfMeasurement = EZMetrology.EZAnything.Data.EnergyUnitsOfMeasurement;
    using Measurement = EZMetrology.EZAnything.Data.Models.Measurement;
    using System.Windows;
    
    /// <summary>
    /// View model for the energy screen. Readings arrive in joules and are converted into the
    /// user's preferred energy unit and decimals for display.
    /// </summary>
    public class EnergyMeasurementViewModel : GeneralSettingsViewModelBase
    {
        #region EnergyUnits

        /// <summary>
        /// the base unit of an energy measurement.
        /// </summary>
        private const EnergyUnitsOfMeasurement BASE_UNIT_ENERGY = EnergyUnitsOfMeasurement.Joules;

        /// <summary>
        /// default decimal of energy for fallback
        /// </summary>
        private const int DEFAULT_DECIMAL_ENERGY = 2;

        /// <summary>
        /// default abbreviation to use if none was provided for the energy.
        /// </summary>
        private const string DEFAULT_ABBR_ENERGY = "A_Joules_20";

        /// <summary>
        /// The conversion function from base unit energy to current preferred energy.
        /// </summary>
        private Func<decimal, decimal> _energyBaseToUnitConverterCache;

        /// <summary>
        /// The backing field for <see cref="EnergyUnitProvider"/>.
        /// </summary>
        private IUnitProvider<EnergyUnitsOfMeasurement> _energyUnitProvider;

        /// <summary>
        /// The energy unit provider.
        /// </summary>
        public IUnitProvider<EnergyUnitsOfMeasurement> EnergyUnitProvider
        {
            get => _energyUnitProvider;
            // Moves the UnitChanged handler from the old provider to the new one so only one
            // provider drives updates. It then rebuilds the converter immediately, because no
            // unit-change event fires at the moment of assignment.
            private set
                => this.SetValue(ref _energyUnitProvider,
                    value,
                    this,
                    (vmdl, prev, curr) =>
                    {
                        if (prev is not null)
                        {
                            prev.UnitChanged -= this.UnitProviderChanged;
                        }

                        if (curr is not null)
                        {
                            curr.UnitChanged += this.UnitProviderChanged;
                        }

                        this.UpdateUnits();
                    });
        }
        #endregion
        #region energyMeasurement

        /// <summary>
        /// The backing field for <see cref="EnergyMeasurement"/>.
        /// </summary>
        
        private Measurement _energyMeasurement;

        /// <summary>
        /// The energy <see cref="Measurement"/> last received by this view model.
        /// </summary>
        public Measurement EnergyMeasurement
        {
            get => _energyMeasurement;
            // Raises every value derived from the measurement. A new value property must be added
            // both here and in UpdateUnits.
            private set
                => this.SetValue(ref _energyMeasurement,
                    value,
                    this,
                    (vmdl, prev, curr) =>
                    {
                        this.OnPropertyChanged(nameof(this.CurrentEnergyValue));
                        this.OnPropertyChanged(nameof(this.FinalEnergyValue));
                        this.OnPropertyChanged(nameof(this.LowestClosedEnergyValue));
                        this.OnPropertyChanged(nameof(this.HighestUnclosedEnergyValue));
                        this.OnPropertyChanged(nameof(this.MultiGapLowestValue));
                        this.OnPropertyChanged(nameof(this.MultiGapHighestValue));
                        this.OnPropertyChanged(nameof(this.IsMeasurementFinished));
                        this.OnPropertyChanged(nameof(this.LedColor));
                    });
        }
        #endregion
        #region energyModeEnabledSetting

        /// <summary>
        /// The backing field for <see cref="EnergyModeEnabledSetting"/>.
        /// </summary>
        private BooleanDynamicSetting _energyModeEnabledSetting;

        /// <summary>
        /// The <see cref="MyPod.Model.DeviceSettings.BooleanDynamicSetting"/> that represents energy mode enabled.
        /// </summary>
        public BooleanDynamicSetting EnergyModeEnabledSetting
        {
            get => _energyModeEnabledSetting;
            private set
                => this.SetObservableValue(ref _energyModeEnabledSetting,
                    value,
                    this,
                    nameof(BooleanDynamicSetting.IsEffectivelyTrue),
                    vmdl => vmdl.OnPropertyChanged(nameof(MeasurementEnabled)));
        }
        #endregion

        /// <summary>
        /// Indicates whether measurements are enabled
        /// </summary>
        public bool MeasurementEnabled => EnergyModeEnabledSetting?.IsEffectivelyTrue ?? false; 

        /// <summary>
        /// Energy current unit.
        /// </summary>
        public string EnergyUnit
        {
            get
            {
                var abbr = EnergyUnitProvider?.CurrentLocalizedAbbreviationKey ?? DEFAULT_ABBR_ENERGY;
                return TranslationSource.Instance[abbr];
            }
        }

        /// <summary>
        /// Indicates whether the energy measurement is finished.
        /// </summary>
        public bool IsMeasurementFinished => EnergyMeasurement?.Evaluation == Evaluation.Finished;

        /// <summary>
        /// Led Color of the current energy ring.
        /// </summary>
        public LedState LedColor => EnergyMeasurement?.Leds ?? LedState.Undefined;

        /// <summary>
        /// Current Measured Energy
        /// </summary>
        public string CurrentEnergyValue => FormatEnergyValue(this.EnergyMeasurement?.RawValue);

        /// <summary>
        /// Final Measured Energy
        /// </summary>
        public string FinalEnergyValue => FormatEnergyValue(this.EnergyMeasurement?.RawAverageValue);

        /// <summary>
        /// Lowest closed measured energy.
        /// </summary>
        public string LowestClosedEnergyValue => FormatEnergyValue(this.EnergyMeasurement?.RawLowestClosedValue);

        /// <summary>
        /// Highest unclosed measured energy.
        /// </summary>
        public string HighestUnclosedEnergyValue => FormatEnergyValue(this.EnergyMeasurement?.RawHighestUnclosedValue);
        /// <summary>
        /// Multi gap lowest value.
        /// </summary>
        public string MultiGapLowestValue => FormatEnergyValue(this.EnergyMeasurement?.LowestMultiGapValue);

        /// <summary>
        /// Multi gap highest value.
        /// </summary>
        public string MultiGapHighestValue => FormatEnergyValue(this.EnergyMeasurement?.HighestMultiGapValue);

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model">
        /// The <see cref="MyPodApp"/> data-model that will be the target of this
        /// view-model's various commands and synchronization.
        /// </param>
        public EnergyMeasurementViewModel(MyPodApp model)
            : base(model)
        {
            this.EnergyModeEnabledSetting = GetEnergyModeEnabledSetting();
            // Set after the mode setting; assigning it also fills the converter cache through
            // UpdateUnits.
            this.EnergyUnitProvider = MyPod.Model.UnitProviders.EnergyUnitProvider.Instance;
        }

        /// <summary>
        /// Formats the energy for binding
        /// </summary>
        /// <param name="energy">raw energy value</param>
        /// <returns>formatted energy</returns>
        private string FormatEnergyValue(double? energy)
        {
            // Missing values show as empty text, not "0".
            if (Measurement.IsMissing(energy))
            {
                return string.Empty;
            }

            // Negative readings are clamped to zero before conversion.
            if (energy < 0) energy = 0;

            // Falls back to 2 decimals only when there is no provider.
            var decimals = this.EnergyUnitProvider?.CurrentPreferredDecimalPlaces ?? DEFAULT_DECIMAL_ENERGY;
            decimal energyDecimal = Convert.ToDecimal(energy);
            decimal energyConvert = this.EnergyConvertBaseToUnit(energyDecimal);
            // Rounding away from zero is explicit because decimal.ToString on its own could round
            // a midpoint differently. Example: 1.005 J at 2 decimals gives "1.01".
            decimal energyRound = Math.Round(energyConvert, decimals, System.MidpointRounding.AwayFromZero);
            return energyRound.ToString($"f{decimals}");
        }

        /// <summary>
        /// Gets us our setting that tells us if energy mode is enabled.
        /// </summary>
        /// <returns>The setting that tells us if energy mode is enabled.</returns>
        private BooleanDynamicSetting GetEnergyModeEnabledSetting() =>
            this.Indexer[DynamicSettingInfo.Key.EnergyModeEnabled_Any_0000] is BooleanDynamicSetting bs ? bs : null;

        /// <inheritdoc />
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            
            // Manage subscription to our measurement handler.
            if (previous?.Measurements is not null)
            {
                previous.Measurements.MeasurementReceived -= this.MeasurementReceived;
            }

            if (ConfiguringDevice?.Measurements is not null)
            {
                ConfiguringDevice.Measurements.MeasurementReceived += this.MeasurementReceived;
            }
            EnergyMeasurement = null;
        }
        
        /// <inheritdoc />
        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(this.GetEnergyModeEnabledSetting):
                    // Each case matches the getter's method name, so renaming the getter needs the
                    // case to follow.
                    this.EnergyModeEnabledSetting = this.GetEnergyModeEnabledSetting();
                    break;
                default:
                    this.OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <inheritdoc />
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            return Enumerable.Empty<DeviceSetting>();
        }

        /// <summary>
        /// Converts the energy value from base units into the user's preferred units.
        /// </summary>
        /// <param name="value">
        /// The value in base units.
        /// </param>
        /// <returns>
        /// The value converted into the user's preferred units.
        /// </returns>
        private decimal EnergyConvertBaseToUnit(decimal value)
        {
            // With no converter cached, the value passes through unchanged and is shown in joules.
            return this._energyBaseToUnitConverterCache?.Invoke(value) ?? value;
        }

        /// <summary>
        /// Updates all calculations in response to a change of unit.
        /// </summary>
        private void UpdateUnits()
        {
            // The converter is cached once per unit change rather than rebuilt for every formatted
            // value. It is built before the notifications so bindings that re-read the values use
            // the new unit.
            this._energyBaseToUnitConverterCache = this._energyUnitProvider?.GetFromUnitConverter(BASE_UNIT_ENERGY);
            
            // energy
            this.OnPropertyChanged(nameof(this.CurrentEnergyValue));
            this.OnPropertyChanged(nameof(this.FinalEnergyValue));
            this.OnPropertyChanged(nameof(this.HighestUnclosedEnergyValue));
            this.OnPropertyChanged(nameof(this.LowestClosedEnergyValue));
            this.OnPropertyChanged(nameof(this.MultiGapHighestValue));
            this.OnPropertyChanged(nameof(this.MultiGapLowestValue));
            // The unit label changes with the provider, unlike the measurement values.
            this.OnPropertyChanged(nameof(this.EnergyUnit));
        }
        
        /// <summary>
        /// Event handler.
        /// 
        /// Guarantees the call to <see cref="UpdateUnits"/> occurs on
        /// the correct thread, if needed.
        /// </summary>
        /// <param name="sender">Unused.</param>
        /// <param name="e">Unused.</param>
        private void UnitProviderChanged(object sender, EventArgs e)
        {
            // UnitChanged may be raised off the UI thread. Marshalling to the dispatcher keeps the
            // cache update and property notifications on the thread that owns the bindings.
            App.Current.Dispatcher.InvokeOrBegin(this.UpdateUnits);
        }
        
        /// <summary>
        /// Called automatically when any <see cref="Measurement"/> is received.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">The message(s) received.</param>
        private void MeasurementReceived(object sender, MeasurementEventArgs e)
        {
            // Only energy readings are kept; every other measurement type is ignored.
            switch (e.Measurement.Type)
            {
                case MeasurementType.Energy:
                    this.EnergyMeasurement = e.Measurement;
                    break;
            }
        }

    }
}
