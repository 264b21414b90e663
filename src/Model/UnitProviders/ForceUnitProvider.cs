/*
 * Supplies the force units for the shared provider base, with N as the starting unit. Each offered
 * unit gets display decimals and a localization key, and values convert through the library's base
 * force unit.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;
using System;

namespace MyPod.Model.UnitProviders
{
    public class ForceUnitProvider : SingletonUnitProvider<ForceUnitsOfMeasurement>
    {
        public static ForceUnitProvider Instance { get; } = new ForceUnitProvider();

        private ForceUnitProvider() : base(ForceUnitsOfMeasurement.N) { }

        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(ForceUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case ForceUnitsOfMeasurement.N:
                    return (1, "A_NewtonsForce_20");
                case ForceUnitsOfMeasurement.kgf:
                    return (2, "A_KilogramForce_20");
                case ForceUnitsOfMeasurement.lbf:
                    return (2, "A_PoundsForce_20");
                default:
                    // The base constructor asks for every defined enum value, so a member without
                    // a case here makes building Instance throw.
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, ForceUnitsOfMeasurement fromUnit, ForceUnitsOfMeasurement toUnit)
        {
            // Radius is ignored. For example, kgf to lbf goes from kgf to the base unit, then from
            // the base unit to lbf, all in double.
            return Convert.ToDecimal(Converter.ConvertForceUnits(Converter.ConvertForceUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
