// Stand-in for DevExpress: a text editor with the mask and null-text settings the views set. A numeric
// mask is used as the .NET number format of the shown value.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// Formats and parses a text editor's shown text. FormatValue writes NullText for null and, in
    /// a numeric editor, the value formatted with Mask as a .NET format string. ParseText keeps
    /// only digits, minus signs and the decimal separator, and divides by 100 for a percent mask,
    /// so "12.5 %" with mask "p" commits 0.125 in en-US. A change to Mask, MaskType or NullText
    /// redraws the text.
    /// </summary>
    public enum MaskType
    {
        None,
        Numeric
    }

    public enum MaskAutoComplete
    {
        Optimistic
    }

    public class TextEdit : BaseEdit
    {
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register(nameof(Mask), typeof(string), typeof(TextEdit),
                new FrameworkPropertyMetadata(null, OnFormatChanged));

        public static readonly DependencyProperty MaskTypeProperty =
            DependencyProperty.Register(nameof(MaskType), typeof(MaskType), typeof(TextEdit),
                new FrameworkPropertyMetadata(MaskType.None, OnFormatChanged));

        /// <summary>
        /// Stored but never read in this stub, while a DevExpress masked editor uses it to complete
        /// input as it is typed.
        /// </summary>
        public static readonly DependencyProperty MaskAutoCompleteProperty =
            DependencyProperty.Register(nameof(MaskAutoComplete), typeof(MaskAutoComplete), typeof(TextEdit));

        public static readonly DependencyProperty MaskIgnoreBlankProperty =
            DependencyProperty.Register(nameof(MaskIgnoreBlank), typeof(bool), typeof(TextEdit));

        public static readonly DependencyProperty MaskIgnoreNextProperty =
            DependencyProperty.Register(nameof(MaskIgnoreNext), typeof(bool), typeof(TextEdit));

        public static readonly DependencyProperty NullTextProperty =
            DependencyProperty.Register(nameof(NullText), typeof(string), typeof(TextEdit),
                new FrameworkPropertyMetadata(null, OnFormatChanged));

        public static readonly DependencyProperty NullValueProperty =
            DependencyProperty.Register(nameof(NullValue), typeof(object), typeof(TextEdit));

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }

        public MaskType MaskType
        {
            get => (MaskType)GetValue(MaskTypeProperty);
            set => SetValue(MaskTypeProperty, value);
        }

        public MaskAutoComplete MaskAutoComplete
        {
            get => (MaskAutoComplete)GetValue(MaskAutoCompleteProperty);
            set => SetValue(MaskAutoCompleteProperty, value);
        }

        public bool MaskIgnoreBlank
        {
            get => (bool)GetValue(MaskIgnoreBlankProperty);
            set => SetValue(MaskIgnoreBlankProperty, value);
        }

        public bool MaskIgnoreNext
        {
            get => (bool)GetValue(MaskIgnoreNextProperty);
            set => SetValue(MaskIgnoreNextProperty, value);
        }

        /// <summary>The text shown while the EditValue is null.</summary>
        public string NullText
        {
            get => (string)GetValue(NullTextProperty);
            set => SetValue(NullTextProperty, value);
        }

        /// <summary>The value committed for an empty text.</summary>
        public object NullValue
        {
            get => GetValue(NullValueProperty);
            set => SetValue(NullValueProperty, value);
        }

        /// <summary>True when the text stands for a number.</summary>
        protected virtual bool IsNumeric => MaskType == MaskType.Numeric;

        protected override string FormatValue(object value)
        {
            if (value == null) return NullText ?? string.Empty;
            if (IsNumeric && value is IFormattable formattable)
                return formattable.ToString(string.IsNullOrEmpty(Mask) ? null : Mask, CultureInfo.CurrentCulture);
            return base.FormatValue(value);
        }

        /// <summary>
        /// An empty text (or the null text) gives NullValue. A numeric text keeps only its digits, sign and
        /// decimal separator, so literals of the mask drop out; a percent mask ("p", "P") divides by 100.
        /// </summary>
        protected override object ParseText(string text)
        {
            if (string.IsNullOrEmpty(text) || text == NullText) return NullValue;
            if (!IsNumeric) return text;
            NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
            string separator = format.NumberDecimalSeparator;
            string number = new string(text.Where(c => char.IsDigit(c) || c == '-' || separator.Contains(c)).ToArray());
            if (number.Length == 0) return NullValue;
            if (!decimal.TryParse(number, NumberStyles.Number, format, out decimal result)) return text;
            if (!string.IsNullOrEmpty(Mask) && (Mask[0] == 'p' || Mask[0] == 'P')) result /= 100;
            return result;
        }

        private static void OnFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (TextEdit)d;
            edit.Text = edit.FormatValue(edit.EditValue);
        }
    }
}
