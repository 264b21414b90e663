/*
 * Combines an actor's own busy state with that of one or more component actors. Components are
 * subscribed at construction so an IsBusy change on any of them is re-raised as this actor's
 * IsBusy change, and disposing detaches those subscriptions.
 */
using System;
using System.ComponentModel; // PropertyChanged
using System.Linq;

namespace MyPod.Model.Actors
{
	public abstract class CompositeActorBase : ActorBase, IDisposable
	{
		private readonly ActorBase[] _components;

		/// <summary>
		/// Busy if any component or this actor itself is busy.
		/// </summary>
		public sealed override bool IsBusy => _components.Any(ab => ab.IsBusy) || base.IsBusy;

		protected CompositeActorBase(ActorBase component, params ActorBase[] others)
		{
			if (component is null) throw new ArgumentNullException(nameof(component));
			if (others is null) throw new ArgumentNullException(nameof(others));

			// The required component comes first; OfType drops null entries from the others array.
			_components = others.Prepend(component).OfType<ActorBase>().ToArray();

			foreach (var ab in _components)
			{
				ab.PropertyChanged += Component_PropertyChanged;
			}
		}

		private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				// Only IsBusy is forwarded; other component property changes are ignored.
				case nameof(IsBusy):
					OnPropertyChanged(nameof(IsBusy));
					break;
			}
		}

		#region IDisposable
		private bool disposedValue;

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					foreach (var ab in _components)
					{
						ab.PropertyChanged -= Component_PropertyChanged;
					}
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
