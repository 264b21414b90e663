// Stand-in for the maker's library (EZMetrology): the unit provider contract the program's unit providers implement.
namespace EZUtils.UnitConverter
{
	public interface IUnitProvider
	{
		/// <summary>The unit values are shown in now.</summary>
		Enum CurrentUnit { get; }

		/// <summary>The enumeration type the units come from.</summary>
		Type UnitType { get; }

		/// <summary>Decimal places to show in the current unit.</summary>
		int CurrentPreferredDecimalPlaces { get; }

		/// <summary>Key of the localized abbreviation of the current unit.</summary>
		string CurrentLocalizedAbbreviationKey { get; }

		event EventHandler<EventArgs> UnitChanged;

		decimal ConvertToUnit(decimal unconvertedValue, Enum fromUnit, Enum toUnit);

		decimal ConvertToUnit(decimal unconvertedValue, decimal radius, Enum fromUnit, Enum toUnit);
	}
}
