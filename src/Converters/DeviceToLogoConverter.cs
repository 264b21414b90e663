using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models;

namespace MyPod.Converters
{
    /// <summary>
    /// Maps a device, its type, or the type's name to its logo image for binding; only SpeedPod has
    /// a logo.
    /// </summary>
    public class DeviceToLogoConverter : IValueConverter
    {
        private const string PATH_LOGO_BASE = "pack://application:,,,/MyPod;component/Resources/";
        private const string PATH_LOGO_SPEEDPOD = "SpeedPodLogo_Clear.png";

        /// <summary>
        /// Relative resource names are resolved against this base, so a new logo only needs its
        /// file name in the dictionary below.
        /// </summary>
        private static readonly Uri LogoBaseUri = new Uri(PATH_LOGO_BASE, UriKind.Absolute);

        /// <summary>
        /// A device type missing from this map makes Convert return UnsetValue, so the binding
        /// falls back to its default.
        /// </summary>
        private static readonly Dictionary<DeviceType, Uri> DeviceTypeLogoUriDictionary = new Dictionary<DeviceType, Uri>
        {
            [DeviceType.SpeedPod] = new Uri(LogoBaseUri, PATH_LOGO_SPEEDPOD)
        };

        #region Converter

        /// <summary>
        ///     Attempts to retrieve the logo path associated with a device type.
        ///     When this fails, returns DependencyProperty.UnsetValue; when targetType is not ImageSource, throws.
        /// </summary>
        /// <param name="value">DeviceType, EZDevice, EZSimpleDevice, or valid string conversion of a DeviceType value</param>
        /// <param name="targetType">a compatible type that the logo path can be converted to</param>
        /// <param name="parameter">unused, should be null</param>
        /// <param name="culture">unused, should be null</param>
        /// <returns>DependencyProperty.UnsetValue if conversion fails, else an object of type targetType</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, including null, leaves the default DeviceType and is looked up as
            // such.
            DeviceType deviceType = default;

            switch (value)
            {
                case string str:
                    // Enum.TryParse is case-sensitive here, so "speedpod" fails and yields
                    // UnsetValue.
                    if (!Enum.TryParse(str, out deviceType))
                        return DependencyProperty.UnsetValue;
                    break;

                case DeviceType dt:
                    deviceType = dt;
                    break;

                case EZDevice device:
                    deviceType = device.Type;
                    break;

                case EZSimpleDevice simpleDevice:
                    deviceType = simpleDevice.Type;
                    break;
            }

            // The lookup runs before the target-type check, so an unknown type returns UnsetValue
            // even for a target type that would otherwise throw.
            return !DeviceTypeLogoUriDictionary.TryGetValue(deviceType, out var logoUri)
                ? DependencyProperty.UnsetValue
                : targetType == typeof(ImageSource)
                    ? new ImageSourceConverter().ConvertFrom(logoUri) as ImageSource
                    : throw new NotImplementedException();
        }

        /// <summary>
        /// One-way converter; a TwoWay binding that writes back throws here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException();
        }

        #endregion Converter
    }

    /// <summary>
    /// Maps a device, its type, or the type's name to the window title; only SpeedPod has a title.
    /// </summary>
    public class DeviceToTitleConverter : IValueConverter
    {
        private static readonly Dictionary<DeviceType, string> DeviceTypeTitleStringDictionary = new Dictionary<DeviceType, string>
        {
            [DeviceType.SpeedPod] = "Speed Pod"
        };

        #region Converter

        /// <summary>
        ///     Attempts to retrieve the window title associated with a device type.
        ///     When this fails, returns DependencyProperty.UnsetValue; when targetType is not string, throws.
        /// </summary>
        /// <param name="value">DeviceType, EZDevice, EZSimpleDevice, or valid string conversion of a DeviceType value</param>
        /// <param name="targetType">a compatible type that the window title can be converted to</param>
        /// <param name="parameter">unused, should be null</param>
        /// <param name="culture">unused, should be null</param>
        /// <returns>DependencyProperty.UnsetValue if conversion fails, else an object of type targetType</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, including null, leaves the default DeviceType and is looked up as
            // such.
            DeviceType deviceType = default;

            switch (value)
            {
                case string str:
                    if (!Enum.TryParse(str, out deviceType))
                        return DependencyProperty.UnsetValue;
                    break;

                case DeviceType dt:
                    deviceType = dt;
                    break;

                case EZDevice device:
                    deviceType = device.Type;
                    break;

                case EZSimpleDevice simpleDevice:
                    deviceType = simpleDevice.Type;
                    break;
            }

            // Only a string target gets the title; an unknown type gives UnsetValue before the
            // target type is checked.
            return !DeviceTypeTitleStringDictionary.TryGetValue(deviceType, out var title)
                ? DependencyProperty.UnsetValue
                : targetType == typeof(string)
                    ? title
                    : throw new NotImplementedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion Converter
    }
}
