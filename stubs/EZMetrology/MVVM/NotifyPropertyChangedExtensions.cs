// Stand-in for the maker's library (EZMetrology): property changes of an object as an observable sequence.
using System.ComponentModel;
using System.Reactive.Linq;

namespace EZMetrology.MVVM
{
	public static class NotifyPropertyChangedExtensions
	{
		/// <summary>The changes <paramref name="source"/> raises for <paramref name="propertyName"/> (and those raised for all
		/// properties at once), from subscription on.</summary>
		public static IObservable<PropertyChangedEventArgs> WhenPropertyChanged(this INotifyPropertyChanged source, string propertyName)
		{
			if (source == null) throw new ArgumentNullException(nameof(source));
			return Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(h => source.PropertyChanged += h, h => source.PropertyChanged -= h)
				.Select(e => e.EventArgs)
				.Where(e => string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == propertyName);
		}
	}
}
