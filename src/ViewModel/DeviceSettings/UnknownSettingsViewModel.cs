/*
 * Builds a UI-thread collection of view models for every device setting that is not a
 * KnownDynamicSetting. The source collection comes from the current settings manager through a
 * selector, which by default merges general and factory settings. The list is rebuilt at
 * construction and whenever the settings manager changes. ShouldShowSettings tracks whether the
 * list has any items.
 */
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;

using System;
using System.Collections.ObjectModel;
using DynamicData;
using DynamicData.Binding;
using System.Reactive.Linq;
using System.Windows.Threading;
using System.Reactive;

namespace MyPod.ViewModel.DeviceSettings
{
    public class UnknownSettingsViewModel : SettingsManagerViewModelBase
    {
        #region Data
        private readonly CollectionSelector _collectionSelector;

        /// <summary>
        /// Owns the current pipeline. Disposing it stops updates and, through DisposeMany, disposes
        /// the wrappers it created.
        /// </summary>
        private IDisposable _unknownSettingsSubscription;

        private bool _shouldShowSettings;

        public bool ShouldShowSettings
        {
            get => _shouldShowSettings;
            private set => SetValue(ref _shouldShowSettings, value);
        }

        private ReadOnlyObservableCollection<UnknownDeviceSettingViewModel> _unknownDeviceSettings;
        public ReadOnlyObservableCollection<UnknownDeviceSettingViewModel> UnknownDeviceSettings
        {
            get => _unknownDeviceSettings;
            // The Count of the new collection is watched, so ShouldShowSettings follows additions
            // and removals. A null collection gives false, because null > 0 is false.
            private set => SetObservableValue(ref _unknownDeviceSettings, value, this,
                                              nameof(ReadOnlyObservableCollection<UnknownDeviceSettingViewModel>.Count), //Watch count
                                              vmdl => vmdl.ShouldShowSettings = vmdl.UnknownDeviceSettings?.Count > 0);
        }
        #endregion Data
        #region Customize
        public delegate ReadOnlyObservableCollection<DeviceSetting> CollectionSelector(SettingsManager settings);
        #endregion Customize
        #region Construction
        public UnknownSettingsViewModel(MyPodApp model, CollectionSelector collectionSelector = null) : base(model)
        {
            //Allow the user to change the collection selection method.
            _collectionSelector = collectionSelector ?? new CollectionSelector(settings =>
            {
                // Or yields every setting present in either collection, and Bind fills ret when
                // Subscribe runs, so the collection exists before it is returned.
                _ = settings.GeneralSettings.ToObservableChangeSet()
                            .Or(settings.FactorySettings.ToObservableChangeSet())
                            .Bind(out var ret)
                            .Subscribe();
                return ret;
            });
            // Builds the list from whatever Settings holds when the object is constructed.
            RefreshUnknownDeviceSettings();
        }
        #endregion Construction
        #region SettingsManagerViewModelBase Overrides
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            RefreshUnknownDeviceSettings();
        }
        #endregion SettingsManagerViewModelBase Overrides
        #region Helpers
        private void RefreshUnknownDeviceSettings()
        {
            // The old pipeline is disposed before a new one is built. Otherwise both would feed
            // updates, and the old wrappers would stay subscribed to the translation source.
            _unknownSettingsSubscription?.Dispose();
            _unknownSettingsSubscription = null;
            if (_collectionSelector is null || Settings is null)
            {
                UnknownDeviceSettings = null;
            }
            else
            {
                // Filter removes KnownDynamicSetting and its subclasses. Transform creates one
                // wrapper per remaining setting, and DisposeMany disposes a wrapper when its
                // setting leaves the source.
                _unknownSettingsSubscription = _collectionSelector.Invoke(Settings)
                                .ToObservableChangeSet()
                                .Filter(ds => !(ds is Model.DeviceSettings.KnownDynamicSetting))
                                .Transform(ds => new UnknownDeviceSettingViewModel(ds))
                                .DisposeMany()
                                .ObserveOnDispatcher(DispatcherPriority.Send) //Send the result through the dispatcher so that notifications are raised on the UI thread, even if the change came from a non-UI thread.
                                .Bind(out var ret)
                                .Subscribe();
                // Assigning through the property starts the Count watch and updates
                // ShouldShowSettings at once.
                UnknownDeviceSettings = ret;
            }
        }
        #endregion Helpers
    }
}
