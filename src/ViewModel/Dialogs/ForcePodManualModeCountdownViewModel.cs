/*
 * Works out how many whole seconds a force pod's manual-mode countdown starts from, as the buffer
 * size divided by the rate read from the digits of the selected ForceFrequency name. The
 * constructor reads FORCE_FREQUENCY and ACQUISITION_DATA_SIZE from the configuring device, falling
 * back to OREADERS_300HZ and 2000. Assigning FrequencySetting attaches a handler that recomputes
 * StartingCountdown when the setting's selected enum changes. The SelectedFrequency and
 * SelectedBufferSize setters recompute it whenever either input changes, each through
 * RefreshCountdown.
 */
using System;
using System.Text.RegularExpressions;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.Dialogs
{
    public class ForcePodManualModeCountdownViewModel : FrequencySettingCountdownViewModel, IManualModeCountdownViewModel
    {
        /// <summary>
        /// Fallback buffer size when the device has no ACQUISITION_DATA_SIZE setting; with the
        /// OREADERS_300HZ fallback it gives 2000 / 300 = 6.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 2000;
        /// <summary>
        /// Remembers which setting already has the PropertyChanged handler attached; the getter
        /// ignores it and returns the base class's value.
        /// </summary>
        private EnumerationDynamicSetting _forcePodFrequencySetting;
        private ForceFrequency _selectedFrequency;
        private int _selectedBufferSize;
        
        public override EnumerationDynamicSetting FrequencySetting
        {
            get
            {
                return base.FrequencySetting;
            }
            set
            {
                // Assigning the same setting again skips this block, so one setting object gets
                // one handler; null passes while the field is still null, as when the constructor
                // finds no setting.
                if (_forcePodFrequencySetting != value)
                {
                    _forcePodFrequencySetting = value;
                    // The lambda captures value, so it reacts to the setting it was attached to.
                    // On a SelectedEnum change, each listed ForceFrequency recomputes
                    // StartingCountdown from the current SelectedBufferSize, and any other value
                    // throws ArgumentException inside the event raise.
                    value.PropertyChanged += (sender, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case nameof(value.SelectedEnum):
                                switch(value.SelectedEnum.Value)
                                {
                                    case ForceFrequency.OREADERS_300HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, ForceFrequency.OREADERS_300HZ);
                                        break;
                                    case ForceFrequency.OREADERS_600HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, ForceFrequency.OREADERS_600HZ);
                                        break;
                                    case ForceFrequency.OREADERS_1200HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, ForceFrequency.OREADERS_1200HZ);
                                        break;
                                    case ForceFrequency.OREADERS_2400HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, ForceFrequency.OREADERS_2400HZ);
                                        break;
                                    case ForceFrequency.OREADERS_10000HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, ForceFrequency.OREADERS_10000HZ);
                                        break;
                                    default:
                                        throw new ArgumentException($"Invalid frequency value {value.SelectedEnum.Value}");
                                }
                                
                                break;
                        }
                    };
                    // Goes through the setter, so the countdown is recomputed with the buffer size
                    // held at this point; in the constructor that is still 0, giving a countdown
                    // of 0 until the buffer size is set.
                    SelectedFrequency = (ForceFrequency) value.SelectedEnum.Value;
                    
                    // Used to update form
                    OnPropertyChanged(nameof(SelectedFrequency));
                    // Raised even when the setter above skipped an unchanged value, so a bound
                    // form still refreshes after a new setting object is assigned.
                    OnPropertyChanged(nameof(FrequencySetting));
                }
                
                // Runs on every assignment, changed or not, because the getter reads the setting
                // back from the base class.
                base.FrequencySetting = value;
            }
        }

        public ForceFrequency SelectedFrequency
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

        public ForcePodManualModeCountdownViewModel(MyPodApp model)
        {
            using (var set = new DynamicSettingIndexer(model.Configuration.ConfiguringDevice?.Settings?.GeneralSettings))
            {
                FrequencySetting = set[DynamicSettingInfo.Key.FORCE_FREQUENCY] as EnumerationDynamicSetting;
                
                if (FrequencySetting == null)
                    SelectedFrequency = ForceFrequency.OREADERS_300HZ;
                else
                    SelectedFrequency = (ForceFrequency) FrequencySetting.SelectedEnum.Value;
                
                var bufferSizeSetting = set[DynamicSettingInfo.Key.ACQUISITION_DATA_SIZE] as NumericDynamicSetting;
                if (bufferSizeSetting != null)
                    SelectedBufferSize = Convert.ToInt32(bufferSizeSetting.Value);
                else
                    SelectedBufferSize = DEFAULT_BUFFER_SIZE;
            }

            // Recomputed once more because both setters refresh only on change; if the values
            // matched the field defaults, such as a buffer size of 0, no refresh happened above.
            StartingCountdown = RefreshCountdown(SelectedBufferSize, SelectedFrequency);
        }
        
        /// <summary>
        /// Frequency comes from the enum name: its digits, so HZ125 gives 125 and OREADERS_600HZ
        /// gives 600, and a 2000 buffer gives 16 and 3 seconds. At 10000 Hz a 2000 buffer yields 0.
        /// </summary>
        public int RefreshCountdown(int bufferSize, ForceFrequency frequency)
        {
            // The regex takes the first run of digits in the name, so OREADERS_1200HZ parses as
            // 1200 and a 2000 buffer gives 1. Digits placed anywhere before the rate in a name
            // would be read instead. Integer division drops the remainder.
            return bufferSize / Convert.ToInt32(Regex.Match(frequency.ToString(), @"\d+").Value);
        }
    }
}
