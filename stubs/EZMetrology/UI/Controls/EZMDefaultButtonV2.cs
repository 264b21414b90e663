// Stand-in for the maker's library (EZMetrology): its second default button, a plain WPF button.
using System.Windows.Controls;

namespace EZMetrology.UI.Controls
{
	public class EZMDefaultButtonV2 : Button
	{
	}
}
