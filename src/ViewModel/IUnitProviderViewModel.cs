using System.Collections.Generic;
using MyPod.Model.UnitProviders;

namespace MyPod.ViewModel
{
	/// <summary>
	/// A unit choice as a view shows it: the units with their localized names, and the one selected.
	/// </summary>
	public interface IUnitProviderViewModel
	{
		IEnumerable<EnumerationValue> LocalizedEnumValues { get; }

		EnumerationValue SelectedEnum { get; set; }
	}
}
