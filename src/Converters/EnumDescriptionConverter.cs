using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace MyPod.Converters
{
    /// <summary>
    /// Shows an enum value by its Description attribute, or by its name where it has none; any
    /// other value by its text.
    /// </summary>
    public class EnumDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Enum e)
            {
                var field = e.GetType().GetField(e.ToString());
                var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                return description?.Description ?? e.ToString();
            }
            return value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
