using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.DeviceSettings
{
    /// <summary>
    /// Turns a DeviceSetting into its view model and back for bindings. Values of any other type
    /// give DependencyProperty.UnsetValue, so the binding uses its fallback value.
    /// </summary>
    public class DeviceSettingViewModelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case null:
                    return null;
                // This check runs before the DeviceSetting case, so an existing view model passes
                // through unchanged and is not wrapped again.
                case BasicDeviceSettingViewModel.IDeviceSettingViewModel _: //The object itself implements the interface.
                    return value;
                case DeviceSetting ds: //The object is a DeviceSetting, and can be converted into the proper view model.
                    return BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom(ds);
                default: //This converter does not support this type of value.
                    return DependencyProperty.UnsetValue;
            }
        }

        #region IValueConverter Implementaion
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case BasicDeviceSettingViewModel.IDeviceSettingViewModel vmdl:
                    return vmdl.Setting;
                case null:
                    return null;
                default: //This converter does not support this type of value.
                    return DependencyProperty.UnsetValue;
            }
        }
        #endregion IValueConverter Implementaion
    }
}
