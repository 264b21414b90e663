/*
 * Supplies one shared provider for electrical values in millivolts or volts, with display
 * definitions and conversion through the converter's base unit.
 */
using System;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;

namespace MyPod.Model.UnitProviders
{
    public class ElectricityUnitProvider : SingletonUnitProvider<ElectricityUnitsOfMeasurement> {
        public static ElectricityUnitProvider Instance { get; } = new ElectricityUnitProvider();

        private ElectricityUnitProvider()
            : base(ElectricityUnitsOfMeasurement.Millivolts)
        {

        }

        /// <summary>
        /// Millivolts get 0 decimal places and volts 3, so a reading keeps the same resolution in
        /// either unit: 1234 mV and 1.234 V.
        /// </summary>
        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(ElectricityUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case ElectricityUnitsOfMeasurement.Millivolts:
                    return (0, "A_Millivolts_20");
                case ElectricityUnitsOfMeasurement.Volts:
                    return (3, "A_Volts_20");
                default:
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        /// <summary>
        /// Converts through double, so precision is limited to double; radius is ignored.
        /// Convert.ToDecimal throws OverflowException on a NaN, infinite or out-of-range result.
        /// </summary>
        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, ElectricityUnitsOfMeasurement fromUnit, ElectricityUnitsOfMeasurement toUnit)
        {
            return Convert.ToDecimal(Converter.ConvertElectricityUnits(Converter.ConvertElectricityUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
