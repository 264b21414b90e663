// Stand-in for the maker's library (EZMetrology): its message dialog, shown here as the plain WPF message box.
using System.Windows;

namespace EZMetrology.UI.Windows
{
	public static class EZMDialogView
	{
		/// <summary>Shows the message with the given buttons and icon and returns the button pressed.</summary>
		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
		{
			return MessageBox.Show(messageBoxText, caption, button, icon);
		}
	}
}
