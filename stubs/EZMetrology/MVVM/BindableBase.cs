// Stand-in for the maker's library (EZMetrology): base class with property-change notification, in the overloads the
// program calls. SetValue stores a new value, raises PropertyChanged and returns true only when the value changes.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EZMetrology.MVVM
{
	public abstract class BindableBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		// The sender the changes are raised with: this object, or the owner a BindableMember serves.
		internal object Sender;

		/// <summary>Raises PropertyChanged for the given property (the caller by default).</summary>
		/// <param name="fireBase">Accepted for the callers that pass it; the change is raised either way.</param>
		public void OnPropertyChanged([CallerMemberName] string propertyName = null, bool fireBase = true)
		{
			PropertyChanged?.Invoke(Sender ?? this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>Stores the value; raises the change and returns true only when it differs from the field.</summary>
		protected bool SetValue<T>(ref T field, T value, [CallerMemberName] string notifyPropertyName = null)
		{
			return SetValue(ref field, value, true, notifyPropertyName);
		}

		protected bool SetValue<T>(ref T field, T value, bool fireBase, [CallerMemberName] string notifyPropertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(notifyPropertyName, fireBase);
			return true;
		}

		/// <summary>As SetValue, then calls <paramref name="onChanged"/> with the owner, the previous and the new value.</summary>
		protected bool SetValue<TOwner, T>(ref T field, T value, TOwner owner, Action<TOwner, T, T> onChanged, bool fireBase = true, [CallerMemberName] string notifyPropertyName = null)
		{
			var previous = field;
			if (!SetValue(ref field, value, fireBase, notifyPropertyName)) return false;
			onChanged?.Invoke(owner, previous, value);
			return true;
		}

		protected bool SetValue<TOwner, T>(ref T field, T value, TOwner owner, Action<TOwner, T, T> onChanged, string notifyPropertyName)
		{
			return SetValue(ref field, value, owner, onChanged, true, notifyPropertyName);
		}

		/// <summary>As SetValue, then calls <paramref name="onChanged"/> with the owner and the new value.</summary>
		protected bool SetValue<TOwner, T>(ref T field, T value, TOwner owner, Action<TOwner, T> onChanged, [CallerMemberName] string notifyPropertyName = null, bool fireBase = true)
		{
			if (!SetValue(ref field, value, fireBase, notifyPropertyName)) return false;
			onChanged?.Invoke(owner, value);
			return true;
		}

		/// <summary>As SetValue, then calls <paramref name="onChanged"/> with the owner.</summary>
		protected bool SetValue<TOwner, T>(ref T field, T value, TOwner owner, Action<TOwner> onChanged, [CallerMemberName] string notifyPropertyName = null, bool fireBase = true)
		{
			if (!SetValue(ref field, value, fireBase, notifyPropertyName)) return false;
			onChanged?.Invoke(owner);
			return true;
		}

		/// <summary>As SetValue, then calls <paramref name="onChanged"/> with this object (typed by the caller at run time),
		/// the previous and the new value.</summary>
		protected bool SetValue<T>(ref T field, T value, Action<dynamic, T, T> onChanged, [CallerMemberName] string notifyPropertyName = null)
		{
			var previous = field;
			if (!SetValue(ref field, value, true, notifyPropertyName)) return false;
			onChanged?.Invoke(this, previous, value);
			return true;
		}

		/// <summary>As SetValue, then calls <paramref name="onChanged"/>, a method taking this object, the previous and the
		/// new value, with them.</summary>
		protected bool SetValue<T>(ref T field, T value, Delegate onChanged, [CallerMemberName] string notifyPropertyName = null)
		{
			var previous = field;
			if (!SetValue(ref field, value, true, notifyPropertyName)) return false;
			onChanged?.DynamicInvoke(this, previous, value);
			return true;
		}
	}
}
