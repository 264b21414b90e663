// Stand-in for the maker's library (EZMetrology): a setting profile (identity, name, date and setting values).
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;

namespace EZMetrology.EZAnything.Data.SettingProfiles
{
	public class SettingProfile : INotifyPropertyChanged
	{
		private string _name;
		private DateTimeOffset _date;
		private DynamicSettingCollection _settings;

		/// <summary>A profile; a null id or date gets a new id or the current time.</summary>
		public SettingProfile(ID? id, DateTimeOffset? date, string name, IEnumerable<DynamicSetting> settings = null)
		{
			UniqueID = id ?? ID.Generate();
			_date = date ?? DateTimeOffset.Now;
			_name = name ?? throw new ArgumentNullException(nameof(name));
			SetSettings(new DynamicSettingCollection(settings));
		}

		/// <summary>An empty profile with a new id, the current time and no name.</summary>
		public SettingProfile() : this(null, null, string.Empty)
		{
		}

		/// <summary>The device types that hold setting profiles.</summary>
		public static IReadOnlyCollection<DeviceType> SupportedDevices =>
			Enum.GetValues(typeof(DeviceType)).Cast<DeviceType>().Where(t => t.HasSettingProfiles()).ToList();

		public ID UniqueID { get; }

		public string Name
		{
			get => _name;
			set
			{
				if (_name == value) return;
				_name = value ?? throw new ArgumentNullException(nameof(value));
				Touch();
				OnPropertyChanged();
			}
		}

		public DateTimeOffset Date
		{
			get => _date;
			protected set { if (_date != value) { _date = value; OnPropertyChanged(); } }
		}

		public DynamicSettingCollection Settings => _settings;

		/// <summary>A checksum of the name and the setting values.</summary>
		public uint Checksum
		{
			get
			{
				var text = new StringBuilder(Name);
				foreach (var setting in Settings.OrderBy(s => s.UniqueKey))
					text.Append('\n').Append(setting.UniqueKey).Append('=').Append(DataTypeValue.ToText(setting.Value));
				var hash = SHA256.HashData(Encoding.UTF8.GetBytes(text.ToString()));
				return BitConverter.ToUInt32(hash, 0);
			}
		}

		public bool IdentityMatches(SettingProfile other) => other != null && other.UniqueID == UniqueID;

		/// <summary>Takes the name, date and settings of <paramref name="source"/> (a copy of each setting).</summary>
		public void Restore(SettingProfile source)
		{
			if (source == null) throw new ArgumentNullException(nameof(source));
			_name = source.Name;
			TakeSettings(source);
			Date = source.Date;
			OnPropertyChanged(nameof(Name));
			OnPropertyChanged(nameof(Checksum));
		}

		/// <summary>Takes the name and settings of <paramref name="source"/> (a copy of each setting), keeping this profile's id.</summary>
		public void Copy(SettingProfile source)
		{
			if (source == null) throw new ArgumentNullException(nameof(source));
			Name = source.Name;
			TakeSettings(source);
			Touch();
			OnPropertyChanged(nameof(Checksum));
		}

		/// <summary>True when <paramref name="other"/> is the same profile with another date (so its settings may differ).</summary>
		public bool MightHaveConflict(SettingProfile other) => IdentityMatches(other) && other.Date != Date;

		/// <summary>True when <paramref name="other"/> is the same profile with another date and other values for the given settings.</summary>
		public bool HasConflict(SettingProfile other, DynamicSettingLookup settingsOfDevice)
		{
			if (!MightHaveConflict(other)) return false;
			foreach (var info in settingsOfDevice ?? (IEnumerable<DynamicSetting>)Settings)
			{
				var inThis = Settings.TryGetValue(info.UniqueKey, out var mine);
				var inOther = other.Settings.TryGetValue(info.UniqueKey, out var theirs);
				if (inThis != inOther) return true;
				if (inThis && !DynamicSetting.EqualsByValue(mine.Value, theirs.Value)) return true;
			}
			return false;
		}

		/// <summary>One description per key; a later set's description takes the place of an earlier one's.</summary>
		public static IReadOnlyDictionary<DynamicSettingInfo.Key, DynamicSettingInfo> GetCanonicalSet(params IEnumerable<DynamicSettingInfo>[] sets)
		{
			var result = new Dictionary<DynamicSettingInfo.Key, DynamicSettingInfo>();
			foreach (var set in sets)
				foreach (var info in set)
					result[info.UniqueKey] = info;
			return new ReadOnlyDictionary<DynamicSettingInfo.Key, DynamicSettingInfo>(result);
		}

		private void SetSettings(DynamicSettingCollection settings)
		{
			_settings = settings;
			_settings.SettingsChanged += Settings_SettingsChanged;
		}

		/// <summary>Puts a copy of each setting of <paramref name="source"/> in place of this profile's settings (same collection).</summary>
		private void TakeSettings(SettingProfile source)
		{
			var copies = source.Settings.Select(s => s.Clone()).ToList();
			using (Settings.DeferSettingsChanged())
			{
				Settings.Clear();
				foreach (var copy in copies)
					Settings.Add(copy);
			}
		}

		private void Settings_SettingsChanged(object sender, DynamicSettingCollection.SettingsChangedEventArgs e)
		{
			Touch();
			OnPropertyChanged(nameof(Checksum));
		}

		private void Touch() => Date = DateTimeOffset.Now;

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, propertyName);

		public override string ToString() => $"{Name} ({UniqueID})";

		/// <summary>The identity of a profile.</summary>
		public readonly struct ID : IEquatable<ID>
		{
			private readonly uint _value;

			public ID(uint value) => _value = value;

			public static ID Generate() => new ID(BitConverter.ToUInt32(RandomNumberGenerator.GetBytes(4), 0));

			public static explicit operator uint(ID id) => id._value;
			public static explicit operator ID(uint value) => new ID(value);

			public bool Equals(ID other) => _value == other._value;
			public override bool Equals(object obj) => obj is ID other && Equals(other);
			public override int GetHashCode() => _value.GetHashCode();
			public static bool operator ==(ID a, ID b) => a.Equals(b);
			public static bool operator !=(ID a, ID b) => !a.Equals(b);
			public override string ToString() => _value.ToString();
			public string ToString(string format) => _value.ToString(format);
		}
	}

	/// <summary>The identity and name of a profile, as a device reports it.</summary>
	public class SettingProfileDefinition
	{
		public SettingProfileDefinition(SettingProfile.ID uniqueID, string name)
		{
			UniqueID = uniqueID;
			Name = name;
		}

		public SettingProfile.ID UniqueID { get; }
		public string Name { get; }
	}
}
