/*
 * Supplies the temperature units for the shared provider base, starting in Celsius. Each unit is
 * shown with two decimals and has its own localization key, and values convert via the library's
 * base temperature unit.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;
using System;

namespace MyPod.Model.UnitProviders
{
    public class TemperatureUnitProvider : SingletonUnitProvider<TemperatureUnitsOfMeasurement>
    {
        public static TemperatureUnitProvider Instance { get; } = new TemperatureUnitProvider();

        private TemperatureUnitProvider() : base(TemperatureUnitsOfMeasurement.C) { }

        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(TemperatureUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case TemperatureUnitsOfMeasurement.C:
                    return (2, "A_Celsius_20");
                case TemperatureUnitsOfMeasurement.F:
                    return (2, "A_Fahrenheit_20");
                case TemperatureUnitsOfMeasurement.K:
                    return (2, "A_Kelvin_20");
                default:
                    // Throws while Instance is being built for any enum member not listed, since
                    // the base asks for all of them.
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, TemperatureUnitsOfMeasurement fromUnit, TemperatureUnitsOfMeasurement toUnit)
        {
            // Radius is unused; the value goes through double to the base unit and then on to
            // toUnit.
            return Convert.ToDecimal(Converter.ConvertTemperatureUnits(Converter.ConvertTemperatureUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
