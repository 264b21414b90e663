/*
 * Presents one device setting profile for editing. Read-only identity and date fields mirror the
 * model, and Name and DisplayName are validated before they are written. A rename is saved in the
 * background unless the profile is a dynamic one awaiting device download, and it is reverted if
 * the save fails. DisplayName is stored as a dynamic setting fetched through the inherited Indexer
 * and refreshed when the indexer reports a change under the getter's name.
 */
using EZMetrology.MVVM;

using MyPod.Extensions;
using MyPod.Model.DeviceProfiles;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Properties;

using System;

namespace MyPod.ViewModel.ProfileManagement
{
    public class ProfileViewModel : ProfileSettingsViewModelBase
    {
        public string UniqueID { get => Model.UniqueID; }
        public string Checksum { get => Model.Checksum; }
        public DateTimeOffset DateCreated { get => Model.DateCreated; }
        public DateTimeOffset DateModified { get => Model.DateModified; }
        
        public string Name {
            get => Model.Name;
            set {
                if (Model.Name == value) return;
                string errorTitleToLong = strings.A_ProfileNameToLongHeader_255;
                string TITLE_ERROR_SAVE = strings.A_ProfileNameSaveFailed_255;
                string errorMessageToLong = strings.A_ProfileNameToLong_255;
                string MSG_ERROR_SAVE = strings.A_ProfileErrorDialogTitle_255;
                // Names longer than 64 characters are refused with a warning, and the model keeps
                // its old name.
                if (value.Length > 64) {
                    EZMetrology.UI.Windows.EZMDialogView.Show(errorMessageToLong, errorTitleToLong, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
                else {
                    var profile = Model;
                    string oldName = Model.Name;
                    // Dynamic profiles flagged for device download are renamed in memory without
                    // being saved here.
                    bool needsDownloadAssigned = false;
                    if (profile is MyPod.Model.DeviceProfiles.DynamicSettingProfile dyanmicProfile)
                    {
                        needsDownloadAssigned = dyanmicProfile.NeedsDeviceDownload;
                    }
                    profile.Name = value;
                    if (needsDownloadAssigned == false)
                    {
                        // The save is not awaited. A false result restores the captured old name,
                        // and the error dialog is marshalled onto the dispatcher because the
                        // continuation may run off the UI thread.
                        _ = profile.SaveAsync().ContinueWith((task) => {
                            if (!task.Result) {
                                profile.Name = oldName;
                                App.Current.Dispatcher.InvokeAsync(() => {
                                    EZMetrology.UI.Windows.EZMDialogView.Show(MSG_ERROR_SAVE, TITLE_ERROR_SAVE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                });
                            }
                        });
                    }
                }
            }
        }


        private PixelWidthLimitedDynamicSetting _displayNameSetting;
        public string DisplayName
        {
            get => DisplayNameSetting is null ? string.Empty : DisplayNameSetting.UserValue;
            set
            {
                value ??= string.Empty;
                if (DisplayNameSettingInfo.IsInvalidString(value, out string errorMessageString))
                {
                    // Raising the change before the throw makes bindings re-read the unchanged
                    // value.
                    OnPropertyChanged(nameof(DisplayName));
                    throw new ArgumentException(TranslationSource.Instance[errorMessageString], nameof(value));
                }

                // A profile without the setting gets it added with the converted raw value.
                // DisplayNameSetting is filled in later, when the indexer reports the change.
                if (DisplayNameSetting is null)
                {
                    IDynamicSettingInfo info = DisplayNameSettingInfo;
                    object rawValue = DeviceSetting.ConvertValue(info.DataType, value);
                    Model.AddSettingAsync(info, rawValue);
                }
                else DisplayNameSetting.UserValue = value;
            }
        }

        public static PixelWidthLimitedDynamicSettingInfo DisplayNameSettingInfo { get; } = MyPod.Model.DeviceSettings.DefinedSettings.GenericSettings.ProfileDisplayName_Any_0005;

        public PixelWidthLimitedDynamicSetting DisplayNameSetting { get => _displayNameSetting; private set => SetObservableValue(ref _displayNameSetting, value, vmdl => vmdl.OnPropertyChanged(nameof(DisplayName))); }

        public ProfileViewModel(DeviceSettingProfile model) : base(model)
        {
            DisplayNameSetting = GetDisplayNameSetting();

            // Weak handlers forward the model's changes to these properties as this view model's
            // own.
            System.ComponentModel.PropertyChangedEventManager.AddHandler(Model, (o, e) => OnPropertyChanged(nameof(Name)), nameof(Name));
            System.ComponentModel.PropertyChangedEventManager.AddHandler(Model, (o, e) => OnPropertyChanged(nameof(UniqueID)), nameof(UniqueID));
            System.ComponentModel.PropertyChangedEventManager.AddHandler(Model, (o, e) => OnPropertyChanged(nameof(Checksum)), nameof(Checksum));
            System.ComponentModel.PropertyChangedEventManager.AddHandler(Model, (o, e) => OnPropertyChanged(nameof(DateCreated)), nameof(DateCreated));
            System.ComponentModel.PropertyChangedEventManager.AddHandler(Model, (o, e) => OnPropertyChanged(nameof(DateModified)), nameof(DateModified));
        }


        private PixelWidthLimitedDynamicSetting GetDisplayNameSetting() => Indexer[DisplayNameSettingInfo.UniqueKey, $"{nameof(GetDisplayNameSetting)}"] as PixelWidthLimitedDynamicSetting;

        protected override void OnIndexerSettingChanged(string callerName)
        {
            switch (callerName)
            {
                case nameof(GetDisplayNameSetting):
                    DisplayNameSetting = GetDisplayNameSetting();
                    break;
                default:
                    base.OnIndexerSettingChanged(callerName);
                    break;
            }
        }
    }
}
