/*
 * A view model for the general pack settings tab. It exposes typed dynamic settings, each looked
 * up by key through the base class's Indexer, and hides or shows groups of them according to the
 * connected device's type. When the configuring device changes, Device is replaced and every
 * section-visibility flag is raised again. Each flag is worked out by testing the device type
 * against a fixed set of allowed types for a caption string. It also keeps four CAN channel view
 * models, rebuilt when a channel is selected or when the indexer reports a change from
 * CreateChannelSettings. EnumerateAllSettings flattens everything into one sequence for the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;

namespace MyPod.ViewModel.Tabs
{
    public class GeneralPackSettingsTabViewModel : GeneralSettingsViewModelBase
    {
        /// <summary>
        /// Second indexer, bound to the factory settings collection. Its only other use is in
        /// OnSettingsChanged, which rebinds it to the current FactorySettings.
        /// </summary>
        private readonly DynamicSettingIndexer _factoryIndexer;

        #region Constructors
        /// <summary>
        /// Settings may be null here, so both the indexer collection and the lookups tolerate it.
        /// The channel array is assigned after the base constructor has run, so any earlier use of
        /// _channelSettings sees null.
        /// </summary>
        public GeneralPackSettingsTabViewModel(MyPod.Model.Actors.MyPodApp model)
            : base(model)
        {
            _factoryIndexer = new DynamicSettingIndexer(Settings?.FactorySettings, OnIndexerSettingChanged);
            // Builds view models for channels 1 to 4, in that order. Array index i therefore holds
            // channel i + 1, which RefreshCurrentChannel and OnIndexerSettingChanged both rely on.
            _channelSettings = Enumerable.Range(1, 4).Select(CreateChannelSettings).ToArray();
        }
        #endregion 

        #region Public Properties

        /// <summary>
        /// With no device this falls back to default(DeviceType). Every Is...Visible flag is then
        /// decided by whether that default value appears in a caption's set.
        /// </summary>
        public DeviceType ConnectedDeviceType => Device?.Type ?? default(DeviceType);

        private EZSimpleDevice _device;

        public EZSimpleDevice Device
        {
            get => _device;
            // The callback raises ConnectedDeviceType and all visibility flags. Those properties
            // are computed from Device and have no backing fields of their own, so nothing else
            // would tell the view that they changed.
            private set => SetObservableValue(ref _device, value, vm =>
            {
                vm.OnPropertyChanged(nameof(ConnectedDeviceType));
                vm.NotifyVisibilityChanges();
            });
        }

        #region Pack Settings

        /// <summary>
        /// Setting for a pack's nickname
        /// </summary>
        public CharacterLimitedDynamicSetting PackNicknameSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PackNickname] as CharacterLimitedDynamicSetting;
        
        /// <summary>
        /// Setting to choose the pack's wifi mode.
        /// </summary>
        public EnumerationDynamicSetting WifiModeSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.WifiMode] as EnumerationDynamicSetting;
        
        /// <summary>
        /// Setting to set the SSID of the pack's wifi network.
        /// </summary>
        public CharacterLimitedDynamicSetting WifiSSIDSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.WifiSSID] as CharacterLimitedDynamicSetting;
        
        /// <summary>
        /// Setting to set the password of the pack's wifi network.
        /// </summary>
        public CharacterLimitedDynamicSetting WifiPasswordSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.WifiPassword] as CharacterLimitedDynamicSetting;

        #endregion 

        #region Xbus Settings

        /// <summary>
        /// Each visibility flag passes a caption that must match a case label in AllowedForCaption
        /// exactly. A mismatched string falls to the default case and the section stays hidden for
        /// every device.
        /// </summary>
        public bool IsTransmitFrequencySettingsVisible => IsSectionVisible("Transmit Frequency Settings");
        public bool IsLowTransmitFreqVisible => IsSectionVisible("LowTransmitFreq");
        public bool IsHighTransmitFreqVisible => IsSectionVisible("HighTransmitFreq");

        /// <summary>
        /// Setting that holds the low transmit frequency
        /// </summary>
        public EnumerationDynamicSetting LowTransmitFreqSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.LowTransmitFreq] as EnumerationDynamicSetting;

        /// <summary>
        /// Setting that holds the high transmit frequency
        /// </summary>
        public EnumerationDynamicSetting HighTransmitFreqSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.HighTransmitFreq] as EnumerationDynamicSetting;

        #endregion 

        #region Sensor Enables

        public bool IsSensorEnableSettingsVisible => IsSectionVisible("Sensor Enable Settings");

        /// <summary>
        /// The sensor enable flags each read their own key. Visibility is not checked here, so they
        /// resolve even when the section is hidden.
        /// </summary>
        public BooleanDynamicSetting AccelerometerXEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.AccelerometerXEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting AccelerometerYEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.AccelerometerYEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting AccelerometerZEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.AccelerometerZEnabled] as BooleanDynamicSetting;

        public BooleanDynamicSetting GyroscopeXEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.GyroscopeXEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting GyroscopeYEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.GyroscopeYEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting GyroscopeZEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.GyroscopeZEnabled] as BooleanDynamicSetting;
        /// <summary>
        /// Pressure settings have their own flag, separate from IsSensorEnableSettingsVisible. In
        /// AllowedForCaption only MiniSlate passes it.
        /// </summary>
        public bool IsPressureSettingsVisible => IsSectionVisible("Pressure Settings");
        public EnumerationDynamicSetting PressureUnitSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PressureUnit] as EnumerationDynamicSetting;

        public BooleanDynamicSetting PressureEnabled1Setting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PressureEnabled1] as BooleanDynamicSetting;
        public BooleanDynamicSetting PressureEnabled2Setting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PressureEnabled2] as BooleanDynamicSetting;
        public BooleanDynamicSetting PressureEnabled3Setting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PressureEnabled3] as BooleanDynamicSetting;
        public BooleanDynamicSetting PressureEnabled4Setting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PressureEnabled4] as BooleanDynamicSetting;
        public BooleanDynamicSetting PressureEnabled5Setting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PressureEnabled5] as BooleanDynamicSetting;
        public BooleanDynamicSetting PressureEnabled6Setting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.PressureEnabled6] as BooleanDynamicSetting;
        /// <summary>
        /// Only MiniD is in the GPS set. The magnetic field, latitude and longitude settings below
        /// are grouped under this flag.
        /// </summary>
        public bool IsGpsSettingsVisible => IsSectionVisible("GPS Settings");

        public BooleanDynamicSetting MagFieldXEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.MagFieldXEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting MagFieldYEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.MagFieldYEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting MagFieldZEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.MagFieldZEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting LatitudeEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.LatitudeEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting LongitudeEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.LongitudeEnabled] as BooleanDynamicSetting;
        
        #region Temperature Settings

        public bool IsTemperatureSettingsVisible => IsSectionVisible("Temperature Settings");
        /// <summary>
        /// Shown for MetroliteT, MiniD3 and MetroliteV. The two temperature subsections below split
        /// those devices further.
        /// </summary>
        public UnitEnumerationDynamicSetting TemperatureUnitsSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureUnits] as UnitEnumerationDynamicSetting;

        /// <summary>
        /// MetroliteT and MiniD3 pass this flag. MetroliteV passes the tire flag instead, so a
        /// device never sees both subsections.
        /// </summary>
        public bool IsBrakeAndTrackTempsVisible => IsSectionVisible("Brake and Track Temperatures");
        public BooleanDynamicSetting TemperatureAmbientEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureAmbientEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObjectEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObjectEnabled] as BooleanDynamicSetting;

        public bool IsTireTempsVisible => IsSectionVisible("Tire Temperatures");
        public BooleanDynamicSetting AmbientTemperatureEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.AmbientTemperatureEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject1EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject1Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject2EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject2Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject3EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject3Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject4EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject4Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject5EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject5Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject6EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject6Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject7EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject7Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject8EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject8Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject9EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject9Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting TemperatureObject10EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TemperatureObject10Enabled] as BooleanDynamicSetting;
        
        #endregion 

        /// <summary>
        /// Only MetrolitePV passes this flag. It covers the left-side slip angle settings and the
        /// stream image switch.
        /// </summary>
        public bool IsSlipAngleSettingsVisible => IsSectionVisible("SlipAngle Settings");

        public BooleanDynamicSetting LeftDeltaXEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.LeftDeltaXEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting LeftDeltaYEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.LeftDeltaYEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting LeftSurfaceQuality1EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.LeftSurfaceQuality1Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting LeftSurfaceQuality2EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.LeftSurfaceQuality2Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting SwitchStreamImageEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.SwitchStreamImageEnabled] as BooleanDynamicSetting;
        /// <summary>
        /// Only MetroliteMxp passes this flag. It covers the right-side settings below.
        /// </summary>
        public bool IsTrackerSettingsVisible => IsSectionVisible("Tracker Settings");

        public BooleanDynamicSetting RightDeltaXEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.RightDeltaXEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting RightDeltaYEnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.RightDeltaYEnabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting RightSurfaceQuality1EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.RightSurfaceQuality1Enabled] as BooleanDynamicSetting;
        public BooleanDynamicSetting RightSurfaceQuality2EnabledSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.RightSurfaceQuality2Enabled] as BooleanDynamicSetting;
        
        #endregion 

        #region CAN Channel Settings

        // Visibility indicator and settings for CAN Channels (1-4) in V3 packs
        public bool IsCanChannelSettingsVisible => IsSectionVisible("CAN Channel Settings");

        /// <summary>
        /// Starts at 0, so channel 1 is selected until the view sets another index.
        /// </summary>
        private int _selectedChannelIndex;
        
        public int SelectedChannelIndex
        {
            get => _selectedChannelIndex;
            set
            {
                // Equal values return early, so setting the same index again neither notifies nor
                // rebuilds the channel view model.
                if (_selectedChannelIndex == value) return;

                _selectedChannelIndex = value;
                OnPropertyChanged(nameof(SelectedChannelIndex));
                // This runs after the index is stored, because RefreshCurrentChannel reads
                // SelectedChannelIndex to pick which slot to rebuild.
                RefreshCurrentChannel();
            }
        }

        private readonly CanPackChannelSettingsViewModel[] _channelSettings;
        
        /// <summary>
        /// An out-of-range index, for example -1 or 4, falls back to index 0, so the view always
        /// gets channel 1 rather than an exception.
        /// </summary>
        public CanPackChannelSettingsViewModel SelectedChannelSettings =>
            SelectedChannelIndex >= 0 && SelectedChannelIndex < _channelSettings.Length
                ? _channelSettings[SelectedChannelIndex]
                : _channelSettings[0];

        /// <summary>
        /// The channel argument is one-based: 1 maps to CanPackChannels[0]. Each field is fetched
        /// through Indexer and converted with "as", so a key of an unexpected setting type leaves
        /// that field null.
        /// </summary>
        private CanPackChannelSettingsViewModel CreateChannelSettings(int channel)
        {
            // Reads the key group for this channel. Channel values from 1 to 4 index entries 0 to
            // 3.
            CanPackChannelKeys settingKeys = DynamicSettingKeys.CanPackChannels[channel - 1];
            return new CanPackChannelSettingsViewModel
            {
                EnabledSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.Enabled] as BooleanDynamicSetting,
                CanIdSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.CanId] as ByteDynamicSetting,
                DataLengthCodeSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.DataLengthCode] as NumericDynamicSetting,
                SignalNameSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.SignalName] as CharacterLimitedDynamicSetting,
                BitStartSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.BitStart] as NumericDynamicSetting,
                BitLengthSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.BitLength] as NumericDynamicSetting,
                IsLittleEndianSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.IsLittleEndian] as BooleanDynamicSetting,
                ValueTypeSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.ValueType] as EnumerationDynamicSetting,
                ScaleSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.Scale] as NumericDynamicSetting,
                OffsetSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.Offset] as NumericDynamicSetting,
                MinimumSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.Minimum] as NumericDynamicSetting,
                MaximumSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.Maximum] as NumericDynamicSetting,
                UnitsSetting = Indexer[(DynamicSettingInfo.Key)settingKeys.Units] as CharacterLimitedDynamicSetting
            };
        }

        /// <summary>
        /// Replaces the selected slot with a freshly built view model, so it holds the setting
        /// instances the Indexer returns now.
        /// </summary>
        private void RefreshCurrentChannel()
        {
            if (SelectedChannelIndex >= 0 && SelectedChannelIndex < _channelSettings.Length)
            {
                // Converts the zero-based index to the one-based channel number
                // CreateChannelSettings expects. Index 2 becomes channel 3, which reads
                // CanPackChannels[2].
                int oneBasedChannel = SelectedChannelIndex + 1;
                _channelSettings[SelectedChannelIndex] = CreateChannelSettings(oneBasedChannel);
            }
            // This is raised even when the index is out of range and nothing was rebuilt, so the
            // view still picks up the channel 1 fallback.
            OnPropertyChanged(nameof(SelectedChannelSettings));
        }

        protected override void OnIndexerSettingChanged(string callerName)
        {
            // The base handling runs first. Channel rebuilding comes after it and only for the one
            // caller name below.
            base.OnIndexerSettingChanged(callerName);

            // Only changes whose caller name is CreateChannelSettings trigger a rebuild, so every
            // channel picks up new setting instances looked up there. Renaming
            // CreateChannelSettings changes the name compared here, and the channel would then
            // stop refreshing.
            if(callerName == nameof(CreateChannelSettings))
            {
                // All four slots are rebuilt, not just the selected one, so a channel selected
                // later also holds current instances. Slot i gets channel i + 1.
                for (int i = 0; i < _channelSettings.Length; i++)
                {
                    _channelSettings[i] = CreateChannelSettings(i + 1);
                }
                // A single notification follows the loop, because only the selected channel's view
                // model is exposed to the view.
                OnPropertyChanged(nameof(SelectedChannelSettings));
            }
        }

        #endregion 

        /// <summary>
        /// Four labels, in the same order as _channelSettings. Position 0, "Channel 1", corresponds
        /// to array index 0, which is what SelectedChannelIndex indexes.
        /// </summary>
        public string[] ChannelOptions { get; } = new string[] { "Channel 1", "Channel 2", "Channel 3", "Channel 4" };
        /// <summary>
        /// These three bus settings have no visibility flag of their own. EnumerateAllSettings
        /// yields them after the channel settings.
        /// </summary>
        public EnumerationDynamicSetting OperatingBitRateSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.OperatingBitRate] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting BusTerminationSwitchSetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.BusTerminationSwitch] as EnumerationDynamicSetting;
        public EnumerationDynamicSetting TransmissionFrequencySetting => Indexer[(DynamicSettingInfo.Key)DynamicSettingKeys.TransmissionFrequency] as EnumerationDynamicSetting;
        // Helper properties for section visibility by device type

        private bool IsSectionVisible(string caption) => AllowedForCaption(caption).Contains(ConnectedDeviceType);

        /// <summary>
        /// Maps a caption to the device types allowed to see that section. A new set is built on
        /// every call. IsSectionVisible tests ConnectedDeviceType against it. For example, MiniD
        /// passes "Transmit Frequency Settings", "LowTransmitFreq", "HighTransmitFreq", "Sensor
        /// Enable Settings" and "GPS Settings", but not "Pressure Settings".
        /// </summary>
        private HashSet<DeviceType> AllowedForCaption(string caption)
        {
            switch (caption)
            {
                case "Transmit Frequency Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetroliteD, DeviceType.MetroliteV, DeviceType.MetroliteT, DeviceType.MiniD, DeviceType.MetrolitePV,
                        DeviceType.MiniD3, DeviceType.MiniSlate, DeviceType.MetroliteMxp
                    };
                // The low and high sets differ. MetroliteV is only in the low set and MetroliteD
                // only in the high set, so a device can show one frequency setting without the
                // other.
                case "LowTransmitFreq":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MiniSlate, DeviceType.MetroliteT, DeviceType.MiniD, DeviceType.MetroliteV, DeviceType.MiniD3
                    };
                // MetrolitePV and MetroliteMxp appear here but not in the low set. For them only
                // the high transmit frequency is visible.
                case "HighTransmitFreq":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MiniSlate, DeviceType.MetroliteT, DeviceType.MiniD, DeviceType.MetroliteD, DeviceType.MiniD3, DeviceType.MetrolitePV, DeviceType.MetroliteMxp
                    };
                case "Sensor Enable Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetroliteD, DeviceType.MetroliteT, DeviceType.MiniD, DeviceType.MetrolitePV,
                        DeviceType.MiniD3, DeviceType.MiniSlate
                    };
                case "Pressure Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MiniSlate
                    };
                case "GPS Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MiniD
                    };
                case "Temperature Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetroliteT, DeviceType.MiniD3, DeviceType.MetroliteV
                    };
                case "Brake and Track Temperatures":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetroliteT, DeviceType.MiniD3
                    };
                case "Tire Temperatures":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetroliteV
                    };
                case "SlipAngle Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetrolitePV
                    };
                case "Tracker Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetroliteMxp
                    };
                // MetroliteV3 appears in no other set, so for it the CAN channel section is the
                // only section visible.
                case "CAN Channel Settings":
                    return new HashSet<DeviceType>
                    {
                        DeviceType.MetroliteV3
                    };
                // Unknown captions get an empty set, so IsSectionVisible returns false for every
                // device type.
                default:
                    return new HashSet<DeviceType>();
            }
        }
        #endregion Public Properties

        /// <summary>
        /// The base handling runs first. The factory indexer is then pointed at the new
        /// FactorySettings.
        /// </summary>
        protected override void OnSettingsChanged(SettingsManager previous)
        {
            base.OnSettingsChanged(previous);
            // Both null-conditionals matter. Settings may be null, and _factoryIndexer is still
            // null if this runs before the constructor body has assigned it.
            _factoryIndexer?.SetCollection(Settings?.FactorySettings);
        }

        /// <summary>
        /// The base handling runs first, so ConfiguringDevice is current when it is read below.
        /// </summary>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            // Setting Device fires its callback, which re-raises ConnectedDeviceType and every
            // visibility flag. A null ConfiguringDevice clears Device.
            Device = ConfiguringDevice?.Device;
        }

        /// <summary>
        /// Raises all twelve section flags. A new Is...Visible property must be added here as well,
        /// or the view will not update it when the device changes.
        /// </summary>
        private void NotifyVisibilityChanges()
        {
            OnPropertyChanged(nameof(IsTransmitFrequencySettingsVisible));
            OnPropertyChanged(nameof(IsLowTransmitFreqVisible));
            OnPropertyChanged(nameof(IsHighTransmitFreqVisible));
            OnPropertyChanged(nameof(IsSensorEnableSettingsVisible));
            OnPropertyChanged(nameof(IsPressureSettingsVisible));
            OnPropertyChanged(nameof(IsGpsSettingsVisible));
            OnPropertyChanged(nameof(IsTemperatureSettingsVisible));
            OnPropertyChanged(nameof(IsBrakeAndTrackTempsVisible));
            OnPropertyChanged(nameof(IsTireTempsVisible));
            OnPropertyChanged(nameof(IsSlipAngleSettingsVisible));
            OnPropertyChanged(nameof(IsTrackerSettingsVisible));
            OnPropertyChanged(nameof(IsCanChannelSettingsVisible));
        }

        /// <summary>
        /// Yields every setting regardless of section visibility. As an iterator it reads each
        /// property only when enumerated, so it returns the instances current at that moment, and a
        /// null "as" result is yielded as null. The order is pack, sensor and temperature settings,
        /// then each channel's settings, then the three bus settings.
        /// </summary>
        protected override IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            // Each typed setting is yielded as a DeviceSetting, so every setting type used here
            // converts to DeviceSetting.
            yield return PackNicknameSetting;
            yield return WifiModeSetting;
            yield return WifiSSIDSetting;
            yield return WifiPasswordSetting;
            yield return LowTransmitFreqSetting;
            yield return HighTransmitFreqSetting;
            yield return AccelerometerXEnabledSetting;
            yield return AccelerometerYEnabledSetting;
            yield return AccelerometerZEnabledSetting;
            yield return GyroscopeXEnabledSetting;
            yield return GyroscopeYEnabledSetting;
            yield return GyroscopeZEnabledSetting;
            yield return PressureUnitSetting;
            yield return PressureEnabled1Setting;
            yield return PressureEnabled2Setting;
            yield return PressureEnabled3Setting;
            yield return PressureEnabled4Setting;
            yield return PressureEnabled5Setting;
            yield return PressureEnabled6Setting;
            yield return MagFieldXEnabledSetting;
            yield return MagFieldYEnabledSetting;
            yield return MagFieldZEnabledSetting;
            yield return LatitudeEnabledSetting;
            yield return LongitudeEnabledSetting;
            yield return TemperatureUnitsSetting;
            yield return TemperatureAmbientEnabledSetting;
            yield return TemperatureObjectEnabledSetting;
            yield return AmbientTemperatureEnabledSetting;
            yield return TemperatureObject1EnabledSetting;
            yield return TemperatureObject2EnabledSetting;
            yield return TemperatureObject3EnabledSetting;
            yield return TemperatureObject4EnabledSetting;
            yield return TemperatureObject5EnabledSetting;
            yield return TemperatureObject6EnabledSetting;
            yield return TemperatureObject7EnabledSetting;
            yield return TemperatureObject8EnabledSetting;
            yield return TemperatureObject9EnabledSetting;
            yield return TemperatureObject10EnabledSetting;
            yield return LeftDeltaXEnabledSetting;
            yield return LeftDeltaYEnabledSetting;
            yield return LeftSurfaceQuality1EnabledSetting;
            yield return LeftSurfaceQuality2EnabledSetting;
            yield return SwitchStreamImageEnabledSetting;
            yield return RightDeltaXEnabledSetting;
            yield return RightDeltaYEnabledSetting;
            yield return RightSurfaceQuality1EnabledSetting;
            yield return RightSurfaceQuality2EnabledSetting;
            
            // The null guard covers enumeration that happens before the constructor has assigned
            // the channel array.
            if(_channelSettings != null)
            {
                foreach (CanPackChannelSettingsViewModel channelVm in _channelSettings)
                {
                    // Each channel view model is walked with foreach, channel 1 first, and
                    // contributes its own settings in the order it enumerates them.
                    foreach (DeviceSetting setting in channelVm) yield return setting;
                }
            }
            // These come after the channel settings, so callers that depend on order see the bus
            // settings last.
            yield return OperatingBitRateSetting;
            yield return BusTerminationSwitchSetting;
            yield return TransmissionFrequencySetting;
        }
    }
}
