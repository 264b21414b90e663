// Stand-in for DevExpress: a numeric editor whose Value follows its EditValue.
using System;
using System.Globalization;
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// Settings object the views put into <see cref="SpinEdit.StyleSettings"/>; the project's own setting
    /// styles derive from it.
    /// </summary>
    public class SpinEditStyleSettings : DependencyObject
    {
    }

    public class SpinEdit : ButtonEdit
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(decimal), typeof(SpinEdit),
                new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty StyleSettingsProperty =
            DependencyProperty.Register(nameof(StyleSettings), typeof(SpinEditStyleSettings), typeof(SpinEdit));

        public decimal Value
        {
            get => (decimal)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public SpinEditStyleSettings StyleSettings
        {
            get => (SpinEditStyleSettings)GetValue(StyleSettingsProperty);
            set => SetValue(StyleSettingsProperty, value);
        }

        protected override bool IsNumeric => true;

        /// <summary>A numeric EditValue is copied into Value.</summary>
        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            if (TryGetNumber(newValue, out decimal number)) Value = number;
        }

        /// <summary>A new Value becomes the EditValue unless the EditValue already holds that number.</summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (SpinEdit)d;
            if (!TryGetNumber(edit.EditValue, out decimal number) || number != (decimal)e.NewValue)
                edit.EditValue = e.NewValue;
        }

        private static bool TryGetNumber(object value, out decimal number)
        {
            number = 0m;
            if (value is string || !(value is IConvertible convertible)) return false;
            try
            {
                number = convertible.ToDecimal(CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is OverflowException || ex is InvalidCastException)
            {
                return false;
            }
        }
    }
}
