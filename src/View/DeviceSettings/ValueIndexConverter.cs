using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Picks one element of a list or array value: the index is the converter parameter, or the
    /// second value of a multi-binding. A missing element gives UnsetValue.
    /// </summary>
    public class ValueIndexConverter : IValueConverter, IMultiValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ElementAt(value, parameter);
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2)
                return DependencyProperty.UnsetValue;
            return ElementAt(values[0], values[1]);
        }

        private static object ElementAt(object value, object index)
        {
            if (value is IList list && index != null
                && int.TryParse(System.Convert.ToString(index, CultureInfo.InvariantCulture), out int i)
                && i >= 0 && i < list.Count)
                return list[i];
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
