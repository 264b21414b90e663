// Stand-in for the maker's library (EZMetrology): the licence administration window. It shows the features the checker
// licenses (with no key on this machine: none) and closes; it takes no key, so nothing here can pass the licence check.
using System.Windows;
using System.Windows.Controls;
using EZMetrology.DRM;

namespace EZMetrology.UI.Windows
{
	public class SoftwareAdminWindow : Window
	{
		/// <param name="owner">The program passes null; the stand-in does not use it.</param>
		/// <param name="productChecker">The checker whose licensed features are shown.</param>
		/// <param name="options">The program passes null; the stand-in does not use it.</param>
		public SoftwareAdminWindow(object owner, ProductChecker productChecker, object options)
		{
			Title = "Software Administration";
			SizeToContent = SizeToContent.WidthAndHeight;
			ResizeMode = ResizeMode.NoResize;

			var features = productChecker?.GetProductFeatures().ToList() ?? new List<Enum>();
			var close = new Button { Content = "OK", IsDefault = true, IsCancel = true, MinWidth = 80, HorizontalAlignment = HorizontalAlignment.Right };
			close.Click += (sender, e) => Close();

			var panel = new StackPanel { Margin = new Thickness(16) };
			panel.Children.Add(new TextBlock { Text = "Licensed features:", Margin = new Thickness(0, 0, 0, 4) });
			panel.Children.Add(new TextBlock { Text = features.Count == 0 ? "none" : string.Join(", ", features), Margin = new Thickness(0, 0, 0, 12) });
			panel.Children.Add(close);
			Content = panel;
		}
	}
}
