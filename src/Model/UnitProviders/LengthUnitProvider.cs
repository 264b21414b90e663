/*
 * Supplies the length units for the shared provider base, starting in millimetres. Each unit gets
 * display decimals and a localization key, and values convert through the library's base length
 * unit.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;
using System;

namespace MyPod.Model.UnitProviders
{
    public class LengthUnitProvider : SingletonUnitProvider<LengthUnitsOfMeasurement>
    {
        public static LengthUnitProvider Instance { get; } = new LengthUnitProvider();

        private LengthUnitProvider() : base(LengthUnitsOfMeasurement.MM) { }

        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(LengthUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                    case LengthUnitsOfMeasurement.I:
                    return (2, "A_Inch_20");
                case LengthUnitsOfMeasurement.M:
                    return (2, "A_MeterDisplacement_20");
                case LengthUnitsOfMeasurement.MM:
                    // Millimetres are shown with no decimals, while inches and metres get two.
                    return (0, "A_MilliMeterDisplacement_20");
                default:
                    // Reached during construction for any unhandled member, so Instance could not
                    // be created.
                    throw new NotImplementedException($"{forUnit} case not implemented yet.");
            }
        }

        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, LengthUnitsOfMeasurement fromUnit, LengthUnitsOfMeasurement toUnit)
        {
            // Radius does not affect length; the value goes to double for the library and comes
            // back as decimal.
            return Convert.ToDecimal(Converter.ConvertLengthUnits(Converter.ConvertLengthUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit), toUnit));
        }
    }
}
