// Stand-in for DevExpress: event arguments of the editors' EditValueChanged and Validate events.
using System;
using DevExpress.XtraEditors.DXErrorProvider;

namespace DevExpress.Xpf.Editors
{
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);

    public class EditValueChangedEventArgs : EventArgs
    {
        public EditValueChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }
    }

    /// <summary>
    /// Carries the value being committed; a handler marks it invalid by setting <see cref="IsValid"/> to
    /// false, with the error text in <see cref="ErrorContent"/>.
    /// </summary>
    public class ValidationEventArgs : EventArgs
    {
        public ValidationEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public bool IsValid { get; set; } = true;

        public object ErrorContent { get; set; }

        public ErrorType ErrorType { get; set; }
    }
}
