// Stand-in for the maker's library (EZMetrology): comments each setting of a profile file with the device's default.
using EZMetrology.EZAnything.Data.SettingProfiles.Persistence;

namespace EZMetrology.EZAnything.Data.DynamicSettings.Persistence
{
	public class DefaultSettingXmlCommenter
	{
		private readonly DynamicSettingLookup _defaults;

		public DefaultSettingXmlCommenter(DynamicSettingLookup defaults)
		{
			_defaults = defaults ?? throw new ArgumentNullException(nameof(defaults));
		}

		/// <summary>The comment for a setting: its name and default, or null when the device does not know the setting.</summary>
		public string Comment(PersistentProfile.ProfileSetting setting)
		{
			if (!_defaults.TryGetValue(setting.UniqueKey, out var known)) return null;
			return $" {known.Name}: default {DataTypeValue.ToText(known.Default)} ";
		}
	}
}
