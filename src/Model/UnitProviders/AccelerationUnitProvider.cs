/*
 * Supplies one shared provider for acceleration readings. Each supported unit maps to its decimal
 * places and a localization key, and a value is converted by going to the converter's base unit
 * and then to the target unit.
 */
using System;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;

namespace MyPod.Model.UnitProviders
{
    public class AccelerationUnitProvider :
        SingletonUnitProvider<AccelerationUnitsOfMeasurement>
    {
        public static AccelerationUnitProvider Instance { get; } = new AccelerationUnitProvider();

        private AccelerationUnitProvider()
            : base(AccelerationUnitsOfMeasurement.GUnits)
        {

        }

        /// <summary>
        /// Any unit not listed throws NotImplementedException rather than returning null.
        /// </summary>
        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(AccelerationUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case AccelerationUnitsOfMeasurement.GUnits:
                    return (2, "A_GUnits_20");
                case AccelerationUnitsOfMeasurement.MilliG:
                    return (2, "A_MilliG_20");
                case AccelerationUnitsOfMeasurement.MetersPerSecondsSquared:
                    return (2, "A_M2PerS_20");
                default:
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        /// <summary>
        /// Goes from decimal to double and back, so precision is limited to double, and radius is
        /// not used. Convert.ToDecimal throws OverflowException for a NaN, infinite or out-of-range
        /// result.
        /// </summary>
        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, AccelerationUnitsOfMeasurement fromUnit, AccelerationUnitsOfMeasurement toUnit)
        {
            return Convert.ToDecimal(Converter.ConvertAccelerationUnits(Converter.ConvertAccelerationUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
