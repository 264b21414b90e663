// Stand-in for the maker's library (EZMetrology): one page of its picture carousel, a picture with a title above and a text below.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace EZMetrology.UI.Controls
{
	/// <summary>
	/// Builds its layout in code as a dock panel: the title at the top shows ImageTitle, the text
	/// at the bottom shows ImageText, and the image, added last, fills the space between and scales
	/// ImageSource uniformly.
	/// </summary>
	public class EZMCarouselImage : UserControl
	{
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(
			nameof(ImageSource), typeof(ImageSource), typeof(EZMCarouselImage), new PropertyMetadata(null));

		public static readonly DependencyProperty ImageTitleProperty = DependencyProperty.Register(
			nameof(ImageTitle), typeof(string), typeof(EZMCarouselImage), new PropertyMetadata(null));

		public static readonly DependencyProperty ImageTextProperty = DependencyProperty.Register(
			nameof(ImageText), typeof(string), typeof(EZMCarouselImage), new PropertyMetadata(null));

		public ImageSource ImageSource
		{
			get => (ImageSource)GetValue(ImageSourceProperty);
			set => SetValue(ImageSourceProperty, value);
		}

		public string ImageTitle
		{
			get => (string)GetValue(ImageTitleProperty);
			set => SetValue(ImageTitleProperty, value);
		}

		public string ImageText
		{
			get => (string)GetValue(ImageTextProperty);
			set => SetValue(ImageTextProperty, value);
		}

		public EZMCarouselImage()
		{
			var title = new TextBlock { FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 4) };
			title.SetBinding(TextBlock.TextProperty, new Binding(nameof(ImageTitle)) { Source = this });
			var text = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 4, 0, 0) };
			text.SetBinding(TextBlock.TextProperty, new Binding(nameof(ImageText)) { Source = this });
			var image = new Image { Stretch = Stretch.Uniform };
			image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource)) { Source = this });

			var panel = new DockPanel();
			DockPanel.SetDock(title, Dock.Top);
			DockPanel.SetDock(text, Dock.Bottom);
			panel.Children.Add(title);
			panel.Children.Add(text);
			panel.Children.Add(image);
			Content = panel;
		}
	}
}
