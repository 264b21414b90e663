// Stand-in for the maker's library (EZMetrology): its picture carousel. It shows one of its PictureContents at a time,
// moving to the next one every few seconds or on a click.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace EZMetrology.UI.Controls
{
	public class EZMCarousel : ContentControl
	{
		readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(8) };
		int _index;

		public ObservableCollection<EZMCarouselImage> PictureContents { get; } = new ObservableCollection<EZMCarouselImage>();

		public EZMCarousel()
		{
			PictureContents.CollectionChanged += (sender, e) => ShowPicture(_index);
			_timer.Tick += (sender, e) => ShowPicture(_index + 1);
			Loaded += (sender, e) => _timer.Start();
			Unloaded += (sender, e) => _timer.Stop();
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			ShowPicture(_index + 1);
		}

		void ShowPicture(int index)
		{
			int count = PictureContents.Count;
			if (count == 0)
			{
				_index = 0;
				Content = null;
				return;
			}
			_index = (index % count + count) % count;
			Content = PictureContents[_index];
		}
	}
}
