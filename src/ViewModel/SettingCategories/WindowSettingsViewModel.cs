/*
 * Backs a window-mode settings page. It reads four device settings from the model's general
 * settings through a DynamicSettingIndexer and turns the speed-dependent tolerance table into
 * editable WindowToleranceEntry rows. That table is a float[,] of speed and nominal rows in base
 * units, and the rows show them in the units chosen by two unit providers. Values flow from the
 * setting into the grid through SyncToleranceEntries and back through SyncWindowTolerances, and
 * each direction converts units and truncates to the applicable precision. Converters, limits,
 * precisions and headers all derive from WindowTolerances and its providers, so replacing either
 * one runs a refresh of providers, converters, rows and then property notifications. Change events
 * from the providers and the setting are handed to the application dispatcher before they modify
 * the bound collections.
 */
using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.CommandWpf;
using System.Linq;
using MyPod.Extensions;
using System.Collections.Generic;
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using static EZMetrology.EZAnything.Data.DynamicSettings.DynamicSettingInfo;
using MyPod.Model.DeviceSettings;
using EZMetrology.Extensions;
using MyPod.ViewModel.ToleranceTable;
using System.Windows;
using System.ComponentModel;
using MyPod.Model;
using MyPod.Model.UnitProviders;
using static MyPod.Model.DeviceConfigModel;

namespace MyPod.ViewModel.SettingCategories
{
    /// <summary>
    /// Grid rows hold display-unit decimals while the setting holds base-unit floats, and every
    /// conversion between the two goes through the four converter caches.
    /// </summary>
    public class WindowSettingsViewModel : BindableBase
    {
        #region Converter Caches

        /// <summary>
        /// A cache is null when its unit provider is null, and the Convert helpers then use the
        /// identity, so values pass through in base units. The RefreshConverters methods rebuild
        /// the caches.
        /// </summary>
        private Func<decimal, decimal> _speedBaseToUnitConverterCache;
        private Func<decimal, decimal> _speedUnitToBaseConverterCache;
        private Func<decimal, decimal> _nominalBaseToUnitConverterCache;
        private Func<decimal, decimal> _nominalUnitToBaseConverterCache;

        #endregion

        #region Non-Browsable, Convenience Properties

        public DeviceConfigModel Model { get; }
        
        /// <summary>
        /// The Indexer has to exist before WindowTolerances is read, because
        /// GetWindowTolerancesSetting looks the setting up through it. Assigning WindowTolerances
        /// then runs the full refresh through its setter.
        /// </summary>
        public WindowSettingsViewModel(DeviceConfigModel model)
        {
            Model = model;
            // When the model replaces its GeneralSettings collection, the existing indexer is
            // re-pointed at the new collection through SetCollection.
            Model.PropertyChanged += (sender, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(DeviceConfigModel.GeneralSettings):
                        Indexer.SetCollection(Model.GeneralSettings);
                        break;
                }
            };

            // The callback gets a member name. For the tolerance-table getter it re-reads the
            // setting so the WindowTolerances setter rewires its handlers; for any other name it
            // raises PropertyChanged under that name. Display flags are reapplied in either case.
            Indexer = new DynamicSettingIndexer(Model.GeneralSettings, callerName =>
            {
                switch (callerName)
                {
                    case nameof(GetWindowTolerancesSetting):
                        WindowTolerances = GetWindowTolerancesSetting();
                        break;
                    default:
                        OnPropertyChanged(callerName);
                        break;
                }
                RefreshKnownDynamicSettingIsDisplayed();
            });

            WindowTolerances = GetWindowTolerancesSetting();

            RefreshKnownDynamicSettingIsDisplayed();
        }

        /// <summary>
        /// Grid rows in display units, truncated to the display precision; they are rebuilt from
        /// the setting only when they differ from it.
        /// </summary>
        public ObservableCollection<WindowToleranceEntry> ToleranceEntries { get; } = new ObservableCollection<WindowToleranceEntry>();

        /// <summary>
        /// Cleared whenever ToleranceEntries is rebuilt or cleared; DeleteSelectedRows removes its
        /// members from ToleranceEntries.
        /// </summary>
        public ObservableCollection<WindowToleranceEntry> SelectedToleranceEntries { get; } = new ObservableCollection<WindowToleranceEntry>();

        #endregion

        #region Dynamic Backing Fields/Variables

        private DynamicSettingIndexer Indexer { get; }

        #endregion

        #region Synchronized Properties (and supporting fields)
        
        private IUnitProvider<SpeedUnitsOfMeasurement> _speedUnitProvider;
        public IUnitProvider<SpeedUnitsOfMeasurement> SpeedUnitProvider
        {
            get => _speedUnitProvider;
            // The callback moves the UnitChanged handler from the old provider to the new one,
            // then rebuilds the speed converters, the rows and the bound speed properties.
            private set => SetValue(ref _speedUnitProvider, value, (vmdl, prev, curr) =>
            {
                if (prev != null) prev.UnitChanged -= SpeedUnitsOfMeasurement_UnitChanged;
                if (curr != null) curr.UnitChanged += SpeedUnitsOfMeasurement_UnitChanged;

                SpeedContext_RefreshValues();
            });
        }
        
        private IUnitProvider<DisplacementUnitsOfMeasurement> _nominalUnitProvider;
        public IUnitProvider<DisplacementUnitsOfMeasurement> NominalUnitProvider
        {
            get => _nominalUnitProvider;
            // Same handler swap as SpeedUnitProvider, for the nominal column.
            private set => SetValue(ref _nominalUnitProvider, value, (vmdl, prev, curr) =>
            {
                if (prev != null) prev.UnitChanged -= DisplacementUnitsOfMeasurement_UnitChanged;
                if (curr != null) curr.UnitChanged += DisplacementUnitsOfMeasurement_UnitChanged;
                
                NominalContext_RefreshValues();
            });
        }

        public string SpeedHeader
        {
            get
            {
                string locKeyUnitName = null;
                // The unit suffix comes from the provider's current abbreviation key, or from the
                // setting's base-unit name key when there is no provider. With neither, the header
                // has no suffix.
                var result = TranslationSource.Instance["A_SpeedColumnHeader_30"];
                if (SpeedUnitProvider != null) locKeyUnitName = SpeedUnitProvider.CurrentLocalizedAbbreviationKey;
                else if (WindowTolerances != null) locKeyUnitName = WindowTolerances.Info.GetBaseUnitLocalizedNameKey<SpeedUnitsOfMeasurement>();
                if (locKeyUnitName != null)
                {
                    result += $" ({TranslationSource.Instance[locKeyUnitName]})";
                }
                return result;
            }
        }

        public string NominalHeader
        {
            get
            {
                string locKeyUnitName = null;
                var result = TranslationSource.Instance["A_NominalHeader_30"];
                if (NominalUnitProvider != null) locKeyUnitName = NominalUnitProvider.CurrentLocalizedAbbreviationKey;
                else if (WindowTolerances != null) locKeyUnitName = WindowTolerances.Info.GetBaseUnitLocalizedNameKey<DisplacementUnitsOfMeasurement>();
                if (locKeyUnitName != null)
                {
                    result += $" ({TranslationSource.Instance[locKeyUnitName]})";
                }
                return result;
            }
        }

        public string SpeedConvertedMask
        {
            get {
                // Decimal places come from the provider, otherwise from the base unit. With
                // neither, precision interpolates as empty and the mask is plain "f"; with 3
                // places it is "f3".
                int? precision = SpeedUnitProvider?.CurrentPreferredDecimalPlaces;
                if (!precision.HasValue) precision = WindowTolerances?.Info.GetBaseUnitDecimalCount<SpeedUnitsOfMeasurement>();
                return $"f{precision}";
            }
        }

        public string NominalConvertedMask
        {
            get {
                int? precision = NominalUnitProvider?.CurrentPreferredDecimalPlaces;
                if (!precision.HasValue) precision = WindowTolerances?.Info.GetBaseUnitDecimalCount<DisplacementUnitsOfMeasurement>();
                return $"f{precision}";
            }
        }

        public decimal SpeedIncrement
        {
            get
            {
                // Starts from one step at the preferred decimal places, 10^-n, rounds it down to a
                // multiple of SpeedPrecision and never goes below SpeedPrecision. Example: 2
                // places give 0.01. With SpeedPrecision 0.5 the remainder is 0.01, the result
                // drops to 0 and Math.Max returns 0.5. With SpeedPrecision 0.005 the result stays
                // 0.01. With no decimal count the step starts at 1.
                int? speedDecimalCount = SpeedUnitProvider?.CurrentPreferredDecimalPlaces;
                if (!speedDecimalCount.HasValue) speedDecimalCount = WindowTolerances?.Info.GetBaseUnitDecimalCount<SpeedUnitsOfMeasurement>();

                decimal result = (decimal)1;
                if (speedDecimalCount.HasValue) { for (int i = (int)speedDecimalCount; i > 0; i--) result /= (decimal)10; }
                result -= result % SpeedPrecision;

                return Math.Max(result, SpeedPrecision);
            }
        }

        public decimal NominalIncrement
        {
            get
            {
                // Same derivation as SpeedIncrement, using the displacement decimal count and
                // NominalPrecision.
                int? displacementDecimalCount = NominalUnitProvider?.CurrentPreferredDecimalPlaces;
                if (!displacementDecimalCount.HasValue)
                    displacementDecimalCount = WindowTolerances?.Info.GetBaseUnitDecimalCount<DisplacementUnitsOfMeasurement>();

                decimal result = (decimal)1;
                if (displacementDecimalCount.HasValue) { for (int i = (int)displacementDecimalCount; i > 0; i--) result /= (decimal)10; }
                result -= result % NominalPrecision;

                return Math.Max(result, NominalPrecision);
            }
        }

        /// <summary>
        /// Limits are stored in base units and shown converted; with no setting each one is the
        /// conversion of zero.
        /// </summary>
        public decimal SpeedMax => SpeedConvertBaseToUnit(WindowTolerances?.Info.SpeedMax ?? default);

        public decimal NominalMax => NominalConvertBaseToUnit(WindowTolerances?.Info.NominalMax ?? default);

        public decimal SpeedMin => SpeedConvertBaseToUnit(WindowTolerances?.Info.SpeedMin ?? default);

        public decimal NominalMin => NominalConvertBaseToUnit(WindowTolerances?.Info.NominalMin ?? default);

        public decimal SpeedPrecision
        {
            get
            {
                int? decimalCount = SpeedUnitProvider?.CurrentPreferredDecimalPlaces;
                if (!decimalCount.HasValue) decimalCount = WindowTolerances?.Info.GetBaseUnitDecimalCount<SpeedUnitsOfMeasurement>();
                // The base precision, or 1 without a setting, is converted to the display unit and
                // rounded up at the preferred decimal places: scaled by 10^count, ceiled, then
                // scaled back. Example: count 2 and a converted 0.123 give 12.3, then 13, then
                // 0.13, while 0.5 stays 0.5.
                decimal result = SpeedConvertBaseToUnit(WindowTolerances?.Info.SpeedPrecision ?? (decimal)1);
                // The first loop leaves i at zero for a positive count, so the second loop divides
                // exactly count times. A missing count acts as zero and the value is only ceiled
                // to a whole number.
                var count = decimalCount.GetValueOrDefault();
                int i = count;
                for (; i > 0; i--) result *= (decimal)10;
                result = Math.Ceiling(result);
                for (; i < count; i++) result /= (decimal)10;
                return result;
            }
        }

        public decimal NominalPrecision
        {
            get
            {
                int? decimalCount = NominalUnitProvider?.CurrentPreferredDecimalPlaces;
                if (!decimalCount.HasValue) decimalCount = WindowTolerances?.Info.GetBaseUnitDecimalCount<DisplacementUnitsOfMeasurement>();
                // Same rounding up as SpeedPrecision, for the nominal column.
                decimal result = NominalConvertBaseToUnit(WindowTolerances?.Info.NominalPrecision ?? (decimal)1);
                var count = decimalCount.GetValueOrDefault();
                int i = count;
                for (; i > 0; i--) result *= (decimal)10;
                result = Math.Ceiling(result);
                for (; i < count; i++) result /= (decimal)10;
                return result;
            }
        }

        /// <summary>
        /// Each get reads the indexer afresh; nothing is cached in this class.
        /// </summary>
        public DeviceSetting WindowModeEnabled => Indexer[KeyString.WindowModeEnabled];

        public DeviceSetting MaxNumReadings => Indexer[KeyString.MaxNumReadings];

        public DeviceSetting SingleMMTSigma => Indexer[KeyString.SigmaVal];

        public DeviceSetting WindowEngineerEnabled => Indexer[KeyString.WindowEngineerEnabled];

        private SpeedDependenceToleranceTableSetting _windowTolerances;
        public SpeedDependenceToleranceTableSetting WindowTolerances
        {
            get => _windowTolerances;
            // Moves the PropertyChanged and UnitAddedOrRemoved handlers from the old setting to
            // the new one. The full refresh follows, since providers, converters, limits and rows
            // all derive from this setting.
            private set => SetValue(ref _windowTolerances, value, (vmdl, prev, curr) => {
                if (prev != null)
                {
                    prev.UnitAddedOrRemoved -= CurrentSetting_UnitAddedOrRemoved;
                    prev.PropertyChanged -= CurrentSetting_PropertyChanged;
                }

                if (curr != null)
                {
                    curr.PropertyChanged += CurrentSetting_PropertyChanged;
                    curr.UnitAddedOrRemoved += CurrentSetting_UnitAddedOrRemoved;
                }

                WMTolerancesContext_RefreshAll();
            });
        }

        #endregion

        #region Command Properties

        /// <summary>
        /// Each get builds a new command; ResetToDefaultCommand uses CanResetWMSettings() as its
        /// can-execute check.
        /// </summary>
        public RelayCommand DeleteSelectedRowsCommand => new RelayCommand(DeleteSelectedRows);

        public RelayCommand CheckAndUpdateCommand => new RelayCommand(SyncWindowTolerances);

        public RelayCommand ResetToDefaultCommand => new RelayCommand(ResetWMSettings, CanResetWMSettings);

        #endregion

        #region Helper Methods

        /// <summary>
        /// The as cast gives null when the key holds another setting type, and the null checks
        /// elsewhere treat that as no table.
        /// </summary>
        private SpeedDependenceToleranceTableSetting GetWindowTolerancesSetting() => Indexer[KeyString.GetWindowTolerancesSetting] as SpeedDependenceToleranceTableSetting;
        
        /// <summary>
        /// New rows get the column's current display-unit limits and precisions;
        /// UpdateToleranceEntriesConstraints refreshes them on existing rows.
        /// </summary>
        public WindowToleranceEntry CreateNewEntry(decimal speed = 0, decimal nominal = 0) =>
            new WindowToleranceEntry
            {
                Speed = speed,
                SpeedMax = SpeedMax,
                SpeedMin = SpeedMin,
                SpeedPrecision = SpeedPrecision,
                Nominal = nominal,
                NominalMax = NominalMax,
                NominalMin = NominalMin,
                NominalPrecision = NominalPrecision
            };

        private decimal SpeedConvertBaseToUnit(decimal value)
        {
            // A null cache means no unit provider, and the identity lambda returns the value
            // unchanged.
            return (_speedBaseToUnitConverterCache ?? (v => v))(value);
        }

        private decimal SpeedConvertUnitToBase(decimal value)
        {
            return (_speedUnitToBaseConverterCache ?? (v => v))(value);
        }

        private decimal NominalConvertBaseToUnit(decimal value)
        {
            return (_nominalBaseToUnitConverterCache ?? (v => v))(value);
        }

        private decimal NominalConvertUnitToBase(decimal value)
        {
            return (_nominalUnitToBaseConverterCache ?? (v => v))(value);
        }

        /// <summary>
        /// Checks the raw table in base units. It needs exactly two columns, and every value must
        /// be an exact multiple of the base precision, which is 1 without a setting. Example: with
        /// precision 0.5, 1.5 passes but 1.2 leaves 0.2 and fails. A null table is invalid; a table
        /// with zero rows is valid.
        /// </summary>
        private bool SettingTableIsValid(float[,] table = null)
        { 
            if (table == null
                || table.GetLength(1) != 2) return false;

            decimal speedPrecision = WindowTolerances?.Info.SpeedPrecision ?? (decimal)1;
            decimal displacementPrecision = WindowTolerances?.Info.NominalPrecision ?? (decimal)1;

            for (int i = 0; i < table.GetLength(0); i++)
            {
                decimal speedVal = Convert.ToDecimal(table[i, 0]);
                decimal displacementVal = Convert.ToDecimal(table[i, 1]);

                if ((speedVal % speedPrecision != decimal.Zero)
                    || (displacementVal % displacementPrecision != decimal.Zero)
                    ) return false;
            }

            return true;
        }

        private bool WindowTolerancesIsValid()
        {
            // The setting is usable only when it exists, holds a float[,] and is the one stored
            // under the tolerance-table key.
            return !(WindowTolerances is null)
                && WindowTolerances.DataType == typeof(float[,])
                && WindowTolerances.UniqueKey == KeyString.GetWindowTolerancesSetting;
        }

        private void UpdateToleranceEntries()
        {
            // With no usable setting the grid is emptied rather than left showing old rows.
            if (!WindowTolerancesIsValid())
            {
                ToleranceEntries.Clear();
                SelectedToleranceEntries.Clear();
                return;
            }

            // Constraints are reapplied after syncing, because rows that were not rebuilt still
            // carry limits from the previous units.
            SyncToleranceEntries();
            UpdateToleranceEntriesConstraints();
        }

        private void UpdateToleranceEntriesConstraints()
        {
            foreach (var toleranceEntry in ToleranceEntries)
            {
                toleranceEntry.SpeedMax = SpeedMax;
                toleranceEntry.SpeedMin = SpeedMin;
                toleranceEntry.SpeedPrecision = SpeedPrecision;
                toleranceEntry.NominalMax = NominalMax;
                toleranceEntry.NominalMin = NominalMin;
                toleranceEntry.NominalPrecision = NominalPrecision;
            }
        }

        private void SyncToleranceEntries()
        {
            // The grid is rebuilt only when the table passes the precision check and differs from
            // what the current rows would write back; otherwise the rows and the selection are
            // kept.
            var tolTable = (WindowTolerances?.Value as float[,]);
            if (SettingTableIsValid(tolTable)
                && ToleranceEntriesAreDifferent(tolTable, out _))
            {
                ToleranceEntries.Clear();
                SelectedToleranceEntries.Clear();
                foreach (var convertedEntry in SettingTableToEntries(tolTable))
                {
                    ToleranceEntries.Add(convertedEntry);
                }
            }
        }

        private void SyncWindowTolerances()
        {
            // Nothing is written while any row reports errors.
            if (!WindowTolerancesIsValid()) return;
            if (ToleranceEntries.Any(entry => entry.HasErrors)) return;

            float[,] curr = (float[,])WindowTolerances.Value;

            // The setting is assigned only when the rows produce a different table.
            if (ToleranceEntriesAreDifferent(curr, out float[,] candidate))
            {
                WindowTolerances.Value = candidate;
            }
        }

        /// <summary>
        /// Converts each base-unit row to display units and truncates it toward zero at the display
        /// precision. Example: speed 12.37 with SpeedPrecision 0.05 leaves 0.02 and becomes 12.35.
        /// A value of -12.37 becomes -12.35, since decimal % keeps the dividend's sign.
        /// </summary>
        private WindowToleranceEntry[] SettingTableToEntries(float[,] table)
        {
            if (table == null) throw new ArgumentNullException(nameof(table));
            var result = new WindowToleranceEntry[table.GetLength(0)];
            decimal speedPrecision = SpeedPrecision;
            decimal displacementPrecision = NominalPrecision;
            for (int i = 0; i < result.Length; i++)
            {
                decimal speed = Convert.ToDecimal(table[i, 0]);
                decimal nominal = Convert.ToDecimal(table[i, 1]);

                speed = SpeedConvertBaseToUnit(speed);
                nominal = NominalConvertBaseToUnit(nominal);

                speed -= speed % speedPrecision;
                nominal -= nominal % displacementPrecision;

                result[i] = CreateNewEntry(speed, nominal);
            }
            return result;
        }

        /// <summary>
        /// The reverse of SettingTableToEntries. Display values go back to base units, are
        /// truncated to the base precision (1 without a setting) and are stored as float.
        /// </summary>
        private float[,] EntriesToSettingTable(WindowToleranceEntry[] entries)
        {
            if (entries == null) throw new ArgumentNullException(nameof(entries));
            decimal speedPrecision = WindowTolerances?.Info.SpeedPrecision ?? (decimal)1;
            decimal displacementPrecision = WindowTolerances?.Info.NominalPrecision ?? (decimal)1;
            float[,] result = new float[entries.Length, 2];
            for (int i = 0; i < result.GetLength(0); i++)
            {
                decimal speedVal = SpeedConvertUnitToBase(entries[i].Speed);
                decimal displacementVal = NominalConvertUnitToBase(entries[i].Nominal);

                speedVal -= speedVal % speedPrecision;
                displacementVal -= displacementVal % displacementPrecision;

                result[i, 0] = Convert.ToSingle(speedVal);
                result[i, 1] = Convert.ToSingle(displacementVal);
            }
            return result;
        }

        /// <summary>
        /// The candidate is always built from the current rows and returned even when the tables
        /// match, so SyncWindowTolerances can assign it directly. Cells are compared as floats with
        /// exact equality, and a null current table always counts as different.
        /// </summary>
        private bool ToleranceEntriesAreDifferent(float[,] current, out float[,] candidate)
        {
            candidate = EntriesToSettingTable(ToleranceEntries.ToArray());
            var candidateTable = candidate;
            // The shape checks run first, so the row comparison never indexes past either table.
            return current == null
                || current.GetLength(0) != candidateTable.GetLength(0)
                || current.GetLength(1) != candidateTable.GetLength(1)
                || Enumerable.Range(0, candidateTable.GetLength(0)).Any(i =>
                    current[i, 0] != candidateTable[i, 0]
                    || current[i, 1] != candidateTable[i, 1]);
        }

        #endregion

        #region Command Methods

        private void DeleteSelectedRows()
        {
            // ToList takes a snapshot because the loop removes items from
            // SelectedToleranceEntries, which cannot be changed while it is being enumerated.
            foreach (var row in SelectedToleranceEntries.ToList())
            {
                ToleranceEntries.Remove(row);
                SelectedToleranceEntries.Remove(row);
            }
            // The remaining rows are written back under the same error and difference checks.
            SyncWindowTolerances();
        }

        /// <summary>
        /// Lists the four settings that the display flag and the reset act on; WindowTolerances may
        /// be null here.
        /// </summary>
        public IEnumerable<DeviceSetting> EnumerateAllDeviceSettings()
        {
            yield return WindowModeEnabled;
            yield return WindowTolerances;
            yield return MaxNumReadings;
            yield return SingleMMTSigma;
        }

        private void RefreshKnownDynamicSettingIsDisplayed()
        {
            // OfType skips nulls and settings that are not KnownDynamicSetting.
            foreach (var setting in EnumerateAllDeviceSettings().OfType<KnownDynamicSetting>())
            {
                setting.IsDisplayedInUI = true;
            }
        }
        public bool CanResetWMSettings() => CanResetWMSettings(false);

        public bool CanResetWMSettings(bool shouldThrow) => Model.CanResetToDefault(shouldThrow);

        public void ResetWMSettings()
        {
            // The returned bool is ignored. The check runs with shouldThrow true, so the reset
            // goes ahead unless that call throws.
            CanResetWMSettings(true);
            Model.ResetToDefault(EnumerateAllDeviceSettings());
        } 

        #endregion

        #region Change Methods (for PropertyChanged Context-Sync Support)

        private void SpeedContext_RefreshConverters()
        {
            // Both directions are built from the provider, the setting's base speed unit and the
            // provider's current unit. With no provider both caches become null and conversion
            // falls back to the identity.
            _speedBaseToUnitConverterCache = (SpeedUnitProvider == null) ? (Func<decimal, decimal>) null
                : UnitProvider.GetUnitConverter(SpeedUnitProvider, WindowTolerances?.Info.GetBaseUnit<SpeedUnitsOfMeasurement>(), _speedUnitProvider.CurrentUnit);
            _speedUnitToBaseConverterCache = (SpeedUnitProvider == null) ? (Func<decimal, decimal>)null
                : UnitProvider.GetUnitConverter(SpeedUnitProvider, _speedUnitProvider.CurrentUnit, WindowTolerances?.Info.GetBaseUnit<SpeedUnitsOfMeasurement>());
        }
        
        private void SpeedContext_RefreshValues()
        {
            // Converters are rebuilt before the rows, because UpdateToleranceEntries converts
            // values and recomputes limits through them.
            SpeedContext_RefreshConverters();
            UpdateToleranceEntries();

            OnPropertyChanged(nameof(SpeedHeader));
            OnPropertyChanged(nameof(SpeedConvertedMask));
            OnPropertyChanged(nameof(SpeedIncrement));
            OnPropertyChanged(nameof(SpeedMax));
            OnPropertyChanged(nameof(SpeedMin));
            OnPropertyChanged(nameof(SpeedPrecision));
        }

        private void SpeedUnitsOfMeasurement_UnitChanged(object sender, EventArgs e)
        {
            // The refresh is routed through App.Current.Dispatcher because it modifies the grid's
            // bound collections.
            App.Current.Dispatcher.InvokeOrBegin(SpeedContext_RefreshValues);
        }

        private void DisplacementUnitsOfMeasurementContext_RefreshConverters()
        {
            _nominalBaseToUnitConverterCache = (NominalUnitProvider == null) ? (Func<decimal, decimal>) null
                : UnitProvider.GetUnitConverter(NominalUnitProvider, WindowTolerances?.Info.GetBaseUnit<DisplacementUnitsOfMeasurement>(), _nominalUnitProvider.CurrentUnit);
            _nominalUnitToBaseConverterCache = (NominalUnitProvider == null) ? (Func<decimal, decimal>)null
                : UnitProvider.GetUnitConverter(NominalUnitProvider, _nominalUnitProvider.CurrentUnit, WindowTolerances?.Info.GetBaseUnit<DisplacementUnitsOfMeasurement>());
        }

        private void NominalContext_RefreshValues()
        {
            // Same order as SpeedContext_RefreshValues: converters, then rows, then the nominal
            // bindings.
            DisplacementUnitsOfMeasurementContext_RefreshConverters();
            UpdateToleranceEntries();

            OnPropertyChanged(nameof(NominalHeader));
            OnPropertyChanged(nameof(NominalConvertedMask));
            OnPropertyChanged(nameof(NominalIncrement));
            OnPropertyChanged(nameof(NominalMax));
            OnPropertyChanged(nameof(NominalMin));
            OnPropertyChanged(nameof(NominalPrecision));
        }

        private void DisplacementUnitsOfMeasurement_UnitChanged(object sender, EventArgs e)
        {
            App.Current.Dispatcher.InvokeOrBegin(NominalContext_RefreshValues);
        }

        private void CurrentSetting_UnitAddedOrRemoved(object sender, EventArgs e)
        {
            // Adding or removing a unit on the setting can change its providers, and reassigning
            // them runs each provider setter's refresh.
            App.Current.Dispatcher.InvokeOrBegin(WMTolerancesContext_RefreshUnitProviders);
        }

        private void WMTolerancesContext_RefreshConverters()
        {
            SpeedContext_RefreshConverters();
            DisplacementUnitsOfMeasurementContext_RefreshConverters();
        }
        
        private void WMTolerancesContext_RefreshUnitProviders()
        {
            // Assigning through the setters moves the UnitChanged handlers and refreshes each
            // column; both providers become null when there is no setting.
            SpeedUnitProvider = _windowTolerances?.GetUnitProvider<SpeedUnitsOfMeasurement>();
            NominalUnitProvider = _windowTolerances?.GetUnitProvider<DisplacementUnitsOfMeasurement>();
        }

        private void WMTolerancesContext_RefreshValues()
        {
            // Without a usable setting, UpdateToleranceEntries empties the grid.
            if (!WindowTolerancesIsValid())
            {
                UpdateToleranceEntries();
                return;
            }

            float[,] val = (float[,])WindowTolerances.Value;
            // A table whose values break the precision rule is loaded into the grid truncated to
            // the precision and written back; a table with a bad shape is replaced by one built
            // from the current entries.
            if (!SettingTableIsValid(val))
            {
                if (val != null && val.GetLength(1) == 2)
                {
                    ToleranceEntries.Clear();
                    SelectedToleranceEntries.Clear();
                    foreach (var convertedEntry in SettingTableToEntries(val))
                    {
                        ToleranceEntries.Add(convertedEntry);
                    }
                }
                // This write is still skipped if any row has errors.
                SyncWindowTolerances();
                return;
            }

            // A valid table is loaded only when it differs from what the rows would produce.
            SyncToleranceEntries();
        }
        
        private void WMTolerancesContext_RefreshAll()
        {
            // Providers are reassigned first. Converters are then rebuilt explicitly because they
            // also depend on the new setting's base units, and rows come last since they are
            // converted through those caches. All twelve bound properties are notified afterwards.
            WMTolerancesContext_RefreshUnitProviders();
            WMTolerancesContext_RefreshConverters();
            WMTolerancesContext_RefreshValues();

            OnPropertyChanged(nameof(NominalHeader));
            OnPropertyChanged(nameof(NominalConvertedMask));
            OnPropertyChanged(nameof(NominalIncrement));
            OnPropertyChanged(nameof(NominalMax));
            OnPropertyChanged(nameof(NominalMin));
            OnPropertyChanged(nameof(NominalPrecision));

            OnPropertyChanged(nameof(SpeedHeader));
            OnPropertyChanged(nameof(SpeedConvertedMask));
            OnPropertyChanged(nameof(SpeedIncrement));
            OnPropertyChanged(nameof(SpeedMax));
            OnPropertyChanged(nameof(SpeedMin));
            OnPropertyChanged(nameof(SpeedPrecision));
        }

        /// <summary>
        /// Only Value changes trigger a refresh; other property changes on the setting are ignored.
        /// </summary>
        private void CurrentSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(DynamicSettingValueBase.Value):
                    DynamicSettingPropertyChanged_Value();
                    break;
            }
        }

        private void DynamicSettingPropertyChanged_Value()
        {
            // Value changes are ignored unless the model's profile state has the Stable flag;
            // otherwise the refresh is queued on the dispatcher.
            if (!Model.CurrentProfileState.HasFlagAny(ProfilingState.Stable)) return;

            App.Current.Dispatcher.InvokeOrBegin(WMTolerancesContext_RefreshValues);
        }

        #endregion
    }
}
