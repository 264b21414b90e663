// Stand-in for the maker's library (EZMetrology): property-change notification for a class that cannot derive from
// BindableBase; the changes are raised with the owner as sender.
using System.Runtime.CompilerServices;

namespace EZMetrology.MVVM
{
	public sealed class BindableMember : BindableBase
	{
		public BindableMember(object owner)
		{
			Sender = owner ?? throw new ArgumentNullException(nameof(owner));
		}

		public void FirePropertyChanged([CallerMemberName] string propertyName = null)
		{
			OnPropertyChanged(propertyName);
		}

		/// <summary>Stores the value; raises the change and returns true only when it differs from the field.</summary>
		public new bool SetValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			return base.SetValue(ref field, value, propertyName);
		}
	}
}
