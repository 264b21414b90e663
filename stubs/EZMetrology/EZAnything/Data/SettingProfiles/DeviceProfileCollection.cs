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

		/// <summary>Puts the profile on the device; false when the device holds a profile with its id already.</summary>
		public new bool Add(SettingProfile profile)
		{
			if (profile == null) throw new ArgumentNullException(nameof(profile));
			if (this.Any(p => p.UniqueID == profile.UniqueID)) return false;
			base.Add(profile);
			return true;
		}

		/// <summary>A profile taken off the device is no longer its active one.</summary>
		protected override void RemoveItem(int index)
		{
			if (ReferenceEquals(Device.ActiveProfile, this[index])) Device.ActiveProfile = null;
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			if (Device.ActiveProfile != null && this.Contains(Device.ActiveProfile)) Device.ActiveProfile = null;
			base.ClearItems();
		}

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
