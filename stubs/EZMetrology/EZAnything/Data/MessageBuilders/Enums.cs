// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data.MessageBuilders
{
	public enum MeasurementMode
	{
		Simple = 0,
		Complete = 1,
	}
}
