// Stand-in for the maker's library (EZMetrology): the licence checker, only as the type the device API takes. It holds
// no key and grants nothing; the licence part of the stand-in takes its place.
namespace EZMetrology.DRM
{
	public class ProductChecker
	{
	}
}
