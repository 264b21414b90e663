// Stand-in for the maker's library (EZMetrology): the settings of a device or a profile, by key, with change notice.
using System.Collections;

namespace EZMetrology.EZAnything.Data.DynamicSettings
{
	/// <summary>Read access to settings by key.</summary>
	public class DynamicSettingLookup : IEnumerable<DynamicSetting>
	{
		protected readonly Dictionary<DynamicSettingInfo.Key, DynamicSetting> Items = new Dictionary<DynamicSettingInfo.Key, DynamicSetting>();
		protected readonly List<DynamicSettingInfo.Key> Order = new List<DynamicSettingInfo.Key>();

		/// <summary>The setting with the key; null when there is none.</summary>
		public DynamicSetting this[DynamicSettingInfo.Key key] => Items.TryGetValue(key, out var setting) ? setting : null;

		/// <summary>The setting with the key; throws KeyNotFoundException when there is none.</summary>
		internal DynamicSetting Required(DynamicSettingInfo.Key key) => Items[key];

		public int Count => Items.Count;

		public bool ContainsKey(DynamicSettingInfo.Key key) => Items.ContainsKey(key);

		public bool TryGetValue(DynamicSettingInfo.Key key, out DynamicSetting setting) => Items.TryGetValue(key, out setting);

		public IEnumerator<DynamicSetting> GetEnumerator() => Order.Select(k => Items[k]).ToList().GetEnumerator();

		/// <summary>Raised after settings are added, replaced, removed or change value (once per deferral scope).</summary>
		public event EventHandler<DynamicSettingCollection.SettingsChangedEventArgs> SettingsChanged;

		protected void OnSettingsChanged(DynamicSettingCollection.SettingsChangedEventArgs e) => SettingsChanged?.Invoke(this, e);

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class DynamicSettingCollection : DynamicSettingLookup
	{
		private readonly Dictionary<DynamicSettingInfo.Key, SettingChange> _pending = new Dictionary<DynamicSettingInfo.Key, SettingChange>();
		private int _deferrals;

		public DynamicSettingCollection()
		{
		}

		public DynamicSettingCollection(IEnumerable<DynamicSetting> settings)
		{
			foreach (var setting in settings ?? Enumerable.Empty<DynamicSetting>())
				Add(setting);
		}

		public void Add(DynamicSetting setting)
		{
			if (setting == null) throw new ArgumentNullException(nameof(setting));
			Items.Add(setting.UniqueKey, setting);
			Order.Add(setting.UniqueKey);
			setting.ValueChanged += Setting_ValueChanged;
			Changed(setting.UniqueKey, null, setting);
		}

		/// <summary>Puts <paramref name="setting"/> in place of the one with its key.</summary>
		public void Replace(DynamicSetting setting)
		{
			if (setting == null) throw new ArgumentNullException(nameof(setting));
			var old = Items[setting.UniqueKey];
			old.ValueChanged -= Setting_ValueChanged;
			Items[setting.UniqueKey] = setting;
			setting.ValueChanged += Setting_ValueChanged;
			Changed(setting.UniqueKey, old, setting);
		}

		public bool Remove(DynamicSettingInfo.Key key)
		{
			if (!Items.TryGetValue(key, out var old)) return false;
			old.ValueChanged -= Setting_ValueChanged;
			Items.Remove(key);
			Order.Remove(key);
			Changed(key, old, null);
			return true;
		}

		public void Clear()
		{
			foreach (var key in Order.ToList())
				Remove(key);
		}

		/// <summary>Holds back <see cref="SettingsChanged"/> until the returned scope is disposed, then raises it once.</summary>
		public IDisposable DeferSettingsChanged()
		{
			_deferrals++;
			return new Deferral(this);
		}

		/// <summary>
		/// Each setting of this collection with the matching one of <paramref name="inner"/> (by key):
		/// <paramref name="match"/> where there is one, <paramref name="noMatch"/> where there is none.
		/// </summary>
		public IEnumerable<TResult> LeftJoin<TInner, TKey, TResult>(IEnumerable<TInner> inner, Func<DynamicSetting, TKey> outerKey, Func<TInner, TKey> innerKey,
			Func<DynamicSetting, TResult> noMatch, Func<DynamicSetting, TInner, TResult> match)
		{
			var lookup = inner.ToLookup(innerKey);
			foreach (var outer in this)
			{
				var found = lookup[outerKey(outer)];
				if (found.Any())
					foreach (var i in found) yield return match(outer, i);
				else
					yield return noMatch(outer);
			}
		}

		private void Setting_ValueChanged(object sender, DynamicSetting.ValueChangedEventArgs e)
		{
			var setting = (DynamicSetting)sender;
			Changed(setting.UniqueKey, setting, setting);
		}

		private void Changed(DynamicSettingInfo.Key key, DynamicSetting old, DynamicSetting current)
		{
			_pending[key] = _pending.TryGetValue(key, out var earlier) ? new SettingChange(earlier.OldSetting, current) : new SettingChange(old, current);
			if (_deferrals == 0) Flush();
		}

		private void Flush()
		{
			if (_pending.Count == 0) return;
			var changes = new Dictionary<DynamicSettingInfo.Key, SettingChange>(_pending);
			_pending.Clear();
			OnSettingsChanged(new SettingsChangedEventArgs(changes));
		}

		private sealed class Deferral : IDisposable
		{
			private DynamicSettingCollection _owner;

			public Deferral(DynamicSettingCollection owner) => _owner = owner;

			public void Dispose()
			{
				var owner = _owner;
				_owner = null;
				if (owner == null) return;
				if (--owner._deferrals == 0) owner.Flush();
			}
		}

		public class SettingChange
		{
			public DynamicSetting OldSetting { get; }
			public DynamicSetting NewSetting { get; }

			public SettingChange(DynamicSetting oldSetting, DynamicSetting newSetting)
			{
				OldSetting = oldSetting;
				NewSetting = newSetting;
			}
		}

		public class SettingsChangedEventArgs : EventArgs
		{
			public IReadOnlyDictionary<DynamicSettingInfo.Key, SettingChange> SettingChanges { get; }

			public SettingsChangedEventArgs(IReadOnlyDictionary<DynamicSettingInfo.Key, SettingChange> settingChanges)
			{
				SettingChanges = settingChanges;
			}
		}
	}
}
