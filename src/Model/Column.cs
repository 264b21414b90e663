/*
 * Bindable object that stores a field name fixed at construction.
 */
using EZMetrology.MVVM;

namespace MyPod.Model
{
    public class Column : BindableBase
    {
        public string FieldName { get; }
        public Column(string fieldName)
        {
            FieldName = fieldName;
        }

    }
}
