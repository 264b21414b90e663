/*
 * Computes an inertial sensor's manual-mode countdown as the buffer size divided by the selected
 * GyroAndAccelFrequencies rate, which may be fractional, such as 62.5 Hz. Unlike the other pods,
 * it also overrides BufferSizeSetting. Changes to the IMU_FREQUENCY and ACQUISITION_DATA_SIZE
 * settings therefore both flow through PropertyChanged handlers into SelectedFrequency,
 * SelectedBufferSize and StartingCountdown. The constructor takes its fallback buffer size from
 * the caller and falls back to FREQ_1000HZ when no frequency setting exists.
 */
using System;
using System.Globalization;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.Dialogs
{
    public class InertialSensorManualModeCountdownViewModel : FrequencySettingCountdownViewModel
    {
        /// <summary>
        /// Tracks which setting already carries a handler; the getter returns the base class's copy
        /// instead.
        /// </summary>
        private EnumerationDynamicSetting _speedPodFrequencySetting;
        private GyroAndAccelFrequencies _selectedFrequency;
        /// <summary>
        /// Backing store for the overridden BufferSizeSetting; unlike the frequency setting, the
        /// getter returns this field rather than the base value.
        /// </summary>
        private NumericDynamicSetting _bufferSizeSetting;
        private int _selectedBufferSize;
        
        public override EnumerationDynamicSetting FrequencySetting
        {
            get
            {
                return base.FrequencySetting;
            }
            set
            {
                // Only a setting different from the current one gets a handler, and null passes
                // while the field is still null, as when the constructor finds no IMU_FREQUENCY
                // entry.
                if (_speedPodFrequencySetting != value)
                {
                    _speedPodFrequencySetting = value;
                    // On a SelectedEnum change, each listed rate recomputes StartingCountdown from
                    // SelectedBufferSize; a value outside the list throws ArgumentException from
                    // inside the event raise.
                    value.PropertyChanged += (sender, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case nameof(value.SelectedEnum):
                                switch (value.SelectedEnum.Value)
                                {
                                    case GyroAndAccelFrequencies.FREQ_62_5HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.FREQ_62_5HZ);
                                        break;
                                    case GyroAndAccelFrequencies.FREQ_125HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.FREQ_125HZ);
                                        break;
                                    case GyroAndAccelFrequencies.FREQ_250HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.FREQ_250HZ);
                                        break;
                                    case GyroAndAccelFrequencies.FREQ_500HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.FREQ_500HZ);
                                        break;
                                    case GyroAndAccelFrequencies.FREQ_1000HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.FREQ_1000HZ);
                                        break;
                                    case GyroAndAccelFrequencies.FREQ_1250HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.FREQ_1250HZ);
                                        break;
                                    case GyroAndAccelFrequencies.FREQ_1800HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, GyroAndAccelFrequencies.FREQ_1800HZ);
                                        break;
                                    default:
                                        throw new ArgumentException($"Invalid frequency value {value.SelectedEnum.Value}");
                                }
                                // Keeps SelectedFrequency in step with the setting, so later
                                // buffer-size changes divide by the new rate. Its setter
                                // recomputes once more and raises notifications only if the rate
                                // actually changed.
                                SelectedFrequency = (GyroAndAccelFrequencies) value.SelectedEnum.Value;
                                
                                break;
                        }
                    };
                    // Sets the rate through the setter; during construction the buffer size is
                    // still 0, so the countdown stays 0 until SelectedBufferSize is assigned.
                    SelectedFrequency = (GyroAndAccelFrequencies) value.SelectedEnum.Value;
                    
                    // Used to update form
                    OnPropertyChanged(nameof(SelectedFrequency));
                    OnPropertyChanged(nameof(FrequencySetting));
                }

                // Runs on every assignment because FrequencySetting is read back from the base
                // class.
                base.FrequencySetting = value;
            }
        }

        public GyroAndAccelFrequencies SelectedFrequency
        {
            get => _selectedFrequency;
            set
            {
                if (_selectedFrequency != value)
                {
                    _selectedFrequency = value;
                    StartingCountdown = RefreshCountdown(SelectedBufferSize, value);
                    OnPropertyChanged(nameof(StartingCountdown));
                    OnPropertyChanged(nameof(SelectedFrequency));
                }
            }
        }

        public override NumericDynamicSetting BufferSizeSetting
        {
            get => _bufferSizeSetting;
            set
            {
                // Uses the same one-handler-per-setting guard as the frequency setter, which also
                // lets a null setting through while the field is null.
                if (_bufferSizeSetting != value)
                {
                    _bufferSizeSetting = value;
                    // Value and UserValue changes are both tracked, and whichever changes last
                    // wins. Each one computes the countdown directly and then sets
                    // SelectedBufferSize, whose setter recomputes and notifies only when the int
                    // really changed. For example, UserValue 4000 at FREQ_500HZ gives 8.
                    value.PropertyChanged += (sender, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case nameof(value.Value):
                                StartingCountdown = RefreshCountdown(Convert.ToInt32(value.Value), SelectedFrequency);
                                SelectedBufferSize = Convert.ToInt32(value.Value);
                                break;
                            case nameof(value.UserValue):
                                StartingCountdown = RefreshCountdown(Convert.ToInt32(value.UserValue), SelectedFrequency);
                                SelectedBufferSize = Convert.ToInt32(value.UserValue);
                                break;
                        }
                    };
                    
                    // Used to update form
                    OnPropertyChanged(nameof(SelectedBufferSize));
                    // Raised even when nothing else changed, so a form bound to the buffer-size
                    // setting refreshes.
                    OnPropertyChanged(nameof(BufferSizeSetting));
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
                    OnPropertyChanged(nameof(StartingCountdown));
                    OnPropertyChanged(nameof(SelectedBufferSize));
                }
            }
        }

        /// <summary>
        /// defaultBufferSize is used only when the device has no ACQUISITION_DATA_SIZE setting.
        /// </summary>
        public InertialSensorManualModeCountdownViewModel(MyPodApp model, int defaultBufferSize)
        {
            using (var Set = new DynamicSettingIndexer(model.Configuration.ConfiguringDevice?.Settings?.GeneralSettings))
            {
                // Both setters attach their handlers here when the settings exist; the fallbacks
                // below apply when the as casts yield null for a missing or differently typed
                // entry.
                FrequencySetting = Set[DynamicSettingInfo.Key.IMU_FREQUENCY] as EnumerationDynamicSetting;
                BufferSizeSetting = Set[DynamicSettingInfo.Key.ACQUISITION_DATA_SIZE] as NumericDynamicSetting;
                
                if (FrequencySetting == null)
                    SelectedFrequency = GyroAndAccelFrequencies.FREQ_1000HZ;
                else
                    SelectedFrequency = (GyroAndAccelFrequencies)FrequencySetting.SelectedEnum.Value;
                
                if (BufferSizeSetting == null)
                    SelectedBufferSize = defaultBufferSize;
                else
                    SelectedBufferSize = Convert.ToInt32(BufferSizeSetting.Value);
            }

            // Recomputed unconditionally because the setters skip values equal to their current
            // field, such as a buffer size of 0.
            StartingCountdown = RefreshCountdown(SelectedBufferSize, SelectedFrequency);
        }
        
        /// <summary>
        /// Countdown in whole seconds, parsed from the enum name: the part before 'H' with the
        /// first five characters dropped and '_' read as the decimal point, so FREQ_250HZ gives 250
        /// and a 2000 buffer gives 8, FREQ_62_5HZ gives 62.5 and 32. The result is truncated.
        /// </summary>
        public int RefreshCountdown(int bufferSize, GyroAndAccelFrequencies frequency)
        {
            // InvariantCulture makes the '.' put in for '_' parse as a decimal point in any
            // locale. FREQ_1800HZ becomes FREQ_1800 and then 1800, and a 2000 buffer gives 1.11,
            // cast to 1. Substring(5) drops exactly five leading characters, so every name needs a
            // prefix of that length.
            return (int)(bufferSize / double.Parse(frequency.ToString().Split('H')[0].Substring(5).Replace('_', '.'), CultureInfo.InvariantCulture));
        }
    }
}
