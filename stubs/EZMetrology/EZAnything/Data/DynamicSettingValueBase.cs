// Stand-in for the maker's library (EZMetrology): a holder of a setting value, named by the program for its Value
// property (nameof(DynamicSettingValueBase.Value)).
namespace EZMetrology.EZAnything.Data
{
	public abstract class DynamicSettingValueBase
	{
		public abstract object Value { get; set; }
	}
}
