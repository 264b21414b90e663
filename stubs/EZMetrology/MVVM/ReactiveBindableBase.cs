// Stand-in for the maker's library (EZMetrology): a BindableBase whose properties can hold objects that notify changes
// themselves. SetObservableValue stores the new object, raises the owner's change, moves the owner's listener from the
// previous object to the new one and runs the given callbacks at once; afterwards each callback runs again whenever the
// object raises a change of the property it names (no name or an empty one: any property). Each call site keeps its own
// listener, so a subclass observing the same object under the same property as its base adds to the base's watch.
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace EZMetrology.MVVM
{
	public abstract class ReactiveBindableBase : BindableBase
	{
		// Listeners that owners have put on the objects they observe, by (owner, owner's property, the call site's first callback).
		static readonly ConditionalWeakTable<object, Dictionary<(object Owner, string Property, MethodInfo Site), PropertyChangedEventHandler>> _listeners = new();

		/// <summary>Moves the owner's listener named <paramref name="ownProperty"/> from <paramref name="previous"/> to
		/// <paramref name="current"/> and runs the callbacks once.</summary>
		internal static void Observe(object previous, object owner, object current, string ownProperty, IEnumerable<(string Property, Action Callback, MethodInfo Site)> handlers)
		{
			var list = handlers.Where(h => h.Callback != null).ToArray();
			var key = (owner, ownProperty ?? string.Empty, list.FirstOrDefault().Site);
			if (previous is INotifyPropertyChanged oldSource && _listeners.TryGetValue(previous, out var oldMap))
			{
				lock (oldMap)
				{
					if (oldMap.Remove(key, out var oldHandler)) oldSource.PropertyChanged -= oldHandler;
				}
			}
			if (current is INotifyPropertyChanged newSource)
			{
				PropertyChangedEventHandler handler = (sender, e) =>
				{
					foreach (var (property, callback, _) in list)
					{
						if (string.IsNullOrEmpty(property) || string.IsNullOrEmpty(e.PropertyName) || property == e.PropertyName)
							callback();
					}
				};
				var map = _listeners.GetOrCreateValue(current);
				lock (map)
				{
					if (map.Remove(key, out var replaced)) newSource.PropertyChanged -= replaced;
					map[key] = handler;
				}
				newSource.PropertyChanged += handler;
			}
			foreach (var (_, callback, _) in list) callback();
		}

		static bool Store<T>(ref T field, T value, BindableBase owner, string notifyPropertyName, out T previous)
		{
			previous = field;
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			owner.OnPropertyChanged(notifyPropertyName);
			return true;
		}

		static IEnumerable<(string, Action, MethodInfo)> Bind<TOwner>(TOwner owner, IEnumerable<(string Property, Action<TOwner> Callback)> handlers) =>
			handlers.Where(h => h.Callback != null).Select(h => (h.Property, (Action)(() => h.Callback(owner)), h.Callback.Method));

		// ---- forms with an owner (static: also called as ReactiveBindableBase.SetObservableValue) ----

		public static bool SetObservableValue<TOwner, T>(ref T field, T value, TOwner owner, string observedProperty, Action<TOwner> onChanged, [CallerMemberName] string notifyPropertyName = null)
			where TOwner : BindableBase
		{
			if (!Store(ref field, value, owner, notifyPropertyName, out var previous)) return false;
			Observe(previous, owner, value, notifyPropertyName, Bind(owner, new[] { (observedProperty, onChanged) }));
			return true;
		}

		public static bool SetObservableValue<TOwner, T>(ref T field, T value, TOwner owner, Action<TOwner> onChanged, [CallerMemberName] string notifyPropertyName = null)
			where TOwner : BindableBase
		{
			return SetObservableValue(ref field, value, owner, null, onChanged, notifyPropertyName);
		}

		public static bool SetObservableValue<TOwner, T>(ref T field, T value, TOwner owner, string notifyPropertyName, params (string Property, Action<TOwner> Callback)[] handlers)
			where TOwner : BindableBase
		{
			if (!Store(ref field, value, owner, notifyPropertyName, out var previous)) return false;
			Observe(previous, owner, value, notifyPropertyName, Bind(owner, handlers));
			return true;
		}

		// ---- forms without an owner: the callbacks get this object, typed by the caller at run time ----

		protected bool SetObservableValue<T>(ref T field, T value, Action<dynamic> onChanged, string observedProperty = null, [CallerMemberName] string notifyPropertyName = null)
		{
			return SetObservableValue<ReactiveBindableBase, T>(ref field, value, this, observedProperty, onChanged == null ? null : o => onChanged(o), notifyPropertyName);
		}

		protected bool SetObservableValue<T>(ref T field, T value, string observedProperty, Action<dynamic> onChanged, [CallerMemberName] string notifyPropertyName = null)
		{
			return SetObservableValue(ref field, value, onChanged, observedProperty, notifyPropertyName);
		}

		protected bool SetObservableValue<T>(ref T field, T value, Action<dynamic> onChanged,
			(string Property, Action<dynamic> Callback) handler1, (string Property, Action<dynamic> Callback) handler2 = default,
			(string Property, Action<dynamic> Callback) handler3 = default, (string Property, Action<dynamic> Callback) handler4 = default,
			[CallerMemberName] string notifyPropertyName = null)
		{
			if (!Store(ref field, value, this, notifyPropertyName, out var previous)) return false;
			Observe(previous, this, value, notifyPropertyName,
				Bind<dynamic>(this, new[] { ((string)null, onChanged), handler1, handler2, handler3, handler4 }));
			return true;
		}

		protected bool SetObservableValue<T>(ref T field, T value,
			(string Property, Action<dynamic> Callback) handler1, (string Property, Action<dynamic> Callback) handler2 = default,
			(string Property, Action<dynamic> Callback) handler3 = default, (string Property, Action<dynamic> Callback) handler4 = default,
			(string Property, Action<dynamic> Callback) handler5 = default, (string Property, Action<dynamic> Callback) handler6 = default,
			[CallerMemberName] string notifyPropertyName = null)
		{
			if (!Store(ref field, value, this, notifyPropertyName, out var previous)) return false;
			Observe(previous, this, value, notifyPropertyName,
				Bind<dynamic>(this, new[] { handler1, handler2, handler3, handler4, handler5, handler6 }));
			return true;
		}

		// ---- moving an observation when an owner's property has changed by other means ----

		public static void OnObservablePropertyChanged<TOwner, T>(T previous, TOwner owner, T current, string ownProperty, string observedProperty, Action<TOwner> onChanged)
		{
			Observe(previous, owner, current, ownProperty, Bind(owner, new[] { (observedProperty, onChanged) }));
		}

		public static void OnObservablePropertyChanged<TOwner, T>(T previous, TOwner owner, T current, string ownProperty, params (string Property, Action<TOwner> Callback)[] handlers)
		{
			Observe(previous, owner, current, ownProperty, Bind(owner, handlers));
		}
	}

	/// <summary>The owner forms of SetObservableValue when they are called on an instance (this.SetObservableValue).</summary>
	public static class ReactiveBindableBaseExtensions
	{
		public static bool SetObservableValue<TOwner, T>(this ReactiveBindableBase self, ref T field, T value, TOwner owner, string observedProperty, Action<TOwner> onChanged, [CallerMemberName] string notifyPropertyName = null)
			where TOwner : BindableBase
		{
			return ReactiveBindableBase.SetObservableValue(ref field, value, owner, observedProperty, onChanged, notifyPropertyName);
		}
	}
}
