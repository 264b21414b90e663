/*
 * Presents the device's general and factory settings along with a command that resets the general
 * settings to their defaults. Both lists are copied from the SettingsManager each time it reports
 * a change to them. The reset command re-evaluates when either feature flag changes, when the
 * configuring device's busy state changes, and when the general list's Count changes.
 */
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using MyPod.Model;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MyPod.ViewModel.Actors
{
    public class SettingsManagerViewModel : SettingsManagerViewModelBase
    {
        private ReadOnlyObservableCollection<DeviceSetting> _generalSettings;
        private ReadOnlyObservableCollection<DeviceSetting> _factorySettings;


        public ReadOnlyObservableCollection<DeviceSetting> GeneralSettings
        {
            get => _generalSettings;
            // The re-raise action is tied to the collection's Count, so the reset command's Count
            // > 0 test is re-checked as general settings are added or removed.
            private set => SetObservableValue(ref _generalSettings, value,
                                              vmdl => vmdl.ResetGeneralSettingsToDefaultCommand?.RaiseCanExecuteChanged(),
                                              nameof(ReadOnlyObservableCollection<DeviceSetting>.Count));
        }
        public ReadOnlyObservableCollection<DeviceSetting> FactorySettings
        {
            get => _factorySettings;
            // Uses plain SetValue because no command depends on the factory list.
            private set => SetValue(ref _factorySettings, value);
        }


        public RelayCommand ResetGeneralSettingsToDefaultCommand { get; }


        public SettingsManagerViewModel(MyPodApp model) : base(model) 
        {
            // Enabled only when the device is idle, the manager's general list has at least one
            // setting and device settings are enabled. When a profile is active, the profiles
            // feature must also be enabled; for example, an active profile with profiles switched
            // off disables reset.
            ResetGeneralSettingsToDefaultCommand = new RelayCommand(() => ConfiguringDevice.ResetToDefault(Settings.GeneralSettings),
                                                                    (() => ConfiguringDevice?.IsBusy == false
                                                                        && Settings.GeneralSettings.Count > 0
                                                                        && DeviceSettingsFeature.IsEnabled
                                                                        && ( ActiveProfile == null || SettingProfilesFeature.IsEnabled)));

            PropertyChangedEventManager.AddHandler(DeviceSettingsFeature,
                                                  (o, e) => ResetGeneralSettingsToDefaultCommand.RaiseCanExecuteChanged(),
                                                  nameof(Feature.IsEnabled));

            PropertyChangedEventManager.AddHandler(SettingProfilesFeature,
                                                  (o, e) => ResetGeneralSettingsToDefaultCommand.RaiseCanExecuteChanged(),
                                                  nameof(Feature.IsEnabled));
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            // Runs the base handling first, then watches IsBusy on the new device so the reset
            // command follows its busy state.
            base.OnConfiguringDeviceChanged(previous);

            ReactiveBindableBase.OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice),
                nameof(ConfiguringDevice.IsBusy),
                (vmdl) => vmdl.ResetGeneralSettingsToDefaultCommand.RaiseCanExecuteChanged());
        }

        protected override void OnSettingsChanged(SettingsManager previous)
        {
            // Forwards the manager's list changes into this view model's properties; with no
            // manager, both lists become null.
            ReactiveBindableBase.OnObservablePropertyChanged(previous, this, Settings, nameof(Settings),
                (nameof(SettingsManager.GeneralSettings), new Action<SettingsManagerViewModel>((vmdl) => 
                    {
                        vmdl.GeneralSettings = vmdl.Settings?.GeneralSettings;
                    })),

                (nameof(SettingsManager.FactorySettings), new Action<SettingsManagerViewModel>((vmdl) =>
                    {
                        vmdl.FactorySettings = vmdl.Settings?.FactorySettings;
                    }))
                );
        }
    }
}
