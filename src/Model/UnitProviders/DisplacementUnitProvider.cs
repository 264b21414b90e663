/*
 * Supplies one shared provider for displacement values, with display definitions for millimeters,
 * meters and inches. Conversion goes to the converter's base unit and then to the target.
 */
using System;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;

namespace MyPod.Model.UnitProviders
{
    public class DisplacementUnitProvider : SingletonUnitProvider<DisplacementUnitsOfMeasurement> {
        public static DisplacementUnitProvider Instance { get; } = new DisplacementUnitProvider();

        private DisplacementUnitProvider()
            : base(DisplacementUnitsOfMeasurement.Millimeters)
        {

        }

        /// <summary>
        /// Decimal places differ by unit: 1 for millimeters, 3 for meters and 2 for inches. Any
        /// other unit throws NotImplementedException.
        /// </summary>
        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(DisplacementUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case DisplacementUnitsOfMeasurement.Millimeters:
                    return (1, "A_MilliMeterDisplacement_20");
                case DisplacementUnitsOfMeasurement.Meters:
                    return (3, "A_MeterDisplacement_20");
                case DisplacementUnitsOfMeasurement.Inches:
                    return (2, "A_InchDisplacement_20");
                default:
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        /// <summary>
        /// Passes through double, so precision is limited to double, and radius is unused. An
        /// out-of-range or non-finite result makes Convert.ToDecimal throw OverflowException.
        /// </summary>
        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, DisplacementUnitsOfMeasurement fromUnit, DisplacementUnitsOfMeasurement toUnit)
        {
            return Convert.ToDecimal(Converter.ConvertDisplacementUnits(Converter.ConvertDisplacementUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
