/*
 * Computes a countdown for SpeedPod manual mode by dividing the buffer size by the sampling
 * frequency in hertz, and keeps it current as either value changes. The constructor reads the
 * frequency and buffer-size settings of the device being configured. When a setting is missing, it
 * falls back to 128 Hz or 2000. Assigning either setting subscribes to its PropertyChanged, so
 * later edits flow into SelectedFrequency or SelectedBufferSize. Their setters recompute
 * StartingCountdown and raise change notifications, and every recomputation goes through
 * RefreshCountdown, which reads the hertz value from the enum member's name.
 */
using EZMetrology.EZAnything.Data;
using MyPod.Model.DeviceSettings;
using MyPod.Model.Actors;
using System;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.ViewModel.Dialogs
{
    public class SpeedPodManualModeCountdownViewModel : FrequencySettingCountdownViewModel
    {
        /// <summary>
        /// Used when the device exposes no buffer-size setting; with the 128 Hz fallback it gives a
        /// countdown of 2000 / 128 = 15.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 2000;

        /// <summary>
        /// Tracks the last assigned frequency setting so that reassigning the same instance skips
        /// subscribing; the property getter reads the base class instead.
        /// </summary>
        private EnumerationDynamicSetting _speedPodFrequencySetting;
        private GyroAndAccelFrequencies _selectedFrequency;
        private NumericDynamicSetting _bufferSizeSetting;
        private int _selectedBufferSize;

        public override EnumerationDynamicSetting FrequencySetting
        {
            get { return base.FrequencySetting; }
            set
            {
                // While the tracked field is still null, assigning null skips this block, which is
                // how the constructor copes with a missing frequency setting.
                if (_speedPodFrequencySetting != value)
                {
                    _speedPodFrequencySetting = value;
                    value.PropertyChanged += (sender, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case (nameof(EnumerationDynamicSetting.SelectedEnum)):
                                // Only the seven listed frequencies are accepted, and any other
                                // selection throws ArgumentException from inside the
                                // PropertyChanged event. Each case computes the countdown with the
                                // current buffer size before SelectedFrequency is updated.
                                switch (value.SelectedEnum.Value)
                                {
                                    case GyroAndAccelFrequencies.Freq00004Hz:
                                        this.StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.Freq00004Hz);
                                        break;
                                    case GyroAndAccelFrequencies.Freq00008Hz:
                                        this.StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.Freq00008Hz);
                                        break;
                                    case GyroAndAccelFrequencies.Freq00032Hz:
                                        this.StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.Freq00032Hz);
                                        break;
                                    case GyroAndAccelFrequencies.Freq00064Hz:
                                        this.StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.Freq00064Hz);
                                        break;
                                    case GyroAndAccelFrequencies.Freq00128Hz:
                                        this.StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.Freq00128Hz);
                                        break;
                                    case GyroAndAccelFrequencies.Freq00512Hz:
                                        this.StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.Freq00512Hz);
                                        break;
                                    case GyroAndAccelFrequencies.Freq01024Hz:
                                        this.StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.Freq01024Hz);
                                        break;
                                    default:
                                        throw new ArgumentException($"Invalid frequency value {value.SelectedEnum.Value}");
                                }
                                // Storing the new frequency means later buffer-size changes are
                                // divided by it; the setter recomputes only if the value actually
                                // differs.
                                this.SelectedFrequency = (GyroAndAccelFrequencies)value.SelectedEnum.Value;
                                break;
                        }
                    };
                    // Seeds SelectedFrequency from the setting's current choice, because the
                    // handler above fires only on later changes.
                    this.SelectedFrequency = (GyroAndAccelFrequencies)value.SelectedEnum.Value;
                    this.OnPropertyChanged(nameof(SelectedFrequency));
                    this.OnPropertyChanged(nameof(FrequencySetting));
                }
                // Always forwarded to the base class, even when the same instance is assigned
                // again.
                base.FrequencySetting = value;
            }
        }

        public GyroAndAccelFrequencies SelectedFrequency {
            get => _selectedFrequency;
            set {
                // Equal values are ignored, so nothing is recomputed or notified; the
                // constructor's final RefreshCountdown covers a starting frequency that equals the
                // field's default.
                if (_selectedFrequency != value)
                {
                    _selectedFrequency = value;
                    StartingCountdown = RefreshCountdown(SelectedBufferSize, value);
                    this.OnPropertyChanged("StartingCountdown");
                    this.OnPropertyChanged("SelectedFrequency");
                }
            }
        }


        public override NumericDynamicSetting BufferSizeSetting
        {
            get { return this._bufferSizeSetting; }
            set
            {
                // Works like FrequencySetting, except the getter returns this class's own field
                // instead of the base property.
                if (this._bufferSizeSetting != value)
                {
                    this._bufferSizeSetting = value;
                    value.PropertyChanged += (sender, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            // Changes to both Value and UserValue feed the countdown, each
                            // converted with Convert.ToInt32 before dividing.
                            case (nameof(NumericDynamicSetting.Value)):
                                StartingCountdown = RefreshCountdown(Convert.ToInt32(value.Value), SelectedFrequency);
                                SelectedBufferSize = Convert.ToInt32(value.Value);
                                break;
                            case (nameof(NumericDynamicSetting.UserValue)):
                                StartingCountdown = RefreshCountdown(Convert.ToInt32(value.UserValue), SelectedFrequency);
                                SelectedBufferSize = Convert.ToInt32(value.UserValue);
                                break;
                        }
                    };
                    // Only raises notifications here; SelectedBufferSize itself is set by the
                    // constructor or by later value changes.
                    this.OnPropertyChanged(nameof(SelectedBufferSize));
                    this.OnPropertyChanged(nameof(BufferSizeSetting));
                }
                base.BufferSizeSetting = value;
            }
        }

        public int SelectedBufferSize
        {
            get => _selectedBufferSize;
            set
            {
                if (_selectedBufferSize != value)
                {
                    _selectedBufferSize = value;
                    StartingCountdown = RefreshCountdown(value, SelectedFrequency);
                    this.OnPropertyChanged("StartingCountdown");
                    this.OnPropertyChanged("SelectedBufferSize");
                }
            }
        }

        public SpeedPodManualModeCountdownViewModel(MyPodApp model)
        {
            // Declared outside the try block so the finally block can dispose the indexer even if
            // a lookup or setter throws.
            DynamicSettingIndexer settingIndexer = null;

            try
            {
                // When no device is being configured, the indexer receives null general settings.
                settingIndexer = new DynamicSettingIndexer(model.Configuration.ConfiguringDevice?.Settings.GeneralSettings);

                // Frequency is assigned first, while SelectedBufferSize is still 0, so the
                // countdown computed by its setter stays 0 until the buffer size arrives.
                this.FrequencySetting = settingIndexer[DynamicSettingInfo.Key.GeneralSettingFrequency] as EnumerationDynamicSetting;
                this.BufferSizeSetting = settingIndexer[DynamicSettingInfo.Key.GeneralSettingBufferSize] as NumericDynamicSetting;

                // The as casts yield null when a setting is absent or of another type, and each
                // null falls back to a default here.
                if (this.FrequencySetting == null)
                    SelectedFrequency = GyroAndAccelFrequencies.Freq00128Hz;
                else
                    SelectedFrequency = (GyroAndAccelFrequencies)this.FrequencySetting.SelectedEnum.Value;

                if (this.BufferSizeSetting == null)
                    SelectedBufferSize = DEFAULT_BUFFER_SIZE;
                else 
                    SelectedBufferSize = Convert.ToInt32(this.BufferSizeSetting.Value);
            }
            finally
            {
                settingIndexer?.Dispose();
            }

            // Recomputed unconditionally, because the property setters skip all work when a value
            // matches the field's initial value.
            StartingCountdown = RefreshCountdown(SelectedBufferSize, SelectedFrequency);
        }

        public int RefreshCountdown(int bufferSize, GyroAndAccelFrequencies frequency)
        {
            // Takes the enum name, keeps the text before 'H' and drops its first four characters.
            // Freq00128Hz gives Freq00128, then 00128, then 128; with a buffer of 2000, integer
            // division returns 15 and drops the remainder.
            return bufferSize / Convert.ToInt32(frequency.ToString().Split('H')[0].Substring(4));
        }

    }
}
