
/*
 * Edits a 2×2 float tolerance table setting as two nominal values shown in the user's current
 * units, and keeps the table and the two values in step in both directions. The table's first
 * column is fixed at 600 and 1400, and the second column holds the nominals in base units. Unit
 * providers from the setting supply base-to-unit and unit-to-base converters, which are cached.
 * They are rebuilt whenever the setting, its radius or a provider's unit changes. Edits to a
 * nominal are checked against range and precision, converted to base units and written back.
 * Changes to the table value are read back into the backing fields without writing them again,
 * which ends the update loop. Setting and unit events are marshalled to the WPF dispatcher before
 * any state is touched.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Extensions;
using EZMetrology.MVVM;

using GalaSoft.MvvmLight.Command;

using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using MyPod.Properties;

using Newtonsoft.Json.Linq;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Windows;

using DynamicSettingKeys = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo.Key;

namespace MyPod.ViewModel.Tabs
{
  public class WindowShakeTabViewModel : Actors.Base.GeneralSettingsViewModelBase
  {
    #region Private Fields

    /// <summary>
    /// Radius passed to speed and nominal conversions whenever the tolerance setting, or its
    /// CurrentRadius, is null.
    /// </summary>
    private static readonly decimal DEFAULT_DOOR_RADIUS_MM = 1000.0M;

    /// <summary>
    /// Converter caches are null while no provider exists, and the Convert helpers then return
    /// values unchanged. They are rebuilt by SpeedUnitsChanged, NominalUnitsChanged and
    /// UpdateCachedUnitProviders.
    /// </summary>
    private Func<decimal, decimal> _speedBaseToUnitConverterCache = null;
    private Func<decimal, decimal> _speedUnitToBaseConverterCache = null;
    private Func<decimal, decimal> _nominalBaseToUnitConverterCache = null;
    private Func<decimal, decimal> _nominalUnitToBaseConverterCache = null;
    /// <summary>
    /// Indexer over the factory settings collection, separate from the base Indexer. It is assigned
    /// only at the end of the constructor, so it is null before then.
    /// </summary>
    private readonly DynamicSettingIndexer _factoryIndexer = null;
    private IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider = null;
    private IUnitProvider<DisplacementUnitsOfMeasurement> _nominalUnitProvider = null;
    /// <summary>
    /// Both nominal backing fields hold values in the nominal provider's current unit, not in the
    /// table's base unit.
    /// </summary>
    private decimal _firstNominalValue;
    private decimal _secondNominalValue;
    private UnitizedNumericDynamicSetting _singleMMTSigmaSetting = null;
    private SpeedDependenceToleranceTableSetting _windowTolerancesSetting = null;

    #endregion Private Fields

    #region Public Properties

    public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
    {
      get => _speedUnitProvider;
      private set
      {
        this.SetValue(
          ref _speedUnitProvider,
          value,
          this,
          (vmdl, prev, curr) =>
          {
            // Moving the UnitChanged handler from the old provider to the new one means only the
            // current provider can trigger a refresh. SpeedUnitsChanged then rebuilds the
            // converters for the new provider.
            if (prev != null) { prev.UnitChanged -= SpeedUnitProvider_UnitChanged; }
            if (curr != null) { curr.UnitChanged += SpeedUnitProvider_UnitChanged; }
            SpeedUnitsChanged();
          },
          false,
          nameof(SpeedUnitProvider)
        );
      }
    }

    public IUnitProvider<DisplacementUnitsOfMeasurement> NominalUnitProvider
    {
      get => _nominalUnitProvider;
      private set
      {
        this.SetValue(
          ref _nominalUnitProvider,
          value,
          this,
          (vmdl, prev, curr) =>
          {
            if (prev != null) { prev.UnitChanged -= NominalUnitProvider_UnitChanged; }
            if (curr != null) { curr.UnitChanged += NominalUnitProvider_UnitChanged; }
            NominalUnitsChanged();
          },
          false,
          nameof(NominalUnitProvider)
        );
      }
    }

    public string FirstNominalLabel
    {
      get
      {
        string baseText = strings.A_Nominal_20;
        string unitsKey = null;
        string unitsAbbreviation = baseText;
        // The fixed value 0.6 goes through the speed provider's conversion with the setting's
        // radius (or the default) and is rounded to one decimal. With no provider, it is shown
        // unconverted next to the base unit name.
        decimal numericValue = 0.6M;
        if (SpeedUnitProvider != null)
        {
          unitsKey = SpeedUnitProvider.CurrentLocalizedAbbreviationKey;
          numericValue = Math.Round(SpeedUnitProvider.ConvertToUnit(numericValue, WindowTolerancesSetting?.CurrentRadius ?? DEFAULT_DOOR_RADIUS_MM, SpeedUnitsOfMeasurement.radius_mm, SpeedUnitProvider.CurrentUnit), 1);
        }
        else if (WindowTolerancesSetting != null)
        {
          // A base-unit key is used only when no speed provider exists. With neither a provider
          // nor a setting, unitsKey stays null and the label is the bare resource text.
          unitsKey = WindowTolerancesSetting.Info.GetBaseUnitLocalizedNameKey<SpeedUnitsOfMeasurement>();
        }
        if ((unitsKey) != null)
        {
          unitsAbbreviation += string.Format("{0} {1}", numericValue, TranslationSource.Instance[unitsKey]);
        }
        return unitsAbbreviation;
      }
    }

    public decimal FirstNominalValue
    {
      get => _firstNominalValue;
      set
      {
        // Only a real change triggers a write-back. Setting the same value again does not touch
        // the table.
        if (SetValue(ref _firstNominalValue, value))
        {
          SyncWindowTolerancesSetting();
        }
      }
    }

    public decimal SecondNominalValue
    {
      get => _secondNominalValue;
      set
      {
        if (SetValue(ref _secondNominalValue, value))
        {
          SyncWindowTolerancesSetting();
        }
      }
    }

    public string SecondNominalLabel
    {
      get
      {
        string baseText = strings.A_Nominal_20;
        string unitsKey = null;
        string unitsAbbreviation = baseText;
        // Same scheme as FirstNominalLabel, with 1.4 as the value converted from radius_mm into
        // the current speed unit.
        decimal numericValue = 1.4M;
        if (SpeedUnitProvider != null)
        {
          unitsKey = SpeedUnitProvider.CurrentLocalizedAbbreviationKey;
          numericValue = Math.Round(SpeedUnitProvider.ConvertToUnit(numericValue, WindowTolerancesSetting?.CurrentRadius ?? DEFAULT_DOOR_RADIUS_MM, SpeedUnitsOfMeasurement.radius_mm, SpeedUnitProvider.CurrentUnit), 1);
        }
        else if (WindowTolerancesSetting != null)
        {
          unitsKey = WindowTolerancesSetting.Info.GetBaseUnitLocalizedNameKey<SpeedUnitsOfMeasurement>();
        }
        if ((unitsKey) != null)
        {
          unitsAbbreviation += string.Format("{0} {1}", numericValue, TranslationSource.Instance[unitsKey]);
        }
        return unitsAbbreviation;
      }
    }

    public string NominalConvertedMask
    {
      get
      {
        // Decimal count and unit key both fall back from the provider to the setting's base unit.
        // With neither available, the mask uses 0 decimals and no unit text.
        int decimalCount = NominalUnitProvider?.CurrentPreferredDecimalPlaces ?? WindowTolerancesSetting?.Info.GetBaseUnitDecimalCount<DisplacementUnitsOfMeasurement>() ?? 0;

        string unitsKey = NominalUnitProvider?.CurrentLocalizedAbbreviationKey ?? WindowTolerancesSetting?.Info.GetBaseUnitLocalizedNameKey<DisplacementUnitsOfMeasurement>();

        string unitsAbbreviation = unitsKey;
        if (!String.IsNullOrEmpty(unitsAbbreviation)) { unitsAbbreviation = TranslationSource.Instance[unitsKey]; }

        return UnitizedNumericDynamicSetting.GetMask(decimalCount, unitsAbbreviation);
      }
    }

    public decimal NominalIncrement
    {
      get
      {
        // Builds 10^-decimals and snaps it down onto the precision grid, never below one precision
        // step. For example, 2 decimals gives 0.01, and with a precision of 0.05 it truncates to
        // 0, so the increment becomes 0.05.
        int? numOfDec = NominalUnitProvider?.CurrentPreferredDecimalPlaces ?? WindowTolerancesSetting?.Info.GetBaseUnitDecimalCount<DisplacementUnitsOfMeasurement>();
        decimal retVal = decimal.One;
        if (numOfDec is int numOfDecimal)
        {
          for (int count = numOfDecimal; count > 0; count--)
          {
            retVal /= 10;
          }
        }
        retVal -= retVal % NominalPrecision;

        return Math.Max(retVal, NominalPrecision);
      }
    }

    public decimal NominalMax => NominalConvertBaseToUnit(WindowTolerancesSetting?.Info.NominalMax ?? decimal.Zero);

    public decimal NominalMin => NominalConvertBaseToUnit(WindowTolerancesSetting?.Info.NominalMin ?? decimal.Zero);

    public decimal NominalPrecision
    {
      get
      {
        int? numOfDec = NominalUnitProvider?.CurrentPreferredDecimalPlaces ?? WindowTolerancesSetting?.Info.GetBaseUnitDecimalCount<DisplacementUnitsOfMeasurement>();
        // The base precision is converted to display units and rounded up at the preferred decimal
        // count. For example, 0.0254 at 2 decimals becomes 2.54, then 3, then 0.03.
        decimal retVal = NominalConvertBaseToUnit(WindowTolerancesSetting?.Info.NominalPrecision ?? decimal.One);
        for (int count = numOfDec ?? 0; count > 0; count--)
        {
          retVal *= 10;
        }
        retVal = Math.Ceiling(retVal);
        for (int count = numOfDec ?? 0; count > 0; count--)
        {
          retVal /= 10;
        }
        return retVal;
      }
    }

    /// <summary>
    /// Read from the factory settings indexer rather than the profile-level Indexer that the other
    /// settings use.
    /// </summary>
    public BooleanDynamicSetting WindowModuleEnabledSetting => _factoryIndexer[DynamicSettingKeys.WindowModuleEnabled] as BooleanDynamicSetting;

    public BooleanDynamicSetting WindowModeEnabledSetting => Indexer[DynamicSettingKeys.WindowModeEnabled] as BooleanDynamicSetting;

    public NumericDynamicSetting MaxNumReadingsSetting => Indexer[DynamicSettingKeys.MaxNumReadings] as NumericDynamicSetting;

    public UnitizedNumericDynamicSetting SingleMMTSigmaSetting
    {
      get => _singleMMTSigmaSetting;
      // SetObservableValue watches the setting's ConvertedMask, so a mask change also raises
      // UncertainityMask, which is built from it.
      set => ReactiveBindableBase.SetObservableValue(ref _singleMMTSigmaSetting, value, this, nameof(UnitizedNumericDynamicSetting.ConvertedMask), vmdl => vmdl.OnPropertyChanged(nameof(UncertainityMask), false));
    }

    public EnumerationDynamicSetting OperationModeSetting => Indexer[DynamicSettingKeys.ToleranceCalcType] as EnumerationDynamicSetting;

    public BooleanDynamicSetting ToleranceEnabledSetting => Indexer[DynamicSettingKeys.ToleranceEnabled] as BooleanDynamicSetting;

    public BooleanDynamicSetting UncertainityEnabledSetting => Indexer[DynamicSettingKeys.UncertainityEnabled] as BooleanDynamicSetting;

    public string UncertainityMask
    {
      get
      {
        string uncertainityMask = string.Empty;
        if (SingleMMTSigmaSetting != null)
        {
          // The result is the sigma mask prefixed with ±. It stays empty while the sigma setting
          // is missing.
          uncertainityMask += $"±{SingleMMTSigmaSetting.ConvertedMask}";
        }

        return uncertainityMask;
      }
    }

    public SpeedDependenceToleranceTableSetting WindowTolerancesSetting
    {
      get => _windowTolerancesSetting;
      private set => SetValue(
        ref _windowTolerancesSetting,
        value,
        this,
        (vmdl, prev, curr) =>
        {
          // Unsubscribing the previous setting keeps a replaced setting object from driving this
          // view model.
          if (prev != null)
          {
            prev.UnitAddedOrRemoved -= UnitProviders_UnitAdded;
            prev.PropertyChanged -= WindowTolerancesSetting_PropertyChanged;
          }
          if (curr != null)
          {
            curr.PropertyChanged += WindowTolerancesSetting_PropertyChanged;
            curr.UnitAddedOrRemoved += UnitProviders_UnitAdded;
          }
          // All derived state is rebuilt for the new setting: providers, converters, nominals and
          // every dependent label.
          WindowTolerancesSetting_Changed();
        },
        false,
        nameof(WindowTolerancesSetting)
      );
    }

    /// <summary>
    /// Each read creates a new command, which pushes the current nominals into the table through
    /// the same checks as the setters.
    /// </summary>
    public RelayCommand CheckAndUpdateCommand => new RelayCommand(SyncWindowTolerancesSetting);

    #endregion Public Properties

    #region Public Constructors

    public WindowShakeTabViewModel(MyPodApp model) : base(model)
    {
      WindowTolerancesSetting = GetWindowTolerancesSetting();
      SingleMMTSigmaSetting = GetSingleMMTSigmaSetting();
      // Built after both settings are fetched, and routes factory-setting changes through
      // OnIndexerSettingChanged.
      _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
    }

    #endregion Public Constructors

    #region Protected Methods

    protected override void OnSettingsChanged(SettingsManager previous)
    {
      base.OnSettingsChanged(previous);
      // Points the factory indexer at the new manager's factory settings.
      _factoryIndexer?.SetCollection(Settings?.FactorySettings);
    }

    protected override void OnIndexerSettingChanged(string callerName)
    {
      switch (callerName)
      {
        // Names matching the two getter methods cause a re-fetch, so the setters move their event
        // subscriptions to the new setting object. Any other name is raised as a property change
        // as is.
        case nameof(GetWindowTolerancesSetting):
          WindowTolerancesSetting = GetWindowTolerancesSetting();
          break;
        case nameof(GetSingleMMTSigmaSetting):
          SingleMMTSigmaSetting = GetSingleMMTSigmaSetting();
          break;
        default:
          OnPropertyChanged(callerName, false);
          break;
      }
    }

    /// <summary>
    /// Yields six settings, which may be null when the indexer lookup fails the cast.
    /// WindowModuleEnabledSetting and OperationModeSetting are not included.
    /// </summary>
    protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
    {
      yield return WindowModeEnabledSetting;
      yield return WindowTolerancesSetting;
      yield return MaxNumReadingsSetting;
      yield return SingleMMTSigmaSetting;
      yield return ToleranceEnabledSetting;
      yield return UncertainityEnabledSetting;
    }

    #endregion Protected Methods

    #region Private Methods

    private SpeedDependenceToleranceTableSetting GetWindowTolerancesSetting() => Indexer[DynamicSettingKeys.WindowTolerances] as SpeedDependenceToleranceTableSetting;

    private UnitizedNumericDynamicSetting GetSingleMMTSigmaSetting() => Indexer[DynamicSettingKeys.SingleMMTSigma] as UnitizedNumericDynamicSetting;

    private decimal SpeedConvertBaseToUnit(decimal value)
    {
      // The speed converters are cached and rebuilt here, but no member of this class reads them.
      return _speedBaseToUnitConverterCache?.Invoke(value) ?? value;
    }

    private decimal NominalConvertBaseToUnit(decimal value)
    {
      return _nominalBaseToUnitConverterCache?.Invoke(value) ?? value;
    }

    private decimal NominalConvertUnitToBase(decimal value)
    {
      return _nominalUnitToBaseConverterCache?.Invoke(value) ?? value;
    }

    private bool SettingTableIsValid(float[,]? table = null)
    {
      bool retVal = false;
      // Any 2×2 table counts as valid. A null table or one of any other shape is invalid.
      if (table != null && table.GetLength(1) == 2 && table.GetLength(0) == 2)
      {
        decimal precision = WindowTolerancesSetting?.Info.NominalPrecision ?? 1.0M;
        retVal = true;
        // The precision check applies only when the first column holds exactly 600 and 1400. Any
        // other 2×2 table passes unchecked.
        if ((table[0, 0] == 600f) && (table[1, 0] == 1400f))
        {
          decimal firstNominal, secondNominal;

          try
          {
            // The decimal(float) constructor throws OverflowException for values it cannot
            // represent, and such a table is treated as invalid.
            firstNominal = new decimal(table[0, 1]);
            secondNominal = new decimal(table[1, 1]);
          }
          catch (OverflowException)
          {
            Console.WriteLine("Unable to parse nominal value");
            return false;
          }

          // The check is done in base units against the base precision. For example, with
          // precision 0.5 a stored nominal of 25.3 leaves remainder 0.3 and is rejected.
          if (((firstNominal % precision) != 0) || ((secondNominal % precision) != 0))
          {
            return false;
          }
        }
      }

      return retVal;
    }

    private bool WindowTolerancesSettingIsValid()
    {
      return (WindowTolerancesSetting != null) && (WindowTolerancesSetting.DataType == typeof(float[,])) && (WindowTolerancesSetting.UniqueKey == DynamicSettingKeys.WindowTolerances);
    }

    private void UpdateNominals()
    {
      if (!WindowTolerancesSettingIsValid())
      {
        // Used when the setting is missing or not a float[,] table. The public setters run
        // SyncWindowTolerancesSetting, which then does nothing because the setting is still
        // invalid.
        this.FirstNominalValue = 25M;
        this.SecondNominalValue = 35M;
      }
      else
      {
        SyncNominals();
      }
    }

    private void SyncNominals()
    {
      float[,] table = WindowTolerancesSetting?.Value as float[,];

      if (SettingTableIsValid(table))
      {
        // The nominals are reloaded only when the table differs from what the current values would
        // produce. This stops the loop after the view model's own write-back.
        if (NominalsAreDifferent(table, out _))
        {
          (decimal FirstNominalValue, decimal SecondNominalValue) = SettingTableToNominals(table);
          // The values are assigned to the backing fields so the setters do not write the table
          // back, and the notifications are raised by hand.
          _firstNominalValue = FirstNominalValue;
          _secondNominalValue = SecondNominalValue;
          OnPropertyChanged(nameof(FirstNominalValue), false);
          OnPropertyChanged(nameof(SecondNominalValue), false);
        }
      }
    }

    private void SyncWindowTolerancesSetting()
    {
      // A nominal outside NominalMin/NominalMax or off the display precision grid is silently not
      // written. The field keeps the rejected value.
      if (WindowTolerancesSettingIsValid() && ValidateNominal(FirstNominalValue) && ValidateNominal(SecondNominalValue))
      {
        float[,] table = (float[,])WindowTolerancesSetting.Value;
        // The setting is only assigned when a cell actually differs. Assigning raises its Value
        // change, which comes back through UpdateViewFromSettings.
        if (NominalsAreDifferent(table, out float[,] candidate))
        {
          WindowTolerancesSetting.Value = candidate;
        }
      }
    }

    private (decimal FirstNominalValue, decimal SecondNominalValue) SettingTableToNominals(float[,] table)
    {
      // A non-2×2 table returns (0, 0).
      if (table == null) throw new ArgumentNullException(nameof(table));
      decimal firstNominal, secondNominal;

      firstNominal = default(decimal);
      secondNominal = default(decimal);
      // A 2x2 table is read even when its nominals are off the precision grid; they are
      // truncated onto it below.
      if (table.GetLength(0) == 2 && table.GetLength(1) == 2)
      {
        decimal precision = NominalPrecision;
        try
        {
          // If a cell cannot be turned into a decimal, that nominal stays 0 before conversion.
          firstNominal = new decimal(table[0, 1]);
        }
        catch (OverflowException)
        { }
        try
        {
          secondNominal = new decimal(table[1, 1]);
        }
        catch (OverflowException)
        { }

        firstNominal = NominalConvertBaseToUnit(firstNominal);
        // The value is truncated toward zero onto the display precision grid. For example, 25.37
        // with precision 0.05 becomes 25.35.
        firstNominal -= (firstNominal % precision);

        secondNominal = NominalConvertBaseToUnit(secondNominal);
        secondNominal -= (secondNominal % precision);
      }

      return (firstNominal, secondNominal);
    }

    private float[,] NominalsToSettingTable(decimal FirstNominalValue, decimal SecondNominalValue)
    {
      // Truncation here uses the base precision from the setting info, or 1.0 without a setting.
      // For example, a base value of 25.7 becomes 25, and -25.7 becomes -25.
      decimal precision = WindowTolerancesSetting?.Info.NominalPrecision ?? 1.0M;
      float[,] candidate = new float[2, 2];

      decimal candidateFirstNominal = NominalConvertUnitToBase(FirstNominalValue);
      decimal candidateSecondNominal = NominalConvertUnitToBase(SecondNominalValue);

      candidateFirstNominal -= (candidateFirstNominal % precision);
      candidateSecondNominal -= (candidateSecondNominal % precision);

      // The speed column is always written as 600 and 1400, the same pair SettingTableIsValid
      // looks for.
      candidate[0, 0] = Convert.ToSingle(600m);
      candidate[0, 1] = Convert.ToSingle(candidateFirstNominal);
      candidate[1, 0] = Convert.ToSingle(1400m);
      candidate[1, 1] = Convert.ToSingle(candidateSecondNominal);

      return candidate;
    }

    private bool ValidateNominal(decimal NominalValue)
    {
      bool isValid = true;
      decimal candidate = NominalValue;
      // All three checks work in display units. The bounds and precision are converted from base
      // by their getters, and a zero precision skips the grid check.
      if (candidate > NominalMax)
      {
        isValid = false;
      }
      else if (candidate < NominalMin)
      {
        isValid = false;
      }
      else if (decimal.Zero != NominalPrecision && candidate % NominalPrecision != decimal.Zero)
      {
        isValid = false;
      }

      return isValid;
    }

    private bool NominalsAreDifferent(float[,] current, out float[,] candidate)
    {
      // The candidate is always built from the current nominals, so callers can write it out even
      // when the current table is null or has another shape.
      candidate = NominalsToSettingTable(FirstNominalValue, SecondNominalValue);
      if (current == null || (current.GetLength(0) != candidate.GetLength(0)) || (current.GetLength(1) != candidate.GetLength(1)))
      {
        return true;
      }

      // Float cells are compared exactly. Any single differing cell counts as a change.
      if ((current[0, 0] != candidate[0, 0]) || (current[0, 1] != candidate[0, 1]) ||
        (current[1, 0] != candidate[1, 0]) || (current[1, 1] != candidate[1, 1]))
      {
        return true;
      }
      return false;
    }

    private void SpeedUnitsChanged()
    {
      // When the provider is null, the null-conditional skips the whole call, including the
      // _speedUnitProvider argument, and the caches become null. These converters use the overload
      // without a radius.
      _speedBaseToUnitConverterCache = SpeedUnitProvider?.GetUnitConverter(WindowTolerancesSetting?.Info.GetBaseUnit<SpeedUnitsOfMeasurement>(), _speedUnitProvider.CurrentUnit);
      _speedUnitToBaseConverterCache = SpeedUnitProvider?.GetUnitConverter(_speedUnitProvider.CurrentUnit, WindowTolerancesSetting?.Info.GetBaseUnit<SpeedUnitsOfMeasurement>());

      UpdateNominals();

      this.OnPropertyChanged(nameof(this.FirstNominalLabel), false);
      this.OnPropertyChanged(nameof(this.SecondNominalLabel), false);
    }

    private void SpeedUnitProvider_UnitChanged(object sender, EventArgs e)
    {
      // The unit can change off the UI thread, so the refresh is run on the application
      // dispatcher.
      System.Windows.Application.Current.Dispatcher.InvokeOrBegin(SpeedUnitsChanged);
    }

    private void NominalUnitsChanged()
    {
      // The displacement converters are rebuilt before UpdateNominals, so the nominals read from
      // the table are converted with the new unit.
      _nominalBaseToUnitConverterCache = NominalUnitProvider?.GetUnitConverter(WindowTolerancesSetting?.Info.GetBaseUnit<DisplacementUnitsOfMeasurement>(), _nominalUnitProvider.CurrentUnit);
      _nominalUnitToBaseConverterCache = NominalUnitProvider?.GetUnitConverter(_nominalUnitProvider.CurrentUnit, WindowTolerancesSetting?.Info.GetBaseUnit<DisplacementUnitsOfMeasurement>());

      UpdateNominals();

      this.OnPropertyChanged(nameof(this.NominalConvertedMask), false);
      this.OnPropertyChanged(nameof(this.NominalIncrement), false);
      this.OnPropertyChanged(nameof(this.NominalMax), false);
      this.OnPropertyChanged(nameof(this.NominalMin), false);
      this.OnPropertyChanged(nameof(this.NominalPrecision), false);
    }

    private void NominalUnitProvider_UnitChanged(object sender, EventArgs e)
    {
      System.Windows.Application.Current.Dispatcher.InvokeOrBegin(NominalUnitsChanged);
    }

    private void WindowTolerancesSetting_Changed()
    {
      // Replacing the providers runs their setter callbacks first. UpdateCachedUnitProviders then
      // overwrites those converters with radius-aware ones, so the order of these two calls
      // matters.
      UpdateSpeedDependenceToleranceTableSettingUnitProviders();
      UpdateCachedUnitProviders();
      UpdateViewFromSettings();

      this.OnPropertyChanged(nameof(this.FirstNominalLabel), false);
      this.OnPropertyChanged(nameof(this.NominalConvertedMask), false);
      this.OnPropertyChanged(nameof(this.NominalIncrement), false);
      this.OnPropertyChanged(nameof(this.NominalMax), false);
      this.OnPropertyChanged(nameof(this.NominalMin), false);
      this.OnPropertyChanged(nameof(this.NominalPrecision), false);
      this.OnPropertyChanged(nameof(this.SecondNominalLabel), false);
    }

    private void UpdateSpeedDependenceToleranceTableSettingUnitProviders()
    {
      SpeedUnitProvider = _windowTolerancesSetting?.GetUnitProvider<SpeedUnitsOfMeasurement>();
      NominalUnitProvider = _windowTolerancesSetting?.GetUnitProvider<DisplacementUnitsOfMeasurement>();
    }

    private void UpdateCachedUnitProviders()
    {
      // The radius-aware helpers are used here, with the setting's current radius or the default.
      _speedBaseToUnitConverterCache = _cachedProvider(SpeedUnitProvider);
      _speedUnitToBaseConverterCache = _cachedUnProvider(SpeedUnitProvider);

      _nominalBaseToUnitConverterCache = _cachedProvider(NominalUnitProvider);
      _nominalUnitToBaseConverterCache = _cachedUnProvider(NominalUnitProvider);
    }

    /// <summary>
    /// Converts from the setting's base unit to the provider's current unit at the setting's
    /// radius. _cachedUnProvider below does the reverse. Both return null without a provider.
    /// </summary>
    private Func<decimal, decimal>? _cachedProvider<TUnitEnum>(IUnitProvider<TUnitEnum>? provider = null)
      where TUnitEnum : struct, Enum => provider == null ? null : provider.GetUnitConverter(_windowTolerancesSetting?.CurrentRadius ?? DEFAULT_DOOR_RADIUS_MM, _windowTolerancesSetting?.Info.GetBaseUnit<TUnitEnum>(), provider.CurrentUnit);

    private Func<decimal, decimal>? _cachedUnProvider<TUnitEnum>(IUnitProvider<TUnitEnum>? provider = null)
      where TUnitEnum : struct, Enum => provider == null ? null : provider.GetUnitConverter(_windowTolerancesSetting?.CurrentRadius ?? DEFAULT_DOOR_RADIUS_MM, provider.CurrentUnit, _windowTolerancesSetting?.Info.GetBaseUnit<TUnitEnum>());

    private void UpdateViewFromSettings()
    {
      // A missing or wrongly typed setting resets the nominals to the defaults in UpdateNominals.
      if (!WindowTolerancesSettingIsValid())
      {
        UpdateNominals();
        return;
      }

      // The cast is checked by the DataType test above, but Value may still be null. A null table
      // fails validation and is replaced by one built from the current nominals, if they pass
      // ValidateNominal.
      float[,] table = (float[,])WindowTolerancesSetting.Value;
      // A table with off-grid nominals is read truncated to the precision and written back; a table
      // of another shape is overwritten from the current nominals.
      if (!SettingTableIsValid(table))
      {
        if (table != null && table.GetLength(0) == 2 && table.GetLength(1) == 2)
        {
          (_firstNominalValue, _secondNominalValue) = SettingTableToNominals(table);
          OnPropertyChanged(nameof(FirstNominalValue), false);
          OnPropertyChanged(nameof(SecondNominalValue), false);
        }
        // The truncated nominals are pushed back. The write happens only if they pass
        // ValidateNominal and differ from the stored table.
        SyncWindowTolerancesSetting();
        return;
      }

      // The table is valid here, so only the read direction is needed.
      SyncNominals();
    }

    private void UnitProviders_UnitAdded(object sender, EventArgs e)
    {
      // A provider added or removed on the setting means the providers are fetched again. Their
      // setters rebuild the caches and refresh the nominals.
      System.Windows.Application.Current.Dispatcher.InvokeOrBegin(UpdateSpeedDependenceToleranceTableSettingUnitProviders);
    }

    private void WindowTolerancesSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
        case nameof(SpeedDependenceToleranceTableSetting.Value):
          WindowTolerancesSetting_ValueChanged();
          break;

        case nameof(SpeedDependenceToleranceTableSetting.CurrentRadius):
          // Conversions and labels depend on the radius, so a radius change rebuilds everything as
          // if the setting were replaced.
          WindowTolerancesSetting_RadiusChanged();
          break;
      }
    }

    private void WindowTolerancesSetting_ValueChanged()
    {
      // Value changes are ignored only while the profile state lacks the Stable flag and no
      // profile is active.
      if (!Profiles.CurrentState.HasFlagAny(ProfileManager.ProfilingState.Stable) && (Profiles.ActiveProfile == null)) { return; }
      System.Windows.Application.Current.Dispatcher.InvokeOrBegin(UpdateViewFromSettings);
    }

    private void WindowTolerancesSetting_RadiusChanged()
    {
      System.Windows.Application.Current.Dispatcher.InvokeOrBegin(WindowTolerancesSetting_Changed);
    }

    #endregion Private Methods
  }
}
