// Stand-in for the maker's library (EZMetrology): base class with property-change notification, in the overloads the
// program calls. SetValue stores a new value, raises PropertyChanged and returns true only when the value changes.
// A change raised off the UI thread of a running WPF application (here and in the library's other notifying classes) is
// delivered on that thread, queued (BeginInvoke, so no thread waits for another): the program's actors change their
// properties on pool threads, and the view models answer by raising their commands' CanExecuteChanged, which WPF
// accepts only on the UI thread. Without an application (tests) a change is raised on the caller's thread; a change
// nobody listens to is not raised at all.
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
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
			Deliver(Sender ?? this, () => PropertyChanged, propertyName);
		}

		/// <summary>Raises the change of <paramref name="propertyName"/> to the handlers <paramref name="handlers"/> gives
		/// when it runs, queued on the UI thread when called off it; nothing when there is no handler now. The library's
		/// other classes that notify changes (the device, its profiles, latch detect, Connect) raise them through it too.</summary>
		internal static void Deliver(object sender, Func<PropertyChangedEventHandler> handlers, string propertyName)
		{
			if (handlers() == null) return;
			void raise() => handlers()?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
			if (!_withoutWpf)
			{
				try
				{
					if (QueuedOnUiThread(raise)) return;
				}
				catch (FileNotFoundException)
				{
					_withoutWpf = true;
				}
			}
			raise();
		}

		// Set once the WPF assemblies turn out not to be there (the tests on Linux).
		static bool _withoutWpf;

		/// <summary>Queues <paramref name="raise"/> on the UI thread when called off it; false where there is no application
		/// or the caller is on its thread. Kept apart so that only calling it loads WPF.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static bool QueuedOnUiThread(Action raise)
		{
			var dispatcher = System.Windows.Application.Current?.Dispatcher;
			if (dispatcher == null || dispatcher.CheckAccess()) return false;
			dispatcher.BeginInvoke(raise);
			return true;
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
			try
			{
				onChanged?.DynamicInvoke(this, previous, value);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
	}
}
