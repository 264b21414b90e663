/*
 * Wraps a DeviceSetting in bindable view models whose SimpleValue shows the setting's value as a
 * plainer type. Enums appear as their underlying integer type, other custom types as the first
 * listed simple type their TypeConverter converts both ways, and otherwise as object.
 * CreateTypeCompatibleInstanceFrom picks that type and builds, by reflection, either a scalar view
 * model or, for arrays of rank 1 to 3, an array view model with one dimension view model per rank.
 * Rank 1 and 2 arrays hold element view models directly; rank 3 arrays hold them in slices of
 * their third dimension. All of them follow the setting's Value changes through PropertyChanged.
 */
using System;
using EZMetrology.MVVM;
using MyPod.Model.DeviceSettings;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using EZMetrology.Extensions;
using System.Collections.Generic;

namespace MyPod.ViewModel.DeviceSettings
{
    /// <summary>
    /// Holds the view model contracts, their private generic implementations and the factory that
    /// chooses between them; callers only ever receive the interfaces.
    /// </summary>
    static public class BasicDeviceSettingViewModel
    {
        /// <summary>
        /// Contract shared by scalar, array and element view models: the wrapped setting plus its
        /// value seen as SimpleDataType.
        /// </summary>
        public interface IDeviceSettingViewModel :
            INotifyPropertyChanged
        {
            DeviceSetting Setting { get; }

            /// <summary>
            /// The type that SimpleValue reads and accepts, which differs from the setting's
            /// DataType whenever a conversion is involved.
            /// </summary>
            Type SimpleDataType { get; }

            /// <summary>
            /// Boxed value of type SimpleDataType; writing it converts back to the setting's
            /// DataType before storing.
            /// </summary>
            object SimpleValue { get; set; }

            /// <summary>
            /// True when the setting's type, or its element type for arrays, is an enum, in which
            /// case SimpleValue carries the enum's underlying integer value.
            /// </summary>
            bool IsUnderlyingOfEnum { get; }
        }

        /// <summary>
        /// A two-dimensional view over array elements: a whole rank 1 or 2 array, or one slice of a
        /// rank 3 array.
        /// </summary>
        public interface IDeviceArraySettingTableViewModel :
             INotifyPropertyChanged
        {
            /// <summary>
            /// Dimension whose index supplies each element's ColumnIndex; null when there is no
            /// second dimension to use.
            /// </summary>
            IDeviceArraySettingDimensionViewModel ColumnDimension { get; }

            IDeviceArraySettingDimensionViewModel RowDimension { get; }

            /// <summary>
            /// Null on a rank 3 array view model, whose elements live in the slices of its third
            /// dimension instead.
            /// </summary>
            ObservableCollection<IDeviceArraySettingElementViewModel> ElementCollection { get; }
        }

        /// <summary>
        /// Array setting contract: ElementDataType is the simple type of each element, and
        /// DimensionCollection holds one entry per rank, ordered by dimension index.
        /// </summary>
        public interface IDeviceArraySettingViewModel :
            IDeviceSettingViewModel,
            IDeviceArraySettingTableViewModel
        {
            Type ElementDataType { get; }

            Collection<IDeviceArraySettingDimensionViewModel> DimensionCollection { get; }
        }

        /// <summary>
        /// One array element addressed by a full set of indices; disposing it stops it reacting to
        /// the setting's changes.
        /// </summary>
        public interface IDeviceArraySettingElementViewModel :
            IDeviceSettingViewModel,
            IDisposable
        {
            /// <summary>
            /// One index per array rank, checked against the array bounds when the element is
            /// created.
            /// </summary>
            int[] DimensionIndices { get; }

            /// <summary>
            /// Index along the column dimension, or 0 when that dimension is unset or out of range.
            /// </summary>
            int ColumnIndex { get; }

            int RowIndex { get; }
        }
  
        /// <summary>
        /// One dimension of an array setting; Length reads the current length of that dimension
        /// from the setting's array.
        /// </summary>
        public interface IDeviceArraySettingDimensionViewModel :
            INotifyPropertyChanged
        {
            int Index { get; }

            int Length { get; }

            /// <summary>
            /// Only the third dimension (index 2) creates a slice collection; the others leave it
            /// null.
            /// </summary>
            ObservableCollection<IDeviceArraySettingDimensionSliceViewModel> SliceCollection { get; }
        }

        /// <summary>
        /// The part of a rank 3 array whose third index equals Index, presented as a table over the
        /// other two dimensions.
        /// </summary>
        public interface IDeviceArraySettingDimensionSliceViewModel : IDeviceArraySettingTableViewModel, IDisposable
        {
            int Index { get; }

            IDeviceArraySettingDimensionViewModel SliceDimension { get; }
        }

        /// <summary>
        /// Scalar view model for a non-array setting, or for an array of rank 4 or more when T is
        /// object.
        /// </summary>
        private sealed class TypedDeviceSettingViewModel<T> :
            BindableBase,
            IDeviceSettingViewModel
        {
            public DeviceSetting Setting { get; }

            public Type SimpleDataType
            {
                get 
                {
                    return typeof(T); 
                }
            }

            public bool IsUnderlyingOfEnum
            {
                get 
                {
                    return Setting.DataType.IsEnum;
                }
            }

            public T SimpleValue
            {
                get 
                {
                    // Casts directly when no conversion is needed: T equals the setting type, T is
                    // object, or the setting is an enum, since a boxed enum unboxes to its
                    // underlying integer type. Otherwise the setting type's TypeConverter converts
                    // the value to T.
                    if (SimpleDataType == Setting.DataType || Setting.DataType.IsEnum || SimpleDataType == typeof(object))
                    {
                        return (T)Setting.Value;
                    }
                    else
                        return (T)TypeDescriptor.GetConverter(Setting.DataType).ConvertTo(Setting.Value, SimpleDataType);
                }
                set 
                {
                    // Writes go the other way: a matching type is stored directly, enums are
                    // rebuilt from their integer, and anything else goes through ConvertFrom of
                    // the setting type's converter.
                    if (SimpleDataType == Setting.DataType)
                    {
                        Setting.Value = value;
                    }
                    else if (Setting.DataType.IsEnum)
                    {
                        // Enum.ToObject turns the underlying integer back into the enum type, so
                        // the setting keeps holding a value of its own DataType.
                        Setting.Value = Enum.ToObject(Setting.DataType, value);
                    }
                    else
                        Setting.Value = TypeDescriptor.GetConverter(Setting.DataType).ConvertFrom(value);
                }
            }

            public TypedDeviceSettingViewModel(DeviceSetting setting)
            {
                Setting = setting ?? throw new ArgumentNullException(nameof(setting));

                // A PropertyChanged from the setting for Value, no matter who made the change, is
                // re-reported as a change of SimpleValue.
                Setting.PropertyChanged += Setting_PropertyChanged;
            }

            private void Setting_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Each handler is attached only to its own setting, so any other sender is treated
                // as an error.
                if (sender != Setting)
                    throw new ArgumentException("Unexpected sender.", nameof(sender));

                switch (e.PropertyName)
                {
                    case nameof(Model.DeviceSettings.DeviceSetting.Value):
                        OnPropertyChanged(nameof(SimpleValue));
                        break;
                }
            }
            #region IDeviceSettingViewModel
            /// <summary>
            /// The untyped interface property forwards to the typed one; the cast throws if the
            /// written value is not a T.
            /// </summary>
            object IDeviceSettingViewModel.SimpleValue
            {
                get
                {
                    return SimpleValue;
                }
                set
                {
                    SimpleValue = (T)value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Array view model where TArray is the array type shown to bindings and TElement is its
        /// element type, e.g. int[,] and int for a rank 2 array of an int-backed enum.
        /// </summary>
        private sealed class TypedDeviceArraySettingViewModel<TArray, TElement> :
            BindableBase,
            IDeviceArraySettingViewModel
        {
            /// <summary>
            /// Lengths of each dimension as last seen; HandleArrayDimensionIncrease updates this
            /// array in place to work out which elements are new.
            /// </summary>
            private readonly int[] _dimensionLengths;

            public DeviceSetting Setting { get; }

            /// <summary>
            /// Reads and writes the setting's value as an Array; writing replaces the whole value
            /// held by the setting.
            /// </summary>
            public Array SettingArray
            {
                get { return (Array)Setting.Value; }
                set { Setting.Value = value; }
            }

            public Type SimpleDataType
            {
                get
                {
                    return typeof(TArray);
                }
            }

            public bool IsUnderlyingOfEnum
            {
                get 
                {
                    return Setting.DataType.GetElementType().IsEnum;
                }
            }

            public TArray SimpleValue
            {
                get
                {
                    // A direct cast works when the types match or the elements are enums, because
                    // the runtime lets an enum array be viewed as an array of its underlying type.
                    // Otherwise every element is converted to TElement with ConvertAll.
                    if (SimpleDataType == Setting.DataType || Setting.DataType.GetElementType().IsEnum)
                    {
                        return (TArray)Setting.Value;
                    }
                    else
                    {
                        TypeConverter converter = TypeDescriptor.GetConverter(Setting.DataType.GetElementType());
                        Array simpleArray = SettingArray.ConvertAll(ElementDataType
                            , v => converter.ConvertTo(v, ElementDataType));
                        return (TArray)(object)simpleArray;
                    }
                }
                set
                {
                    // Writes store directly when the types match. Otherwise each element is
                    // rebuilt in the setting's element type, using Enum.ToObject for enums and the
                    // element type's ConvertFrom for other custom types, and the new array
                    // replaces the setting's value.
                    if (SimpleDataType == Setting.DataType)
                    {
                        Setting.Value = value;
                    }
                    else
                    {
                        Array simpleArray = (Array)(object)value;
                        Type elementType = Setting.DataType.GetElementType();
                        Array typedArray;
                        if (elementType.IsEnum)
                        {
                            typedArray = simpleArray.ConvertAll(elementType, v => Enum.ToObject(elementType, v));
                        }
                        else
                        {
                            TypeConverter converter = TypeDescriptor.GetConverter(elementType);
                            typedArray = simpleArray.ConvertAll(elementType, v => converter.ConvertFrom(v));
                        }

                        SettingArray = typedArray;
                    }
                }
            }

            public Type ElementDataType
            {
                get
                {
                    return typeof(TElement);
                }
            }

            /// <summary>
            /// Column is dimension 1 and row is dimension 0, so a rank 1 array has rows only and
            /// ColumnDimension is null.
            /// </summary>
            public IDeviceArraySettingDimensionViewModel ColumnDimension
            {
                get
                {
                    return DimensionCollection.Count > 1 ? DimensionCollection[1] : null;
                }
            }

            public IDeviceArraySettingDimensionViewModel RowDimension
            {
                get
                {
                    return DimensionCollection.Count > 0 ? DimensionCollection[0] : null;
                }
            }

            public Collection<IDeviceArraySettingDimensionViewModel> DimensionCollection { get; }

            public ObservableCollection<IDeviceArraySettingElementViewModel> ElementCollection { get; }

            public TypedDeviceArraySettingViewModel(DeviceSetting setting)
            {
                Setting = setting ?? throw new ArgumentNullException(nameof(setting));

                if (!Setting.DataType.IsArray)
                    throw new ArgumentException("Not an array setting.", nameof(setting));

                // Captured before any element exists, so later Value changes can be compared
                // against these lengths.
                _dimensionLengths = SettingArray.GetLengths();

                // Dimension view models read the array rank through this parent, so they are built
                // only after Setting is assigned.
                var dimensions = Enumerable.Range(0, SettingArray.Rank)
                    .Select(i => new TypedDeviceArraySettingDimensionViewModel(this, i))
                    .Cast<IDeviceArraySettingDimensionViewModel>().ToList();

                DimensionCollection = new Collection<IDeviceArraySettingDimensionViewModel>(dimensions);

                // Ranks 1 and 2 list every element in one collection; rank 3 leaves
                // ElementCollection null and builds slices instead.
                if (DimensionCollection.Count != 3)
                {
                    var elements = new List<IDeviceArraySettingElementViewModel>();
                    SettingArray.ForEach(indices => elements.Add(
                        new TypedDeviceArraySettingElementViewModel(Setting, indices)));
                    ElementCollection = new ObservableCollection<IDeviceArraySettingElementViewModel>(elements);
                }
                else
                {
                    // Slices are built only now because each slice reads this view model's
                    // DimensionCollection to find its row and column dimensions, and that
                    // collection is unset while the dimensions are being constructed. Only
                    // dimension 2 has a SliceCollection, so the call does nothing on the others.
                    foreach (var dimension in DimensionCollection)
                    {
                        var dimensionVM = (TypedDeviceArraySettingDimensionViewModel)dimension;
                        dimensionVM.InitializeSliceCollection();
                    }
                }

                // Subscribed last, after all child view models exist.
                Setting.PropertyChanged += Setting_PropertyChanged;
            }

            /// <summary>
            /// Adds element view models for positions that the new array has beyond the old
            /// lengths, then leaves oldLengths equal to the new lengths. Example: old [2,3], new
            /// [3,4] gives diffs [1,1]. Dimension 0 adds a 1x3 block at row 2, columns 0..2, and
            /// then counts as length 3. Dimension 1 adds a 3x1 block at column 3, rows 0..2. That
            /// makes 6 new positions, 12 minus the 6 old ones, with none added twice.
            /// </summary>
            private static void HandleArrayDimensionIncrease(Array newArray
                 , int[] oldLengths
                 , Action<int[]> addNewElementVM)
            {
                int[] lengthDiffs = new int[newArray.Rank];
                for (int i = 0; i < newArray.Rank; ++i)
                {
                    lengthDiffs[i] = newArray.GetLength(i) - oldLengths[i];
                    // A shrunk dimension is clamped at once, so blocks for growing dimensions
                    // never span indices removed from it; e.g. old [2,3] to new [4,2] gives a
                    // single 2x2 block at rows 2..3, columns 0..1.
                    if (lengthDiffs[i] < 0)
                    {
                        oldLengths[i] = newArray.GetLength(i);
                    }
                }

                for (int i = 0; i < newArray.Rank; ++i)
                {
                    if (lengthDiffs[i] <= 0)
                        continue;

                    // Each growing dimension adds one block. The block spans earlier grown dimensions
                    // at their new length, every other dimension at its old or clamped length, and
                    // this dimension only over the added range.
                    int[] bounds = new int[newArray.Rank];
                    oldLengths.CopyTo(bounds, 0);
                    bounds[i] = lengthDiffs[i];

                    // An object array of the block's shape serves only to enumerate its index
                    // tuples; its contents are never read.
                    Array newElements = Array.CreateInstance(typeof(object), bounds);
                    newElements.ForEach(indices =>
                    {
                        // Shifts the index along the growing dimension past its old length, so
                        // block index 0 maps to the first new position.
                        indices[i] = indices[i] + oldLengths[i];
                        addNewElementVM(indices);
                    });
                    // Later blocks see this dimension at its new length, which is what lets the
                    // blocks cover all new positions without overlap.
                    oldLengths[i] = newArray.GetLength(i);
                }

                newArray.GetLengths().CopyTo(oldLengths, 0);
            }

            private void Setting_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (sender != Setting)
                    throw new ArgumentException("Unexpected sender.", nameof(sender));

                switch (e.PropertyName)
                {
                    case nameof(Model.DeviceSettings.DeviceSetting.Value):

                        // Only rank 1 and 2 view models keep elements here; rank 3 slices update
                        // their own elements in their own handlers.
                        if (ElementCollection != null)
                        {
                            // The collection changes are made in a delegate handed to the
                            // application's Dispatcher, and the array is read when that delegate
                            // runs.
                            App.Current.Dispatcher.InvokeOrBegin(() =>
                            {
                                // Iterates a copy because elements are removed inside the loop;
                                // removed elements are disposed so they stop listening to the
                                // setting.
                                foreach (var elementVM in ElementCollection.ToArray())
                                {
                                    if (!SettingArray.InBounds(elementVM.DimensionIndices))
                                    {
                                        ElementCollection.Remove(elementVM);
                                        elementVM.Dispose();
                                    }
                                }

                                // Adds elements for positions beyond the last seen lengths and
                                // brings _dimensionLengths up to date; new elements use the
                                // default row dimension 0 and column dimension 1.
                                HandleArrayDimensionIncrease(SettingArray, _dimensionLengths, indices =>
                                    ElementCollection.Add(new TypedDeviceArraySettingElementViewModel(Setting, indices)));
                            });
                        }
                        // SimpleValue is reported right away, outside the dispatcher delegate.
                        OnPropertyChanged(nameof(SimpleValue));
                        break;
                }
            }
            #region IDeviceSettingViewModel
            object IDeviceSettingViewModel.SimpleValue
            {
                get
                {
                    return SimpleValue;
                }
                set
                {
                    SimpleValue = (TArray)value;
                }
            }
            #endregion

            /// <summary>
            /// View model for one array element; its value is read from, and written into, the
            /// setting's current array at DimensionIndices.
            /// </summary>
            private sealed class TypedDeviceArraySettingElementViewModel :
                BindableBase,
                IDeviceArraySettingElementViewModel
            {
                /// <summary>
                /// Which position of DimensionIndices supplies ColumnIndex and RowIndex; a value
                /// outside the index range makes that property 0.
                /// </summary>
                private int _columnDimension;
                private int _rowDimension;

                public DeviceSetting Setting { get; }

                public Array SettingArray
                {
                    get { return (Array)Setting.Value; }
                    set { Setting.Value = value; }
                }

                public Type SimpleDataType
                {
                    get 
                    {
                        return typeof(TElement);
                    }
                }

                public bool IsUnderlyingOfEnum
                {
                    get 
                    {
                        return Setting.DataType.GetElementType().IsEnum;
                    }
                }

                public TElement SimpleValue
                {
                    get 
                    {
                        // After the array shrinks, an element whose indices are out of bounds
                        // reads as default(TElement) until it is removed.
                        if (!SettingArray.InBounds(DimensionIndices))
                            return default(TElement);
                        else if (SimpleDataType == Setting.DataType.GetElementType()
                            || Setting.DataType.GetElementType().IsEnum)
                        {
                            // Enum elements are unboxed straight to the underlying integer type,
                            // just as in the scalar view model.
                            return (TElement)SettingArray.GetValue(DimensionIndices);
                        }
                        else
                        {
                            TypeConverter converter = TypeDescriptor.GetConverter(Setting.DataType.GetElementType());
                            return (TElement)converter.ConvertTo(SettingArray.GetValue(DimensionIndices), SimpleDataType);
                        }
                    }
                    set 
                    {
                        // Writes to an element that is out of bounds are ignored.
                        if (!SettingArray.InBounds(DimensionIndices))
                            return;

                        // Changes a copy and assigns the whole array back, so the write goes
                        // through the setting's Value setter rather than changing the held array
                        // in place.
                        Array typedArray = (Array)SettingArray.Clone();

                        Type elementType = Setting.DataType.GetElementType();
                        if (SimpleDataType == elementType)
                        {
                            typedArray.SetValue(value, DimensionIndices);
                        }
                        else if (elementType.IsEnum)
                        {
                            typedArray.SetValue(Enum.ToObject(elementType, value), DimensionIndices);
                        }
                        else
                        {
                            TypeConverter converter = TypeDescriptor.GetConverter(elementType);
                            typedArray.SetValue(converter.ConvertFrom(value), DimensionIndices);
                        }

                        SettingArray = typedArray;
                    }
                }

                public int[] DimensionIndices { get; }

                public int ColumnIndex
                {
                    get
                    {
                        // For rank 1 arrays the default column dimension 1 is out of range, so
                        // ColumnIndex is 0; e.g. indices [4] give row 4, column 0.
                        return (_columnDimension >= 0 && _columnDimension < DimensionIndices.Length) ? DimensionIndices[_columnDimension] : 0;
                    }
                }

                public int RowIndex
                {
                    get
                    {
                        return (_rowDimension >= 0 && _rowDimension < DimensionIndices.Length) ? DimensionIndices[_rowDimension] : 0;
                    }
                }

                /// <summary>
                /// Row and column dimensions default to 0 and 1; slices pass the two dimensions
                /// other than the sliced one.
                /// </summary>
                public TypedDeviceArraySettingElementViewModel(DeviceSetting setting, int[] indices
                    , int rowDimension = 0, int columnDimension = 1)
                {
                    Setting = setting ?? throw new ArgumentNullException(nameof(setting));
                    DimensionIndices = indices ?? throw new ArgumentNullException(nameof(indices));

                    _columnDimension = columnDimension;
                    _rowDimension = rowDimension;

                    if (!Setting.DataType.IsArray)
                        throw new ArgumentException("Not an array setting.", nameof(setting));
                    if (DimensionIndices.Length != SettingArray.Rank)
                        throw new ArgumentException($"Length does not match rank: {SettingArray.Rank}.", nameof(indices));

                    // Each index must lie between its dimension's lower and upper bound; e.g. for
                    // a length 3 dimension starting at 0, the valid indices are 0 to 2.
                    for(int i = 0; i < DimensionIndices.Length; ++i)
                    {
                        if (DimensionIndices[i] < SettingArray.GetLowerBound(i) ||
                               DimensionIndices[i] > SettingArray.GetUpperBound(i))
                            throw new IndexOutOfRangeException($"Index {DimensionIndices[i]} for dimension {i} of length {SettingArray.GetLength(i)} is outside bounds.");
                    }

                    // Removed again only by Dispose; an element that is never disposed keeps
                    // receiving the setting's changes.
                    Setting.PropertyChanged += Setting_PropertyChanged_Element;
                }

                private void Setting_PropertyChanged_Element(object sender, PropertyChangedEventArgs e)
                {
                    if (sender != Setting)
                        throw new ArgumentException("Unexpected sender.", nameof(sender));

                    switch (e.PropertyName)
                    {
                        case nameof(Model.DeviceSettings.DeviceSetting.Value):
                            OnPropertyChanged(nameof(SimpleValue));
                            break;
                    }
                }
                #region IDeviceSettingViewModel
                object IDeviceSettingViewModel.SimpleValue
                {
                    get
                    {
                        return SimpleValue;
                    }
                    set
                    {
                        SimpleValue = (TElement)value;
                    }
                }
                #endregion
                #region IDisposable
                /// <summary>
                /// Set on the first Dispose so that a second call does nothing.
                /// </summary>
                private bool _disposedValue;

                private void Dispose(bool disposing)
                {
                    if (!_disposedValue)
                    {
                        if (disposing)
                        {
                            Setting.PropertyChanged -= Setting_PropertyChanged_Element;
                        }

                        _disposedValue = true;
                    }
                }

                public void Dispose()
                {
                    Dispose(disposing: true);
                    GC.SuppressFinalize(this);
                }
                #endregion
            }

            /// <summary>
            /// View model for one dimension; it reads through the parent's setting, so it always
            /// sees the current array.
            /// </summary>
            private sealed class TypedDeviceArraySettingDimensionViewModel
                : BindableBase, IDeviceArraySettingDimensionViewModel
            {
                private TypedDeviceArraySettingViewModel<TArray,TElement> Parent { get; }

                public DeviceSetting Setting
                {
                    get { return Parent.Setting; }
                }

                private Array SettingArray
                {
                    get { return (Array)Setting.Value; }
                    set { Setting.Value = value; }
                }

                public int Index { get; }

                public int Length
                {
                    get 
                    {
                        return SettingArray.GetLength(Index);
                    }
                    set 
                    {
                        // An unchanged length does nothing; any other length replaces the
                        // setting's array with the one Resize returns, which then runs the usual
                        // Value change handlers.
                        if (value == Length)
                            return;
                            
                        SettingArray = SettingArray.Resize(Index, value);
                    }
                }

                public ObservableCollection<IDeviceArraySettingDimensionSliceViewModel> SliceCollection { get; }

                public TypedDeviceArraySettingDimensionViewModel(TypedDeviceArraySettingViewModel<TArray, TElement> parent, int index)
                {
                    Parent = parent ?? throw new ArgumentNullException(nameof(parent));
                    // The parent must be set first, because the bound comes from the rank of the
                    // parent's current array.
                    if (index < 0 || index >= SettingArray.Rank)
                        throw new IndexOutOfRangeException($"Beyond bounds of Array rank: {index} / {SettingArray.Rank}");

                    Index = index;

                    // Only the third dimension slices the array, so only it gets a collection; it
                    // stays empty until InitializeSliceCollection runs.
                    if (Index == 2)
                    {
                        SliceCollection = new ObservableCollection<IDeviceArraySettingDimensionSliceViewModel>();
                    }

                    Setting.PropertyChanged += Setting_PropertyChanged_Dimension;
                }

                public void InitializeSliceCollection()
                {
                    if (SliceCollection != null)
                    {
                        // One slice per index of this dimension, from 0 to Length - 1.
                        var slices = Enumerable.Range(0, Length)
                            .Select(i => new TypedDeviceArraySettingDimensionSliceViewModel(this, i));
                        foreach (var slice in slices)
                        {
                            SliceCollection.Add(slice);
                        }
                    }
                }

                private void Setting_PropertyChanged_Dimension(object sender, PropertyChangedEventArgs e)
                {
                    if (sender != Setting)
                        throw new ArgumentException("Unexpected sender.", nameof(sender));

                    switch (e.PropertyName)
                    {
                        case nameof(Model.DeviceSettings.DeviceSetting.Value):
                            // Brings the slice count in line with the new length: trailing slices
                            // beyond Length are removed and disposed from the end, then missing
                            // ones are appended. E.g. shrinking from 4 to 2 removes slices 3 and
                            // 2, and growing from 2 to 5 adds slices 2, 3 and 4.
                            if (SliceCollection != null)
                            {
                                //Adjust size of slice collection
                                for (int i = SliceCollection.Count - 1; i >= Length; --i)
                                {
                                    var slice = SliceCollection[i];
                                    SliceCollection.RemoveAt(i);
                                    slice.Dispose();
                                }
                                for (int i = SliceCollection.Count; i < Length; ++i)
                                {
                                    SliceCollection.Add(new TypedDeviceArraySettingDimensionSliceViewModel(this, i));
                                }
                            }
                            // Length is reported after the slices are adjusted, on every Value
                            // change, whether or not this dimension's length changed.
                            OnPropertyChanged(nameof(Length));
                            break;
                    }
                }

                /// <summary>
                /// Slice of a rank 3 array at one index of the third dimension, with its own
                /// element collection kept in step with the array.
                /// </summary>
                private sealed class TypedDeviceArraySettingDimensionSliceViewModel :
                    BindableBase,
                    IDeviceArraySettingDimensionSliceViewModel
                {
                    /// <summary>
                    /// Lengths last seen by this slice, tracked apart from the parent's and updated
                    /// in place by HandleArrayDimensionIncrease.
                    /// </summary>
                    private readonly int[] _dimensionLengths;

                    private TypedDeviceArraySettingDimensionViewModel Parent { get; }

                    private DeviceSetting Setting
                    {
                        get { return Parent.Parent.Setting; }
                    }

                    private Array SettingArray
                    {
                        get { return (Array)Setting.Value; }
                        set { Setting.Value = value; }
                    }

                    public IDeviceArraySettingDimensionViewModel SliceDimension
                    {
                        get
                        {
                            return Parent;
                        }
                    }

                    public IDeviceArraySettingDimensionViewModel ColumnDimension { get; }

                    public IDeviceArraySettingDimensionViewModel RowDimension { get; }

                    public ObservableCollection<IDeviceArraySettingElementViewModel> ElementCollection { get; }

                    public int Index { get; }

                    public TypedDeviceArraySettingDimensionSliceViewModel(TypedDeviceArraySettingDimensionViewModel parent, int index)
                    {
                        Parent = parent ?? throw new ArgumentNullException(nameof(parent));
                        if(index < 0 && index >= SliceDimension.Length)
                            throw new IndexOutOfRangeException($"Beyond bounds of Array dimension: {index} / {SliceDimension.Length}");

                        Index = index;
                        _dimensionLengths = SettingArray.GetLengths();

                        // The two dimensions other than the sliced one become row and column in
                        // dimension order; e.g. when slicing dimension 2, they are dimensions 0
                        // and 1.
                        var otherDimensions = Parent.Parent.DimensionCollection.Where(d => d != Parent).ToList();
                        if (otherDimensions.Count >= 1)
                            RowDimension = otherDimensions[0];
                        if (otherDimensions.Count >= 2)
                            ColumnDimension = otherDimensions[1];

                        List<IDeviceArraySettingElementViewModel> elements = new List<IDeviceArraySettingElementViewModel>();
                        // Walks every index of the whole array and keeps those whose sliced index
                        // equals this slice's Index, so each slice holds one plane of elements.
                        SettingArray.ForEachRowMajor(indices =>
                        {
                            if (indices[SliceDimension.Index] != Index)
                                return;
                            elements.Add(new TypedDeviceArraySettingElementViewModel(Parent.Parent.Setting, indices, RowDimension.Index, ColumnDimension.Index));
                        });

                        ElementCollection = new ObservableCollection<IDeviceArraySettingElementViewModel>(elements);

                        Setting.PropertyChanged += Setting_PropertyChanged;
                    }

                    private void Setting_PropertyChanged(object sender, PropertyChangedEventArgs e)
                    {
                        if (sender != Setting)
                            throw new ArgumentException("Unexpected sender.", nameof(sender));

                        switch (e.PropertyName)
                        {
                            case nameof(Model.DeviceSettings.DeviceSetting.Value):

                                // Like the parent array handler, this removes out-of-bounds
                                // elements and then adds new ones, keeping only new positions on
                                // this slice's plane; here it runs directly in the handler, not
                                // through the dispatcher.
                                foreach (var elementVM in ElementCollection.ToArray())
                                {
                                    if (!SettingArray.InBounds(elementVM.DimensionIndices))
                                    {
                                        ElementCollection.Remove(elementVM);
                                        elementVM.Dispose();
                                    }
                                }

                                HandleArrayDimensionIncrease(SettingArray, _dimensionLengths, indices =>
                                {
                                    // Row and column dimension indices fall back to -1 when unset,
                                    // which makes the element's RowIndex or ColumnIndex 0.
                                    if (indices[SliceDimension.Index] == Index)
                                        ElementCollection.Add(
                                            new TypedDeviceArraySettingElementViewModel(Setting, indices
                                                , RowDimension?.Index ?? -1, ColumnDimension?.Index ?? -1));
                                });
                                break;
                        }
                    }
                    #region IDisposable
                    private bool _disposedValue;

                    /// <summary>
                    /// Disposing a slice also disposes its elements, so none of them keeps
                    /// listening to the setting.
                    /// </summary>
                    private void Dispose(bool disposing)
                    {
                        if (!_disposedValue)
                        {
                            if (disposing)
                            {
                                Setting.PropertyChanged -= Setting_PropertyChanged;

                                foreach (var element in ElementCollection)
                                {
                                    element.Dispose();
                                }
                            }

                            _disposedValue = true;
                        }
                    }

                    public void Dispose()
                    {
                        Dispose(disposing: true);
                        GC.SuppressFinalize(this);
                    }
                    #endregion
                }
            }
        }
    
        /// <summary>
        /// Builds the view model for a setting by choosing a simple data type and constructing the
        /// matching generic class through reflection. Example: a rank 2 array of an int-backed enum
        /// gives TypedDeviceArraySettingViewModel&lt;int[,], int&gt;, and a plain int setting gives
        /// TypedDeviceSettingViewModel&lt;int&gt;.
        /// </summary>
        public static IDeviceSettingViewModel CreateTypeCompatibleInstanceFrom(DeviceSetting setting)
        {
            var simpleDataType = setting.DataType; //Enums and custom types will end up getting converted to a more primitive type
            if (simpleDataType.IsArray)
            {
                // For arrays, the simple type is chosen from the element type; the array shape is
                // added back further down.
                simpleDataType = setting.DataType.GetElementType();
            }
            if (simpleDataType.IsEnum)
            {
                // Enums expose their underlying integer type, e.g. byte for an enum declared with
                // a byte base.
                simpleDataType = simpleDataType.GetEnumUnderlyingType();
            }
            else if (Type.GetTypeCode(simpleDataType) == TypeCode.Object)
            {
                // For other custom types, the first type in the list below that the type's
                // converter can convert both from and to is used, so a type earlier in the list
                // wins when several work.
                var customConverter = TypeDescriptor.GetConverter(simpleDataType);
                var typesToCompare = new Type[] {
                    typeof(bool),
                    typeof(char),
                    typeof(DateTime),
                    typeof(decimal),
                    typeof(double),
                    typeof(float),
                    typeof(UInt64),
                    typeof(Int64),
                    typeof(UInt32),
                    typeof(Int32),
                    typeof(UInt16),
                    typeof(Int16),
                    typeof(byte),
                    typeof(sbyte),
                    typeof(string),
                    };
                foreach (var typeToCompare in typesToCompare)
                {
                    if (customConverter.CanConvertFrom(typeToCompare) && customConverter.CanConvertTo(typeToCompare))
                    {
                        simpleDataType = typeToCompare;
                        break;
                    }
                }
                // No listed type fits the setting's own type, so its value is exposed as object.
                if (simpleDataType == setting.DataType)
                    simpleDataType = typeof(object);
            }

            if (setting.DataType.IsArray)
            {
                // Ranks 1 to 3 get an array view model; higher ranks fall through to a scalar view
                // model over object.
                if (setting.DataType.GetArrayRank() < 4)
                {
                    // A rank 1 array needs MakeArrayType() to get the ordinary zero-based vector
                    // type, because MakeArrayType(1) gives a distinct multidimensional array type
                    // of rank 1.
                    Type vmArrayType = setting.DataType.GetArrayRank() == 1
                        ? simpleDataType.MakeArrayType() : simpleDataType.MakeArrayType(setting.DataType.GetArrayRank());
                    // The array view model declares one public constructor, taking the setting, so
                    // First() picks that one.
                    var constructor = typeof(TypedDeviceArraySettingViewModel<,>)
                        .MakeGenericType(vmArrayType, simpleDataType)
                        .GetConstructors().First();
                    return (IDeviceArraySettingViewModel)constructor.Invoke(new object[] { setting });
                }
                else
                    simpleDataType = typeof(object);
            }
            
            {
                // Non-array settings, and arrays of rank 4 or more, get the scalar view model over
                // the chosen type.
                var constructor = typeof(TypedDeviceSettingViewModel<>)
                    .MakeGenericType(simpleDataType)
                    .GetConstructors().First();
                return (IDeviceSettingViewModel)constructor.Invoke(new object[] { setting });
            }
        }
    }
}
