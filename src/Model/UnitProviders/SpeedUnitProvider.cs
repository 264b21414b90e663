using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Utils;
using System;

namespace MyPod.Model.UnitProviders
{
    public class SpeedUnitProvider : SingletonUnitProvider<SpeedUnitsOfMeasurement>
    {
        public static SpeedUnitProvider Instance { get; } = new SpeedUnitProvider();

        private SpeedUnitProvider() : base(SpeedUnitsOfMeasurement.M_PER_SEC) { }

        /// <summary>
        /// Three decimals in m/s and none in mm/s give the same resolution: 1.234 m/s shows as 1234
        /// mm/s.
        /// </summary>
        protected override (int DecimalPlaces, string LocalizedKey)? GetUnitDefinition(SpeedUnitsOfMeasurement forUnit)
        {
            switch (forUnit)
            {
                case SpeedUnitsOfMeasurement.M_PER_SEC:
                    return (3, "A_MPerSecond_20");
                case SpeedUnitsOfMeasurement.MM_PER_SEC:
                    return (0, "A_MMPerSecond_20");
                case SpeedUnitsOfMeasurement.DEGREES_PER_SEC:
                    return (1, "A_DegreesPerSecond_20");
                case SpeedUnitsOfMeasurement.FT_PER_SEC:
                    return (2, "A_FTPerSecond_20");
                default:
                    // A unit the library has but the speed settings do not offer (inches per
                    // minute, which only the CSV export converts from).
                    return null;
            }
        }

        /// <summary>
        /// The radius, in millimetres, relates degrees per second to the linear speeds. The value
        /// passes through double, and Convert.ToDecimal throws OverflowException if the result is
        /// NaN, infinite or out of decimal range.
        /// </summary>
        protected override decimal UncheckedConvertToUnit(decimal unconvertedValue, decimal radius, SpeedUnitsOfMeasurement fromUnit, SpeedUnitsOfMeasurement toUnit)
        {
            double radiusM = Convert.ToDouble(radius / 1000.0m);
            return Convert.ToDecimal(Converter.ConvertAngularSpeedUnits(Converter.ConvertAngularSpeedUnitsToBase(Convert.ToDouble(unconvertedValue), fromUnit, 3.1415926535, radiusM), toUnit, 3.1415926535, radiusM));
        }
    }

}
