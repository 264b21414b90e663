/*
 * Presents the profile manager's data to the profile panel. It mirrors the available profiles,
 * active profile and state from ProfileManagerViewModel, and wraps the manager's activate command
 * so it acts on the profile selected here. Manager changes reach this panel through weak
 * property-change handlers and a forwarded CanExecuteChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using MyPod.Model;
using MyPod.Model.Actors;
using MyPod.Model.DeviceProfiles;
using MyPod.ViewModel.Actors;
using MyPod.ViewModel.Actors.Base;
using EZMetrology.MVVM;

namespace MyPod.ViewModel.Panels
{
    public class ProfilePanelViewModel : MyPodAppViewModelBase
    {
        public ProfileManagerViewModel Profiles { get; }

        public ReadOnlyObservableCollection<DeviceSettingProfile> AvailableProfiles
        {
            get => _availableProfiles;
            // Moves the CollectionChanged handler from the old collection to the new one, so
            // adding or removing profiles raises SortedAvailableProfiles.
            private set => this.SetValue(ref _availableProfiles, value, this, (vmdl, prev, curr) =>
            {
                if (prev != null)
                    ((INotifyCollectionChanged)prev).CollectionChanged -= OnAvailableProfilesCollectionChanged;
                if (curr != null)
                    ((INotifyCollectionChanged)curr).CollectionChanged += OnAvailableProfilesCollectionChanged;
            });
        }
        private ReadOnlyObservableCollection<DeviceSettingProfile> _availableProfiles;

        /// <summary>
        /// Sorted by name again on every read. It is null when there is no collection.
        /// </summary>
        public IEnumerable<DeviceSettingProfile> SortedAvailableProfiles =>
            AvailableProfiles?.OrderBy(profile => profile.Name);

        public ProfileManager.ProfilingState? CurrentState => Profiles.CurrentState;
        public DeviceSettingProfile ActiveProfile => Profiles.ActiveProfile;

        public Feature DeviceSettingsFeature => Profiles.DeviceSettingsFeature;

        public DeviceSettingProfile SelectedProfile
        {
            get => _selectedProfile;
            // A new selection can change whether activation is allowed, so the command is
            // re-evaluated.
            set =>
                this.SetValue(ref _selectedProfile, value, this, (vmdl, prev, curr) =>
                    ActivateProfileCommand.RaiseCanExecuteChanged());
        }
        private DeviceSettingProfile _selectedProfile;

        public RelayCommand ActivateProfileCommand { get; }
        public RelayCommand DeactivateProfileCommand => Profiles.DeactivateProfileCommand;

        public ProfilePanelViewModel(MyPodApp model, ProfileManagerViewModel profiles = null) : base(model)
        {
            Profiles = profiles ?? new ProfileManagerViewModel(Model);
            AvailableProfiles = Profiles.AvailableProfiles;

            // Passes SelectedProfile as the parameter to the manager's command for both Execute
            // and CanExecute. With nothing selected, it passes null.
            ActivateProfileCommand = new RelayCommand(() => Profiles.ActivateProfileCommand.Execute(SelectedProfile), () => Profiles.ActivateProfileCommand.CanExecute(SelectedProfile));

            Profiles.ActivateProfileCommand.CanExecuteChanged += (o, e) => ActivateProfileCommand.RaiseCanExecuteChanged();
            // PropertyChangedEventManager holds these handlers weakly and calls each one only for
            // the named property. A replaced collection is read again, so the collection
            // subscription above follows it.
            PropertyChangedEventManager.AddHandler(Profiles, (o, e) => AvailableProfiles = Profiles.AvailableProfiles, nameof(Profiles.AvailableProfiles));
            PropertyChangedEventManager.AddHandler(Profiles, (o, e) => OnPropertyChanged(nameof(ActiveProfile)), nameof(Profiles.ActiveProfile));
            PropertyChangedEventManager.AddHandler(Profiles, (o, e) => OnPropertyChanged(nameof(CurrentState)), nameof(Profiles.CurrentState));
        }

        private void OnAvailableProfilesCollectionChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(SortedAvailableProfiles));
        }
    }
}
