/*
 * Two converters turn a ProfileLocation flag set into a puzzle icon. Each shows green when its own
 * bit is set, Device for the first and FileSystem for the second, and grey otherwise. A value of
 * FileSystem | Device (3) is green in both.
 */
using MyPod.Enums;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MyPod.Converters
{
    public class SavedOnDeviceToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value yields no image.
            if (value == null) return null;

            var enumValue = (ProfileLocation)value;

            // HasFlag tests only the Device bit (2). FileSystem alone (1) lacks that bit, so it
            // shows grey here.
            if (enumValue.HasFlag(ProfileLocation.Device))
            {
                return new BitmapImage(new Uri($"pack://application:,,,/Resources/Puzzle_Green.png", UriKind.Absolute));
            }
            else
            {
                return new BitmapImage(new Uri($"pack://application:,,,/Resources/Puzzle_Grey.png", UriKind.Absolute));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// This uses the same logic as SavedOnDeviceToImageConverter but tests the FileSystem bit (1).
    /// </summary>
    public class SavedOnLocalToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            var enumValue = (ProfileLocation)value;

            if (enumValue.HasFlag(ProfileLocation.FileSystem))
            {
                return new BitmapImage(new Uri($"pack://application:,,,/Resources/Puzzle_Green.png", UriKind.Absolute));
            }
            else
            {
                return new BitmapImage(new Uri($"pack://application:,,,/Resources/Puzzle_Grey.png", UriKind.Absolute));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
