/*
 * Serves as the base for unit providers, one instance per quantity, that a view binds to. The
 * constructor asks the subclass for a definition of each distinct enum value and stores the
 * decimal places and localization keys of those that return one. From those keys it builds the
 * translated selection list, and it rebuilds the list whenever the translation source reports a
 * change. CurrentUnit and SelectedEnum share one backing unit, and each real change raises
 * UnitChanged plus a SelectedEnum notification. Conversions check that both units are defined,
 * then pass to the subclass.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;
using EZMetrology.MVVM;
using MyPod.Extensions;
using MyPod.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using UnitProviderInterface = EZUtils.UnitConverter.IUnitProvider;

namespace MyPod.Model.UnitProviders
{
    public abstract partial class SingletonUnitProvider<TUnitEnum> : BindableBase, IUnitProvider<TUnitEnum>, IUnitProviderViewModel
        where TUnitEnum : struct, Enum
    {

        /// <summary>
        /// Holds only units whose definition was not null; if the current unit is missing here, the
        /// Current... lookups throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<TUnitEnum, int> _decimalPlaceDictionary;
        private readonly Dictionary<TUnitEnum, string> _localizedStringDictionary;
        private IEnumerable<EnumerationValue> _localizedEnumValues;
        private TUnitEnum _currentUnit;

        public EnumerationValue SelectedEnum
        {
            // Builds a new entry on each read; it equals the matching list item because
            // EnumerationValue compares only the unit.
            get => new EnumerationValue(CurrentUnit, TranslationSource.Instance[CurrentLocalizedAbbreviationKey]);
            // Enum.ToObject turns the boxed enum back into TUnitEnum before the assignment runs
            // the CurrentUnit change logic.
            set => CurrentUnit = (TUnitEnum)Enum.ToObject(UnitType, value.Value);
        }

        public IEnumerable<EnumerationValue> LocalizedEnumValues
        {
            get => _localizedEnumValues;
            private set => SetValue(ref _localizedEnumValues, value);
        }

        public TUnitEnum CurrentUnit
        {
            get => _currentUnit;
            set
            {
                // Notifications fire only when SetValue reports a change, so assigning the same
                // unit again raises nothing.
                if (SetValue(ref _currentUnit, value))
                {
                    OnUnitChanged();
                    OnPropertyChanged(nameof(SelectedEnum));
                }
            }
        }
        public Type UnitType { get => typeof(TUnitEnum); }
        public int CurrentPreferredDecimalPlaces { get => _decimalPlaceDictionary[CurrentUnit]; }
        public string CurrentLocalizedAbbreviationKey { get => _localizedStringDictionary[CurrentUnit]; }

        protected abstract (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(TUnitEnum forUnit);

        protected abstract decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, TUnitEnum fromUnit, TUnitEnum toUnit);

        protected SingletonUnitProvider(TUnitEnum initialUnit)
        {
            // Checked first, so a bad initial unit throws before any field is filled.
            if (!Enum.IsDefined(UnitType, initialUnit)) throw new ArgumentOutOfRangeException(nameof(initialUnit), initialUnit, $"Must be defined value of {UnitType}.");
            _localizedStringDictionary = new Dictionary<TUnitEnum, string>();
            _decimalPlaceDictionary = new Dictionary<TUnitEnum, int>();
            // The dictionaries are filled before LocalizedEnumValues and CurrentUnit are set,
            // because SelectedEnum and the key lookups read them. Distinct: the library names some
            // units several ways, and GetValues gives such a value once per name.
            foreach (var baseUnit in Enum.GetValues(UnitType).Cast<TUnitEnum>().Distinct())
            {
                // Null means the unit exists in the enum but is not offered; it stays out of both
                // dictionaries and the list.
                var tuple = GetUnitDefinition(baseUnit);
                if (tuple != null)
                {
                    (int decimalPlaces, string abbreviation) = tuple.Value;
                    _localizedStringDictionary.Add(baseUnit, abbreviation);
                    _decimalPlaceDictionary.Add(baseUnit,decimalPlaces);
                }
            }
            LocalizedEnumValues = CreateLocalizedEnumValues();
            CurrentUnit = initialUnit;
            // Any translation change, whatever the property, rebuilds the whole list so the shown
            // names follow the language.
            TranslationSource.Instance.PropertyChanged += (s, e) => LocalizedEnumValues = CreateLocalizedEnumValues();
        }

        /// <summary>
        /// ToList reads each translation once, so the list keeps those texts until the next
        /// rebuild.
        /// </summary>
        private IEnumerable<EnumerationValue> CreateLocalizedEnumValues()
            => _localizedStringDictionary
            .Select(kvp => new EnumerationValue(kvp.Key, TranslationSource.Instance[kvp.Value]))
            .ToList()
            .AsReadOnly();

        /// <summary>
        /// Rejects values outside the enum; a defined unit without a definition still passes and
        /// reaches the subclass.
        /// </summary>
        public decimal ConvertToUnit(decimal unconvertedValue, decimal radius, TUnitEnum fromUnit, TUnitEnum toUnit)
        {
            if (!Enum.IsDefined(UnitType, fromUnit)) throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, $"Must be defined value of {UnitType}.");
            if (!Enum.IsDefined(UnitType, toUnit)) throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, $"Must be of type {UnitType}.");
            return UncheckedConvertToUnit(unconvertedValue, radius, fromUnit, toUnit);
        }

        public decimal ConvertToUnit(decimal unconvertedValue, TUnitEnum fromUnit, TUnitEnum toUnit)
        {
            return ConvertToUnit(unconvertedValue, RADIUS_DEFAULT, fromUnit, toUnit);
        }

        /// <summary>
        /// Used by the overloads that take no radius.
        /// </summary>
        private static readonly decimal RADIUS_DEFAULT = 1000.0m;

        public event EventHandler<EventArgs> UnitChanged;
        public void OnUnitChanged()
        {
            UnitChanged?.Invoke(this, EventArgs.Empty);
        }

        Enum UnitProviderInterface.CurrentUnit
        {
            get => CurrentUnit;
        }

        decimal UnitProviderInterface.ConvertToUnit(decimal unconvertedValue, Enum fromUnit, Enum toUnit)
        {
            // Routes through the non-generic IUnitProvider radius overload with RADIUS_DEFAULT.
            return ((IUnitProvider)this).ConvertToUnit(unconvertedValue, RADIUS_DEFAULT, fromUnit, toUnit);
        }

        decimal UnitProviderInterface.ConvertToUnit(decimal unconvertedValue, decimal radius, Enum fromUnit, Enum toUnit)
        {
            // Unboxing to TUnitEnum throws InvalidCastException if the Enum belongs to another
            // enum type.
            return ConvertToUnit(unconvertedValue, radius, (TUnitEnum)fromUnit, (TUnitEnum)toUnit);
        }
    }
}
