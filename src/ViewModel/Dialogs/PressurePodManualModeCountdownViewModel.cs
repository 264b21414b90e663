/*
 * Computes the pressure pod's manual-mode countdown as the buffer size divided by the
 * samples-per-second value at the end of the selected PressureSamplesPerSecond name, truncated to
 * an int. The constructor reads PRESSURE_POD_FREQUENCY and ACQUISITION_DATA_SIZE from the
 * configuring device, falling back to SAMPLES_PER_SECOND_2 and 2000. A handler attached by the
 * FrequencySetting setter recomputes StartingCountdown whenever the setting's selected enum
 * changes. The SelectedFrequency and SelectedBufferSize setters recompute it whenever either input
 * changes.
 */
using System;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.Dialogs
{
    public class PressurePodManualModeCountdownViewModel : FrequencySettingCountdownViewModel, IManualModeCountdownViewModel
    {
        /// <summary>
        /// Fallback buffer size; with the fallback rate of 2 samples per second it gives a
        /// countdown of 1000.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 2000;
        /// <summary>
        /// Records which setting already has a handler; reads of FrequencySetting go to the base
        /// class.
        /// </summary>
        private EnumerationDynamicSetting _pressurePodFrequencySetting;
        private PressureSamplesPerSecond _selectedFrequency;
        private int _selectedBufferSize;
        
        public override EnumerationDynamicSetting FrequencySetting
        {
            get
            {
                return base.FrequencySetting;
            }
            set
            {
                // Re-assigning the current setting skips the handler attach, so each setting
                // object gets one; null is let through while nothing has been assigned yet.
                if (_pressurePodFrequencySetting != value)
                {
                    _pressurePodFrequencySetting = value;
                    // Reacts only to SelectedEnum changes on the captured setting. The eight
                    // listed rates each recompute StartingCountdown from SelectedBufferSize; any
                    // other value throws ArgumentException during the event raise.
                    value.PropertyChanged += (sender, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case nameof(value.SelectedEnum):
                                switch(value.SelectedEnum.Value)
                                {
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_1:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_1);
                                        break;
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_2:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_2);
                                        break;
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_5:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_5);
                                        break;
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_10:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_10);
                                        break;
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_20:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_20);
                                        break;
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_50:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_50);
                                        break;
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_75:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_75);
                                        break;
                                    case PressureSamplesPerSecond.SAMPLES_PER_SECOND_100:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, PressureSamplesPerSecond.SAMPLES_PER_SECOND_100);
                                        break;
                                    default:
                                        throw new ArgumentException($"Invalid frequency value {value.SelectedEnum.Value}");
                                }
                                
                                break;
                        }
                    };
                    // Goes through the setter, which recomputes with the buffer size held so far;
                    // that is 0 in the constructor, so the countdown is 0 until the buffer size
                    // arrives.
                    SelectedFrequency = (PressureSamplesPerSecond) value.SelectedEnum.Value;
                    
                    // Used to update form
                    OnPropertyChanged(nameof(SelectedFrequency));
                    // Raised regardless of whether the setter saw a change, so the bound form
                    // picks up the new setting.
                    OnPropertyChanged(nameof(FrequencySetting));
                }
                
                // Always stored in the base class, which the getter reads.
                base.FrequencySetting = value;
            }
        }

        public PressureSamplesPerSecond SelectedFrequency
        {
            get => _selectedFrequency;
            set
            {
                if (_selectedFrequency != value)
                {
                    _selectedFrequency = value;
                    // At SAMPLES_PER_SECOND_75, a 2000 buffer gives 2000 / 75 = 26, with the
                    // remainder dropped.
                    StartingCountdown = RefreshCountdown(SelectedBufferSize, value);
                    OnPropertyChanged(nameof(StartingCountdown));
                    OnPropertyChanged(nameof(SelectedFrequency));
                }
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
                    // At SAMPLES_PER_SECOND_1, the countdown equals the buffer size itself.
                    StartingCountdown = RefreshCountdown(value, SelectedFrequency);
                    OnPropertyChanged(nameof(StartingCountdown));
                    OnPropertyChanged(nameof(SelectedBufferSize));
                }
            }
        }

        public PressurePodManualModeCountdownViewModel(MyPodApp model)
        {
            // The ?. chain hands null to the indexer when no device is configuring or it lacks
            // settings; the as casts below give null for a missing or differently typed entry,
            // which selects the fallbacks.
            using (var set = new DynamicSettingIndexer(model.Configuration.ConfiguringDevice?.Settings?.GeneralSettings))
            {
                FrequencySetting = set[DynamicSettingInfo.Key.PRESSURE_POD_FREQUENCY] as EnumerationDynamicSetting;
                
                var bufferSizeSetting = set[DynamicSettingInfo.Key.ACQUISITION_DATA_SIZE] as NumericDynamicSetting;
                
                // When a setting exists, this repeats the value the FrequencySetting setter
                // already applied, so the SelectedFrequency setter makes no change.
                if (FrequencySetting == null)
                    SelectedFrequency = PressureSamplesPerSecond.SAMPLES_PER_SECOND_2;
                else
                    SelectedFrequency = (PressureSamplesPerSecond) FrequencySetting.SelectedEnum.Value;
                
                if (bufferSizeSetting == null)
                    SelectedBufferSize = DEFAULT_BUFFER_SIZE;
                else
                    SelectedBufferSize = Convert.ToInt32(bufferSizeSetting.Value);
            }

            // Recomputed unconditionally because a setter given a value equal to its field does
            // nothing, which could leave StartingCountdown unset by the lines above.
            StartingCountdown = RefreshCountdown(SelectedBufferSize, SelectedFrequency);
        }
        
        /// <summary>
        /// Rate is the token after the last underscore, so SAMPLES_PER_SECOND_5 parses "5".
        /// The result is bufferSize divided by that rate, truncated.
        /// </summary>
        public int RefreshCountdown(int bufferSize, PressureSamplesPerSecond frequency)
        {
            var name = frequency.ToString();
            // LastIndexOf('_') + 1 starts just after the final underscore. SAMPLES_PER_SECOND_100
            // gives 100, so a 2000 buffer yields 20. A name whose tail after the last underscore
            // is not all digits makes Convert.ToInt32 throw FormatException.
            return bufferSize / Convert.ToInt32(name.Substring(name.LastIndexOf('_') + 1));
        }
    }
}
