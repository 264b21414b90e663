using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace MyPod.Converters
{
    /// <summary>
    /// Shows the last bound number as text, and nothing where it is zero or missing. The other
    /// bindings only make the text refresh.
    /// </summary>
    public class ZeroToEmptyStringConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values?.LastOrDefault() is IConvertible last
                && double.TryParse(last.ToString(culture), NumberStyles.Any, culture, out double number) && number != 0)
                return last.ToString(culture);
            return string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
