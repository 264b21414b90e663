/*
 * Shows a live image feed from the device: subscribing starts imaging, each received image becomes
 * CurrentImageSource, and imaging stops when the stream ends, fails or is disposed.
 */
using GalaSoft.MvvmLight.Command;
using MyPod.Extensions;
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Media;

namespace MyPod.ViewModel.Dialogs
{
	public class ImagingDialogViewModel : MyPodAppViewModelBase, IDisposable
	{
		private IDisposable disposable;

		private ImageSource _currentImageSource = null;
		public ImageSource CurrentImageSource
		{
			get => _currentImageSource;
			private set => SetValue(ref _currentImageSource, value);
		}
		
		public ImagingDialogViewModel(MyPodApp model) : base(model)
		{
			disposable =
				Observable
				.Defer(
					async () =>
					{
						await Images.StartImaging();
						return await Images.Observe();

					})
				.Do(image => CurrentImageSource = image)
				.Finally(() => Images.StopImaging())
				.Subscribe(_ => { }, ex => Console.WriteLine("Imaging failed: " + ex.Message));
		}

		public void Dispose()
		{
			// Exchange hands the subscription to a single caller, so repeated Dispose calls
			// dispose it once.
			Interlocked.Exchange(ref disposable, null)?.Dispose();
		}
	}
}
