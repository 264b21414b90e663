/*
 * One-way WPF converter that answers whether a bound enum value shares any flag bit with the
 * converter parameter. Value and parameter may each be the enum itself or a name string parsed
 * with Enum.TryParse. The parsed pair goes to HasFlagAny, and the result is returned as a bool or
 * as text depending on the binding's target type. Derived classes only fix TEnum.
 */
using MyPod.Extensions;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MyPod.Converters
{
    public abstract class SuperBaseEnumComparisonConverter<TEnum> : IValueConverter where TEnum : struct, Enum
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TEnum enumVal;
            switch (value)
            {
                // A missing source value reads as no match rather than as an error.
                case null:
                    return false;

                case TEnum typedValue:
                    enumVal = typedValue;
                    break;

                case string str:
                    // An unparseable name yields UnsetValue, so the binding uses its FallbackValue
                    // or default instead of true or false.
                    if (!Enum.TryParse(str, out enumVal)) return DependencyProperty.UnsetValue;
                    break;

                default:
                    throw new ArgumentException($"value is invalid type {value.GetType()}.", nameof(value));
            }

            TEnum checkVal;
            switch (parameter)
            {
                case null:
                    return false;

                case TEnum typedParameter:
                    checkVal = typedParameter;
                    break;

                case string str:
                    if (!Enum.TryParse(str, out checkVal)) return DependencyProperty.UnsetValue;
                    break;

                default:
                    throw new ArgumentException($"parameter is invalid type {parameter.GetType()}.", nameof(parameter));
            }

            // Any shared bit counts, not equality: numeric values 2 and 3 give 2 & 3 = 2, which is
            // true, and a member valued 0 never matches anything.
            var retVal = enumVal.HasFlagAny(checkVal);
            if (targetType == typeof(bool) || targetType == typeof(object))
            {
                return retVal;
            }
            else if (targetType == typeof(string))
            {
                return retVal.ToString();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException();
        }
    }
}
