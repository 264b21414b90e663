/*
 * Groups the general, factory, advanced and connectivity setting view models over a single
 * DeviceConfigModel and drives firmware installation onto the configuring device.
 * ShownFirmwareInstallation copies the model's active installation whenever the model reports a
 * non-null one. When the model clears its installation, the shown one stays until
 * ClearShownFirmwareInstallation is called, so a finished install can stay on screen. The install
 * command checks readiness, and for devices not on a USB kit it walks the user through switching
 * to a wired connection before installing and reporting the outcome.
 */
using DevExpress.Mvvm;
using EZMetrology.EZAnything.Data;
using GalaSoft.MvvmLight.CommandWpf;
using MyPod.Extensions;
using MyPod.Model;
using MyPod.ViewModel.SettingCategories;
using MyPod.ViewModel.SettingCategories.AdvancedSettings;
using System;
using System.ComponentModel;
using System.Windows;

namespace MyPod.ViewModel
{
    public class DeviceSettingsViewModel : BindableBase
    {

        #region Public Properties
        public DeviceConfigModel Model { get; private set; }

        /// <summary>
        /// Unlike the other category view models, this one can be replaced from outside after
        /// construction.
        /// </summary>
        public SettingCategories.GeneralSettingsViewModel GeneralSettingsViewModel { get; set; }
        public FactorySettingsViewModel         FactorySettingsViewModel            { get; private set; }
        public AdvancedSettingsViewModel        AdvancedSettingsViewModel           { get; private set; }
        public ConnectivitySettingsViewModel    ConnectivitySettingsViewModel       { get; private set; }

        private FirmwareInstallation _shownFirmwareInstallation;
        public FirmwareInstallation ShownFirmwareInstallation
        {
            get => _shownFirmwareInstallation;
            private set => SetValue(ref _shownFirmwareInstallation, value);
        }

        /// <summary>
        /// This is the same thing as Model.ActiveFirmwareInstallation when there is one.
        /// </summary>
        public FirmwareInstallation UpdateShownFirmwareInstallation() =>
            ShownFirmwareInstallation = Model.ActiveFirmwareInstallation;

        /// <summary>
        /// Clears the ShownFirmwareInstallation.
        /// </summary>
        public void ClearShownFirmwareInstallation() => ShownFirmwareInstallation = null;
        #endregion Public Properties

        #region Commands


        public RelayCommand<Firmware> InstallFirmwareCommand => new RelayCommand<Firmware>(InstallFirmware, CanInstallFirmware);

        #endregion Commands

        /// <summary>
        /// Each category view model can be injected, and a null one is replaced by a new instance
        /// built on the same Model; the model itself is required.
        /// </summary>
        public DeviceSettingsViewModel(DeviceConfigModel model,
            SettingCategories.GeneralSettingsViewModel generalSettingsViewModel = null,
            FactorySettingsViewModel factorySettingsViewModel = null,
            AdvancedSettingsViewModel advancedSettingsViewModel = null,
            ConnectivitySettingsViewModel connectivitySettingsViewModel = null)
        {
            Model = model ?? throw new ArgumentNullException(nameof(model));

            Model.PropertyChanged += Model_PropertyChanged;

            GeneralSettingsViewModel = generalSettingsViewModel ?? new SettingCategories.GeneralSettingsViewModel(Model);
            FactorySettingsViewModel = factorySettingsViewModel ?? new FactorySettingsViewModel(Model);
            AdvancedSettingsViewModel = advancedSettingsViewModel ?? new AdvancedSettingsViewModel(Model);
            ConnectivitySettingsViewModel = connectivitySettingsViewModel ?? new ConnectivitySettingsViewModel(Model);
        }
        public DeviceSettingsViewModel() : this(null) { }

        /// <summary>
        /// Only non-null installations are copied, so the shown installation survives the model
        /// clearing its own.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender != Model) throw new InvalidOperationException("Must be subscribed to Model!");
            switch (e.PropertyName)
            {
                case nameof(DeviceConfigModel.ActiveFirmwareInstallation):
                    if (Model.ActiveFirmwareInstallation != null)
                    {
                        UpdateShownFirmwareInstallation();
                    }
                    break;
            }
        }

        private bool CanInstallFirmware(Firmware firmware) => CanInstallFirmware(firmware, shouldThrow: false);
        /// <summary>
        /// A null firmware is rejected first. When the configuring device is not on a USB kit, and
        /// also when there is no configuring device because the null-conditional comparison is then
        /// true, the answer is only whether the model can switch to a wired configuration. The
        /// firmware-specific check is deferred until InstallFirmware has made that switch.
        /// </summary>
        private bool CanInstallFirmware(Firmware firmware, bool shouldThrow)
        {
            if (firmware == null)
            {
                if (shouldThrow) throw new ArgumentNullException(nameof(firmware), "Cannot be null!");
                return false;
            }

            if (Model.ConfiguringDevice?.ConnectionType != ConnectionTypes.USBKit)
            {
                return Model.CanConfigureDeviceOverWire(shouldThrow);
            }

            return Model.CanInstallFirmwareOntoConfiguringDevice(firmware, shouldThrow);
        }

        private async void InstallFirmware(Firmware firmware)
        {
            // Throws if installing is not allowed; its result is not needed because the throwing
            // mode stops the method.
            CanInstallFirmware(firmware, shouldThrow: true);

            
            // The name is saved before installing because the configuring device may be gone
            // afterwards; the result messages fall back to it.
            var deviceName = Model.ConfiguringDevice.Name;
            // Steps for a device not on a USB kit: the user confirms the plug-in instructions,
            // readiness for a wired configuration is checked again, the model switches to it, and
            // the firmware check is repeated on the new connection. Each failure shows its own
            // message and stops.
            if (Model.ConfiguringDevice.ConnectionType != ConnectionTypes.USBKit)
            {
                var userMessage = string.Format(TranslationSource.Instance["A_FirmwareInstructPlugInMessage_255"], deviceName);
                var result = DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                    TranslationSource.Instance["A_FirmwareInstallInstruction_255"], MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                if (result == MessageBoxResult.Cancel) return;
                if (!Model.CanConfigureDeviceOverWire())
                {
                    userMessage = TranslationSource.Instance["A_FirmwareInterruptedInstallMessage_255"];
                    DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                        TranslationSource.Instance["A_FirmwareInstallFail_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (!await Model.ConfigureDeviceOverWire())
                {
                    userMessage = TranslationSource.Instance["A_FirmwareFailedPlugInMessage_255"];
                    DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                        TranslationSource.Instance["A_FirmwareInstallFail_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (!Model.CanInstallFirmwareOntoConfiguringDevice(firmware))
                {
                    userMessage = TranslationSource.Instance["A_FirmwareUnableInstallMessage_255"];
                    DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                        TranslationSource.Instance["A_FirmwareInstallFail_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }

            // The same success or failure message format receives the firmware and the device
            // name, with the current name preferred over the saved one.
            if (await Model.InstallFirmwareOntoConfiguringDevice(firmware))
            {
                var userMessage = string.Format(TranslationSource.Instance["A_FirmwareSuccessMessage_255"], firmware,
                    Model.ConfiguringDevice?.Name ?? deviceName);
                DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                    TranslationSource.Instance["A_FirmwareInstallSuccess_255"], MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                var userMessage = string.Format(TranslationSource.Instance["A_FirmwareUnsuccessfulMessage_255"], firmware,
                    Model.ConfiguringDevice?.Name ?? deviceName);
                DevExpress.Xpf.Core.DXMessageBox.Show(userMessage,
                    TranslationSource.Instance["A_FirmwareInstallFail_255"], MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
