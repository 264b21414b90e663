/*
 * Converts a bool binding into a puzzle icon, green for true and grey for false or null, loaded as
 * a new image from the application's pack resources on each call.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace MyPod.Converters
{
    public class EnabledToGreenImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                
                return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Resources/Puzzle_Grey.png", UriKind.Absolute));
            }

            // Any non-null value that is not a bool throws InvalidCastException here.
            bool enabled = (bool)value;
            if (enabled)
            {
                
                return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Resources/Puzzle_Green.png", UriKind.Absolute));
            }
            else
            {
                
                return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/Resources/Puzzle_Grey.png", UriKind.Absolute));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is one-way only, so a TwoWay binding would reach this throw.
            throw new NotImplementedException();
        }
    }
}
