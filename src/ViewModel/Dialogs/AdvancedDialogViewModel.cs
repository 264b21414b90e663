/*
 * Keeps a live, filtered list of view models for the advanced settings dialog, built from the
 * settings manager's general settings. The constructor and each settings-manager change call
 * RefreshAdvancedSettings, which disposes the previous subscription and binds a new collection, or
 * sets it to null when there are no settings. The pipeline drops the ShowAdvanced setting and
 * re-checks items when ShowAdvancedSettings or a setting's IsDisplayedInUI changes. Matching
 * settings are wrapped and delivered on the dispatcher.
 */
using DynamicData;
using DynamicData.Binding;
using EZMetrology.EZAnything.Data.DynamicSettings;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.DeviceSettings;
using System;
using System.Collections.ObjectModel;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Threading;

namespace MyPod.ViewModel.Dialogs
{
    public class AdvancedDialogViewModel: Actors.Base.SettingsManagerViewModelBase
    {
        #region properties
        private bool _showAdvanced = false;

        /// <summary>
        /// Setting this makes the pipeline re-run its filter for every setting.
        /// </summary>
        public bool ShowAdvancedSettings {
            get => _showAdvanced;
            set => SetValue(ref _showAdvanced, value);
        }

        private ReadOnlyObservableCollection<AdvancedSettingViewModel> _advancedSettings;
        private IDisposable _advancedSettingsSubscription;

        public ReadOnlyObservableCollection<AdvancedSettingViewModel> AdvancedSettings {
            get=> _advancedSettings;
            private set => SetValue(ref _advancedSettings, value);
        }

        
        #endregion

        public AdvancedDialogViewModel(MyPodApp model):base(model)
        {
            RefreshAdvancedSettings();
        }

        private void RefreshAdvancedSettings()
        {
            // Disposing first stops the previous pipeline from updating a collection that is about
            // to be replaced.
            _advancedSettingsSubscription?.Dispose();
            _advancedSettingsSubscription = null;
            if (Settings == null)
            {
                AdvancedSettings = null;
                return;
            }

            // Rebuilds the whole pipeline from the current settings after disposing the previous one.
            var refresh = Settings.GeneralSettings
                .ToObservableChangeSet()
                .Filter(ds =>
                    //Show all settings except ShowAdvanced
                    ((ds is KnownDynamicSetting dynamicSetting && dynamicSetting.UniqueKey != DynamicSettingInfo.Key.ShowAdvanced) || !(ds is KnownDynamicSetting))
                )
                .AutoRefreshOnObservable( _ => this.WhenValueChanged(t=>t.ShowAdvancedSettings) );

            // Only KnownDynamicSetting items can trigger a per-item refresh; other settings get an
            // empty observable and are checked just on list or toggle changes.
            var refreshPerSettingObservable = new Func<DeviceSetting, IObservable<bool>>(ds => 
                ds is KnownDynamicSetting dynamicSetting
                ? dynamicSetting.WhenValueChanged(s => s.IsDisplayedInUI)
                : Observable.Empty<bool>()
            );

            // A known setting with IsDisplayedInUI true is listed only while ShowAdvancedSettings
            // is false; all other settings that pass the first filter are always listed.
            _advancedSettingsSubscription = refresh
                .AutoRefreshOnObservable( refreshPerSettingObservable )
                .Filter(ds=> 
                !(ds is KnownDynamicSetting dynamicSetting) 
                || !dynamicSetting.IsDisplayedInUI  
                || !ShowAdvancedSettings)
                .Transform(ds=> new AdvancedSettingViewModel(ds))
                .ObserveOnDispatcher(DispatcherPriority.Send)
                .Bind(out var advanced, 25)
                .Subscribe();

            // Bind filled this collection, and SetValue raises the property change for bound
            // views.
            AdvancedSettings = advanced;
        }

        
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            RefreshAdvancedSettings();
        }
    }
}
