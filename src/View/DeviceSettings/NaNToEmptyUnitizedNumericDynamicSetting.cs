using System;
using System.Globalization;
using System.Windows.Data;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Shows a NaN number as an empty text; any other value passes through unchanged. An empty
    /// text converts back to NaN.
    /// </summary>
    public class NaNToEmptyUnitizedNumericDynamicSetting : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case double d when double.IsNaN(d):
                case float f when float.IsNaN(f):
                    return string.Empty;
                default:
                    return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string s && s.Length == 0)
                return double.NaN;
            return value;
        }
    }
}
