/*
 * Defines the shared surface of a device settings profile: status flags, identity and timestamp
 * data, a list of settings, and asynchronous operations that subclasses implement to add, remove,
 * reset, activate, save, copy, delete and export. The base class owns the settings collection and
 * exposes it read-only. It raises Deleted only once the profile is no longer saved, and it
 * disposes every setting when the profile itself is disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using MyPod.Enums;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.SettingInfos;

using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.LatchDetect;

namespace MyPod.Model.DeviceProfiles
{
    public abstract class DeviceSettingProfile : ActorBase, IDisposable
    {
        #region Members

        private bool disposedValue;

        #endregion

        #region Properties

        public abstract bool IsSaved
        {
            get;
        }

        public abstract bool IsActive
        {
            get;
        }

        public abstract bool IsActivating
        {
            get;
        }

        public abstract bool IsLocked
        {
            get;
        }

        public abstract ProfileLocation Locations
        {
            get;
        }

        public virtual string Name
        {
            get;
            set;
        }

        public virtual string UniqueID
        {
            get;
        }

        public virtual string Checksum
        {
            get;
        }

        public virtual DateTimeOffset DateCreated
        {
            get;
        }

        public virtual DateTimeOffset DateModified
        {
            get;
            set;
        }

        /// <summary>
        /// Live read-only view over DeviceSettings: consumers see and can observe every change
        /// subclasses make, but they cannot modify the list themselves.
        /// </summary>
        public ReadOnlyObservableCollection<DeviceSetting> Settings
        {
            get;
        }

        protected ObservableCollection<DeviceSetting> DeviceSettings
        {
            get;
        }

        protected DeviceCommunicator DeviceCommunicator
        {
            get;
        }

        #endregion

        #region Events

        public event EventHandler<DeletedEventArgs> Deleted;

        /// <summary>
        /// Requires IsSaved to be false, so a subclass must finish removing the stored profile
        /// before raising the event; otherwise this throws instead of notifying.
        /// </summary>
        protected void OnDeleted(DeletedEventArgs args)
        {
            if (IsSaved) { throw new InvalidOperationException("Must be deleted to raise Deleted."); }
            Deleted?.Invoke(this, args);
        }

        protected void OnDeleted()
            => OnDeleted(new DeletedEventArgs(this));

        #endregion

        #region Constructors

        /// <summary>
        /// When a collection is passed, the profile adopts it as its own store rather than copying
        /// it, so Dispose later disposes those settings and empties that same collection; null gets
        /// a fresh empty list.
        /// </summary>
        protected DeviceSettingProfile(DeviceCommunicator deviceCommmunicator, ObservableCollection<DeviceSetting> deviceSettings = null)
        {
            DeviceCommunicator = deviceCommmunicator ?? throw new ArgumentNullException(nameof(deviceCommmunicator));
            DeviceSettings = deviceSettings ?? new ObservableCollection<DeviceSetting>();
            Settings = new ReadOnlyObservableCollection<DeviceSetting>(DeviceSettings);
        }

        #endregion

        #region Methods

        public abstract Task<DeviceSetting> AddSettingAsync(IDeviceSettingInfo settingInfo, object initialValue);

        public abstract Task<bool> RemoveSettingAsync(IDeviceSettingInfo settingInfo);

        public abstract Task<System.Collections.Generic.IEnumerable<DeviceSetting>> ApplyLatchSettingsAsync(LatchDetectStatus status, LatchDetectSettings settings);

        public abstract Task ResetToDefaultAsync(IEnumerable<DeviceSetting> settingsToDefault);

        public abstract Task<bool> ActivateAsync();

        public abstract Task<bool> DeactivateAsync();

        public abstract Task<bool> SaveAsync();

        public abstract Task<DeviceSettingProfile> CopyAsync();

        public abstract Task<bool> DeleteAsync();

        public abstract Task<bool> ExportAsync(string filePath);

        /// <summary>
        /// An ID abc and name Main give abc "Main" (created -&gt; modified), with both times
        /// converted to the machine's local zone.
        /// </summary>
        public override string ToString()
            => $@"{UniqueID} ""{Name}"" ({DateCreated.LocalDateTime} -> {DateModified.LocalDateTime})";

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops; settings are disposed and cleared only
            // on the disposing path, since the other path must not touch managed objects.
            if (!disposedValue)
            {
                if (disposing)
                {
                    foreach (DeviceSetting setting in DeviceSettings)
                    {
                        setting.Dispose();
                    }
                    DeviceSettings.Clear();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Carries the profile that was deleted; null is rejected, so handlers can always read
        /// Profile.
        /// </summary>
        public class DeletedEventArgs : EventArgs
        {
            public DeviceSettingProfile Profile
            {
                get;
            }

            public DeletedEventArgs(DeviceSettingProfile profile)
            {
                Profile = profile ?? throw new ArgumentNullException(nameof(profile));
            }
        }

        #endregion
    }
}
