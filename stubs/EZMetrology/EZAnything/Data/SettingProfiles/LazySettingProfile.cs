// Stand-in for the maker's library (EZMetrology): a device profile whose name, date and settings are read on demand.
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace EZMetrology.EZAnything.Data.SettingProfiles.Lazy
{
	public class LazySettingProfile : SettingProfile
	{
		private readonly Lazy<Task<DynamicSettingCollection>> _settings;

		public LazySettingProfile(ID id, Func<Task<string>> readName, Func<Task<DateTimeOffset>> readDate, Func<Task<DynamicSettingCollection>> readSettings)
			: base(id, DateTimeOffset.MinValue, string.Empty)
		{
			AsyncName = readName();
			AsyncDate = readDate();
			_settings = new Lazy<Task<DynamicSettingCollection>>(readSettings);
		}

		public Task<string> AsyncName { get; }
		public Task<DateTimeOffset> AsyncDate { get; }
		public Task<DynamicSettingCollection> AsyncSettings => _settings.Value;
		public bool IsSettingsCreated => _settings.IsValueCreated;
	}
}
