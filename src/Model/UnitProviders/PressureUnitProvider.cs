/*
 * Supplies the pressure units for the shared provider base, starting in mbar. Every offered unit
 * has two display decimals and its own localization key, and values convert via the library's base
 * pressure unit.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;
using System;

namespace MyPod.Model.UnitProviders
{
    public class PressureUnitProvider : SingletonUnitProvider<PressureUnitsOfMeasurement>
    {
        public static PressureUnitProvider Instance { get; } = new PressureUnitProvider();

        private PressureUnitProvider() : base(PressureUnitsOfMeasurement.mbar) { }

        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(PressureUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case PressureUnitsOfMeasurement.mbar:
                    return (2, "A_mbar_20");
                case PressureUnitsOfMeasurement.Pa:
                    return (2, "A_Pascal_20");
                case PressureUnitsOfMeasurement.mmHg:
                    return (2, "A_mmHg_20");
                case PressureUnitsOfMeasurement.mmH2O:
                    return (2, "A_mmH2O_20");
                case PressureUnitsOfMeasurement.psi:
                    return (2, "A_psi_20");
                default:
                    // Any defined member left out here throws while the base constructor walks all
                    // enum values, so Instance fails to initialize.
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, PressureUnitsOfMeasurement fromUnit, PressureUnitsOfMeasurement toUnit)
        {
            // The radius argument plays no part. The decimal becomes a double, goes to the base
            // unit, then to the target unit, and returns as decimal.
            return Convert.ToDecimal(Converter.ConvertPressureUnits(Converter.ConvertPressureUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
