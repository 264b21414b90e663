// Stand-in for the maker's library (EZMetrology): its default button, a plain WPF button whose Text is its content.
using System.Windows;
using System.Windows.Controls;

namespace EZMetrology.UI.Controls
{
	public class EZMDefaultButtonControl : Button
	{
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			nameof(Text), typeof(string), typeof(EZMDefaultButtonControl),
			new PropertyMetadata(null, (d, e) => ((EZMDefaultButtonControl)d).Content = e.NewValue));

		/// <summary>Held only: this stand-in opens no virtual keyboard, so there is none to suppress.</summary>
		public static readonly DependencyProperty SuppressVirtualKeyboardProperty = DependencyProperty.Register(
			nameof(SuppressVirtualKeyboard), typeof(bool), typeof(EZMDefaultButtonControl), new PropertyMetadata(false));

		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		public bool SuppressVirtualKeyboard
		{
			get => (bool)GetValue(SuppressVirtualKeyboardProperty);
			set => SetValue(SuppressVirtualKeyboardProperty, value);
		}
	}
}
