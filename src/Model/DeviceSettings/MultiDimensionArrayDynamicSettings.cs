/*
 * Keeps a two-dimensional float array setting and an editable grid of FloatItem rows in sync in
 * both directions. InitRowsFromValue rebuilds the grid from Value at construction and after
 * outside value changes. Cell edits and count changes, the latter through ResizeArray, go to
 * WriteBackValue, which copies the whole grid into a new array assigned to Value.
 * _suppressValueSync stops that write from rebuilding the grid, _resizing blocks nested resizes,
 * and every live FloatItem is subscribed to OnFloatItemChanged until it leaves the grid.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using EZMetrology.MVVM;
using System.ComponentModel;

namespace MyPod.Model.DeviceSettings
{
    public class FloatItem : BindableBase
    {
        private float _value;
        public float Value
        {
            get => _value;
            set => SetValue<float>(ref _value, value);
        }
    }

    public class MultiDimensionArrayDynamicSetting : KnownDynamicSetting
    {
        public new MultiDimensionArrayDynamicSettingInfo Info => (MultiDimensionArrayDynamicSettingInfo)base.Info;

        public int Dimensions => Info.Dimensions;

        private ReadOnlyObservableCollection<ObservableCollection<FloatItem>> _rows;
        /// <summary>
        /// A read-only view over _rowsMutable; that inner collection is refilled in place rather
        /// than replaced, so this wrapper stays valid for bindings.
        /// </summary>
        public ReadOnlyObservableCollection<ObservableCollection<FloatItem>> Rows => _rows;

        private int _rowCount;
        public int RowCount
        {
            get => _rowCount;
            set
            {
                // The grid is resized only when the count actually changes; values below 1 are
                // accepted here and corrected to 1 in ResizeArray.
                if (SetValue(ref _rowCount, value))
                    ResizeArray();
            }
        }

        private int _columnCount;
        public int ColumnCount
        {
            get => _columnCount;
            set
            {
                if (SetValue(ref _columnCount, value))
                    ResizeArray();
            }
        }

        private bool _resizing = false;
        private bool _suppressValueSync = false;
        private ObservableCollection<ObservableCollection<FloatItem>> _rowsMutable = new ObservableCollection<ObservableCollection<FloatItem>>();

        public MultiDimensionArrayDynamicSetting(MultiDimensionArrayDynamicSettingInfo settingInfo, EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) : base(settingInfo, dynamicSetting)
        {
            _rows = new ReadOnlyObservableCollection<ObservableCollection<FloatItem>>(_rowsMutable);
            InitRowsFromValue();
        }

        public MultiDimensionArrayDynamicSetting(MultiDimensionArrayDynamicSettingInfo settingInfo, DeviceSetting.IValueRouter valueRouter) : base(settingInfo, valueRouter)
        {
            _rows = new ReadOnlyObservableCollection<ObservableCollection<FloatItem>>(_rowsMutable);
            InitRowsFromValue();
        }

        public MultiDimensionArrayDynamicSetting(MultiDimensionArrayDynamicSettingInfo settingInfo, Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged = true) : base(settingInfo, getter, setter, shouldNotifyPropertyChanged)
        {
            _rows = new ReadOnlyObservableCollection<ObservableCollection<FloatItem>>(_rowsMutable);
            InitRowsFromValue();
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            // Skips the rebuild when the change came from WriteBackValue, so the items being
            // edited are not replaced.
            if (!_suppressValueSync)
                InitRowsFromValue();
        }

        private void InitRowsFromValue()
        {
            // Detaches the old cells so that edits to discarded items no longer write back; on the
            // first call the grid is empty.
            foreach (var row in _rows)
                foreach (var item in row)
                    item.PropertyChanged -= OnFloatItemChanged;

            var currentArray = Value as float[,];
            // Empty dimensions fall back to 1: a float[0,4] gives rows 1 and cols 4, and because
            // its Length is 0 it becomes a zero-filled 1x4 array; a null value gives 1x1.
            int rows = (currentArray != null && currentArray.GetLength(0) > 0) ? currentArray.GetLength(0) : 1;
            int cols = (currentArray != null && currentArray.GetLength(1) > 0) ? currentArray.GetLength(1) : 1;

            if (currentArray == null || currentArray.Length == 0)
                currentArray = new float[rows, cols];

            // The fields are set directly so that the RowCount and ColumnCount setters do not
            // start a resize and write-back in the middle of the rebuild.
            _rowCount = rows;
            _columnCount = cols;

            OnPropertyChanged("RowCount", false);
            OnPropertyChanged("ColumnCount", false);

            var newRows = new ObservableCollection<ObservableCollection<FloatItem>>();
            for (int i = 0; i < rows; i++)
            {
                var rowArray = new ObservableCollection<FloatItem>();
                for (int j = 0; j < cols; j++)
                {
                    var item = new FloatItem { Value = currentArray[i, j] };
                    item.PropertyChanged += OnFloatItemChanged;
                    rowArray.Add(item);
                }
                newRows.Add(rowArray);
            }

            _rowsMutable.Clear();
            foreach (var row in newRows)
                _rowsMutable.Add(row);

            OnPropertyChanged("Rows", false);
        }

        private void ResizeArray()
        {
            // Nested calls made while a resize is in progress return immediately.
            if (_resizing) return;
            _resizing = true;
            try
            {
                // Clamps to at least one row and one column; for example, setting RowCount to 0
                // leaves a single row and re-notifies the count.
                if (_rowCount < 1)
                {
                    _rowCount = 1;
                    OnPropertyChanged("RowCount", false);
                }
                if (_columnCount < 1)
                {
                    _columnCount = 1;
                    OnPropertyChanged("ColumnCount", false);
                }

                // Rows are added or removed only at the end, so existing cell values keep their
                // positions; new cells start at 0.
                while (_rowsMutable.Count < _rowCount)
                {
                    var newRow = new ObservableCollection<FloatItem>();
                    for (int j = 0; j < _columnCount; j++)
                    {
                        var newItem = new FloatItem { Value = 0 };
                        newItem.PropertyChanged += OnFloatItemChanged;
                        newRow.Add(newItem);
                    }
                    _rowsMutable.Add(newRow);
                }

                while (_rowsMutable.Count > _rowCount)
                {
                    var lastRow = _rowsMutable[_rowsMutable.Count - 1];
                    foreach (var item in lastRow)
                        item.PropertyChanged -= OnFloatItemChanged;
                    _rowsMutable.RemoveAt(_rowsMutable.Count - 1);
                }

                // Every row is then padded or trimmed to the column count; going from 2x3 to 2x2
                // unsubscribes and removes the last cell of each row.
                foreach (var row in _rowsMutable)
                {
                    while (row.Count < _columnCount)
                    {
                        var newItem = new FloatItem { Value = 0 };
                        newItem.PropertyChanged += OnFloatItemChanged;
                        row.Add(newItem);
                    }
                    while (row.Count > _columnCount)
                    {
                        row[row.Count - 1].PropertyChanged -= OnFloatItemChanged;
                        row.RemoveAt(row.Count - 1);
                    }
                }

                WriteBackValue();
            }
            finally
            {
                _resizing = false;
            }
        }

        /// <summary>
        /// Any cell edit rewrites the whole array, not just that cell.
        /// </summary>
        private void OnFloatItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FloatItem.Value))
                WriteBackValue();
        }

        private void WriteBackValue()
        {
            if (Rows == null) return;
            // Reads _rowCount by _columnCount cells from Rows, so the grid must already have that
            // shape when this runs.
            var newArray = new float[_rowCount, _columnCount];
            for (int i = 0; i < _rowCount; i++)
            {
                for (int j = 0; j < _columnCount; j++)
                    newArray[i, j] = Rows[i][j].Value;
            }
            _suppressValueSync = true;
            Value = newArray;
            _suppressValueSync = false;
        }
    }
}
