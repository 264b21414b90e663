/*
 * Maps a door hinge choice, wrapped in an EnumerationValue, to its illustration. NonVerticalHinge
 * has its own image, and every other case, including null, shows the vertical-hinge front door.
 */
using MyPod.Enums;
using MyPod.Model.UnitProviders;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MyPod.Converters
{
    public class HingeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value of another type throws at this cast; a null value passes through
            // and is caught by the check below.
            EnumerationValue hinge = (EnumerationValue)value;
            if (hinge == null || hinge.Value == null) return new BitmapImage(new Uri($"pack://application:,,,/Resources/Vertical_Hinge_Front_Door.png", UriKind.Absolute));

            Enum currentDoorOptions = hinge.Value;

            // The switch runs on a boxed Enum, so a case matches only when the value's type is
            // DoorHingeTypes; a member of another enum with the same number goes to default.
            switch (currentDoorOptions)
            {
                case DoorHingeTypes.VerticalHinge:
                    return new BitmapImage(new Uri($"pack://application:,,,/Resources/Vertical_Hinge_Front_Door.png", UriKind.Absolute));
                case DoorHingeTypes.NonVerticalHinge:
                    return new BitmapImage(new Uri($"pack://application:,,,/Resources/Non_Vertical_Hinge.png", UriKind.Absolute));
                default:
                    return new BitmapImage(new Uri($"pack://application:,,,/Resources/Vertical_Hinge_Front_Door.png", UriKind.Absolute));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
