/*
 * Base for profile view models that read settings from the profile model through a
 * DynamicSettingIndexer and dispose it when done. Indexer change callbacks go to the virtual
 * OnIndexerSettingChanged, which by default raises PropertyChanged under the caller name.
 */
using EZMetrology.MVVM;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;

using System;

namespace MyPod.ViewModel.ProfileManagement
{
    public abstract class ProfileSettingsViewModelBase : ProfileViewModelBase, IDisposable
    {
        protected DynamicSettingIndexer Indexer { get; }

        protected ProfileSettingsViewModelBase(DeviceSettingProfile model) : base(model)
        {
            Indexer = new DynamicSettingIndexer(Model.Settings, (callerName) => {
                OnIndexerSettingChanged(callerName);
            });
        }

        /// <summary>
        /// Derived classes override this to refresh cached settings for their own caller names and
        /// forward the rest here.
        /// </summary>
        protected virtual void OnIndexerSettingChanged(string callerName) => OnPropertyChanged(callerName);

        #region IDisposable Pattern
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeated Dispose calls dispose the Indexer only once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    Indexer.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // 不要更改此代码。请将清理代码放入“Dispose(bool disposing)”方法中
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
