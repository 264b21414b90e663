/*
 * Acts as the main window's view model. It builds or accepts the child panel view models, exposes
 * their commands, and adds its own commands that open dialogs and manuals. Each command's
 * CanExecute is kept current by forwarding change notifications from the feature switches, the
 * profile manager, the selected profile and the configuring device. Every dialog opens through
 * ShowDialog, which sets ShowBlurEffect while the modal call runs. When the configuring device
 * changes, OnConfiguringDeviceChanged moves the profile subscription to the new device, refreshes
 * command availability, re-reads Measurements and Stream, and picks which panels are docked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Windows;
using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using MyPod.Model;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.Properties;
using MyPod.View;
using MyPod.View.Dialogs;
using MyPod.View.Windows;
using MyPod.ViewModel.Actors;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Dialogs;
using MyPod.ViewModel.Measurement;
using MyPod.ViewModel.Panels;
using MyPod.ViewModel.Windows;
using Newtonsoft.Json.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;

namespace MyPod.ViewModel {
    public class MainWindowViewModel : GeneralSettingsViewModelBase {
        /// <summary>
        /// Help paths are keyed by device type, but only SpeedPod and EnergyPod have entries.
        /// OpenManual uses the SpeedPod entry for any other type, so the ForcePod, PressurePod and
        /// SensorPod commands open the SpeedPod manual.
        /// </summary>
        private static readonly Dictionary<DeviceType, HelpFilePaths> helpFileMap = new Dictionary<DeviceType, HelpFilePaths>() {
            [DeviceType.SpeedPod] = new HelpFilePaths() {
                PDF = @"C:\Users\Public\Documents\EZMetrology\MyPod\Manuals\SpeedPod.pdf",
                Index = @"C:\Users\Public\Documents\EZMetrology\MyPod\Manuals\SpeedPod\index.html",
                CHM = @"C:\Users\Public\Documents\EZMetrology\MyPod\Manuals\SpeedPod.chm",
            },
            [DeviceType.EnergyPod] = new HelpFilePaths() {
                PDF = @"C:\Users\Public\Documents\EZMetrology\MyPod\Manuals\EnergyPod.pdf",
                Index = @"C:\Users\Public\Documents\EZMetrology\MyPod\Manuals\EnergyPod\index.html",
                CHM = @"C:\Users\Public\Documents\EZMetrology\MyPod\Manuals\EnergyPod.chm",
            },
        };
        /// <summary>
        /// Holds three candidate locations for one manual. OpenManual tries them in the order
        /// Index, CHM, then PDF, not in the order the fields are declared.
        /// </summary>
        private class HelpFilePaths {
            public string PDF;
            public string Index;
            public string CHM;
        }
        /// <summary>
        /// Exposes the base class's FactorySettingsFeature as a public property. The factory dialog
        /// command's CanExecute and its IsEnabled change handler both read it through this
        /// property.
        /// </summary>
        public Feature FactorySettingsFeature => base.FactorySettingsFeature;

        private const string MANUALS_FOLDER = @"C:\Users\Public\Documents\EZMetrology\MyPod\Manuals";

        /// <summary>
        /// Each child view model is set once, in the constructor, either from the matching argument
        /// or built from Model when that argument is null.
        /// </summary>
        public DeviceConfigurerViewModel Configuration { get; }
        public SettingsManagerViewModel Settings { get; }
        public ProfileManagerViewModel Profiles { get; }
        public CurrentDevicePanelViewModel CurrentDevicePanel { get; }
        public MeasurementPanelViewModel MeasurePanel { get; }
        public SettingsDialogViewModel SettingsDialog { get; }
        public CSVModuleViewModel CSVModule { get; }
        public ProfilePanelViewModel ProfilePanel { get; }
        public LatchSessionWindowViewModel LatchSession { get; }
        public ProfileSettingsPanelViewModel ProfileSettingsPanel { get; }
        public PackSettingsPanelViewModel PackSettingsPanel { get; }
        /// <summary>
        /// Stream and Measurements are assigned only through SetValue, first in the constructor and
        /// again on every configuring-device change.
        /// </summary>
        public StreamManager Stream { get => _stream; private set => SetValue(ref _stream, value); }
        public MeasurementManager Measurements { get => _measurements; private set => SetValue(ref _measurements, value); }
        /// <summary>
        /// True only while ShowDialog's modal call is running; the finally block there resets it
        /// even if the dialog throws.
        /// </summary>
        public bool ShowBlurEffect { get => _showBlurEffect; set => SetValue(ref _showBlurEffect, value); }
        /// <summary>
        /// The docking flags are written only in OnConfiguringDeviceChanged, from whether the new
        /// device has profiles and whether it is a pack.
        /// </summary>
        public bool DevicePanelDocked { get => _devicePanelDocked; set => SetValue(ref _devicePanelDocked, value); }
        public bool ProfileListDocked { get => _profileListDocked; set => SetValue(ref _profileListDocked, value); }
        public bool ProfileSettingDocked { get => _profileSettingDocked; set => SetValue(ref _profileSettingDocked, value); }
        public bool MeasurementDocked { get => _measurementDocked; set => SetValue(ref _measurementDocked, value); }
        public bool PackSettingDocked { get => _packSettingDocked; set => SetValue(ref _packSettingDocked, value); }

        /// <summary>
        /// Pass-through commands are expression-bodied, so they read the child view model's command
        /// on every get rather than caching it.
        /// </summary>
        public RelayCommand StartDeepSleepCommand => Configuration.StartDeepSleepCommand;
        public RelayCommand RebootConfiguringDeviceCommand => Configuration.RebootConfiguringDeviceCommand;
        public RelayCommand SaveSettingsToDeviceFlashCommand => Configuration.SaveToDeviceFlashCommand;
        public RelayCommand RePairCurrentDeviceCommand => CurrentDevicePanel.RePairCurrentDeviceCommand;
        public RelayCommand SaveMeasurementCommand => MeasurePanel.SaveMeasurementCommand;
        public RelayCommand ActivateProfileCommand => ProfilePanel.ActivateProfileCommand;
        public RelayCommand DeactivateProfileCommand => ProfilePanel.DeactivateProfileCommand;
        public RelayCommand CreateProfileCommand => Profiles.CreateProfileCommand;
        public RelayCommand ClearDeviceCommand => Profiles.ClearDeviceCommand;
        public RelayCommand ImportProfilesCommand => Profiles.ImportProfilesCommand;
        public RelayCommand ResetGeneralSettingsToDefaultCommand => Settings.ResetGeneralSettingsToDefaultCommand;
        /// <summary>
        /// The commands from here on are created in the constructor and never reassigned.
        /// </summary>
        public RelayCommand ResetProfileSettingsToDefaultCommand { get; }
        public RelayCommand CopyProfileCommand { get; }
        public RelayCommand DeleteProfileCommand { get; }
        public RelayCommand ExportProfileCommand { get; }
        public RelayCommand ShowWifiDialogCommand { get; }
        public RelayCommand ShowSettingsDialogCommand { get; }
        public RelayCommand ShowDeviceInfoDialogCommand { get; }
        public RelayCommand ShowConnectDialogCommand { get; }
        public RelayCommand ShowAdvancedDialogCommand { get; }
        public RelayCommand ShowLanguageDialogCommand { get; }
        public RelayCommand ShowSoftwareAdminDialogCommand { get; }
        public RelayCommand ShowFirmwareDialogCommand { get; }
        public RelayCommand ShowFactoryDialogCommand { get; }
        public RelayCommand ShowLatchSessionDialogCommand { get; }
        public RelayCommand ShowStreamingDialogCommand { get; }
        public RelayCommand ShowImagingDialogCommand { get; }
        public RelayCommand ShowCalibrateDialogCommand { get; }
        public RelayCommand ShowCanFileImportDialogCommand { get; }

        /// <summary>
        /// All five are built by MakeOpenHelpCommand and differ only in the device type they pass
        /// to OpenManual.
        /// </summary>
        public RelayCommand OpenSpeedPodManualCommand { get; }
        public RelayCommand OpenForcePodManualCommand { get; }
        public RelayCommand OpenPressurePodManualCommand { get; }
        public RelayCommand OpenSensorPodManualCommand { get; }
        public RelayCommand OpenEnergyPodManualCommand { get; }

        private StreamManager _stream;
        private MeasurementManager _measurements;

        private bool _showBlurEffect = false;
        private bool _devicePanelDocked = false;
        private bool _profileListDocked = false;
        private bool _profileSettingDocked = false;
        private bool _measurementDocked = false;
        private bool _packSettingDocked = false;

        /// <summary>
        /// The order of construction matters. Configuration must exist before CurrentDevicePanel,
        /// ShowConnectDialogCommand before CurrentDevicePanel, ShowCanFileImportDialogCommand
        /// before ProfileSettingsPanel, and CSVModule before MeasurePanel, because each later
        /// object receives the earlier one as a constructor argument.
        /// </summary>
        public MainWindowViewModel(
            MyPodApp model,
            DeviceConfigurerViewModel configuration = null,
            SettingsManagerViewModel settings = null,
            ProfileManagerViewModel profiles = null,
            CurrentDevicePanelViewModel currentDevicePanel = null,
            MeasurementPanelViewModel measurePanel = null,
            SettingsDialogViewModel settingsDialog = null,
            CSVModuleViewModel csvModule = null,
            ProfilePanelViewModel profilePanel = null,
            LatchSessionWindowViewModel latchSession = null,
            ProfileSettingsPanelViewModel profileSettingsPanel = null,
            PackSettingsPanelViewModel packSettingsPanel = null)
            : base(model) {
            // Built first because CurrentDevicePanel and the connect dialog both take this
            // configurer.
            Configuration = configuration ?? new DeviceConfigurerViewModel(Model);
            // If no device is being configured yet, Measurements and Stream both start as null.
            Measurements = ConfiguringDevice?.Measurements;
            Stream = ConfiguringDevice?.Stream;

            // Created before CurrentDevicePanel, which receives this command instance.
            ShowConnectDialogCommand = new RelayCommand(
                () => ShowConnectDialog(),
                () => ConfigureDeviceFeature.IsEnabled);
            // The lambdas read ProfileSettingsPanel when they run, not when they are built. The
            // panel is still null at this point, but it is assigned before the command can be
            // used.
            ShowCanFileImportDialogCommand = new RelayCommand(
                () => {
                    if (ProfileSettingsPanel?.CAN != null) {
                        var displayMode = ProfileSettingsPanel.CAN.DisplayMode;
                        // ShowCanFileImportDialog returns null unless the dialog closed with a
                        // true result, and in that case nothing is loaded into the panel.
                        var displays = ShowCanFileImportDialog(displayMode);
                        if (displays != null) ProfileSettingsPanel.CAN.LoadCanImportResult(displays);
                    }
                },
                () => ProfileSettingsPanel?.CAN != null
            );

            Settings = settings ?? new SettingsManagerViewModel(Model);
            Profiles = profiles ?? new ProfileManagerViewModel(Model);
            CurrentDevicePanel = currentDevicePanel ?? new CurrentDevicePanelViewModel(
                ShowConnectDialogCommand, Model, Configuration);
            CSVModule = csvModule ?? new CSVModuleViewModel(Model);
            // MeasurePanel takes the CSVModule instance created on the previous line, so these two
            // lines must stay in this order.
            MeasurePanel = measurePanel ?? new MeasurementPanelViewModel(Model, CSVModule);
            SettingsDialog = settingsDialog ?? new SettingsDialogViewModel(Model);
            ProfilePanel = profilePanel ?? new ProfilePanelViewModel(Model, Profiles);
            LatchSession = latchSession ?? new LatchSessionWindowViewModel(Model);
            ProfileSettingsPanel = profileSettingsPanel ?? new ProfileSettingsPanelViewModel(Model, ShowCanFileImportDialogCommand);
            PackSettingsPanel = packSettingsPanel ?? new PackSettingsPanelViewModel(Model);

            // These three wrap Profiles commands that need a parameter and pass them
            // ProfilePanel.SelectedProfile, so the bound UI does not have to supply one.
            CopyProfileCommand = new RelayCommand(
                () => Profiles.CopyProfileCommand.Execute(ProfilePanel.SelectedProfile),
                () => Profiles.CopyProfileCommand.CanExecute(ProfilePanel.SelectedProfile)
            );
            DeleteProfileCommand = new RelayCommand(
                () => Profiles.DeleteProfileCommand.Execute(ProfilePanel.SelectedProfile),
                () => Profiles.DeleteProfileCommand.CanExecute(ProfilePanel.SelectedProfile)
            );
            ExportProfileCommand = new RelayCommand(
                () => Profiles.ExportProfileCommand.Execute(ProfilePanel.SelectedProfile),
                () => Profiles.ExportProfileCommand.CanExecute(ProfilePanel.SelectedProfile)
            );
            // Resets only the general settings that the device's profile manager reports as
            // profile settings. The `== false` tests also fail when the value is null. For
            // example, with no configuring device, ConfiguringDevice?.IsBusy is null, null ==
            // false is false, and the command stays disabled.
            ResetProfileSettingsToDefaultCommand = new RelayCommand(
                () => ConfiguringDevice.ResetToDefault(Settings.GeneralSettings.Where(ConfiguringDevice.Profiles.IsProfileSetting)),
                () => ConfiguringDevice?.IsBusy == false
                    && Settings.GeneralSettings?.Count > 0
                    && ConfiguringDevice?.Profiles?.AreSettingsLocked == false
                    && (DeviceSettingsFeature.IsEnabled && SettingProfilesFeature.IsEnabled)
            );
            ShowWifiDialogCommand = new RelayCommand(
                () => ShowWifiDialog(),
                () => ConfiguringDevice != null && DeviceSettingsFeature.IsEnabled);
            ShowSettingsDialogCommand = new RelayCommand(
                () => ShowSettingsDialog(),
                () => ConfiguringDevice != null && DeviceSettingsFeature.IsEnabled);
            ShowDeviceInfoDialogCommand = new RelayCommand(
                () => ShowDeviceInfoDialog(),
                () => ConfiguringDevice != null && ConfigureDeviceFeature.IsEnabled);
            ShowAdvancedDialogCommand = new RelayCommand(
                () => ShowAdvancedDialog(),
                () => ConfiguringDevice?.Settings != null && DeviceSettingsFeature.IsEnabled);
            // Streaming, imaging and calibration also require the device to be in the Loaded
            // state. OnConfiguringDeviceChanged hooks CurrentState so these three commands are
            // re-evaluated when that state changes.
            ShowStreamingDialogCommand = new RelayCommand(
                () => ShowStreamingDialog(),
                () => ConfiguringDevice?.Stream != null && ConfiguringDevice.CurrentState == ConfiguringDevice.LoadState.Loaded && DeviceSettingsFeature.IsEnabled);
            ShowImagingDialogCommand = new RelayCommand(
                () => ShowImagingDialog(),
                () => ConfiguringDevice?.Images != null && ConfiguringDevice.CurrentState == ConfiguringDevice.LoadState.Loaded && DeviceSettingsFeature.IsEnabled);
            // The language and software-admin dialogs are always available, whatever device or
            // feature state applies.
            ShowLanguageDialogCommand = new RelayCommand(
                () => ShowLanguageDialog(),
                () => true);
            ShowSoftwareAdminDialogCommand = new RelayCommand(
                () => ShowSoftwareAdminDialog(),
                () => true);
            ShowFirmwareDialogCommand = new RelayCommand(
                () => ShowFirmareDialog(),
                () => ConfiguringDevice?.Firmware != null && InstallFirmwareFeature.IsEnabled);
            ShowFactoryDialogCommand = new RelayCommand(
                () => ShowFactoryDialog(),
                () => ConfiguringDevice?.Settings != null && FactorySettingsFeature.IsEnabled);
            // The AreSettingsLocked part of this check is refreshed through
            // Profiles_PropertyChanged. ActiveProfile changes are refreshed by the handler
            // registered on Profiles below.
            ShowLatchSessionDialogCommand = new RelayCommand(
                () => ShowLatchSessionDialog(),
                () => ConfiguringDevice?.LatchDetectManager != null
                    && ConfiguringDevice?.Profiles?.AreSettingsLocked == false
                    && (DeviceSettingsFeature.IsEnabled));
            ShowCalibrateDialogCommand = new RelayCommand(
                () => ShowCalibrateDialog(),
                () => ConfiguringDevice != null
                    && DeviceSettingsFeature.IsEnabled
                    && ConfiguringDevice.Calibrator != null
                    && ConfiguringDevice.CurrentState == ConfiguringDevice.LoadState.Loaded);

            // Only the SpeedPod and EnergyPod types have map entries. The other three types fall
            // back to the SpeedPod paths.
            OpenSpeedPodManualCommand = MakeOpenHelpCommand(DeviceType.SpeedPod);
            OpenForcePodManualCommand = MakeOpenHelpCommand(DeviceType.ForcePod);
            OpenPressurePodManualCommand = MakeOpenHelpCommand(DeviceType.PressurePod);
            OpenSensorPodManualCommand = MakeOpenHelpCommand(DeviceType.SensorPod);
            OpenEnergyPodManualCommand = MakeOpenHelpCommand(DeviceType.EnergyPod);

            // A new RelayCommand does not track the inner command's state, so each inner
            // CanExecuteChanged is forwarded to its wrapper. These are ordinary strong event
            // subscriptions.
            Profiles.CopyProfileCommand.CanExecuteChanged += (s, e) => CopyProfileCommand.RaiseCanExecuteChanged();
            Profiles.DeleteProfileCommand.CanExecuteChanged += (s, e) => DeleteProfileCommand.RaiseCanExecuteChanged();
            Profiles.ExportProfileCommand.CanExecuteChanged += (s, e) => ExportProfileCommand.RaiseCanExecuteChanged();
            // PropertyChangedEventManager subscribes weakly and filters on the given property
            // name, so only changes to ActiveProfile reach this handler.
            PropertyChangedEventManager.AddHandler(Profiles, (s, e) => ShowLatchSessionDialogCommand.RaiseCanExecuteChanged(), nameof(Profiles.ActiveProfile));
            // A new SelectedProfile changes the argument the three wrapper commands pass to
            // Profiles, so all three are re-evaluated.
            PropertyChangedEventManager.AddHandler(ProfilePanel, (s, e) => {
                CopyProfileCommand.RaiseCanExecuteChanged();
                DeleteProfileCommand.RaiseCanExecuteChanged();
                ExportProfileCommand.RaiseCanExecuteChanged();
            }, nameof(ProfilePanel.SelectedProfile));
            // Each feature's IsEnabled change re-evaluates the commands whose CanExecute reads
            // that feature in the handlers listed here.
            PropertyChangedEventManager.AddHandler(ConfigureDeviceFeature, (s, e) => {
                ShowDeviceInfoDialogCommand.RaiseCanExecuteChanged();
                ShowConnectDialogCommand.RaiseCanExecuteChanged();
            }, nameof(ConfigureDeviceFeature.IsEnabled));
            PropertyChangedEventManager.AddHandler(DeviceSettingsFeature, (s, e) => {
                ShowWifiDialogCommand.RaiseCanExecuteChanged();
                ShowSettingsDialogCommand.RaiseCanExecuteChanged();
                ShowAdvancedDialogCommand.RaiseCanExecuteChanged();
                ShowLatchSessionDialogCommand.RaiseCanExecuteChanged();
            }, nameof(DeviceSettingsFeature.IsEnabled));
            PropertyChangedEventManager.AddHandler(FactorySettingsFeature, (s, e) => {
                ShowFactoryDialogCommand.RaiseCanExecuteChanged();
            }, nameof(FactorySettingsFeature.IsEnabled));
            PropertyChangedEventManager.AddHandler(InstallFirmwareFeature, (s, e) => {
                ShowFirmwareDialogCommand.RaiseCanExecuteChanged();
            }, nameof(InstallFirmwareFeature.IsEnabled));
        }
        /// <summary>
        /// Yields nothing, so this view model adds no device settings of its own to the base
        /// class's enumeration.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings() {
            yield break;
        }

        /// <summary>
        /// Every indexer setting change is re-raised as a property change with the same name. The
        /// switch has only a default branch.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName) {
            switch (callerName) {
                default:
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <summary>
        /// Calls the base handler first, then rewires device-level notifications and refreshes
        /// every command whose CanExecute depends on the configuring device.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous) {
            base.OnConfiguringDeviceChanged(previous);
            // Passes the previous and new device along with handlers keyed by device property
            // name. Each handler receives this view model and refreshes the commands that read
            // that property.
            ReactiveBindableBase.OnObservablePropertyChanged(
                previous, this, ConfiguringDevice, nameof(ConfiguringDevice),
                (nameof(ConfiguringDevice.LatchDetectManager), b => {
                    // The `?.` covers a call made before the constructor body has assigned the
                    // commands.
                    b.ShowLatchSessionDialogCommand?.RaiseCanExecuteChanged();
                }),
                (nameof(ConfiguringDevice.IsBusy), c => {
                    c.ResetProfileSettingsToDefaultCommand?.RaiseCanExecuteChanged();
                }),
                (nameof(ConfiguringDevice.CurrentState), d => {
                    d.ShowCalibrateDialogCommand?.RaiseCanExecuteChanged();
                    d.ShowStreamingDialogCommand?.RaiseCanExecuteChanged();
                    d.ShowImagingDialogCommand?.RaiseCanExecuteChanged();
                })
           );
            // These commands read ConfiguringDevice directly, so each is re-evaluated whenever the
            // device is replaced, including when it becomes null.
            ShowWifiDialogCommand?.RaiseCanExecuteChanged();
            ShowSettingsDialogCommand?.RaiseCanExecuteChanged();
            ShowDeviceInfoDialogCommand?.RaiseCanExecuteChanged();
            ShowAdvancedDialogCommand?.RaiseCanExecuteChanged();
            ShowFirmwareDialogCommand?.RaiseCanExecuteChanged();
            ShowFactoryDialogCommand?.RaiseCanExecuteChanged();
            ShowStreamingDialogCommand?.RaiseCanExecuteChanged();
            ShowImagingDialogCommand?.RaiseCanExecuteChanged();
            ShowCalibrateDialogCommand?.RaiseCanExecuteChanged();
            // Measurements and Stream follow the current device and become null when no device is
            // configured.
            Measurements = ConfiguringDevice?.Measurements;
            Stream = ConfiguringDevice?.Stream;

            // This local function uses only members of this instance, so delegates made from it on
            // separate calls compare equal. That is what lets the -= below remove the handler
            // added on an earlier call. Capturing a local variable here would stop that removal
            // from matching.
            void Profiles_PropertyChanged(object sender, PropertyChangedEventArgs e) {
                switch (e?.PropertyName) {
                    // An empty or null property name means that all properties changed. The direct
                    // call with null arguments at the end of the method relies on this case.
                    case "":
                    case null:
                    case nameof(ConfiguringDevice.Profiles.AreSettingsLocked):
                        ResetProfileSettingsToDefaultCommand?.RaiseCanExecuteChanged();
                        ShowLatchSessionDialogCommand?.RaiseCanExecuteChanged();
                        break;
                    default:
                        break;
                }
            }

            // The old device's handler is detached first, so events from a device that is no
            // longer configured stop refreshing these commands.
            if (previous?.Profiles != null) previous.Profiles.PropertyChanged -= Profiles_PropertyChanged;
            if (ConfiguringDevice != null) {
                if (ConfiguringDevice.Profiles != null) {
                    ConfiguringDevice.Profiles.PropertyChanged += Profiles_PropertyChanged;
                    // A device with profiles docks the profile-settings and measurement panels. A
                    // pack device then overrides this, docking only the pack-settings panel. For
                    // example, a pack with profiles ends with ProfileSettingDocked false,
                    // PackSettingDocked true and MeasurementDocked false. When no device is
                    // configured, or the device has no profiles and is not a pack, the flags keep
                    // their earlier values.
                    ProfileSettingDocked = true;
                    PackSettingDocked = false;
                    MeasurementDocked = true;
                }
                if (ConfiguringDevice.Device.IsPack) {
                    ProfileSettingDocked = false;
                    PackSettingDocked = true;
                    MeasurementDocked = false;
                }
            }
            // Forces one refresh for the new device, because no profile event may arrive until
            // something on it changes.
            Profiles_PropertyChanged(null, null);
        }

        /// <summary>
        /// OpenManual serves both as the action (execute true) and as CanExecute (execute false).
        /// The third argument is MvvmLight's keepTargetAlive flag, which keeps the lambdas strongly
        /// referenced.
        /// </summary>
        private RelayCommand MakeOpenHelpCommand(DeviceType type)
            => new RelayCommand(() => OpenManual(type, true), () => OpenManual(type, false), true);

        /// <summary>
        /// With execute false, every path returns true: a found file returns inside its try block,
        /// and otherwise the method returns !execute. So these commands are always enabled, and a
        /// missing manual is reported only when the command runs. With execute true, the method
        /// returns true as soon as a start succeeds. For example, if Index is missing and the CHM
        /// opens, it returns at the CHM block.
        /// </summary>
        public bool OpenManual(DeviceType type, bool execute) {
            bool fileSuccess = false;

            HelpFilePaths fileMap;
            // A type with no entry falls back to the SpeedPod paths rather than failing.
            if (!helpFileMap.TryGetValue(type, out fileMap)) {
                fileMap = helpFileMap[DeviceType.SpeedPod];
            }

            // HTML
            if (File.Exists(fileMap.Index)) {
                try {
                    // fileSuccess is set before Process.Start, so a start that throws still
                    // records that a manual file existed. That choice later selects the "could not
                    // start" warning over "not found".
                    fileSuccess = true;
                    // With UseShellExecute set, the file opens in whatever program the shell
                    // associates with its extension. A Win32Exception here is logged, and the next
                    // format is tried.
                    if (execute) Process.Start(new ProcessStartInfo(fileMap.Index) { UseShellExecute = true });
                    return true;
                }
                catch (System.ComponentModel.Win32Exception e) {
                    Console.WriteLine("Error opening HTML manual index.");
                    Console.WriteLine(e);
                }
            }
            // CHM
            if (File.Exists(fileMap.CHM)) {
                try {
                    fileSuccess = true;
                    if (execute) Process.Start(new ProcessStartInfo(fileMap.CHM) { UseShellExecute = true });
                    return true;
                }
                catch (System.ComponentModel.Win32Exception e) {
                    Console.WriteLine("Error opening CHM manual.");
                    Console.WriteLine(e);
                }
            }
            // PDF
            if (File.Exists(fileMap.PDF)) {
                try {
                    fileSuccess = true;
                    if (execute) Process.Start(new ProcessStartInfo(fileMap.PDF) { UseShellExecute = true });
                    return true;
                }
                catch (System.ComponentModel.Win32Exception e) {
                    Console.WriteLine("Error opening PDF manual.");
                    Console.WriteLine(e);
                }
            }

            // This point is reached only when no start succeeded. If at least one file existed but
            // every start threw, the user gets the "not start" warning; if no file existed, they
            // get "not found". The method then returns false.
            if (execute) {
                if (fileSuccess) {
                    var caption = strings.A_Warning_255;
                    var message = strings.A_Manual_Not_Start_255;
                    EZMDialogView.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else {
                    var caption = strings.A_Warning_255;
                    var message = strings.A_Manual_Not_Found_255;
                    EZMDialogView.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            return !execute;
        }

        /// <summary>
        /// A null factory throws before the blur is turned on. Otherwise the factory receives this
        /// view model, the returned window is shown modally, and its result is passed back. The
        /// finally block clears the blur even if the factory or the dialog throws.
        /// </summary>
        public bool? ShowDialog(Func<MainWindowViewModel, Window> dialogFactory) {
            if (dialogFactory == null) throw new ArgumentNullException(nameof(dialogFactory));
            try {
                ShowBlurEffect = true;
                return dialogFactory(this).ShowDialog();
            }
            finally {
                ShowBlurEffect = false;
            }
        }

        /// <summary>
        /// The Wi-Fi dialog gets a new view model on every opening.
        /// </summary>
        public bool? ShowWifiDialog() => ShowDialog(
            vmdl => new WifiSettingsDialog {
                ViewModel = new WifiSettingsDialogViewModel(vmdl.Model),
            }
        );

        /// <summary>
        /// The settings dialog reuses the shared SettingsDialog instance, so its state carries over
        /// from one opening to the next.
        /// </summary>
        public bool? ShowSettingsDialog() => ShowDialog(
            vmdl => new SettingsDialog {
                ViewModel = SettingsDialog,
            }
        );

        /// <summary>
        /// The using block disposes the view model only after the modal dialog returns, because
        /// ShowDialog blocks until the window closes.
        /// </summary>
        public bool? ShowDeviceInfoDialog() {
            using (var viewModel = new DeviceInformationDialogViewModel(Model)) {
                return ShowDialog(
                    _ => new DeviceInformationDialog {
                        ViewModel = viewModel,
                    }
                );
            }
        }

        /// <summary>
        /// The connect dialog receives the same Configuration instance that CurrentDevicePanel
        /// uses, so a connection made here goes through that shared configurer.
        /// </summary>
        public bool? ShowConnectDialog() => ShowDialog(
            b => new ConnectDialog {
                ViewModel = new ConnectPodDialogViewModel(
                    b.Model,
                    b.Configuration),
            }
        );

        public bool? ShowAdvancedDialog() => ShowDialog(
            b => new AdvancedDialog {
                ViewModel = new AdvancedDialogViewModel(b.Model),
            }
        );
        /// <summary>
        /// As with the device info dialog, the view model lives for exactly one modal session and
        /// is disposed when the dialog closes.
        /// </summary>
        public bool? ShowStreamingDialog() {
            using (var viewModel = new StreamingDialogViewModel(Model)) {
                return ShowDialog(
                    _ => new StreamingDialog() {
                        ViewModel = viewModel
                    }
                );
            }
        }
        /// <summary>
        /// Each opening gets a fresh view model, which is disposed after the modal call returns.
        /// </summary>
        public bool? ShowImagingDialog() {
            using (var viewModel = new ImagingDialogViewModel(Model)) {
                return ShowDialog(_ => new ImagingDialog() { ViewModel = viewModel });
            }
        }

        public bool? ShowLanguageDialog() => ShowDialog(
            b => new LanguageDialog {
                ViewModel = new LanguageDialogViewModel(),
            }
        );

        /// <summary>
        /// Unlike the other dialogs, this window gets no ViewModel assignment. It is built from the
        /// app's ProductChecker and centered on the screen.
        /// </summary>
        public bool? ShowSoftwareAdminDialog() => ShowDialog(
            b => new SoftwareAdminWindow(null, App.Current.ProductChecker, null) {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            }
        );
        /// <summary>
        /// The update dialog gets a new view model built from Model on each opening.
        /// </summary>
        public bool? ShowFirmareDialog() => ShowDialog(
            b => new UpdateDialog {
                ViewModel = new UpdateDialogViewModel(Model),
            }
        );
        /// <summary>
        /// The factory view model is disposed after the modal call returns, as with the other
        /// using-wrapped dialogs.
        /// </summary>
        public bool? ShowFactoryDialog() {
            using (var viewModel = new FactoryDialogViewModel(Model)) {
                return ShowDialog(_ => new FactoryDialog() {
                    ViewModel = viewModel
                });
            }
        }
        /// <summary>
        /// Reuses the shared LatchSession view model, so a session's state persists across
        /// openings.
        /// </summary>
        public bool? ShowLatchSessionDialog() => ShowDialog(
            b => new LatchSessionWindow {
                ViewModel = LatchSession,
            }
        );
        /// <summary>
        /// The calibrator view model is assigned to CalibratorViewModel rather than ViewModel, and
        /// it is disposed once the window closes.
        /// </summary>
        public bool? ShowCalibrateDialog() {
            using (var calibratorViewModel = new CalibrateWindowViewModel(Model)) {
                return ShowDialog(
                    b => new CalibrateWindow {
                        CalibratorViewModel = calibratorViewModel,
                    }
                );
            }
        }
        /// <summary>
        /// The view model is created outside the factory so that its ActiveCanChannels can be read
        /// after the dialog closes.
        /// </summary>
        public IEnumerable<CanChannelInfoViewModel> ShowCanFileImportDialog(ByteDisplayMode displayMode) {
            var viewModel = new CanFileImportDialogViewModel(displayMode);
            var dialogResult = ShowDialog(
                b => new CanFileImportDialog {
                    ViewModel = viewModel,
                }
            );
            // Only an explicit true result returns the channels. A false or null result (for
            // example, closing the window) returns null, which the import command treats as "load
            // nothing".
            if (dialogResult == true) {
                return viewModel.ActiveCanChannels;
            }
            return null;
        }
    }
}
