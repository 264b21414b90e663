// Stand-in for the maker's library (EZMetrology): its toggle button, a plain WPF toggle button.
using System.Windows.Controls.Primitives;

namespace EZMetrology.UI.Controls
{
	public class EZMToggleButton : ToggleButton
	{
	}
}
