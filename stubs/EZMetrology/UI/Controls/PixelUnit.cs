// Stand-in for the maker's library (EZMetrology): the camera-pixel unit a view hands to EZMEditBase for numeric display.
namespace EZMetrology.UI.Controls
{
	public class PixelUnit
	{
	}
}
