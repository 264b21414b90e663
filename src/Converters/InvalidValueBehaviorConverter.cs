/*
 * Converts between a bool and the DevExpress InvalidValueBehavior so a flag can set an editor's
 * validation mode. The converter parameter names the behavior that true stands for,
 * AllowLeaveEditor when absent, and false maps to the other of the two values. Inputs that are not
 * bool are handed to Convert.ChangeType instead.
 */
using DevExpress.Xpf.Editors.Validation;
using System;
using System.Globalization;
using System.Windows.Data;

namespace MyPod.Converters
{
    internal class InvalidValueBehaviorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            InvalidValueBehavior result;
            if (value is bool convertedValue)
            {
                // The parameter may be null, a member name for Enum.Parse, or another value for
                // ChangeType. With the parameter "WaitForValidValue", true gives WaitForValidValue
                // and false gives AllowLeaveEditor.
                InvalidValueBehavior behavior = parameter == null ? InvalidValueBehavior.AllowLeaveEditor : parameter is string name ? (InvalidValueBehavior)Enum.Parse(typeof(InvalidValueBehavior), name) : (InvalidValueBehavior)System.Convert.ChangeType(parameter, typeof(InvalidValueBehavior), culture);
                switch (behavior)
                {
                    case InvalidValueBehavior.AllowLeaveEditor:
                        result = convertedValue ? InvalidValueBehavior.AllowLeaveEditor : InvalidValueBehavior.WaitForValidValue;
                        break;
                    case InvalidValueBehavior.WaitForValidValue:
                        result = convertedValue ? InvalidValueBehavior.WaitForValidValue : InvalidValueBehavior.AllowLeaveEditor;
                        break;
                    default:
                        // A behavior other than the two handled above has no bool mapping, so the
                        // binding gets UnsetValue and falls back to its default handling.
                        return System.Windows.DependencyProperty.UnsetValue;
                }
            }
            else result = (InvalidValueBehavior)System.Convert.ChangeType(value, typeof(InvalidValueBehavior), culture);
            return System.Convert.ChangeType(result, targetType, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var convertedValue = (InvalidValueBehavior)System.Convert.ChangeType(value, typeof(InvalidValueBehavior), culture);
            if (targetType == typeof(bool))
            {
                // When converting back to bool, the result is true only when the editor's behavior
                // equals the parameter's behavior, which mirrors Convert.
                return convertedValue.Equals(parameter == null ? InvalidValueBehavior.AllowLeaveEditor : parameter is string name ? Enum.Parse(typeof(InvalidValueBehavior), name) : System.Convert.ChangeType(parameter, typeof(InvalidValueBehavior), culture));
            }
            return System.Convert.ChangeType(convertedValue, targetType, culture);
        }
    }
}
