/*
 * Supplies one shared provider for angle values. Degrees is the only unit given a display
 * definition, and any other unit throws NotImplementedException.
 */
using System;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;

namespace MyPod.Model.UnitProviders
{
    public class AngleUnitProvider : SingletonUnitProvider<AngleUnitsOfMeasurement> {
        public static AngleUnitProvider Instance { get; } = new AngleUnitProvider();

        private AngleUnitProvider()
            : base(AngleUnitsOfMeasurement.Degrees)
        {

        }

        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(AngleUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case AngleUnitsOfMeasurement.Degrees:
                    return (2, "A_DegreesUnitSymbol_20");
                default:
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        /// <summary>
        /// Converts through the converter's base unit by way of double, so precision is limited to
        /// double; radius is ignored.
        /// </summary>
        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, AngleUnitsOfMeasurement fromUnit, AngleUnitsOfMeasurement toUnit)
        {
            return Convert.ToDecimal(Converter.ConvertAngleUnits(Converter.ConvertAngleUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
