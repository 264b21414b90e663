/*
 * Drives the profile list in the UI by turning each user command into a call on the ProfileManager
 * held in the base's Profiles property. Every RelayCommand wraps one method of this class, and its
 * CanExecute predicate reads Profiles.IsBusy, CurrentState, ActiveProfile and two feature flags.
 * The constructor and OnProfilesChanged subscribe to those values so the commands re-evaluate
 * whenever any of them changes. Import and export go through file dialogs that start in an export
 * folder under the application path, and failures are reported to the user with EZMDialogView.
 * Before activating a profile, unlicensed settings can be worked around by activating a saved copy
 * whose offending values are reset to their inert values.
 */
using EZMetrology.Data;
using EZMetrology.EZAnything.Data;
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.Model.Actors;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Properties;
using MyPod.View.Dialogs;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace MyPod.ViewModel.Actors
{
    public partial class ProfileManagerViewModel : ProfileManagerViewModelBase
    {
        private const string EXT_PROF = ".ezp";
        private const string EXT_XML = ".xml";
        private const string DIR_EXPORT = "Exports";

        /// <summary>
        /// Computed once when the type is first used; ExportProfile creates this folder, while
        /// ImportProfiles only uses it as the dialog's starting folder.
        /// </summary>
        private static readonly string PATH_EXPORT = Path.Combine(EZMetrology.Data.Settings.AppFullPath, DIR_EXPORT);


        /// <summary>
        /// Re-exposes the base value as a public property so that bindings and the command
        /// predicates below can reach it.
        /// </summary>
        public Feature DeviceSettingsFeature => base.DeviceSettingsFeature;

        /// <summary>
        /// Null when there is no manager, so bindings get null instead of a stale state.
        /// </summary>
        public ProfileManager.ProfilingState? CurrentState => Profiles?.CurrentState;


        public DeviceSettingProfile ActiveProfile => base.ActiveProfile;
        public ReadOnlyObservableCollection<DeviceSettingProfile> AvailableProfiles
        {
            // Each read wraps the manager's live collection in a new read-only view, so adds and
            // removes still show through. OnProfilesChanged raises a change for this property so
            // that bindings re-read it after the manager is swapped.
            get => Profiles == null ? null : new ReadOnlyObservableCollection<DeviceSettingProfile>(Profiles.AvailableProfiles);
        }



        public RelayCommand DeactivateProfileCommand { get; }

        public RelayCommand CreateProfileCommand { get; }
        public RelayCommand ImportProfilesCommand { get; }
        public RelayCommand ClearDeviceCommand { get; }


        public RelayCommand<DeviceSettingProfile> ActivateProfileCommand { get; }
        public RelayCommand<DeviceSettingProfile> CopyProfileCommand { get; }
        public RelayCommand<DeviceSettingProfile> DeleteProfileCommand { get; }
        public RelayCommand<DeviceSettingProfile> ExportProfileCommand { get; }


        public ProfileManagerViewModel(MyPodApp model) : base(model)
        {
            // Compared with == on the whole state rather than a flag test, so deactivation is only
            // offered in exactly the Active state. Profiles?.IsBusy == false is false when
            // Profiles is null, so every command here is disabled while there is no manager.
            DeactivateProfileCommand = new RelayCommand(() => Profiles.DeactivateProfile(),
                                                        (() => Profiles?.IsBusy == false && CurrentState == ProfileManager.ProfilingState.Active));

            CreateProfileCommand = new RelayCommand(() => CreateProfile(),
                                                    (() => Profiles?.IsBusy == false && SettingProfilesFeature.IsEnabled));

            ImportProfilesCommand = new RelayCommand(() => ImportProfiles(), 
                                                     (() => Profiles?.IsBusy == false && SettingProfilesFeature.IsEnabled));

            // Depends only on the busy flag, so the device can be cleared even while either
            // feature is switched off.
            ClearDeviceCommand = new RelayCommand(() => ClearDevice(),
                                                  (() => Profiles?.IsBusy == false));

            ActivateProfileCommand = new RelayCommand<DeviceSettingProfile>(profile => ActivateProfile(profile),
                                                                            (profile =>
                                                                            {
                                                                                // Requires a profile other than the active one
                                                                                // (compared with !=), an idle manager, a state
                                                                                // sharing at least one bit with Stable, and both the
                                                                                // device-settings and setting-profiles features
                                                                                // enabled.
                                                                                return profile != null
                                                                                       && profile != ActiveProfile
                                                                                       && Profiles?.IsBusy == false
                                                                                       && CurrentState.HasFlagAny(ProfileManager.ProfilingState.Stable)
                                                                                       && DeviceSettingsFeature.IsEnabled
                                                                                       && SettingProfilesFeature.IsEnabled;
                                                                            }));

            CopyProfileCommand = new RelayCommand<DeviceSettingProfile>(profile => CopyProfile(profile),
                                                                        (profile => profile != null
                                                                                    && Profiles?.IsBusy == false
                                                                                    && SettingProfilesFeature.IsEnabled));

            // Has no feature check, so existing profiles can still be deleted while the profiles
            // feature is off.
            DeleteProfileCommand = new RelayCommand<DeviceSettingProfile>(profile => DeleteProfile(profile),
                                                                          (profile => profile != null
                                                                                      && Profiles?.IsBusy == false));

            ExportProfileCommand = new RelayCommand<DeviceSettingProfile>(profile => ExportProfile(profile),
                                                                          (profile => profile != null
                                                                                      && Profiles?.IsBusy == false
                                                                                      && SettingProfilesFeature.IsEnabled));



            // This is needed since all actions relating to profiles rest on this setting and device settings.
            PropertyChangedEventManager.AddHandler(DeviceSettingsFeature,
                                                  (o, e) => ActivateProfileCommand.RaiseCanExecuteChanged(),
                                                  nameof(Feature.IsEnabled));

            // Re-evaluates exactly the five commands whose predicates read
            // SettingProfilesFeature.IsEnabled. Delete, ClearDevice and Deactivate do not read it
            // and are left out. PropertyChangedEventManager subscribes weakly, so the feature
            // object does not keep this view model alive.
            PropertyChangedEventManager.AddHandler(SettingProfilesFeature,
                                                   (o, e) =>
                                                   {
                                                       CopyProfileCommand.RaiseCanExecuteChanged();

                                                       CreateProfileCommand.RaiseCanExecuteChanged();

                                                       ExportProfileCommand.RaiseCanExecuteChanged();

                                                       ImportProfilesCommand.RaiseCanExecuteChanged();

                                                       ActivateProfileCommand.RaiseCanExecuteChanged();
                                                   },
                                                   nameof(Feature.IsEnabled));
        }




        /// <summary>
        /// Runs after Profiles is replaced and moves every subscription from the previous manager
        /// to the new one. IsBusy re-raises all eight commands, CurrentState re-raises activate and
        /// deactivate plus CurrentState itself, and ActiveProfile re-raises activate plus
        /// ActiveProfile.
        /// </summary>
        protected override void OnProfilesChanged(ProfileManager previous)
        {
            if (previous != null)
            {
                // Unhooks the old manager so that a table drop on it no longer pops a dialog from
                // this view model.
                previous.LatchTableDropped -= LatchTableDroppedEventHandler;
            }

            if (Profiles != null)
            {
                Profiles.LatchTableDropped += LatchTableDroppedEventHandler;
            }

            OnPropertyChanged(nameof(AvailableProfiles));

            // Receives the previous and the new manager with name/action pairs. Each action is
            // handed this view model as vmdl, so the lambdas reach the commands without capturing
            // this.
            ReactiveBindableBase.OnObservablePropertyChanged(previous, this, Profiles, nameof(Profiles), new[]
            {
                (nameof(ProfileManager.IsBusy), new Action<ProfileManagerViewModel>((vmdl) => { vmdl.ClearDeviceCommand.RaiseCanExecuteChanged();
                                                                                                vmdl.CopyProfileCommand.RaiseCanExecuteChanged();
                                                                                                vmdl.CreateProfileCommand.RaiseCanExecuteChanged();
                                                                                                vmdl.DeleteProfileCommand.RaiseCanExecuteChanged();
                                                                                                vmdl.ExportProfileCommand.RaiseCanExecuteChanged();
                                                                                                vmdl.ImportProfilesCommand.RaiseCanExecuteChanged();

                                                                                                vmdl.ActivateProfileCommand.RaiseCanExecuteChanged();
                                                                                                vmdl.DeactivateProfileCommand.RaiseCanExecuteChanged();
                                                                                              })),

                (nameof(ProfileManager.CurrentState), new Action<ProfileManagerViewModel>((vmdl) => { vmdl.ActivateProfileCommand.RaiseCanExecuteChanged();
                                                                                                      vmdl.DeactivateProfileCommand.RaiseCanExecuteChanged();
                                                                                            
                                                                                                      vmdl.OnPropertyChanged(nameof(CurrentState));
                                                                                                    })),


                (nameof(ProfileManager.ActiveProfile), new Action<ProfileManagerViewModel>((vmdl) => { vmdl.ActivateProfileCommand.RaiseCanExecuteChanged();
                                                                                                       vmdl.OnPropertyChanged(nameof(ActiveProfile));
                                                                                                      }))
            });
        }



        /// <summary>
        /// Notifies user when profile was dropped.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The data associated with the event.</param>
        private static void LatchTableDroppedEventHandler(object sender, LatchTableDroppedEventArgs e)
        {
            // The handler is static and holds no view-model state. The dialog text is formatted
            // with the measurement count, the profile's UniqueID and its Name, in that order.
            string TITLE_ERROR = strings.A_LatchErrorDialogTitle_255;
            string MSG_ERROR = strings.A_LatchTableDroppedMessage_255;

            // The dialog is queued on the application's UI dispatcher, and the handler returns
            // without waiting for the user to close it.
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                var formattedMsg = string.Format(MSG_ERROR, e.MeasurementCount,
                                                 e.Profile.UniqueID,
                                                 e.Profile.Name);
                EZMDialogView.Show(formattedMsg, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
            });
        }


        /// <summary>
        /// Creates a new profile and sets as available in <see cref="ProfileManager"/>.
        /// </summary>
        /// <returns>A task representing the asynchronous creation operation.</returns>
        public async Task CreateProfile()
        {
            string TITLE_ERROR = strings.A_ProfileErrorDialogTitle_255;
            string MSG_ERROR = strings.A_ProfileCreateFailed_255;

            // The commands are disabled without a manager, but a direct call still fails fast
            // here.
            if (Profiles == null) throw new InvalidOperationException($"{nameof(Profiles)} is null.");

            var createdProfile = await Profiles.CreateNewProfile();
            // A null result means creation failed. On success nothing more happens here, because
            // the created profile is not used further in this method.
            if (createdProfile == null)
            {
                var userMessage = MSG_ERROR;
                EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }

        /// <summary>Removes all profiles from the device through <see cref="ProfileManager.ClearDevice"/>.</summary>
        public Task ClearDevice()
        {
            if (Profiles == null) throw new InvalidOperationException($"{nameof(Profiles)} is null.");

            return Profiles.ClearDevice();
        }
        /// <summary>
        /// Asynchronously activates the specified profile for this instance.
        /// </summary>
        /// <param name="profile">The settings profile to be activated. Cannot be null.</param>
        /// <returns>A task representing the asynchronous activation operation.</returns>
        public async Task ActivateProfile(DeviceSettingProfile profile)
        {
            string TITLE_ERROR = strings.A_ProfileErrorDialogTitle_255;
            string MSG_ERROR = strings.A_ProfileActivationFailed_255;

            if (Profiles == null) throw new InvalidOperationException($"{nameof(Profiles)} is null.");

            // The prompt appears only if at least one setting is unlicensed. Cancel aborts.
            // Continue activates a saved copy with its unlicensed values forced to inert, leaving
            // the original unchanged. AllowUnsupported activates the profile as it is.
            if (profile.Settings.Any(IsUnlicensedSetting))
            {
                var userChoice = UnSupportedSettingsWarningDialog.Show();
                switch (userChoice)
                {
                    case WarningDialogResult.Cancel:
                        return;
                    case WarningDialogResult.Continue:
                        // CopyProfile also saves the copy and adds it to AvailableProfiles, so the
                        // adjusted copy stays in the list even if activation later fails.
                        profile = await CopyProfile(profile);
                        if (profile == null)
                        {
                            EZMDialogView.Show(MSG_ERROR, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // Only KnownDynamicSetting entries whose Info has a LinkedIsInert value
                        // can be reset; other unlicensed settings keep their values.
                        foreach (var setting in profile.Settings.OfType<KnownDynamicSetting>())
                        {
                            if (IsUnlicensedSetting(setting)
                                && setting.Info.LinkedIsInert is LinkedIsInert link)
                            {
                                setting.Value = link.InertValue;
                            }
                        }
                        break;
                    case WarningDialogResult.AllowUnsupported:
                        break;
                }
            }
            // Latch detection records are cleared before activation, even if activation then
            // fails. The step is skipped when there is no configuring device or latch manager.
            ConfiguringDevice?.LatchDetectManager?.Records.Clear();
            var isActivated = await Profiles.ActivateProfile(profile);
            if (!isActivated)
            {
                var userMessage = MSG_ERROR;
                EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }

        /// <summary>
        /// Returns true only when all of these hold: the setting is a KnownDynamicSetting, a
        /// general setting with the same UniqueKey is inert, the profile's value differs from that
        /// setting's inert value, and at least one inert-linked boolean that is not effectively
        /// true is found in FactorySettings. For example, with a profile value of 5, an inert value
        /// of 0 and a false linked factory boolean, the result is true; with a profile value of 0
        /// it is false. Every other case, including a null Settings, returns false.
        /// </summary>
        public bool IsUnlicensedSetting(DeviceSetting setting)
        {
            if (setting is KnownDynamicSetting profileSetting)
            {
                var generalSetting = Settings?.GeneralSettings.OfType<KnownDynamicSetting>().FirstOrDefault(b => b.UniqueKey == profileSetting.UniqueKey);
                if( generalSetting?.IsInert == true )
                {
                    return !EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting.EqualsByValue(profileSetting.Value, generalSetting.Info.LinkedIsInert.Value.InertValue)
                           && generalSetting.InertLinkedSettings.OfType<BooleanDynamicSetting>()
                               .Where(linked => !linked.IsEffectivelyTrue)
                               .Where(Settings.FactorySettings.Contains).Any();
                }
            }
            return false;
        }



        /// <summary>
        /// Asynchronously imports settings profiles from selected files.
        /// </summary>
        /// <returns>A task representing the asynchronous import operation.</returns>
        public async Task<IEnumerable<DeviceSettingProfile>> ImportProfiles()
        {
            string TITLE_IMPORT = strings.A_ProfileImportDialogTitle_255;
            string TITLE_ERROR = strings.A_ProfileErrorDialogTitle_255;

            string FILTER_EZP = strings.A_ProfilesSettingsHeader_255;
            string FILTER_XML = strings.A_ProfileXMLFileFilterText_255;

            string MSG_FAILED = strings.A_ProfileImportFileFailed_255;

            if (Profiles == null) throw new InvalidOperationException($"{nameof(Profiles)} is null.");

            var dialogTitle = TITLE_IMPORT;
            var dialogProfFilter = FILTER_EZP;
            var dialogXmlFilter = FILTER_XML;

            // The filter string yields two entries, *.ezp first and then *.xml. Multiselect allows
            // several profiles to be imported in one pass.
            var dialog = new OpenFileDialog()
            {
                Title = dialogTitle,
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = EXT_PROF,
                Filter = $"{dialogProfFilter}|*{EXT_PROF}|{dialogXmlFilter}|*{EXT_XML}",
                Multiselect = true,
                InitialDirectory = PATH_EXPORT,
            };

            var sanity = dialog.ShowDialog();
            // ShowDialog returns bool?, so only an explicit false returns early; the empty-file
            // check below covers the rest.
            if (sanity == false) return null;

            var filesSelected = dialog.FileNames.Any();
            if (!filesSelected) return null;

            // Files are imported one at a time, in the order the dialog returns them, and each
            // import finishes before the next one starts.
            var importedProfiles = new List<DeviceSettingProfile>(dialog.FileNames.Length);
            foreach (var filePath in dialog.FileNames)
            {
                var imported = await Profiles.ImportProfile(filePath);
                if (imported == null)
                {
                    var userMessage = string.Format(MSG_FAILED, filePath);
                    // OK skips the failed file and goes on with the rest; Cancel stops and returns
                    // only the profiles imported before it.
                    var result = EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OKCancel, MessageBoxImage.Error);
                    if (result == MessageBoxResult.Cancel)
                    {
                        return importedProfiles;
                    }

                    continue;
                }


                importedProfiles.Add(imported);
            }

            return importedProfiles;
        }
        /// <summary>
        /// Asynchronously copies the specified device settings profile and adds the copy to the available profiles, if the operation succeeds.
        /// </summary>
        /// <param name="profile">The device settings profile to copy. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous copy operation. The task result is the saved copy, or null if copying or saving failed.</returns>
        public async Task<DeviceSettingProfile> CopyProfile(DeviceSettingProfile profile)
        {
            if (profile == null) throw new ArgumentNullException(nameof(profile));
            if (Profiles == null) throw new InvalidOperationException($"{nameof(Profiles)} is null.");

            // A copy that cannot be created or saved is never added to the list; null is returned
            // instead.
            var copyProfile = await profile.CopyAsync();
            if (copyProfile == null)
            {
                return null;
            }
            var result = await copyProfile.SaveAsync();
            if (!result)
            {
                return null;
            }

            // Adding to the manager's observable collection makes the new profile appear in every
            // AvailableProfiles view.
            Profiles.AvailableProfiles.Add(copyProfile);
            return copyProfile;
        }

        /// <summary>
        /// Asynchronously deletes the specified device settings profile and removes it from the available profiles.
        /// </summary>
        /// <param name="profile">The device settings profile to delete. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous delete operation. The task result is true if the profile was deleted
        /// successfully; otherwise, false.</returns>
        public async Task<bool> DeleteProfile(DeviceSettingProfile profile)
        {
            if (profile == null) throw new ArgumentNullException(nameof(profile));
            if (Profiles == null) throw new InvalidOperationException($"{nameof(Profiles)} is null.");

            // The active profile is deactivated before deletion. If deletion then fails, the
            // profile stays in the list but remains deactivated.
            if (ActiveProfile == profile)
            {
                await Profiles.DeactivateProfile();
            }

            // The profile is removed from AvailableProfiles only after DeleteAsync reports
            // success.
            if (!await profile.DeleteAsync())
            {
                return false;
            }

            Profiles.AvailableProfiles.Remove(profile);
            return true;
        }
        /// <summary>
        /// Asynchronously exports the specified device settings profile to a user-selected file location and optionally opens the export folder.
        /// </summary>
        /// <remarks>If the export or folder-opening operation fails, an error message is displayed to
        /// the user. The method attempts to open the folder containing the exported file after a successful
        /// export.</remarks>
        /// <param name="profile">The device settings profile to export. Cannot be null.</param>
        /// <returns>true if the profile is successfully exported; otherwise, false.</returns>
        public async Task<bool> ExportProfile(DeviceSettingProfile profile)
        {
            string TITLE_EXPORT = strings.A_ProfileExportDialogTitle_255;
            string TITLE_ERROR = strings.A_ProfileErrorDialogTitle_255;
            string TITLE_SUCCESS = strings.A_ProfileSuccessDialogTitle_255;

            string FILTER_EZP = strings.A_ProfilesSettingsHeader_255;
            string FILTER_XML = strings.A_ProfileXMLFileFilterText_255;

            string MSG_SUCCESS = strings.A_ProfileExportFileSuccess_255;
            string MSG_FAILED_SAVE = strings.A_ProfileExportFileFailed_255;
            string MSG_FAILED_OPENDIR = strings.A_GenericErrorMessage_255;

            if (profile == null) throw new ArgumentNullException(nameof(profile));

            // A failure here is only written to the console. The save dialog still opens, starting
            // in a folder that may not exist.
            try
            {
                Directory.CreateDirectory(PATH_EXPORT);
            }
            catch (Exception ex)
            {
                Console.WriteLine("ProfileManagerViewModel: Couldn't create default export path!");
                Console.WriteLine(ex);
            }

            var dialogTitle = TITLE_EXPORT;
            var dialogProfFilter = FILTER_EZP;
            var dialogXmlFilter = FILTER_XML;

            var dialog = new SaveFileDialog()
            {
                Title = dialogTitle,
                CheckPathExists = true,
                DefaultExt = EXT_PROF,
                AddExtension = true,
                Filter = $"{dialogProfFilter}|*{EXT_PROF}|{dialogXmlFilter}|*{EXT_XML}",
                OverwritePrompt = true,
                InitialDirectory = PATH_EXPORT,
            };

            var sanity = dialog.ShowDialog();
            // Only an explicit false cancels here; an empty file name is caught on the next check.
            if (sanity == false) return false;

            var filePath = dialog.FileName;
            if (string.IsNullOrEmpty(filePath)) return false;

            // On failure the message shows the chosen path and the method returns false. Every
            // path after a successful export returns true.
            var result = await profile.ExportAsync(filePath);
            if (!result)
            {
                var userMessage = string.Format(MSG_FAILED_SAVE, filePath);
                EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else
            {
                // The catch also covers the dialog and Process.Start. Because the file is already
                // written, a failure to open the folder still returns true.
                try
                {
                    // show success message and ask if user wants to open containing folder
                    var userMessage = MSG_SUCCESS;
                    var openDialog = EZMDialogView.Show(userMessage, TITLE_SUCCESS, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (openDialog == MessageBoxResult.Yes)
                    {
                        var exportFolder = Path.GetDirectoryName(filePath);
                        // UseShellExecute hands the folder path to the shell, which opens it in
                        // the system file browser.
                        Process.Start(new ProcessStartInfo(exportFolder) { UseShellExecute = true });
                        return true;
                    }
                }
                catch
                {
                    var userMessage = MSG_FAILED_OPENDIR;
                    EZMDialogView.Show(userMessage, TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return true;
                }
            }

            return true;
        }
    }
}
