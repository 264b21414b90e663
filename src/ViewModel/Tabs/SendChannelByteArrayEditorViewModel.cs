/*
 * Lets a view edit a byte-array setting as a list of per-byte items. Assigning Setting copies its
 * bytes into ByteItem objects. Each item's Value change, and every Length change, builds a new
 * array and writes it back to Setting.Value. The editor holds the display mode and pushes it to
 * every item, so all bytes show in decimal or two-digit hex together.
 */
using MyPod.Model.DeviceSettings;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using EZMetrology.MVVM;
using EZMetrology.EZAnything.Data;

namespace MyPod.ViewModel.Tabs
{
    public class SendChannelByteArrayEditorViewModel : BindableBase
    {
        private ObservableCollection<ByteItem> _bytes = new ObservableCollection<ByteItem>();
        private ByteDisplayMode _displayMode = ByteDisplayMode.Decimal;

        public SendChannelByteArrayEditorViewModel() { }

        private ArrayDynamicSetting _setting;
        public ArrayDynamicSetting Setting
        {
            get => _setting;
            set
            {
                if (SetValue(ref _setting, value))
                {
                    // A null setting, or a Value that is not a byte[], gives an empty list. When
                    // the setting is non-null, UpdateSetting then writes that empty array back.
                    var arr = (value?.Value as byte[]) ?? Array.Empty<byte>();
                    Bytes = new ObservableCollection<ByteItem>(arr.Select(b => new ByteItem() { Value = b, DisplayMode = DisplayMode }));
                    UpdateSetting();
                    OnPropertyChanged(nameof(Length));
                }
            }
        }

        public ObservableCollection<ByteItem> Bytes
        {
            get => _bytes;
            private set
            {
                if (_bytes != value)
                {
                    // Handlers move from the old items to the new ones, so edits in a discarded
                    // collection no longer reach the setting.
                    if (_bytes != null) { foreach (var bi in _bytes) bi.PropertyChanged -= ByteItem_PropertyChanged; }

                    _bytes = value;

                    if (_bytes != null) { foreach (var bi in _bytes) bi.PropertyChanged += ByteItem_PropertyChanged; }

                    OnPropertyChanged(nameof(Bytes));
                }
            }
        }
        /// <summary>
        /// Only Value changes are written back. A DisplayValue edit arrives here as a Value change.
        /// </summary>
        private void ByteItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) { if (e.PropertyName == nameof(ByteItem.Value)) UpdateSetting(); }

        public int Length
        {
            get => Bytes?.Count ?? 0;
            // Negative lengths clamp to 0. Growing appends zero bytes and shrinking drops from the
            // end: [1,2,3] set to 5 gives [1,2,3,0,0], and set to 1 gives [1]. The setting is
            // rewritten even when the count is unchanged.
            set
            {
                if (Bytes == null) return;
                if (value < 0) value = 0;

                while (Bytes.Count < value) { var b = new ByteItem() { Value = 0, DisplayMode = DisplayMode }; b.PropertyChanged += ByteItem_PropertyChanged; Bytes.Add(b); }

                while (Bytes.Count > value) { Bytes[Bytes.Count - 1].PropertyChanged -= ByteItem_PropertyChanged; Bytes.RemoveAt(Bytes.Count - 1); }

                UpdateSetting();
                OnPropertyChanged(nameof(Length));
            }
        }
        public ByteDisplayMode DisplayMode
        {
            get => _displayMode;
            set
            {
                if (_displayMode != value)
                {
                    _displayMode = value;
                    // Existing items get the new mode, and items later added by Length copy it
                    // too.
                    foreach (var b in Bytes) { b.DisplayMode = _displayMode; }
                    OnPropertyChanged(nameof(DisplayMode));
                    OnPropertyChanged(nameof(Bytes));
                }
            }
        }
        private void UpdateSetting()
        {
            // Builds a fresh array each time, so Setting.Value never shares storage with the
            // collection.
            if (Setting != null && Bytes != null)
                Setting.Value = Bytes.Select(b => b.Value).ToArray();
        }

    }

    public class ByteItem : BindableBase
    {
        private byte _value;
        public byte Value
        {
            get => _value;
            set { if (SetValue(ref _value, value)) OnPropertyChanged(nameof(DisplayValue)); }
        }

        private ByteDisplayMode _displayMode;
        public ByteDisplayMode DisplayMode
        {
            get => _displayMode;
            set
            {
                if (_displayMode != value)
                {
                    _displayMode = value;
                    OnPropertyChanged(nameof(DisplayMode));
                    OnPropertyChanged(nameof(DisplayValue));
                }
            }
        }

        public string DisplayValue
        {
            // Hex uses X2, so 10 shows as 0A and 255 as FF.
            get => DisplayMode == ByteDisplayMode.Decimal ? Value.ToString() : Value.ToString("X2");
            // Text that fails to parse or lies outside 0–255, such as 300, is dropped and Value
            // keeps its old number. In hex mode, 1F sets 31.
            set
            {
                if (DisplayMode == ByteDisplayMode.Decimal && byte.TryParse(value, out byte v)) Value = v;
                else if (DisplayMode == ByteDisplayMode.Hexadecimal && byte.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out byte v0)) Value = v0;
            }
        }

        public ByteItem() { }
    }
}
