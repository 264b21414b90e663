/*
 * Both directions share one helper. It reads the value as a double in the invariant culture,
 * applies the operation and shapes the result to the binding's target type.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Converts a number to its square root, and back to its square.
    /// </summary>
    public class SqrtValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return To(Math.Sqrt, value, targetType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return To(v => v * v, value, targetType);
        }

        private static object To(Func<double, double> operation, object value, Type targetType)
        {
            // A null value gives UnsetValue, so the binding uses its fallback value.
            if (value == null)
                return DependencyProperty.UnsetValue;
            // A string input is parsed in the invariant culture, so "2.25" gives a square root of
            // 1.5. A negative input gives NaN.
            double result = operation(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (targetType == null || targetType == typeof(object) || targetType == typeof(double))
                return result;
            // Text output uses the current culture, unlike input parsing.
            if (targetType == typeof(string))
                return result.ToString(CultureInfo.CurrentCulture);
            // Any other type goes through ChangeType; for example, 1.5 to int gives 2.
            return System.Convert.ChangeType(result, targetType, CultureInfo.InvariantCulture);
        }
    }
}
