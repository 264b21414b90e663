// Stand-in for the maker's library (EZMetrology): its tab-strip button, a plain WPF button.
using System.Windows.Controls;

namespace EZMetrology.UI.Controls
{
	public class EZMTabItemButton : Button
	{
	}
}
