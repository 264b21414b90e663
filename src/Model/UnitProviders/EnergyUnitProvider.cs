/*
 * Supplies one shared provider for energy values. Joules is the only unit with a display
 * definition, and any other unit throws NotImplementedException.
 */
using System;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;

namespace MyPod.Model.UnitProviders
{
    public class EnergyUnitProvider : SingletonUnitProvider<EnergyUnitsOfMeasurement> {
        public static EnergyUnitProvider Instance { get; } = new EnergyUnitProvider();

        private EnergyUnitProvider()
            : base(EnergyUnitsOfMeasurement.Joules)
        {

        }

        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(EnergyUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case EnergyUnitsOfMeasurement.Joules:
                    return (2, "A_Joules_20");
                default:
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        /// <summary>
        /// Converts through the converter's base unit by way of double, so precision is limited to
        /// double; radius is unused.
        /// </summary>
        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, EnergyUnitsOfMeasurement fromUnit, EnergyUnitsOfMeasurement toUnit)
        {
            return Convert.ToDecimal(Converter.ConvertEnergyUnits(Converter.ConvertEnergyUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
