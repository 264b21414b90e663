using System;
using System.Globalization;
using System.Windows.Data;
using MyPod.Model.DeviceSettings;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Gives the name to display for a setting: the localized name of a known setting, else the
    /// setting's own name. Other values show as their text.
    /// </summary>
    public class DisplayNameFactory : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case KnownDynamicSetting known:
                    return known.LocalName ?? known.Name;
                case DeviceSetting setting:
                    return setting.Name;
                default:
                    return value?.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
