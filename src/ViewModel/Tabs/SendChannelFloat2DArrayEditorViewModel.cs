/*
 * Edits a two-dimensional float array, held in a MultiDimensionArrayDynamicSetting, as a grid of
 * bindable cells. Assigning Setting copies the array into Rows and subscribes to every cell's
 * change event. A cell edit, or a change to RowCount or ColumnCount, builds a fresh array from the
 * grid and writes it back to Setting.Value. Both counts are kept at 1 or more, so the grid is
 * never empty.
 */
using System.Collections.ObjectModel;
using EZMetrology.MVVM;
using MyPod.Model.DeviceSettings;
using System;

namespace MyPod.ViewModel.Tabs {
    /// <summary>
    /// Wraps one float so that each grid cell raises its own change notification.
    /// </summary>
    public class FloatItem : BindableBase {
        private float _value;
        public float Value {
            get => _value;
            set => SetValue(ref _value, value);
        }
    }
    public class SendChannelFloat2DArrayEditorViewModel : BindableBase {
        private ObservableCollection<ObservableCollection<FloatItem>> _rows = new ObservableCollection<ObservableCollection<FloatItem>>();
        private MultiDimensionArrayDynamicSetting _setting;
        private int _rowCount;
        private int _columnCount;

        public MultiDimensionArrayDynamicSetting Setting {
            get => _setting;
            set {
                if (SetValue(ref _setting, value)) {
                    // The as cast yields null when the setting is null or its value is not a
                    // float[,].
                    var arr = value?.Value as float[,];
                    // Defensive: ensure arr is a valid 2D array with at least 1 row and 1 column
                    if (arr == null || arr.GetLength(0) == 0 || arr.GetLength(1) == 0) {
                        int rows = 1, cols = 1;
                        if (arr != null) {
                            // Example: a 0x3 array becomes rows = 1, cols = 3, so a zero-filled
                            // 1x3 array replaces it.
                            rows = arr.GetLength(0) > 0 ? arr.GetLength(0) : 1;
                            cols = arr.GetLength(1) > 0 ? arr.GetLength(1) : 1;
                        }
                        arr = new float[rows, cols];
                    }
                    // These setters run ResizeArray against the previous Rows before Rows is
                    // replaced below.
                    RowCount = arr.GetLength(0);
                    ColumnCount = arr.GetLength(1);
                    Rows = new ObservableCollection<ObservableCollection<FloatItem>>();
                    for (int r = 0; r < RowCount; ++r) {
                        var row = new ObservableCollection<FloatItem>();
                        for (int c = 0; c < ColumnCount; ++c) {
                            var item = new FloatItem { Value = arr[r, c] };
                            item.PropertyChanged += FloatItem_PropertyChanged;
                            row.Add(item);
                        }
                        Rows.Add(row);
                    }
                    OnPropertyChanged(nameof(Rows));
                    // Writes the normalized array back, so a missing or empty source ends up as
                    // the zero-filled array in Setting.Value.
                    UpdateSetting();
                }
            }
        }

        private void FloatItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Only Value changes push to the setting, and each edit rebuilds the whole array.
            if (e.PropertyName == nameof(FloatItem.Value))
                UpdateSetting();
        }

        public ObservableCollection<ObservableCollection<FloatItem>> Rows {
            get => _rows;
            private set => SetValue(ref _rows, value);
        }

        public int RowCount {
            get => _rowCount;
            set {
                if (SetValue(ref _rowCount, value))
                    ResizeArray();
            }
        }

        public int ColumnCount {
            get => _columnCount;
            set {
                if (SetValue(ref _columnCount, value))
                    ResizeArray();
            }
        }

        private void ResizeArray() {
            // Defensive: never allow RowCount or ColumnCount to be zero
            if (RowCount < 1) RowCount = 1;
            if (ColumnCount < 1) ColumnCount = 1;
            // New rows get ColumnCount zero cells. Example: going from 2x3 to RowCount 3 appends
            // one row of three zeros.
            while (Rows.Count < RowCount) {
                var row = new ObservableCollection<FloatItem>();
                for (int c = 0; c < ColumnCount; ++c) {
                    var item = new FloatItem { Value = 0f };
                    item.PropertyChanged += FloatItem_PropertyChanged;
                    row.Add(item);
                }
                Rows.Add(row);
            }
            while (Rows.Count > RowCount) {
                // Unsubscribe from PropertyChanged for removed items
                foreach (var item in Rows[Rows.Count - 1])
                    item.PropertyChanged -= FloatItem_PropertyChanged;
                Rows.RemoveAt(Rows.Count - 1);
            }
            foreach (var row in Rows) {
                // Cells are padded and trimmed at the end of each row, so kept cells stay at the
                // same indices with their values.
                while (row.Count < ColumnCount) {
                    var item = new FloatItem { Value = 0f };
                    item.PropertyChanged += FloatItem_PropertyChanged;
                    row.Add(item);
                }
                while (row.Count > ColumnCount) {
                    row[row.Count - 1].PropertyChanged -= FloatItem_PropertyChanged;
                    row.RemoveAt(row.Count - 1);
                }
            }
            UpdateSetting();
        }

        private void UpdateSetting() {
            // Returns early until a Setting has been assigned.
            if (Setting == null || Rows == null)
                return;
            // A new array is built on each call instead of editing Setting.Value in place.
            var arr = new float[RowCount, ColumnCount];
            for (int r = 0; r < RowCount; ++r) {
                for (int c = 0; c < ColumnCount; ++c) {
                    // Relies on Rows holding exactly RowCount rows of ColumnCount cells each,
                    // which ResizeArray maintains.
                    arr[r, c] = Rows[r][c].Value;
                }
            }
            Setting.Value = arr;
        }
    }
}
