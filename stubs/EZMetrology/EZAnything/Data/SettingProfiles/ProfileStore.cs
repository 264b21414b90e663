// Stand-in for the maker's library (EZMetrology): setting profiles kept as files, one folder per device type under the
// application folder.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.SettingProfiles.Persistence;

namespace EZMetrology.EZAnything.Data.SettingProfiles
{
	public class ProfileStore
	{
		private readonly Dictionary<DeviceType, ObservableCollection<ManagedProfile>> _saved = new Dictionary<DeviceType, ObservableCollection<ManagedProfile>>();
		private readonly Dictionary<DeviceType, ReadOnlyObservableCollection<ManagedProfile>> _views = new Dictionary<DeviceType, ReadOnlyObservableCollection<ManagedProfile>>();
		private readonly HashSet<ManagedProfile> _managed = new HashSet<ManagedProfile>();
		private readonly object _gate = new object();

		/// <summary>The profiles saved for <paramref name="type"/>; read from its folder the first time.</summary>
		public ReadOnlyObservableCollection<ManagedProfile> this[DeviceType type]
		{
			get
			{
				lock (_gate)
				{
					if (!_views.TryGetValue(type, out var view))
					{
						var saved = new ObservableCollection<ManagedProfile>();
						foreach (var file in Directory.EnumerateFiles(FolderOf(type), "*.xml").OrderBy(f => f))
						{
							ManagedProfile profile;
							try
							{
								profile = ManagedProfile.Load(this, type, file);
							}
							catch (Exception ex) when (ex is IOException || ex is System.Xml.XmlException || ex is FormatException)
							{
								Console.WriteLine($"Skipping unreadable profile file \"{file}\": {ex.Message}");
								continue;
							}
							_managed.Add(profile);
							saved.Add(profile);
						}
						_saved[type] = saved;
						_views[type] = view = new ReadOnlyObservableCollection<ManagedProfile>(saved);
					}
					return view;
				}
			}
		}

		public bool IsManaging(ManagedProfile profile)
		{
			lock (_gate)
				return profile != null && _managed.Contains(profile);
		}

		/// <summary>A profile of <paramref name="type"/> kept by this store; it is in the saved list once saved to disk.</summary>
		public ManagedProfile CreateManagedProfile(DeviceType type, SettingProfile definition)
		{
			if (definition == null) throw new ArgumentNullException(nameof(definition));
			var now = DateTimeOffset.Now;
			var profile = new ManagedProfile(this, type, definition, now, now, null);
			lock (_gate)
				_managed.Add(profile);
			return profile;
		}

		internal static string FolderOf(DeviceType type)
		{
			var folder = Path.Combine(EZMetrology.Data.Settings.AppFullPath, "Profiles", type.ToString());
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>Reads the folder of <paramref name="type"/> if it was not read yet (before a new file is written to it).</summary>
		internal void EnsureRead(DeviceType type) => _ = this[type];

		internal void Saved(ManagedProfile profile)
		{
			var saved = SavedOf(profile.Type);
			if (!saved.Contains(profile)) saved.Add(profile);
		}

		internal void Deleted(ManagedProfile profile) => SavedOf(profile.Type).Remove(profile);

		private ObservableCollection<ManagedProfile> SavedOf(DeviceType type)
		{
			_ = this[type];
			lock (_gate)
				return _saved[type];
		}
	}

	public class ManagedProfile : INotifyPropertyChanged
	{
		private readonly ProfileStore _store;
		private DateTimeOffset _dateModified;
		private string _filePath;

		internal ManagedProfile(ProfileStore store, DeviceType type, SettingProfile definition, DateTimeOffset dateCreated, DateTimeOffset dateModified, string filePath)
		{
			_store = store;
			Type = type;
			Definition = definition;
			DateCreated = dateCreated;
			_dateModified = dateModified;
			_filePath = filePath;
			Definition.PropertyChanged += Definition_PropertyChanged;
		}

		internal static ManagedProfile Load(ProfileStore store, DeviceType type, string filePath)
		{
			PersistentProfile.ProfileFile file;
			using (var stream = File.OpenRead(filePath))
				file = PersistentProfile.ProfileFile.CreateFromXml(stream);
			var definition = new SettingProfile((SettingProfile.ID)file.UniqueID, file.DateModified, file.Name,
				file.Settings.Select(s => new DynamicSetting(new DynamicSettingInfo(s.UniqueKey, s.AsDataTypeValue()))));
			return new ManagedProfile(store, type, definition, file.DateCreated, file.DateModified, filePath);
		}

		public DeviceType Type { get; }
		public SettingProfile Definition { get; }
		public SettingProfile.ID UniqueID => Definition.UniqueID;
		public string Name => Definition.Name;
		public DateTimeOffset DateCreated { get; }
		public DateTimeOffset DateModified { get => _dateModified; private set { if (_dateModified != value) { _dateModified = value; OnPropertyChanged(); } } }
		/// <summary>True while the profile's file exists.</summary>
		public bool IsSaved => _filePath != null && File.Exists(_filePath);

		/// <summary>Writes the profile's file and lists it among the saved profiles.</summary>
		public void SaveToDisk()
		{
			_store.EnsureRead(Type);
			var path = _filePath ?? Path.Combine(ProfileStore.FolderOf(Type), $"{(uint)UniqueID}.xml");
			DateModified = Definition.Date;
			var file = new PersistentProfile.ProfileFile(Name, (uint)UniqueID, DateCreated, DateModified,
				Definition.Settings.Select(s => (PersistentProfile.ProfileSetting)s), null);
			File.WriteAllText(path, PersistentProfile.ProfileFile.ToXmlContents(file));
			_filePath = path;
			OnPropertyChanged(nameof(IsSaved));
			_store.Saved(this);
		}

		/// <summary>Deletes the profile's file and drops it from the saved profiles.</summary>
		public void DeleteFromDisk()
		{
			if (_filePath != null && File.Exists(_filePath)) File.Delete(_filePath);
			_filePath = null;
			OnPropertyChanged(nameof(IsSaved));
			_store.Deleted(this);
		}

		private void Definition_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(SettingProfile.Name)) OnPropertyChanged(nameof(Name));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => EZMetrology.MVVM.BindableBase.Deliver(this, () => PropertyChanged, propertyName);

		public override string ToString() => Definition.ToString();
	}
}
