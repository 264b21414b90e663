using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MyPod.View.DeviceSettings.ValueConverters.StringToUnicode
{
    /// <summary>
    /// Turns a hexadecimal code point text, such as "e814", "U+E814" or "\ue814", into the
    /// character it names, and a character back into its code point text.
    /// </summary>
    public class StringToUnicodeConversion : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = (value ?? parameter) as string;
            if (string.IsNullOrEmpty(text))
                return DependencyProperty.UnsetValue;
            text = text.Trim();
            if (text.StartsWith("U+", StringComparison.OrdinalIgnoreCase) || text.StartsWith("\\u", StringComparison.OrdinalIgnoreCase))
                text = text.Substring(2);
            // char.ConvertFromUtf32 throws on surrogates and on values beyond 10FFFF, so those are
            // refused first; "1F600" gives a two-char pair.
            if (int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int codePoint)
                && codePoint >= 0 && codePoint <= 0x10FFFF && (codePoint < 0xD800 || codePoint > 0xDFFF))
                return char.ConvertFromUtf32(codePoint);
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string text && text.Length > 0)
                return char.ConvertToUtf32(text, 0).ToString("x4", CultureInfo.InvariantCulture);
            return DependencyProperty.UnsetValue;
        }
    }
}
