/*
 * Keeps a key-to-setting lookup in step with a wrapped collection of DynamicSetting objects and
 * tells readers when the setting behind a key they read has changed. Each read through the indexer
 * records the calling member's name on a per-key record, and whenever that record's setting
 * reference changes, the callback is invoked once per recorded name. Changes to the collection
 * arrive through CollectionChanged or PropertyChanged and are handled by removing, updating or
 * adding settings, all of which end in assignments to a record's Setting. Records are never
 * deleted, so a key read before its setting exists is notified when the setting later appears.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.Specialized;

namespace MyPod.Model.DeviceSettings
{
    /// <summary>
    /// Disposing detaches from the collection and clears every setting; SetProperty swaps an
    /// instance held in a field and disposes the one it replaces.
    /// </summary>
    public class DynamicSettingIndexer : IDisposable
    {
        /// <summary>
        /// Receives one of the member names the indexer recorded for a key whose setting has just
        /// changed.
        /// </summary>
        public delegate void IndexChangedDelegate(string callerName);

        /// <summary>
        /// Holds the current setting for one key and the set of member names that have read that
        /// key; Setting is null while the collection has no setting with this key.
        /// </summary>
        class IndexerRecord
        {
            DynamicSetting _setting;

            DynamicSettingIndexer Parent { get; }

            public DynamicSetting Setting
            {
                get => _setting;
                set
                {
                    //Only notify callers if the new value is not the same as the original
                    if (!ReferenceEquals(_setting, value)) 
                    {
                        _setting = value;
                        if (Parent.IndexChangedCallback != null)
                        {
                            // The HashSet keeps each name once, so a member that reads the key
                            // repeatedly is still notified only once per change.
                            foreach (var name in CallerNames)
                                Parent.IndexChangedCallback(name);
                        }
                    }
                }
            }

            public HashSet<string> CallerNames { get; }

            public IndexerRecord(DynamicSettingIndexer parent)
            {
                Parent = parent ?? throw new ArgumentNullException(nameof(parent));
                CallerNames = new HashSet<string>();
            }

            /// <summary>
            /// Chains to the first constructor so that Parent and CallerNames exist before the
            /// Setting setter runs; the set is still empty, so this assignment notifies nobody.
            /// </summary>
            public IndexerRecord(DynamicSettingIndexer parent, DynamicSetting setting) : this(parent)
            {
                Setting = setting;
            }

            public override string ToString()
            {
                // Shows only the setting's runtime type and the first caller name, followed by ",
                // ..." when more names are recorded.
                return "Setting: {" + (Setting == null ? "null" : $"{Setting.GetType()}") + "} | CallerNames: {" + (CallerNames.Any() ? CallerNames.First() : "None") + (CallerNames.Count > 1 ? ", ..." : "") + "}";
            }
        }

        ICollection _wrappedCollection;

        /// <summary>
        /// Holds one record for every key ever seen, whether it came from the collection or from
        /// the indexer; entries are added but never removed.
        /// </summary>
        Dictionary<DynamicSettingInfo.Key, IndexerRecord> KeyLookup { get; }

        IndexChangedDelegate IndexChangedCallback { get; }

        ICollection WrappedCollection
        {
            get => _wrappedCollection;
            set
            {
                // Assigning the same reference does nothing, not even a refresh.
                if (!ReferenceEquals(_wrappedCollection, value))
                {
                    // The first matching case wins, so a collection that implements both
                    // interfaces is followed only through CollectionChanged; unsubscribing makes
                    // the same choice as subscribing did.
                    switch (_wrappedCollection)
                    {
                        case INotifyCollectionChanged ni:
                            ni.CollectionChanged -= WrappedCollection_CollectionChanged;
                            break;
                        case INotifyPropertyChanged ni:
                            ni.PropertyChanged -= WrappedCollection_PropertyChanged;
                            break;
                    }

                    _wrappedCollection = value;
                    // The refresh runs before subscribing and brings the lookup in line with the
                    // new contents; a null collection counts as empty, so every record's setting
                    // is cleared.
                    RefreshSettings();

                    switch (_wrappedCollection)
                    {
                        case INotifyCollectionChanged ni:
                            ni.CollectionChanged += WrappedCollection_CollectionChanged;
                            break;
                        case INotifyPropertyChanged ni:
                            ni.PropertyChanged += WrappedCollection_PropertyChanged;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// CallerMemberName fills callerName with the calling property or method name, and an
        /// explicit null reads without registering. An unknown key gets an empty record so that its
        /// reader is told when a setting with that key arrives; until then the indexer returns
        /// null.
        /// </summary>
        public DynamicSetting this[DynamicSettingInfo.Key uniqueKey, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null]
        {
            get
            {
                if (!KeyLookup.TryGetValue(uniqueKey, out var record))
                {
                    record = new IndexerRecord(this);
                    KeyLookup.Add(uniqueKey, record);
                }

                if (callerName != null)
                {
                    record.CallerNames.Add(callerName);
                }

                return record.Setting;
            }
        }

        public DynamicSettingIndexer(IndexChangedDelegate indexChangedCallback = null)
        {
            KeyLookup = new Dictionary<DynamicSettingInfo.Key, IndexerRecord>();
            IndexChangedCallback = indexChangedCallback;
        }

        /// <summary>
        /// Assigning WrappedCollection runs the first refresh and subscription; the callback has
        /// already been stored by the chained constructor, but no names are registered yet, so
        /// nothing is notified.
        /// </summary>
        public DynamicSettingIndexer(ICollection wrappedCollection, IndexChangedDelegate indexChangedCallback = null)
            : this(indexChangedCallback)
        {
            WrappedCollection = wrappedCollection;
        }

        public void SetCollection(ICollection newCollection)
        {
            WrappedCollection = newCollection;
        }

        public void RefreshSettings()
        {
            // KeyLookup.Keys is a live view of the dictionary, not a copy; ReplaceSettings
            // finishes reading it before any keys are added.
            var oldSettingKeys = KeyLookup.Keys;
            // Items that are not DynamicSetting are skipped.
            var currSettings = WrappedCollection?.OfType<DynamicSetting>() ?? Enumerable.Empty<DynamicSetting>();

            /* Here is what we want to do:
             * 1. Find settings that exist in the new collection (by setting key) and add those settings
             * 2. Find settings whose key exists in the current collection, but not the new collection and remove those setting
             * 3. Find setting that exist in both the current collection and the new collection and update those settings
             * 4. Anything else, just leave it
             */
            ReplaceSettings(oldSettingKeys, currSettings);
        }

        /// <summary>
        /// Handles INotifyCollectionChanged events and updates the dictionary of settings.
        /// </summary>
        void WrappedCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Events from any other sender throw ArgumentException.
            if (!ReferenceEquals(sender, WrappedCollection)) throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddSettings(e.NewItems.OfType<DynamicSetting>()); break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveSettings(e.OldItems.OfType<DynamicSetting>().Select(s => s.UniqueKey)); break;
                // Order does not matter to a keyed lookup, so a move needs no work.
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    ReplaceSettings(e.OldItems.OfType<DynamicSetting>().Select(s => s.UniqueKey), e.NewItems.OfType<DynamicSetting>()); break;
                case NotifyCollectionChangedAction.Reset:
                    RefreshSettings(); break;
            }
        }

        /// <summary>
        /// This handles the INotifyPropertyChanged events and calls RefreshSettings in lieu of a NotifyCollectionChangedEvent event
        /// </summary>
        void WrappedCollection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!ReferenceEquals(sender, WrappedCollection)) throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));

            switch (e.PropertyName)
            {
                // These property names carry no item details, so any such change leads to a full
                // refresh.
                case "Items[]":
                case nameof(ICollection.Count):
                    RefreshSettings(); break;
            }
        }

        void AddSettings(IEnumerable<DynamicSetting> settings)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));

            foreach (var setting in settings)
            {
                // A record can already exist with a null setting, because its key was read through
                // the indexer or its setting was removed; such a record is filled in place so its
                // callers are notified. A record that already holds a non-null setting, including
                // a duplicate key within the same batch, throws InvalidOperationException.
                if (KeyLookup.TryGetValue(setting.UniqueKey, out var record))
                {
                    if (record.Setting != null) throw new InvalidOperationException($@"Setting already exists for key {{{setting.UniqueKey}}}! Existing: {record.Setting} - Added: {setting}");
                    record.Setting = setting;
                }
                else
                {
                    KeyLookup.Add(setting.UniqueKey, new IndexerRecord(this, setting));
                }
            }
        }

        void RemoveSettings(IEnumerable<DynamicSettingInfo.Key> settingKeys)
        {
            if (settingKeys == null) throw new ArgumentNullException(nameof(settingKeys));

            foreach (var key in settingKeys)
            {
                // Every key must already have a record, or KeyNotFoundException is thrown; the
                // record is kept and only its setting becomes null.
                var record = KeyLookup[key];
                record.Setting = null;
            }
        }

        void UpdateSettings(IEnumerable<DynamicSetting> settings)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));

            foreach (var setting in settings)
            {
                // An update needs an existing record with a non-null setting: a missing record
                // throws KeyNotFoundException, and a null setting throws
                // InvalidOperationException.
                var record = KeyLookup[setting.UniqueKey];
                if (record.Setting == null) throw new InvalidOperationException($@"Setting does not exist for key {{{setting.UniqueKey}}}! Updated: {setting}");
                KeyLookup[setting.UniqueKey].Setting = setting;
            }
        }

        void ReplaceSettings(IEnumerable<DynamicSettingInfo.Key> removeKeys, IEnumerable<DynamicSetting> addSettings)
        {
            // Splits the input three ways. Example: records A=a1, B=b1, C=null, incoming a2 (key
            // A), c2 (key C) and d (key D), and removeKeys {A, B, C}. Only A and B hold settings,
            // so updateSettings is [a2], newSettings is [c2, d] and oldSettingKeys is [B, C]. B is
            // then cleared while C stays null silently, A becomes a2, c2 fills C's empty record,
            // and D gets a new record.
            var updateSettings = addSettings.Join(removeKeys.Where(rk => KeyLookup.TryGetValue(rk, out var r) && r.Setting != null), @as => @as.UniqueKey, rk => rk, (@as, rk) => @as).ToArray();
            // ToArray on all three lists finishes enumerating removeKeys, which may be
            // KeyLookup.Keys itself, before AddSettings can add entries to the dictionary.
            var newSettings = addSettings.Except(updateSettings).ToArray();
            var oldSettingKeys = removeKeys.Except(updateSettings.Select(rs => rs.UniqueKey)).ToArray();

            RemoveSettings(oldSettingKeys);
            UpdateSettings(updateSettings);
            AddSettings(newSettings);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Calls after the first do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Assigning null unsubscribes and refreshes against an empty collection, which
                    // clears every record's setting and notifies its callers.
                    WrappedCollection = null;

                    // Afterwards each distinct recorded name is notified once more, in addition to
                    // any notifications from the clearing step.
                    if (IndexChangedCallback != null)
                    {
                        var names = KeyLookup.Values.SelectMany(i => i.CallerNames).Distinct();
                        foreach (var callerName in names)
                        {
                            IndexChangedCallback(callerName);
                        }
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Initialization Helper

        /// <summary>
        /// Stores value in field and disposes the instance it replaces, whose Dispose notifies that
        /// instance's recorded callers; a null value throws, and passing the instance already held
        /// does nothing.
        /// </summary>
        public static void SetProperty(ref DynamicSettingIndexer field, DynamicSettingIndexer value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));

            var oldValue = field;
            if (!ReferenceEquals(oldValue, value))
            {
                field = value;
                oldValue?.Dispose();
            }
        }

        #endregion

        #region IDisposable Support
        private bool disposedValue = false;
        #endregion
    }
}
