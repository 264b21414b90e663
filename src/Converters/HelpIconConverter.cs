/*
 * Picks the manual icon for a bool: true gives the green image, and false or null gives the gray
 * one.
 */
using MyPod.Model.UnitProviders;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MyPod.Converters
{
    public class HelpIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                BitmapImage img = null;
                // A non-null value that is not a bool throws InvalidCastException at this unboxing
                // cast.
                bool isError = (bool)value;
                if (isError)
                {
                    img = new BitmapImage(new Uri($"pack://application:,,,/Resources/manual-green.png", UriKind.Absolute));
                }
                else
                {
                    img = new BitmapImage(new Uri($"pack://application:,,,/Resources/manual-gray.png", UriKind.Absolute));
                }

                return img;
            }
            // A null value, such as one from an unresolved binding, falls back to the gray icon.
            return new BitmapImage(new Uri($"pack://application:,,,/Resources/manual-gray.png", UriKind.Absolute)); ;

        }

        /// <summary>
        /// ConvertBack throws, so this converter can serve only one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
