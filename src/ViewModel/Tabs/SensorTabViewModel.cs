#region Using Directives

using EZMetrology.MVVM;
using EZMetrology.UI.Windows;
using EZMetrology.Utils;
using EZMetrology.EZAnything.Data.DynamicSettings;
using static EZMetrology.EZAnything.Data.MeasurementStreams.Dimension;
using GalaSoft.MvvmLight.Command;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.Actors.Base;
using MyPod.ViewModel.Dialogs;
using MyPod.View.Dialogs;
using System;
using System.Linq;
using System.Windows;

#endregion

namespace MyPod.ViewModel.Tabs
{
    /// <summary>
    /// Sensor tab view model.
    /// </summary>
    public class SensorTabViewModel : GeneralSettingsViewModelBase
    {
        private StreamManager _stream;

        private bool _isSamplingOffset;

        private BooleanDynamicSetting _channel1EnabledSetting;
        private BooleanDynamicSetting _channel2EnabledSetting;
        private BooleanDynamicSetting _channel3EnabledSetting;
        private BooleanDynamicSetting _channel4EnabledSetting;

        private CharacterLimitedDynamicSetting _channel1UnitsSetting;
        private CharacterLimitedDynamicSetting _channel2UnitsSetting;
        private CharacterLimitedDynamicSetting _channel3UnitsSetting;
        private CharacterLimitedDynamicSetting _channel4UnitsSetting;

        private NumericDynamicSetting _channel1OffsetSetting;
        private NumericDynamicSetting _channel2OffsetSetting;
        private NumericDynamicSetting _channel3OffsetSetting;
        private NumericDynamicSetting _channel4OffsetSetting;

        private NumericDynamicSetting _channel1GainSetting;
        private NumericDynamicSetting _channel2GainSetting;
        private NumericDynamicSetting _channel3GainSetting;
        private NumericDynamicSetting _channel4GainSetting;

        /// <summary>
        /// Gets the stream.
        /// </summary>
        /// <value>The stream.</value>
        public StreamManager Stream
        {
            get => _stream;
            private set => SetValue(ref _stream, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sensor is sampling offset.
        /// </summary>
        public bool IsSamplingOffset
        {
            get => _isSamplingOffset;
            set => SetValue(ref _isSamplingOffset, value);
        }

        /// <summary>
        /// Gets or sets the channel 1 enabled setting.
        /// </summary>
        /// <value>The enabled setting for channel 1.</value>
        public BooleanDynamicSetting Channel1EnabledSetting
        {
            get => _channel1EnabledSetting;
            // Assigning through SetObservableValue watches IsTrue on the new setting. Toggling a
            // channel on or off then re-evaluates that channel's offset and gain buttons.
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel1EnabledSetting, value, this, nameof(BooleanDynamicSetting.IsTrue), vmdl =>
                {
                    vmdl.AdjustChannel1OffsetCommand.RaiseCanExecuteChanged();
                    vmdl.AdjustChannel1ScaleCommand.RaiseCanExecuteChanged();
                });
        }

        /// <summary>
        /// Gets or sets the channel 2 enabled setting.
        /// </summary>
        /// <value>The enabled setting for channel 2.</value>
        public BooleanDynamicSetting Channel2EnabledSetting
        {
            get => _channel2EnabledSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel2EnabledSetting, value, this, nameof(BooleanDynamicSetting.IsTrue), vmdl =>
                {
                    vmdl.AdjustChannel2OffsetCommand.RaiseCanExecuteChanged();
                    vmdl.AdjustChannel2ScaleCommand.RaiseCanExecuteChanged();
                });
        }

        /// <summary>
        /// Gets or sets the channel 3 enabled setting.
        /// </summary>
        /// <value>The enabled setting for channel 3.</value>
        public BooleanDynamicSetting Channel3EnabledSetting
        {
            get => _channel3EnabledSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel3EnabledSetting, value, this, nameof(BooleanDynamicSetting.IsTrue), vmdl =>
                {
                    vmdl.AdjustChannel3OffsetCommand.RaiseCanExecuteChanged();
                    vmdl.AdjustChannel3ScaleCommand.RaiseCanExecuteChanged();
                });
        }

        /// <summary>
        /// Gets or sets the channel 4 enabled setting.
        /// </summary>
        /// <value>The enabled setting for channel 4.</value>
        public BooleanDynamicSetting Channel4EnabledSetting
        {
            get => _channel4EnabledSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel4EnabledSetting, value, this, nameof(BooleanDynamicSetting.IsTrue), vmdl =>
                {
                    vmdl.AdjustChannel4OffsetCommand.RaiseCanExecuteChanged();
                    vmdl.AdjustChannel4ScaleCommand.RaiseCanExecuteChanged();
                });
        }

        /// <summary>
        /// Gets the channel 1 reference voltage setting.
        /// </summary>
        /// <value>The reference voltage setting for channel 1.</value>
        public EnumerationDynamicSetting Channel1ReferenceVoltageSetting
        {
            // This property is resolved from the indexer on every read, with no backing field. Its
            // change notice arrives through the default branch of OnIndexerSettingChanged, using
            // this property name as the key.
            get => Indexer[DynamicSettingInfo.Key.Channel1ReferenceVoltage, nameof(Channel1ReferenceVoltageSetting)] as EnumerationDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 2 reference voltage setting.
        /// </summary>
        /// <value>The reference voltage setting for channel 2.</value>
        public EnumerationDynamicSetting Channel2ReferenceVoltageSetting
        {
            get => Indexer[DynamicSettingInfo.Key.Channel2ReferenceVoltage, nameof(Channel2ReferenceVoltageSetting)] as EnumerationDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 3 reference voltage setting.
        /// </summary>
        /// <value>The reference voltage setting for channel 3.</value>
        public EnumerationDynamicSetting Channel3ReferenceVoltageSetting
        {
            get => Indexer[DynamicSettingInfo.Key.Channel3ReferenceVoltage, nameof(Channel3ReferenceVoltageSetting)] as EnumerationDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 4 reference voltage setting.
        /// </summary>
        /// <value>The reference voltage setting for channel 4.</value>
        public EnumerationDynamicSetting Channel4ReferenceVoltageSetting
        {
            get => Indexer[DynamicSettingInfo.Key.Channel4ReferenceVoltage, nameof(Channel4ReferenceVoltageSetting)] as EnumerationDynamicSetting;
        }

        /// <summary>
        /// Gets the data acquisition frequency setting.
        /// </summary>
        /// <value>The data acquisition frequency setting.</value>
        public EnumerationDynamicSetting DataAcquisitionFrequencySetting
        {
            get => Indexer[DynamicSettingInfo.Key.DataAcquisitionFrequency, nameof(DataAcquisitionFrequencySetting)] as EnumerationDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 1 display name setting.
        /// </summary>
        /// <value>The display name setting for channel 1.</value>
        public PixelWidthLimitedDynamicSetting Channel1DisplayNameSetting
        {
            get => Indexer[DynamicSettingInfo.Key.Channel1DisplayName, nameof(Channel1DisplayNameSetting)] as PixelWidthLimitedDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 2 display name setting.
        /// </summary>
        /// <value>The display name setting for channel 2.</value>
        public PixelWidthLimitedDynamicSetting Channel2DisplayNameSetting
        {
            get => Indexer[DynamicSettingInfo.Key.Channel2DisplayName, nameof(Channel2DisplayNameSetting)] as PixelWidthLimitedDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 3 display name setting.
        /// </summary>
        /// <value>The display name setting for channel 3.</value>
        public PixelWidthLimitedDynamicSetting Channel3DisplayNameSetting
        {
            get => Indexer[DynamicSettingInfo.Key.Channel3DisplayName, nameof(Channel3DisplayNameSetting)] as PixelWidthLimitedDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 4 display name setting.
        /// </summary>
        /// <value>The display name setting for channel 4.</value>
        public PixelWidthLimitedDynamicSetting Channel4DisplayNameSetting
        {
            get => Indexer[DynamicSettingInfo.Key.Channel4DisplayName, nameof(Channel4DisplayNameSetting)] as PixelWidthLimitedDynamicSetting;
        }

        /// <summary>
        /// Gets the channel 1 units setting.
        /// </summary>
        /// <value>The units setting for channel 1.</value>
        public CharacterLimitedDynamicSetting Channel1UnitsSetting
        {
            get => _channel1UnitsSetting;
            // Watches UserValue, so editing the units text rebuilds the gain mask, which embeds
            // the units.
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel1UnitsSetting, value, this, nameof(CharacterLimitedDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel1GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 2 units setting.
        /// </summary>
        /// <value>The units setting for channel 2.</value>
        public CharacterLimitedDynamicSetting Channel2UnitsSetting
        {
            get => _channel2UnitsSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel2UnitsSetting, value, this, nameof(CharacterLimitedDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel2GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 3 units setting.
        /// </summary>
        /// <value>The units setting for channel 3.</value>
        public CharacterLimitedDynamicSetting Channel3UnitsSetting
        {
            get => _channel3UnitsSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel3UnitsSetting, value, this, nameof(CharacterLimitedDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel3GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 4 units setting.
        /// </summary>
        /// <value>The units setting for channel 4.</value>
        public CharacterLimitedDynamicSetting Channel4UnitsSetting
        {
            get => _channel4UnitsSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel4UnitsSetting, value, this, nameof(CharacterLimitedDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel4GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 1 offset setting.
        /// </summary>
        /// <value>The offset setting for channel 1.</value>
        public NumericDynamicSetting Channel1OffsetSetting
        {
            get => _channel1OffsetSetting;
            // Watches UserValue on the new setting, so the offset mask is re-raised whenever the
            // offset changes.
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel1OffsetSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel1OffsetMask));
                });
        }

        /// <summary>
        /// Gets the channel 2 offset setting.
        /// </summary>
        /// <value>The offset setting for channel 2.</value>
        public NumericDynamicSetting Channel2OffsetSetting
        {
            get => _channel2OffsetSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel2OffsetSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel2OffsetMask));
                });
        }

        /// <summary>
        /// Gets the channel 3 offset setting.
        /// </summary>
        /// <value>The offset setting for channel 3.</value>
        public NumericDynamicSetting Channel3OffsetSetting
        {
            get => _channel3OffsetSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel3OffsetSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel3OffsetMask));
                });
        }

        /// <summary>
        /// Gets the channel 4 offset setting.
        /// </summary>
        /// <value>The offset setting for channel 4.</value>
        public NumericDynamicSetting Channel4OffsetSetting
        {
            get => _channel4OffsetSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel4OffsetSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel4OffsetMask));
                });
        }

        /// <summary>
        /// Gets the channel 1 gain setting.
        /// </summary>
        /// <value>The gain setting for channel 1.</value>
        public NumericDynamicSetting Channel1GainSetting
        {
            get => _channel1GainSetting;
            // Watches UserValue on the new setting. The gain mask depends on whether this setting
            // is present.
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel1GainSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel1GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 2 gain setting.
        /// </summary>
        /// <value>The gain setting for channel 2.</value>
        public NumericDynamicSetting Channel2GainSetting
        {
            get => _channel2GainSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel2GainSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel2GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 3 gain setting.
        /// </summary>
        /// <value>The gain setting for channel 3.</value>
        public NumericDynamicSetting Channel3GainSetting
        {
            get => _channel3GainSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel3GainSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel3GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 4 gain setting.
        /// </summary>
        /// <value>The gain setting for channel 4.</value>
        public NumericDynamicSetting Channel4GainSetting
        {
            get => _channel4GainSetting;
            set =>
                ReactiveBindableBase.SetObservableValue(ref _channel4GainSetting, value, this, nameof(NumericDynamicSetting.UserValue), vmdl =>
                {
                    vmdl.OnPropertyChanged(nameof(Channel4GainMask));
                });
        }

        /// <summary>
        /// Gets the channel 1 offset mask.
        /// </summary>
        /// <value>The channel 1 offset mask.</value>
        public string Channel1OffsetMask
        {
            // This is a numeric input mask with up to two decimals. The " mV" suffix is added only
            // when the channel's offset setting exists.
            get
            {
                string mask = "#########0.##";
                if (Channel1OffsetSetting != null)
                {
                    mask += " mV";
                }
                return mask;
            }
        }

        /// <summary>
        /// Gets the channel 2 offset mask.
        /// </summary>
        /// <value>The channel 2 offset mask.</value>
        public string Channel2OffsetMask
        {
            get
            {
                string mask = "#########0.##";
                if (Channel2OffsetSetting != null)
                {
                    mask += " mV";
                }
                return mask;
            }
        }

        /// <summary>
        /// Gets the channel 3 offset mask.
        /// </summary>
        /// <value>The channel 3 offset mask.</value>
        public string Channel3OffsetMask
        {
            get
            {
                string mask = "#########0.##";
                if (Channel3OffsetSetting != null)
                {
                    mask += " mV";
                }
                return mask;
            }
        }

        /// <summary>
        /// Gets the channel 4 offset mask.
        /// </summary>
        /// <value>The channel 4 offset mask.</value>
        public string Channel4OffsetMask
        {
            get
            {
                string mask = "#########0.##";
                if (Channel4OffsetSetting != null)
                {
                    mask += " mV";
                }
                return mask;
            }
        }

        /// <summary>
        /// Gets the channel 1 gain mask.
        /// </summary>
        /// <value>The channel 1 gain mask.</value>
        public string Channel1GainMask
        {
            // Without a units setting, the mask ends in the generic " unit/mV". With units but no
            // gain setting, it ends in "/mV" alone. With both, the units text is placed before
            // "/mV".
            get
            {
                string mask = "#########0.##";
                if (Channel1UnitsSetting == null)
                {
                    mask += " unit/mV";
                }
                else
                {
                    if (Channel1GainSetting == null)
                    {
                        mask += "/mV";
                    }
                    else
                    {
                        // An empty units value still yields a space before "/mV".
                        mask = $"{mask} {Channel1UnitsSetting.UserValue}/mV";
                    }
                }
                return mask;
            }
        }

        /// <summary>
        /// Gets the channel 2 gain mask.
        /// </summary>
        /// <value>The channel 2 gain mask.</value>
        public string Channel2GainMask
        {
            get
            {
                string mask = "#########0.##";
                if (Channel2UnitsSetting == null)
                {
                    mask += " unit/mV";
                }
                else
                {
                    if (Channel2GainSetting == null)
                    {
                        mask += "/mV";
                    }
                    else
                    {
                        mask = $"{mask} {Channel2UnitsSetting.UserValue}/mV";
                    }
                }
                return mask;
            }
        }

        /// <summary>
        /// Gets the channel 3 gain mask.
        /// </summary>
        /// <value>The channel 3 gain mask.</value>
        public string Channel3GainMask
        {
            get
            {
                string mask = "#########0.##";
                if (Channel3UnitsSetting == null)
                {
                    mask += " unit/mV";
                }
                else
                {
                    if (Channel3GainSetting == null)
                    {
                        mask += "/mV";
                    }
                    else
                    {
                        mask = $"{mask} {Channel3UnitsSetting.UserValue}/mV";
                    }
                }
                return mask;
            }
        }

        /// <summary>
        /// Gets the channel 4 gain mask.
        /// </summary>
        /// <value>The channel 4 gain mask.</value>
        public string Channel4GainMask
        {
            get
            {
                string mask = "#########0.##";
                if (Channel4UnitsSetting == null)
                {
                    mask += " unit/mV";
                }
                else
                {
                    if (Channel4GainSetting == null)
                    {
                        mask += "/mV";
                    }
                    else
                    {
                        mask = $"{mask} {Channel4UnitsSetting.UserValue}/mV";
                    }
                }
                return mask;
            }
        }

        /// <summary>
        /// All four channels belong to measurement set 0 of the stream.
        /// </summary>
        private static EZMetrology.EZAnything.Data.MeasurementStreams.Measurement.Set.Key ChannelMeasurementSetKey { get => new EZMetrology.EZAnything.Data.MeasurementStreams.Measurement.Set.Key(0); }

        /// <summary>
        /// The dimension index is the channel number minus one; this selects which channel's
        /// samples SampleStream averages.
        /// </summary>
        private static EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key Channel1DimensionSetKey { get => new EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key(0); }
        private static EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key Channel2DimensionSetKey { get => new EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key(1); }
        private static EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key Channel3DimensionSetKey { get => new EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key(2); }
        private static EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key Channel4DimensionSetKey { get => new EZMetrology.EZAnything.Data.MeasurementStreams.Dimension.Set.Key(3); }

        /// <summary>
        /// Each read creates a new specifier that pairs the shared measurement set with the
        /// channel's dimension.
        /// </summary>
        private static Specifier Channel1Dimension { get => new Specifier(ChannelMeasurementSetKey, Channel1DimensionSetKey); }
        private static Specifier Channel2Dimension { get => new Specifier(ChannelMeasurementSetKey, Channel2DimensionSetKey); }
        private static Specifier Channel3Dimension { get => new Specifier(ChannelMeasurementSetKey, Channel3DimensionSetKey); }
        private static Specifier Channel4Dimension { get => new Specifier(ChannelMeasurementSetKey, Channel4DimensionSetKey); }

        /// <summary>
        /// Gets the channel 1 scale command.
        /// </summary>
        /// <value>The channel 1 scale command.</value>
        public RelayCommand<string> AdjustChannel1ScaleCommand { get; }

        /// <summary>
        /// Gets the channel 1 offset command.
        /// </summary>
        /// <value>The channel 1 offset command.</value>
        public RelayCommand<string> AdjustChannel1OffsetCommand { get; }

        /// <summary>
        /// Gets the channel 2 scale command.
        /// </summary>
        /// <value>The channel 2 scale command.</value>
        public RelayCommand<string> AdjustChannel2ScaleCommand { get; }

        /// <summary>
        /// Gets the channel 2 offset command.
        /// </summary>
        /// <value>The channel 2 offset command.</value>
        public RelayCommand<string> AdjustChannel2OffsetCommand { get; }

        /// <summary>
        /// Gets the channel 3 scale command.
        /// </summary>
        /// <value>The channel 3 scale command.</value>
        public RelayCommand<string> AdjustChannel3ScaleCommand { get; }

        /// <summary>
        /// Gets the channel 3 offset command.
        /// </summary>
        /// <value>The channel 3 offset command.</value>
        public RelayCommand<string> AdjustChannel3OffsetCommand { get; }

        /// <summary>
        /// Gets the channel 4 scale command.
        /// </summary>
        /// <value>The channel 4 scale command.</value>
        public RelayCommand<string> AdjustChannel4ScaleCommand { get; }

        /// <summary>
        /// Gets the channel 4 offset command.
        /// </summary>
        /// <value>The channel 4 offset command.</value>
        public RelayCommand<string> AdjustChannel4OffsetCommand { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorTabViewModel"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        public SensorTabViewModel(MyPodApp model)
            : base(model)
        {
            IsSamplingOffset = false;
            // The stream can be null when no device is being configured. Both calibration routines
            // check for it and do nothing in that case.
            Stream = ConfiguringDevice?.Stream;

            // Enabled settings are loaded first; each command's CanExecute depends on its
            // channel's IsTrue value.
            Channel1EnabledSetting = GetChannel1EnabledSetting();
            Channel2EnabledSetting = GetChannel2EnabledSetting();
            Channel3EnabledSetting = GetChannel3EnabledSetting();
            Channel4EnabledSetting = GetChannel4EnabledSetting();

            // Each command's execute and CanExecute lambdas read the channel properties when they
            // run, not when the command is created. Settings assigned or replaced later in the
            // constructor, or through OnIndexerSettingChanged, are therefore picked up.
            AdjustChannel1OffsetCommand = new RelayCommand<string>(channel => ZeroChannelOffset(Channel1Dimension, Channel1OffsetSetting, Channel1GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel1EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);
            AdjustChannel1ScaleCommand = new RelayCommand<string>(channel => ReferenceChannelGain(Channel1Dimension, Channel1GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel1EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);

            AdjustChannel2OffsetCommand = new RelayCommand<string>(channel => ZeroChannelOffset(Channel2Dimension, Channel2OffsetSetting, Channel2GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel2EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);
            AdjustChannel2ScaleCommand = new RelayCommand<string>(channel => ReferenceChannelGain(Channel2Dimension, Channel2GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel2EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);

            AdjustChannel3OffsetCommand = new RelayCommand<string>(channel => ZeroChannelOffset(Channel3Dimension, Channel3OffsetSetting, Channel3GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel3EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);
            AdjustChannel3ScaleCommand = new RelayCommand<string>(channel => ReferenceChannelGain(Channel3Dimension, Channel3GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel3EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);

            AdjustChannel4OffsetCommand = new RelayCommand<string>(channel => ZeroChannelOffset(Channel4Dimension, Channel4OffsetSetting, Channel4GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel4EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);
            AdjustChannel4ScaleCommand = new RelayCommand<string>(channel => ReferenceChannelGain(Channel4Dimension, Channel4GainSetting), channel => DeviceSettingsFeature.IsEnabled && (Channel4EnabledSetting?.IsTrue ?? false) && !IsSamplingOffset);

            // Offset and gain are assigned after the commands exist. Units are assigned after
            // gain, because the units and gain setters both raise the gain mask, which reads both
            // properties.
            Channel1OffsetSetting = GetChannel1OffsetSetting();
            Channel2OffsetSetting = GetChannel2OffsetSetting();
            Channel3OffsetSetting = GetChannel3OffsetSetting();
            Channel4OffsetSetting = GetChannel4OffsetSetting();

            Channel1GainSetting = GetChannel1GainSetting();
            Channel2GainSetting = GetChannel2GainSetting();
            Channel3GainSetting = GetChannel3GainSetting();
            Channel4GainSetting = GetChannel4GainSetting();

            Channel1UnitsSetting = GetChannel1UnitsSetting();
            Channel2UnitsSetting = GetChannel2UnitsSetting();
            Channel3UnitsSetting = GetChannel3UnitsSetting();
            Channel4UnitsSetting = GetChannel4UnitsSetting();
        }

        /// <summary>
        /// Re-zeroes a channel by averaging one second of live samples and folding that mean back
        /// into the stored offset. Nothing happens when there is no stream or when either the
        /// offset or the gain setting has no value convertible to double.
        /// </summary>
        private async void ZeroChannelOffset(Specifier dimension, NumericDynamicSetting offsetSetting, NumericDynamicSetting scaleSetting)
        {
            if (Stream is StreamManager stream)
            {
                // Both values are read before sampling starts. The catch block and the formula use
                // these snapshots, not values re-read after the await.
                if (ConversionUtility.TryConvertToDouble(offsetSetting?.Value, out double offset)
                    && ConversionUtility.TryConvertToDouble(scaleSetting?.Value, out double scale))
                {
                    try
                    {
                        // Setting this flag makes every offset and gain command's CanExecute
                        // return false, so no second calibration can start on any channel while
                        // this sample is awaited.
                        IsSamplingOffset = true;

                        // One second of samples is averaged. A longer interval smooths more noise
                        // but holds the commands disabled for longer.
                        TimeSpan @interval = TimeSpan.FromSeconds(1);

                        var values = await stream.SampleStream(@interval, dimension);
                        var mean = values.Average();

                        // The mean is divided by the current gain before it is subtracted, which
                        // puts it in the same units as the offset. For example, an offset of 10, a
                        // gain of 2 and a sampled mean of 6 give a new offset of 10 - 6 / 2 = 7.
                        offsetSetting.Value = offset - mean / scale;
                    }
                    catch (Exception exception)
                    {
                        // This restores the offset that was read before sampling, so a failed or
                        // interrupted sample leaves the setting as it was.
                        offsetSetting.Value = offset;

                        Console.WriteLine(exception);

                        EZMDialogView.Show(MyPod.Properties.strings.A_GenericErrorMessage_255, MyPod.Properties.strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    finally
                    {
                        // The flag is cleared on both success and failure; otherwise the commands
                        // would stay disabled for every channel.
                        IsSamplingOffset = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a reference voltage input from a StreamingReferenceInputDialog.
        /// </summary>
        /// <param name="referenceInput">Reference input voltage that was input in the dialog.</param>
        /// <returns><c>true</c> if the dialog was confirmed; otherwise, <c>false</c>.</returns>
        public bool ShowGainReferenceInputDialog(out double referenceInput)
        {
            // Shows a modal, topmost dialog asking for the steady reference value. It returns
            // false and sets the output to 0 when the dialog is not confirmed, so callers must
            // check the return value before using the number.
            var message = "Please input steady state signal value(mV)";
            var caption = "Adjust Gain";
            var viewModel = new StreamingReferenceInputDialogViewModel();

            var dialog = new MyPod.View.Dialogs.StreamingReferenceInputDialog(message, caption, MessageBoxButton.OKCancel)
            {
                ViewModel = viewModel,
                Topmost = true
            };

            if (dialog.ShowDialog() == true)
            {
                // The dialog's entered value is read only after ShowDialog returns true.
                referenceInput = (double)viewModel.ReferenceInput.Value;
                return true;
            }
            else
            {
                referenceInput = 0;
                return false;
            }
        }

        /// <summary>
        /// Calibrates the gain so that the live signal's mean maps onto the steady reference value
        /// the user enters. Sampling starts only after the modal dialog is confirmed; cancelling
        /// leaves the gain untouched.
        /// </summary>
        private async void ReferenceChannelGain(Specifier dimension, NumericDynamicSetting gainSetting)
        {
            if (Stream is StreamManager stream)
            {
                // The old gain is captured before the dialog opens, because the formula needs the
                // value in effect while the samples are taken.
                if (ConversionUtility.TryConvertToDouble(gainSetting?.Value, out double old))
                {
                    // this modal dialog will display and allow the user to input a reference value for the gain
                    if (ShowGainReferenceInputDialog(out double referenceInput))
                    {
                        try
                        {
                            // This shares the offset flag, so gain calibration also blocks every
                            // offset and gain command until it finishes.
                            IsSamplingOffset = true;

                            TimeSpan @interval = TimeSpan.FromSeconds(1);

                            var values = await stream.SampleStream(@interval, dimension);

                            var mean = values.Average();

                            // The new gain scales the old one by the ratio of the reference to the
                            // measured mean. For example, a reference of 50, an old gain of 2 and
                            // a mean of 40 give 50 * 2 / 40 = 2.5.
                            gainSetting.Value = referenceInput * old / mean;
                        }
                        catch (Exception exception)
                        {
                            // On failure, the gain read before the dialog opened is written back.
                            gainSetting.Value = old;

                            Console.WriteLine(exception);

                            EZMDialogView.Show(MyPod.Properties.strings.A_GenericErrorMessage_255, MyPod.Properties.strings.A_GenericErrorTitle_5, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        finally
                        {
                            IsSamplingOffset = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the channel 1 enabled setting.
        /// </summary>
        /// <returns>The enabled setting for channel 1.</returns>
        private BooleanDynamicSetting GetChannel1EnabledSetting() => Indexer[DynamicSettingInfo.Key.Channel1Enabled, nameof(GetChannel1EnabledSetting)] as BooleanDynamicSetting;

        /// <summary>
        /// Gets the channel 2 enabled setting.
        /// </summary>
        /// <returns>The enabled setting for channel 2.</returns>
        private BooleanDynamicSetting GetChannel2EnabledSetting() => Indexer[DynamicSettingInfo.Key.Channel2Enabled, nameof(GetChannel2EnabledSetting)] as BooleanDynamicSetting;

        /// <summary>
        /// Gets the channel 3 enabled setting.
        /// </summary>
        /// <returns>The enabled setting for channel 3.</returns>
        private BooleanDynamicSetting GetChannel3EnabledSetting() => Indexer[DynamicSettingInfo.Key.Channel3Enabled, nameof(GetChannel3EnabledSetting)] as BooleanDynamicSetting;

        /// <summary>
        /// Gets the channel 4 enabled setting.
        /// </summary>
        /// <returns>The enabled setting for channel 4.</returns>
        private BooleanDynamicSetting GetChannel4EnabledSetting() => Indexer[DynamicSettingInfo.Key.Channel4Enabled, nameof(GetChannel4EnabledSetting)] as BooleanDynamicSetting;

        /// <summary>
        /// Gets the channel 1 offset setting.
        /// </summary>
        /// <returns>The offset setting for channel 1.</returns>
        private NumericDynamicSetting GetChannel1OffsetSetting() => Indexer[DynamicSettingInfo.Key.Channel1Offset, nameof(GetChannel1OffsetSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 2 offset setting.
        /// </summary>
        /// <returns>The offset setting for channel 2.</returns>
        private NumericDynamicSetting GetChannel2OffsetSetting() => Indexer[DynamicSettingInfo.Key.Channel2Offset, nameof(GetChannel2OffsetSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 3 offset setting.
        /// </summary>
        /// <returns>The offset setting for channel 3.</returns>
        private NumericDynamicSetting GetChannel3OffsetSetting() => Indexer[DynamicSettingInfo.Key.Channel3Offset, nameof(GetChannel3OffsetSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 4 offset setting.
        /// </summary>
        /// <returns>The offset setting for channel 4.</returns>
        private NumericDynamicSetting GetChannel4OffsetSetting() => Indexer[DynamicSettingInfo.Key.Channel4Offset, nameof(GetChannel4OffsetSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 1 gain setting.
        /// </summary>
        /// <returns>The gain setting for channel 1.</returns>
        private NumericDynamicSetting GetChannel1GainSetting() => Indexer[DynamicSettingInfo.Key.Channel1Gain, nameof(GetChannel1GainSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 2 gain setting.
        /// </summary>
        /// <returns>The gain setting for channel 2.</returns>
        private NumericDynamicSetting GetChannel2GainSetting() => Indexer[DynamicSettingInfo.Key.Channel2Gain, nameof(GetChannel2GainSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 3 gain setting.
        /// </summary>
        /// <returns>The gain setting for channel 3.</returns>
        private NumericDynamicSetting GetChannel3GainSetting() => Indexer[DynamicSettingInfo.Key.Channel3Gain, nameof(GetChannel3GainSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 4 gain setting.
        /// </summary>
        /// <returns>The gain setting for channel 4.</returns>
        private NumericDynamicSetting GetChannel4GainSetting() => Indexer[DynamicSettingInfo.Key.Channel4Gain, nameof(GetChannel4GainSetting)] as NumericDynamicSetting;

        /// <summary>
        /// Gets the channel 1 units setting.
        /// </summary>
        /// <returns>The units setting for channel 1.</returns>
        private CharacterLimitedDynamicSetting GetChannel1UnitsSetting() => Indexer[DynamicSettingInfo.Key.Channel1Units, nameof(GetChannel1UnitsSetting)] as CharacterLimitedDynamicSetting;

        /// <summary>
        /// Gets the channel 2 units setting.
        /// </summary>
        /// <returns>The units setting for channel 2.</returns>
        private CharacterLimitedDynamicSetting GetChannel2UnitsSetting() => Indexer[DynamicSettingInfo.Key.Channel2Units, nameof(GetChannel2UnitsSetting)] as CharacterLimitedDynamicSetting;

        /// <summary>
        /// Gets the channel 3 units setting.
        /// </summary>
        /// <returns>The units setting for channel 3.</returns>
        private CharacterLimitedDynamicSetting GetChannel3UnitsSetting() => Indexer[DynamicSettingInfo.Key.Channel3Units, nameof(GetChannel3UnitsSetting)] as CharacterLimitedDynamicSetting;

        /// <summary>
        /// Gets the channel 4 units setting.
        /// </summary>
        /// <returns>The units setting for channel 4.</returns>
        private CharacterLimitedDynamicSetting GetChannel4UnitsSetting() => Indexer[DynamicSettingInfo.Key.Channel4Units, nameof(GetChannel4UnitsSetting)] as CharacterLimitedDynamicSetting;

        /// <summary>
        /// Method that's called immediately after the configuring device has changed.
        /// </summary>
        /// <param name="previous">The previous value of the configuring device.</param>
        protected override void OnConfiguringDeviceChanged(ConfiguringDevice previous)
        {
            base.OnConfiguringDeviceChanged(previous);
            // The stream is re-read whenever the configuring device changes, so calibration always
            // samples the current device.
            Stream = ConfiguringDevice?.Stream;
        }

        /// <summary>
        /// The keys here are the caller names passed to the indexer. For the backed settings, that
        /// is the name of the getter method, so each case re-fetches the setting and reassigns it
        /// through its property to move the change subscriptions. Every other key is raised
        /// directly as a property name.
        /// </summary>
        protected override void OnIndexerSettingChanged(string callerName)
        {
            base.OnIndexerSettingChanged(callerName);

            switch (callerName)
            {
                case nameof(GetChannel1EnabledSetting):
                    Channel1EnabledSetting = GetChannel1EnabledSetting();
                    break;

                case nameof(GetChannel2EnabledSetting):
                    Channel2EnabledSetting = GetChannel2EnabledSetting();
                    break;

                case nameof(GetChannel3EnabledSetting):
                    Channel3EnabledSetting = GetChannel3EnabledSetting();
                    break;

                case nameof(GetChannel4EnabledSetting):
                    Channel4EnabledSetting = GetChannel4EnabledSetting();
                    break;

                case nameof(GetChannel1OffsetSetting):
                    Channel1OffsetSetting = GetChannel1OffsetSetting();
                    break;

                case nameof(GetChannel2OffsetSetting):
                    Channel2OffsetSetting = GetChannel2OffsetSetting();
                    break;

                case nameof(GetChannel3OffsetSetting):
                    Channel3OffsetSetting = GetChannel3OffsetSetting();
                    break;

                case nameof(GetChannel4OffsetSetting):
                    Channel4OffsetSetting = GetChannel4OffsetSetting();
                    break;

                case nameof(GetChannel1GainSetting):
                    Channel1GainSetting = GetChannel1GainSetting();
                    break;

                case nameof(GetChannel2GainSetting):
                    Channel2GainSetting = GetChannel2GainSetting();
                    break;

                case nameof(GetChannel3GainSetting):
                    Channel3GainSetting = GetChannel3GainSetting();
                    break;

                case nameof(GetChannel4GainSetting):
                    Channel4GainSetting = GetChannel4GainSetting();
                    break;

                case nameof(GetChannel1UnitsSetting):
                    Channel1UnitsSetting = GetChannel1UnitsSetting();
                    break;

                case nameof(GetChannel2UnitsSetting):
                    Channel2UnitsSetting = GetChannel2UnitsSetting();
                    break;

                case nameof(GetChannel3UnitsSetting):
                    Channel3UnitsSetting = GetChannel3UnitsSetting();
                    break;

                case nameof(GetChannel4UnitsSetting):
                    Channel4UnitsSetting = GetChannel4UnitsSetting();
                    break;

                default:
                    // This covers the indexer-only properties, such as reference voltage,
                    // frequency and display name, whose indexer key is their own property name.
                    OnPropertyChanged(callerName);
                    break;
            }
        }

        /// <summary>
        /// Yields every setting shown on this tab for the base class. An entry can be null when the
        /// indexer lookup or the type cast finds no match.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<DeviceSetting> EnumerateAllSettings()
        {
            yield return Channel1EnabledSetting;
            yield return Channel2EnabledSetting;
            yield return Channel3EnabledSetting;
            yield return Channel4EnabledSetting;
            yield return Channel1ReferenceVoltageSetting;
            yield return Channel2ReferenceVoltageSetting;
            yield return Channel3ReferenceVoltageSetting;
            yield return Channel4ReferenceVoltageSetting;
            yield return DataAcquisitionFrequencySetting;
            yield return Channel1DisplayNameSetting;
            yield return Channel2DisplayNameSetting;
            yield return Channel3DisplayNameSetting;
            yield return Channel4DisplayNameSetting;
            yield return Channel1OffsetSetting;
            yield return Channel2OffsetSetting;
            yield return Channel3OffsetSetting;
            yield return Channel4OffsetSetting;
            yield return Channel1GainSetting;
            yield return Channel2GainSetting;
            yield return Channel3GainSetting;
            yield return Channel4GainSetting;
            yield return Channel1UnitsSetting;
            yield return Channel2UnitsSetting;
            yield return Channel3UnitsSetting;
            yield return Channel4UnitsSetting;
        }
    }
}
