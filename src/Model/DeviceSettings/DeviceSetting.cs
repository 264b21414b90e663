/*
 * Wraps one device setting value behind a swappable value router and raises change notifications
 * for it. A setting starts with an original router: one passed in, or a private DefaultValueRouter
 * built from a getter and setter. A different router can be swapped in later, and assigning null
 * or calling ResetValueRouter returns to the original. Value reads and writes always go through
 * the current router. The setting listens to that router's PropertyChanged and forwards Value
 * changes as its own. ConvertValue is the shared helper that coerces a written value to the
 * setting's DataType.
 */
using System;
using System.ComponentModel;
using EZMetrology.MVVM;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings
{
	public abstract class DeviceSetting : BindableBase, IDisposable
	{
		#region Properties
		/// <summary>
		/// Kept for the whole life of the setting so a replaced router can fall back to it; it is
		/// the only router Dispose disposes.
		/// </summary>
		private readonly IValueRouter _originalValueRouter;
		private IValueRouter _valueRouter;

		public IDeviceSettingInfo Info { get; }
		public string Name => Info.Name;
		public Type DataType => Info.DataType;

		/// <summary>
		/// After Dispose clears the router, the getter yields null and the setter throws on the
		/// null router.
		/// </summary>
		public object Value { get => ValueRouter?.Value; set => ValueRouter.Value = value; }
		public IValueRouter ValueRouter
		{
			get => _valueRouter;
			set
			{
				if (_valueRouter == value) return;
				// Unsubscribes from the outgoing router first, so an event from it can no longer
				// reach ValueRouter_PropertyChanged and trip its sender check.
				_valueRouter.PropertyChanged -= ValueRouter_PropertyChanged;
				_valueRouter = value ?? _originalValueRouter;
				_valueRouter.PropertyChanged += ValueRouter_PropertyChanged;
				OnPropertyChanged(nameof(ValueRouter));
				// A new router may hold a different value, so Value listeners are told even though
				// nothing was written.
				OnValueChanged();
			}
		}

		public bool IsOriginalRouter => ValueRouter == _originalValueRouter;
		#endregion

		#region Constructors

		public DeviceSetting(IDeviceSettingInfo settingInfo, IValueRouter valueRouter)
		{
			Info = settingInfo;
			_originalValueRouter = _valueRouter = valueRouter ?? throw new ArgumentNullException(nameof(valueRouter));
			_valueRouter.PropertyChanged += ValueRouter_PropertyChanged;
		}

		/// <summary>
		/// The getter and setter are captured in a DefaultValueRouter that also holds this setting,
		/// so writes can call back into OnValueChanged directly.
		/// </summary>
		protected DeviceSetting(IDeviceSettingInfo settingInfo, Func<object> getter, Action<object> setter,
				bool shouldConvertValue, bool shouldNotifyPropertyChanged)
		{
			Info = settingInfo;
			_originalValueRouter = new DefaultValueRouter(this, getter ?? throw new ArgumentNullException(nameof(getter)), setter ?? throw new ArgumentNullException(nameof(setter)), shouldConvertValue, shouldNotifyPropertyChanged);
			_valueRouter = _originalValueRouter;
			_valueRouter.PropertyChanged += ValueRouter_PropertyChanged;
		}

		/// <summary>
		/// Public shortcut that always converts mismatched values and always notifies on change.
		/// </summary>
		public DeviceSetting(IDeviceSettingInfo settingInfo, Func<object> getter, Action<object> setter)
			: this(settingInfo, getter, setter, true, true)
		{ }

		public void ResetValueRouter() => ValueRouter = null;

		public override string ToString() => $"\"{Name}\": ({DataType}) {Value}";
		#endregion

		#region Private Methods
		private void ValueRouter_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only the current router is subscribed, so events from any other sender are rejected.
			if (sender != ValueRouter) throw new ArgumentException("Unexpected sender.", nameof(sender));
			switch (e.PropertyName)
			{
			case nameof(IValueRouter.Value):
				OnValueChanged();
				break;
			}
		}
		#endregion

		#region Protected Methods
		protected virtual void OnValueChanged()
		{
			OnPropertyChanged(nameof(Value));
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// Tries the target type's TypeDescriptor converter first and falls back to
		/// Convert.ChangeType. For example, int with "42" gives 42 through Int32Converter, while
		/// int with "abc" ends as InvalidCastException.
		/// </summary>
		public static object ConvertValue(Type conversionType, object value)
		{
			if (conversionType == null) throw new ArgumentNullException(nameof(conversionType));
			var sourceType = value?.GetType();

			try
			{
				var conv = TypeDescriptor.GetConverter(conversionType);
				if (conv.CanConvertFrom(sourceType))
				{
					value = conv.ConvertFrom(value);
				}
				else
				{
					value = Convert.ChangeType(value, conversionType);
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException
				|| ex.InnerException is FormatException || ex.InnerException is OverflowException)
			{
				throw new InvalidCastException($"Cannot convert {value} to {conversionType}.", ex);
			}

			return value;
		}
		#endregion

		#region IDisposable Support
		private bool disposedValue;

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					// manually dispose managed resources here
					_valueRouter.PropertyChanged -= ValueRouter_PropertyChanged;
					// Also detaches from the original in case it is not the current router.
					_originalValueRouter.PropertyChanged -= ValueRouter_PropertyChanged;
					_originalValueRouter?.Dispose();
				}
				_valueRouter = null;
				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region DefaultValueRouter Class
		/// <summary>
		/// Used as the router for getter/setter settings. Its PropertyChanged accessors discard
		/// handlers, so it reports changes by calling OnValueChanged on the owning setting instead.
		/// </summary>
		private readonly struct DefaultValueRouter : IValueRouter
		{
			private readonly DeviceSetting _deviceSetting;
			private readonly Func<object> _getter;
			private readonly Action<object> _setter;
			private readonly bool _shouldConvertValue;
			private readonly bool _shouldNotifyPropertyChanged;

			public DefaultValueRouter(DeviceSetting deviceSetting, Func<object> getter, Action<object> setter,
				bool shouldConvertValue, bool shouldNotifyPropertyChanged)
			{
				_deviceSetting = deviceSetting;
				_getter = getter;
				_setter = setter;
				_shouldConvertValue = shouldConvertValue;
				_shouldNotifyPropertyChanged = shouldNotifyPropertyChanged;
			}

			/// <inheritdoc />
			public object Value
			{
				get => _getter.Invoke();
				set
				{
					// A value whose runtime type is not exactly DataType, including null, is
					// converted or rejected. A subtype counts as a mismatch too.
					if (value?.GetType() != _deviceSetting.DataType)
					{
						if (_shouldConvertValue)
						{
							value = ConvertValue(_deviceSetting.DataType, value);
						}
						else throw new ArgumentException($"Must be set to value of type: {_deviceSetting.DataType}.", nameof(value));
					}

					// Compares with the getter's current value and skips both the setter and the
					// notification when they are equal.
					if (!object.Equals(Value, value))
					{
						_setter.Invoke(value);
						if (_shouldNotifyPropertyChanged)
						{
							_deviceSetting.OnValueChanged();
						}
					}
				}
			}
			#region INotifyPropertyChanged Implementation
			event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { } remove { } }
			#endregion

			#region IDisposable Implementation
			void IDisposable.Dispose() { } // Do nothing
			#endregion
		}
		#endregion

		#region IValueRouter Interface
		public interface IValueRouter : IDisposable, INotifyPropertyChanged
		{
			object Value { get; set; }
		}
		#endregion
	}
}
