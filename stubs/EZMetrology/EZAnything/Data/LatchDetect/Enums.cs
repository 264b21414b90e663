// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data.LatchDetect
{
	public enum LatchState
	{
		UNKNOWN = 0,
		PASS = 1,
		FAIL = 2,
	}
}
