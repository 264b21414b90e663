// Stand-in for the maker's library (EZMetrology): the setting profiles held on a device.
using System.Collections.ObjectModel;

namespace EZMetrology.EZAnything.Data.SettingProfiles
{
	public class DeviceProfileCollection : ObservableCollection<SettingProfile>
	{
		internal DeviceProfileCollection(EZSimpleDevice device)
		{
			Device = device;
		}

		public EZSimpleDevice Device { get; }

		/// <summary>The names of the profiles on the device, by id (the stand-in holds them all already).</summary>
		public Task<IReadOnlyDictionary<SettingProfile.ID, string>> InitializeNamesAsync()
		{
			IReadOnlyDictionary<SettingProfile.ID, string> names = this.GroupBy(p => p.UniqueID).ToDictionary(g => g.Key, g => g.First().Name);
			return Task.FromResult(names);
		}

		public bool TryGetProfile(SettingProfile.ID id, out SettingProfile profile)
		{
			profile = this.FirstOrDefault(p => p.UniqueID == id);
			return profile != null;
		}
	}
}
