using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Win32;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace MyPod.ViewModel.ProfileManagement
{
    public class ProfileManagementViewModel : BindableBase
    {
        private const string EXT_PROF = ".ezp";
        private const string EXT_XML = ".xml";
        private const string DIR_EXPORT = "Exports";
        /// <summary>
        /// The export folder sits under the application folder. Import and export dialogs both open
        /// there.
        /// </summary>
        private readonly string PATH_EXPORT = Path.Combine(EZMetrology.Data.Settings.AppFullPath, DIR_EXPORT);

        private DeviceSettingProfile _selectedProfile;

        public DeviceConfigModel Model { get; }

        public DeviceSettingProfile SelectedProfile
        {
            get => _selectedProfile;
            set
            {
                // Only a different instance counts as a change, so setting the same profile again
                // raises no notification.
                if (ReferenceEquals(_selectedProfile, value)) return;
                _selectedProfile = value;
                OnPropertyChanged(nameof(SelectedProfile), false);
            }
        }

        #region Known Dynamic Settings

        // The Known FW dynamic settings here are strictly for displaying in the UI.
        // Other FW dynamic settings are managed with the fields and properties
        // in the Device configuration VM (attached to the View in the General Setting section).

        // Device Profile related FW property indexer
        private DynamicSettingIndexer Indexer { get; }

        #endregion Known Dynamic Settings

        public string ActiveProfileName
        {
            get => Model.ActiveProfile?.Name;
            set
            {
                // Without an active profile there is nothing to rename and the value is ignored.
                if (Model.ActiveProfile == null) return;

                if (ActiveProfileName == value) return;

                // Ensure the profile name is valid.
                if(value.Length > 64)
                {
                    DXMessageBox.Show(TranslationSource.Instance["A_ProfileNameToLong_255"], TranslationSource.Instance["A_ProfileNameToLongHeader_255"], MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                
                var profile = Model.ActiveProfile;
                string oldName = Model.ActiveProfile.Name;

                // Don't save yet if this is being set to a brand new profile.
                bool shouldSaveNewName = !(profile is DynamicSettingProfile { NeedsDeviceDownload: true });

                // The name is changed before the save finishes, so the UI shows the new name at
                // once.
                profile.Name = value;

                if (shouldSaveNewName)
                {
                    // The continuation may run on a thread-pool thread. A false result means the
                    // save failed and the name goes back to what it was.
                    profile.SaveAsync().ContinueWith(task =>
                    {
                        if (!task.Result)
                        {
                            profile.Name = oldName;

                            // Revert name change if the update command failed.
                            App.Current.Dispatcher.InvokeAsync(() =>
                            {
                                string message = String.Format(TranslationSource.Instance["A_ProfileNameSaveFailed_255"]);
                                DXMessageBox.Show(message, TranslationSource.Instance["A_ProfileErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            });
                        }
                    });
                }

                // This is raised right after the name is changed in memory and does not wait for
                // the save to finish.
                OnPropertyChanged(nameof(ActiveProfileName), false);
            }
        }

        #region RelayCommand backing properties

        /// <summary>
        /// Each get builds a new RelayCommand. The CanExecute delegate asks the model or this view
        /// model every time, so it always reflects the current device state.
        /// </summary>
        public RelayCommand CreateProfileCommand => new RelayCommand(CreateProfile, Model.CanCreateNewProfile);
        public RelayCommand CopyProfileCommand => new RelayCommand(CopyProfile, CanCopyProfile);
        public RelayCommand DeleteProfileCommand => new RelayCommand(DeleteProfile, CanDeleteProfile);
        public RelayCommand ExportProfileCommand => new RelayCommand(ExportProfile, CanExportProfile);
        public RelayCommand ImportProfileCommand => new RelayCommand(ImportProfile, CanImportProfile);
        public RelayCommand ClearDeviceCommand => new RelayCommand(ClearDevice, CanClearDevice);
        public RelayCommand ActivateProfileCommand => new RelayCommand(ActivateProfile, CanActivateProfile);
        public RelayCommand DeactivateProfileCommand => new RelayCommand(DeactivateProfile, Model.CanDeactivateProfile);

        #endregion RelayCommand backing properties

        #region File references 

        // Wrap device dependent properties in local properties derived from the device configuration model
        private EZSimpleDevice ConfiguringDevice => Model.ConfiguringDevice;
        private DeviceSettingProfile ActiveProfile => Model.ActiveProfile;
        private ObservableCollection<DeviceSettingProfile> AvailableProfiles => Model.AvailableProfiles;
        private Feature ProfileFeature => Model.Features[Enums.ConfigFeatures.SettingProfiles];

        /// <summary>
        /// True when any Changing flag is set on the model state.
        /// </summary>
        private bool ConfiguringDeviceIsChanging => Model.CurrentState.HasFlagAny(DeviceConfigModel.ConfiguringState.Changing);

        private bool DeviceRebootInProgress => Model.ActiveDeviceReboot != null;
        private bool FirmwareInstallationInProgress => Model.ActiveFirmwareInstallation != null;

        /// <summary>
        /// True while any Activating flag is set, which blocks copying during activation.
        /// </summary>
        private bool ActiveProfileIsChanging => Model.CurrentProfileState.HasFlagAny(DeviceConfigModel.ProfilingState.Activating);
        private bool ApplyingLatchDetectSettings => Model.ApplyingLatchDetectSettings;

        #endregion File references

        public DeviceSetting ProfileDisplayName => Indexer[DynamicSettingInfo.Key.ProfileDisplayName];

        public ProfileManagementViewModel(DeviceConfigModel model)
        {
            // The model must exist before the commands and state properties are used, since they
            // all read it.
            Model = model ?? throw new ArgumentNullException(nameof(model));
            Model.PropertyChanged += Model_PropertyChanged;

            // The indexer wraps the model's current GeneralSettings. When the model replaces that
            // collection, Model_PropertyChanged hands the new one to the indexer.
            Indexer = InitPropertyIndexer();
            RefreshKnownDynamicSettingIsDisplayed();
        }

        /// <summary>
        /// Create a new profile with default values.
        /// </summary>
        public async void CreateProfile()
        {
            // A false result means the model did not create a profile, and the user is told.
            bool wasCreated = await Model.CreateNewProfile();
            if (!wasCreated) 
            {                
                string userMessage = TranslationSource.Instance["A_ProfileCreateFailed_255"];

                DXMessageBox.Show(userMessage, TranslationSource.Instance["A_ProfileErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
        }

        #region Import Profiles
        public bool CanImportProfile()
        {
            string dummyFilePath = "NOTEMPTY";
            return Model.CanImportProfile(dummyFilePath);
        }

        /// <summary>
        /// Opens an explorer window to select one or more files for import to the known available profiles collection.
        /// </summary>
        public async void ImportProfile()
        {
            string dialogTitle = TranslationSource.Instance["A_ProfileImportDialogTitle_255"];
            string dialogProfFilter = TranslationSource.Instance["A_ProfilesSettingsHeader_255"];
            string dialogXmlFilter = TranslationSource.Instance["A_ProfileXMLFileFilterText_255"];
            var dialog = new OpenFileDialog()
            {
                Title = dialogTitle,
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = EXT_PROF,
                Filter = $"{dialogProfFilter}|*{EXT_PROF}|{dialogXmlFilter}|*{EXT_XML}",
                Multiselect = true,
                InitialDirectory = PATH_EXPORT
            };

            // Leaving the dialog without a selection ends the import with nothing changed.
            if (dialog.ShowDialog() == false) return;

            // This shouldn't happen, but just in case.
            if (!dialog.FileNames.Any())
                return;

            // Files are imported one at a time in the order chosen. After a failure, OK moves on
            // to the next file and Cancel skips the rest. Files already imported stay imported.
            foreach (var filePath in dialog.FileNames)
            {
                if (!await Model.ImportProfile(filePath))
                {
                    string userMessage = string.Format(TranslationSource.Instance["A_ProfileImportFileFailed_255"], filePath);
                    var result = DXMessageBox.Show(userMessage, TranslationSource.Instance["A_ProfileErrorDialogTitle_255"], MessageBoxButton.OKCancel, MessageBoxImage.Hand, MessageBoxResult.OK);

                    if (result == MessageBoxResult.Cancel)
                        return;
                }
            }
        }
        #endregion Import Profiles

        #region Active Profile Stuff
        private async void ActivateProfile()
        {
            // The model receives the profile that was selected when the command ran.
            await Model.ActivateProfile(SelectedProfile);
        }

        /// <summary>
        /// Use local or foreign profile to configure a device.
        /// </summary>
        /// <returns>True if the device is allowed to have the active device configured.</returns>
        public bool CanActivateProfile()
        {
            bool localShouldThrow = false;
            return Model.CanActivateProfile(SelectedProfile, localShouldThrow);
        }

        private async void DeactivateProfile()
        {
            await Model.DeactivateProfile();
        }
        #endregion

        #region CopyProfile
        /// <summary>
        /// The command's CanExecute uses the non-throwing form, so a blocked copy only disables the
        /// button.
        /// </summary>
        public bool CanCopyProfile() => CanCopyProfile(SelectedProfile, false);
        /// <summary>
        /// Check major conditions to determine if the profile can be copied.
        /// </summary>
        /// <param name="profile">Profile to be copied.</param>
        /// <param name="shouldThrow">Throws with a message describing the reason why the local profile can NOT be copied. Useful to explain downstream effects.</param>
        /// <returns>True if the local profile can be copied, false otherwise.</returns>
        /// <exception cref="InvalidOperationException">Thrown when a particular condition is not met and <paramref name="shouldThrow"/> is true.</exception>
        public bool CanCopyProfile(DeviceSettingProfile profile, bool shouldThrow)
        {
            if (!ProfileFeature.IsEnabled)
            {
                if (shouldThrow) throw new InvalidOperationException($"{ProfileFeature} feature is disabled.");
                return false;
            }

            if (profile == null)
            {
                if (shouldThrow) throw new ArgumentNullException(nameof(profile));
                return false;
            }

            if (ConfiguringDeviceIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile while device is starting/stopping a configuration.");
                return false;
            }

            if (ConfiguringDevice == null)
            {
                if (shouldThrow) throw new InvalidOperationException("ConfiguringDevice is null! Cannot copy a profile if no device.");
                return false;
            }

            if (DeviceRebootInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile if the configuring device is rebooting.");
                return false;
            }

            if (FirmwareInstallationInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile if firmware installation is in progress.");
                return false;
            }

            if (ActiveProfileIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile if active profile is changing.");
                return false;
            }

            if (ApplyingLatchDetectSettings)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile if latch settings are being applied.");
                return false;
            }

            return true;
        }

        public async void CopyProfile()
        {
            var profile = SelectedProfile;
            // The throwing form rechecks the conditions at run time. If one fails, the exception
            // leaves this async void method before anything is copied.
            CanCopyProfile(profile, true);

            // A null copy ends the operation with nothing added to the list.
            var copyProfile = await profile.CopyAsync();
            if (copyProfile == null) return;
            // An unsaved copy is never added, so the list only shows profiles that have been
            // stored.
            if(!await copyProfile.SaveAsync())
            {
                return;
            }

            // Add to collection if it has been saved
            await Application.Current.Dispatcher.InvokeAsync(() => AvailableProfiles.Add(copyProfile));
        }
        #endregion CopyProfile

        #region DeleteProfile

        public bool CanDeleteProfile() => CanDeleteProfile(SelectedProfile, false);
        /// <summary>
        /// Checks major conditions to determine if the profile can be deleted.
        /// </summary>
        /// <param name="profile">Profile to be deleted.</param>
        /// <param name="shouldThrow">Throws with a message describing the reason why the local profile can NOT be deleted. Useful to explain downstream effects.</param>
        /// <returns>True if the local profile can be deleted, false otherwise.</returns>
        /// <exception cref="InvalidOperationException">Thrown when a particular condition is not met and <paramref name="shouldThrow"/> is true.</exception>
        public bool CanDeleteProfile(DeviceSettingProfile profile, bool shouldThrow)
        {
            if (profile == null)
            {
                if (shouldThrow) throw new ArgumentNullException(nameof(profile));
                return false;
            }

            if (ConfiguringDeviceIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot delete a profile while device is starting/stopping a configuration.");
                return false;
            }

            if (ConfiguringDevice == null)
            {
                if (shouldThrow) throw new InvalidOperationException("ConfiguringDevice is null! Cannot delete a profile if no device.");
                return false;
            }

            if (DeviceRebootInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile if the configuring device is rebooting.");
                return false;
            }

            if (FirmwareInstallationInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot delete a profile if firmware installation is in progress.");
                return false;
            }

            if (ApplyingLatchDetectSettings)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot delete a profile if latch settings are being applied.");
                return false;
            }

            // Deleting the active profile first needs a deactivation, so the model's deactivation
            // check decides the outcome.
            if (ActiveProfile == profile)
                return Model.CanDeactivateProfile(shouldThrow);

            return true;
        }

        public async void DeleteProfile()
        {
            if (SelectedProfile == null) return;

            var selectedProfile = SelectedProfile;
            // This throws out of the method if any condition fails, before the deactivate and
            // delete steps run.
            CanDeleteProfile(selectedProfile, true);

            // The active profile is deactivated before its file is deleted. The deactivation
            // result is not checked here.
            if (ActiveProfile == selectedProfile) 
            {
                await Model.DeactivateProfile();
            }
                
            // Delete from file
            if (!await selectedProfile.DeleteAsync())
                return;

            // Remove from collection once confirmed deleted
            await Application.Current.Dispatcher.InvokeAsync(() => AvailableProfiles.Remove(selectedProfile));
        }

        #endregion DeleteProfile

        #region ExportProfile
        public bool CanExportProfile() => CanExportProfile(SelectedProfile, false);
        /// <summary>
        /// Checks major conditions to determine if the local profile can be exported.
        /// </summary>
        /// <param name="profile">Profile to be exported. This may not be the same as <see cref="SelectedProfile"/>.</param>
        /// <param name="shouldThrow">Throws with a message describing the reason why the local profile can NOT be exported. Useful to explain downstream effects.</param>
        /// <returns>True if the local profile can be exported, false otherwise.</returns>
        /// <exception cref="InvalidOperationException">Thrown when a particular condition is not met and <paramref name="shouldThrow"/> is true.</exception>
        public bool CanExportProfile(DeviceSettingProfile profile, bool shouldThrow)
        {
            if (!ProfileFeature.IsEnabled)
            {
                if (shouldThrow) throw new InvalidOperationException($"{ProfileFeature} feature is disabled.");
                return false;
            }

            if (profile == null)
            {
                if (shouldThrow) throw new ArgumentNullException(nameof(profile));
                return false;
            }

            if (ConfiguringDeviceIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot export a profile while device is starting/stopping a configuration.");
                return false;
            }

            if (ConfiguringDevice == null)
            {
                if (shouldThrow) throw new InvalidOperationException("ConfiguringDevice is null! Cannot export a profile if no device.");
                return false;
            }

            if (DeviceRebootInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile if the configuring device is rebooting.");
                return false;
            }

            if (FirmwareInstallationInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot export a profile if firmware installation is in progress.");
                return false;
            }

            if (ApplyingLatchDetectSettings)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot export a profile if latch settings are being applied.");
                return false;
            }

            return true;
        }
        public async void ExportProfile()
        {
            var profile = SelectedProfile;
            // The throwing form rechecks the conditions at run time, so a failed condition stops
            // the export before any dialog opens.
            CanExportProfile(profile, true);

            try
            {
                // Nothing happens if the folder already exists. A failure here is only logged, and
                // the dialog still opens.
                Directory.CreateDirectory(PATH_EXPORT);
            }
            catch(Exception e)
            {
                Console.WriteLine("ProfileManagementViewModel: Couldn't create default export path!");
                Console.WriteLine(e);
            }

            string dialogTitle = TranslationSource.Instance["A_ProfileExportDialogTitle_255"];
            string dialogProfFilter = TranslationSource.Instance["A_ProfilesSettingsHeader_255"];
            string dialogXmlFilter = TranslationSource.Instance["A_ProfileXMLFileFilterText_255"];
            var dialog = new SaveFileDialog()
            {
                Title = dialogTitle,
                CheckPathExists = true,
                DefaultExt = EXT_PROF,
                AddExtension = true,
                Filter = $"{dialogProfFilter}|*{EXT_PROF}|{dialogXmlFilter}|*{EXT_XML}",
                OverwritePrompt = true,
                InitialDirectory = PATH_EXPORT
            };

            if (dialog.ShowDialog() == false) return;

            // An empty file name ends the export without writing anything.
            if (string.IsNullOrEmpty(dialog.FileName)) return;

            // Export to file
            if (!await profile.ExportAsync(dialog.FileName))
            {
                string userMessage = string.Format(TranslationSource.Instance["A_ProfileExportFileFailed_255"], dialog.FileName);

                DXMessageBox.Show(userMessage, TranslationSource.Instance["A_ProfileErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Any failure while asking or opening the folder is shown as a generic error, because
            // the export itself has already succeeded.
            try
            {
                string userMessage = TranslationSource.Instance["A_ProfileExportFileSuccess_255"];

                // The default answer is No, so dismissing the dialog does not open the folder.
                var result = DXMessageBox.Show(userMessage, TranslationSource.Instance["A_ProfileSuccessDialogTitle_255"], MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                if (result != MessageBoxResult.Yes) return;

                // Open the folder holding the exported file
                Process.Start(Path.GetDirectoryName(dialog.FileName));
            }
            catch
            {
                string userMessage = TranslationSource.Instance["A_GenericErrorMessage_255"];

                DXMessageBox.Show(userMessage, TranslationSource.Instance["A_ProfileErrorDialogTitle_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
        }
        #endregion ExportProfile

        #region ClearDevice
        /// <summary>
        /// The command's CanExecute uses the non-throwing form, so the button is just disabled
        /// while clearing is blocked.
        /// </summary>
        public bool CanClearDevice() => CanClearDevice(false);
        /// <summary>
        /// Checks major conditions to determine if the configuring device's settings can be cleared.
        /// </summary>
        /// <param name="shouldThrow">Throws with a message describing the reason why the device configuring can NOT be cleared. Useful to explain downstream effects.</param>
        /// <returns>True if the device configuring can have it's settings cleared, false otherwise.</returns>
        /// <exception cref="InvalidOperationException">Thrown when a particular condition is not met and <paramref name="shouldThrow"/> is true.</exception>
        public bool CanClearDevice(bool shouldThrow)
        {
            if (ConfiguringDeviceIsChanging)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot clear device of profiles while device is starting/stopping a configuration.");
                return false;
            }

            if (ConfiguringDevice == null)
            {
                if (shouldThrow) throw new InvalidOperationException("ConfiguringDevice is null! Cannot clear device of profiles if no device.");
                return false;
            }

            if (DeviceRebootInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot copy a profile if the configuring device is rebooting.");
                return false;
            }

            if (FirmwareInstallationInProgress)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot clear device of profiles if firmware installation is in progress.");
                return false;
            }

            if (ApplyingLatchDetectSettings)
            {
                if (shouldThrow) throw new InvalidOperationException("Cannot clear device of profiles if latch settings are being applied.");
                return false;
            }

            // Make sure there aren't any more conditions that prevent the device from clearing.
            if(ActiveProfile != null)
                return Model.CanDeactivateProfile(shouldThrow);

            return true;
        }

        /// <summary>
        /// Clears the settings of the configuring device.
        /// </summary>
        public async void ClearDevice()
        {
            // The model does the clearing; this view model only applies the checks above through
            // the command.
            await Model.ClearDevice();
        }

        #endregion ClearDevice

        private DeviceSetting GetProfileDisplayName() => Indexer[DynamicSettingInfo.Key.ProfileDisplayName];

        #region private methods

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This handler is only for its own model. Events from any other sender are treated as
            // an error.
            if (sender != Model) throw new ArgumentException($"Unexpected sender: {sender}.", nameof(sender));

            switch (e.PropertyName)
            {
                case nameof(DeviceConfigModel.GeneralSettings):
                    // When the settings collection is replaced, the indexer has to follow it, or
                    // the displayed settings would come from the old collection.
                    Indexer.SetCollection(Model.GeneralSettings);
                    break;
                case nameof(DeviceConfigModel.ActiveProfile):
                    // ActiveProfileName is read from the model, so a change of active profile has
                    // to notify the name too.
                    OnPropertyChanged(nameof(ActiveProfileName), false);
                    break;
                default:
                    return;
            }
        }

        private void RefreshKnownDynamicSettingIsDisplayed()
        {
            // OfType skips settings that are not KnownDynamicSetting, including a null lookup
            // result.
            foreach (var setting in KnownSettings.OfType<KnownDynamicSetting>())
            {
                setting.IsDisplayedInUI = true;
            }
        }

        private DynamicSettingIndexer InitPropertyIndexer()
        {
            // The indexer calls back with a changed property name. That name is passed on to the
            // view, and the known settings are marked as displayed again.
            return new DynamicSettingIndexer(Model?.GeneralSettings, propertyName =>
            {
                switch (propertyName)
                {
                    case nameof(GetProfileDisplayName):
                        break;
                }

                OnPropertyChanged(propertyName, false);
                RefreshKnownDynamicSettingIsDisplayed();
            });
        }

        #endregion private methods

        private IEnumerable<DeviceSetting> KnownSettings
        {
            get
            {
                // Only the profile display name counts as a known setting here.
                yield return ProfileDisplayName;
            }
        }
    }
}
