using System;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using MyPod.Model.DeviceSettings;
using MyPod.Model.UnitProviders;
using System.Collections.Generic;
using EZMetrology.Extensions;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Measurement
{
    /// <summary>
    /// An observable class for viewing and editing the current door activation state.
    /// </summary>
    public class ActiveDoorsViewModel : GeneralSettingsViewModelBase
    {
        private string ERROR_MSG => Properties.strings.A_VinErrorMessage_255;

        private string _cachedVin;               // The user-provided VIN, e.g., via UI.
        private bool _useCachedVin;              // Indicates whether to use cached vin when vehicle's VIN isn't available or settled yet.

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveDoorsViewModel"/> class.
        /// </summary>
        /// <param name="model">
        /// An actual, logical <see cref="MyPodApp"/> UI-independent object that represents the DM collection
        /// and is the 'backbone' of the system. This object is the same across all platforms (WPF, iOS, Mobile, etc).
        /// </param>
        public ActiveDoorsViewModel(MyPodApp model)
            : base(model)
        {
            this.ClearVehicleInfoCommand = new RelayCommand(this.ClearVehicleInfo);
        }

        /// <inheritdoc cref="ConfiguringDevice.UserVIN"/>
        public string Vin
        {
            // Returns the value typed by the user until the device activation started with it
            // completes, so the field does not revert to the device's old VIN in between.
            get 
            {
                if (_useCachedVin) return _cachedVin;
                return ConfiguringDevice?.UserVIN;
            }
            set
            {
                // Non-empty input must pass VIN validation; empty or null input is treated as
                // clearing the VIN and is stored as null.
                if (!string.IsNullOrEmpty(value))
                {
                    if (!MeasurementManager.IsValidVIN(value))
                    {
                        // Throwing from the setter lets WPF binding validation show the localized
                        // message; the cached VIN and device state are left unchanged.
                        throw new ArgumentException(ERROR_MSG, nameof(value));
                    }
                }
                else value = null;

                // Compares against the current effective VIN, cached or from the device, so
                // rewriting the same value never triggers another activation.
                if (Vin == value) return;
                _cachedVin = value;
                _useCachedVin = value != null && ConfiguringDevice != null;
                // A null VIN does not override the device's VIN; clearing the vehicle itself is
                // done through ClearVehicleInfo.
                if (value != null)
                {
                    // If this is non-null, the vehicle door(s) are activated using this VIN.
                    ConfiguringDevice?.ActivateDoor(ConfiguringDevice.ActiveDoorLocation, value)
                        .ContinueWith(task => _useCachedVin = false);
                }
            }
        }

        /// <summary>
        /// An enumeration setting that defines how door activation is performed.
        /// </summary>
        public EnumerationDynamicSetting ActiveDoorSetting => Indexer[DynamicSettingInfo.Key.ActiveDoorSetting] as EnumerationDynamicSetting;

        /// <summary>
        /// Each door flag reads one bit of the measurement manager's ActiveDoorLocation. Setting
        /// true activates only that door with the current VIN, and setting false activates
        /// DoorLocation.None rather than clearing that single bit.
        /// </summary>
        public bool LHFRDoorActive
        {
            get { return Measurements?.ActiveDoorLocation.HasFlag(DoorLocation.LeftFront) ?? false; }
            set { ConfiguringDevice?.ActivateDoor(value ? DoorLocation.LeftFront : DoorLocation.None, Vin); }
        }

        public bool LHRRDoorActive
        {
            get { return Measurements?.ActiveDoorLocation.HasFlag(DoorLocation.LeftRear) ?? false; }
            set { ConfiguringDevice?.ActivateDoor(value ? DoorLocation.LeftRear : DoorLocation.None, Vin); }
        }

        public bool RHFRDoorActive
        {
            get { return Measurements?.ActiveDoorLocation.HasFlag(DoorLocation.RightFront) ?? false; }
            set { ConfiguringDevice?.ActivateDoor(value ? DoorLocation.RightFront : DoorLocation.None, Vin); }
        }

        public bool RHRRDoorActive
        {
            get { return Measurements?.ActiveDoorLocation.HasFlag(DoorLocation.RightRear) ?? false; }
            set { ConfiguringDevice?.ActivateDoor(value ? DoorLocation.RightRear : DoorLocation.None, Vin); }
        }

        public bool TrunkActive
        {
            get { return Measurements?.ActiveDoorLocation.HasFlag(DoorLocation.Trunk) ?? false; }
            set { ConfiguringDevice?.ActivateDoor(value ? DoorLocation.Trunk : DoorLocation.None, Vin); }
        }

        public bool HoodActive
        {
            get { return Measurements?.ActiveDoorLocation.HasFlag(DoorLocation.Hood) ?? false; }
            set { ConfiguringDevice?.ActivateDoor(value ? DoorLocation.Hood : DoorLocation.None, Vin); }
        }

        public RelayCommand ClearVehicleInfoCommand { get; }
        /// <summary>
        /// Clear the current vehicle VIN.
        /// </summary>
        public void ClearVehicleInfo()
        {
            // Without a device there is nothing to clear, so the cached VIN is kept as well.
            if (ConfiguringDevice == null) return;

            ConfiguringDevice.ClearVehicleInformation();
            // Goes through the Vin setter so the cached VIN is dropped and Vin reads the device's
            // VIN again. The setter does not call ActivateDoor for null, so no extra activation is sent.
            Vin = null;
            // Raised explicitly because the setter sends no change notification of its own.
            OnPropertyChanged(nameof(Vin));
        }

        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            // Moves the property-changed subscriptions from the previous device (and its
            // measurements) to the new one. When ActiveDoorLocation changes, all six door flags are
            // refreshed; when the device's UserVIN changes, Vin is refreshed.
            OnObservablePropertyChanged(previous?.Measurements, this, ConfiguringDevice?.Measurements, nameof(ConfiguringDevice), (nameof(MeasurementManager.ActiveDoorLocation), vmdl =>
            {
                vmdl.OnPropertyChanged(nameof(LHFRDoorActive));
                vmdl.OnPropertyChanged(nameof(LHRRDoorActive));
                vmdl.OnPropertyChanged(nameof(RHFRDoorActive));
                vmdl.OnPropertyChanged(nameof(RHRRDoorActive));
                vmdl.OnPropertyChanged(nameof(TrunkActive));
                vmdl.OnPropertyChanged(nameof(HoodActive));
            }));
            OnObservablePropertyChanged(previous, this, ConfiguringDevice, nameof(ConfiguringDevice), nameof(ConfiguringDevice.UserVIN), vmdl => vmdl.OnPropertyChanged(nameof(Vin)));
        }
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // Only the activation mode takes part in settings enumeration and reset; the door
            // flags and VIN are live device state.
            yield return ActiveDoorSetting;
        }
    }
}
