// Stand-in for the maker's library (EZMetrology): the window that downloads the download center. Nothing is downloaded here; the window only says so and closes.
using System.Windows;
using System.Windows.Controls;

namespace EZMetrology.UI.Windows
{
	public class DownloadCenterDownloadWindow : Window
	{
		public DownloadCenterDownloadWindow()
		{
			Title = "Download Center";
			SizeToContent = SizeToContent.WidthAndHeight;
			ResizeMode = ResizeMode.NoResize;

			var close = new Button { Content = "OK", IsDefault = true, IsCancel = true, MinWidth = 80, HorizontalAlignment = HorizontalAlignment.Right };
			close.Click += (sender, e) => Close();

			var panel = new StackPanel { Margin = new Thickness(16) };
			panel.Children.Add(new TextBlock { Text = "The download center cannot be downloaded from this build.", Margin = new Thickness(0, 0, 0, 12) });
			panel.Children.Add(close);
			Content = panel;
		}
	}
}
