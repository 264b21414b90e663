/*
 * Computes the sensor pod's manual-mode countdown by dividing the buffer size by the rate at the
 * end of the selected SensorPodFrequency name, for single-mark and multi-mark modes alike. The
 * constructor loads SENSOR_POD_FREQUENCY and ACQUISITION_DATA_SIZE from the configuring device,
 * falling back to MULTI_MARK_CONTINUOUS_UPDATES_600HZ and 2000. The FrequencySetting setter
 * attaches a handler that copies a newly selected enum into the backing field and recomputes
 * StartingCountdown. The SelectedFrequency and SelectedBufferSize setters recompute it on their
 * own changes.
 */
using System;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.Dialogs
{
    public class SensorPodManualModeCountdownViewModel : FrequencySettingCountdownViewModel, IManualModeCountdownViewModel
    {
        /// <summary>
        /// Fallback buffer size; with the 600 Hz fallback the countdown is 2000 / 600 = 3.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 2000;
        /// <summary>
        /// Marks the setting a handler is attached to; the getter returns the base class's value
        /// instead.
        /// </summary>
        private EnumerationDynamicSetting _sensorPodFrequencySetting;
        private SensorPodFrequency _selectedFrequency;
        private int _selectedBufferSize;
        
        public override EnumerationDynamicSetting FrequencySetting
        {
            get
            {
                return base.FrequencySetting;
            }
            set
            {
                // Skips re-attaching for the same setting; a null value passes only while the
                // field is still null, as when the constructor finds no setting.
                if (_sensorPodFrequencySetting != value)
                {
                    _sensorPodFrequencySetting = value;
                    value.PropertyChanged += (sender, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case nameof(value.SelectedEnum):
                                // Writes the backing field directly, bypassing the setter, so
                                // later SelectedBufferSize changes divide by the new rate, but no
                                // SelectedFrequency change is raised from here.
                                _selectedFrequency = (SensorPodFrequency) value.SelectedEnum.Value;
                                // Nine modes are listed, each recomputing StartingCountdown from
                                // SelectedBufferSize. Any other value throws ArgumentException
                                // during the event raise, after the field above has already been
                                // overwritten.
                                switch (value.SelectedEnum.Value)
                                {
                                    case SensorPodFrequency.MULTI_MARK_BATTERY_PERFORMANCE_PACKET_10HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.MULTI_MARK_BATTERY_PERFORMANCE_PACKET_10HZ);
                                        break;
                                    case SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_75HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_75HZ);
                                        break;
                                    case SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_150HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_150HZ);
                                        break;
                                    case SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_600HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_600HZ);
                                        break;
                                    case SensorPodFrequency.SINGLE_MARK_BATTERY_PERFORMANCE_PACKET_10HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.SINGLE_MARK_BATTERY_PERFORMANCE_PACKET_10HZ);
                                        break;
                                    case SensorPodFrequency.SINGLE_MARK_CONTINUOUS_UPDATES_75HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.SINGLE_MARK_CONTINUOUS_UPDATES_75HZ);
                                        break;
                                    case SensorPodFrequency.SINGLE_MARK_CONTINUOUS_UPDATES_150HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.SINGLE_MARK_CONTINUOUS_UPDATES_150HZ);
                                        break;
                                    case SensorPodFrequency.SINGLE_MARK_CONTINUOUS_UPDATES_600HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.SINGLE_MARK_CONTINUOUS_UPDATES_600HZ);
                                        break;
                                    case SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_1200HZ:
                                        StartingCountdown = RefreshCountdown(SelectedBufferSize, SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_1200HZ);
                                        break;
                                    default:
                                        throw new ArgumentException($"Invalid frequency value {value.SelectedEnum.Value}");
                                }
                                
                                break;
                        }
                    };
                    // Uses the setter, so the countdown is recomputed with the current buffer
                    // size; that is 0 during construction, giving 0 until the buffer size is set.
                    SelectedFrequency = (SensorPodFrequency) value.SelectedEnum.Value;
                    
                    // Used to update form
                    OnPropertyChanged(nameof(SelectedFrequency));
                    // Raised even if the setter skipped an unchanged value, so the form refreshes
                    // for the new setting object.
                    OnPropertyChanged(nameof(FrequencySetting));
                }
                
                // Stored in the base class on each assignment because the getter reads it from
                // there.
                base.FrequencySetting = value;
            }
        }

        public SensorPodFrequency SelectedFrequency
        {
            get => _selectedFrequency;
            set
            {
                if (_selectedFrequency != value)
                {
                    _selectedFrequency = value;
                    // Single-mark and multi-mark modes at the same rate give the same countdown,
                    // since only the numeric token is used.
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
        
        public SensorPodManualModeCountdownViewModel(MyPodApp model)
        {
            // The as casts below yield null when an entry is missing or of another type, which
            // selects the fallbacks.
            using (var set = new DynamicSettingIndexer(model.Configuration.ConfiguringDevice?.Settings?.GeneralSettings))
            {
                FrequencySetting = set[DynamicSettingInfo.Key.SENSOR_POD_FREQUENCY] as EnumerationDynamicSetting;
                
                var bufferSizeSetting = set[DynamicSettingInfo.Key.ACQUISITION_DATA_SIZE] as NumericDynamicSetting;
                
                // With a setting present, the setter sees the value it already holds and changes
                // nothing.
                if (FrequencySetting == null)
                    SelectedFrequency = SensorPodFrequency.MULTI_MARK_CONTINUOUS_UPDATES_600HZ;
                else
                    SelectedFrequency = (SensorPodFrequency)FrequencySetting.SelectedEnum.Value;
                
                if (bufferSizeSetting == null)
                    SelectedBufferSize = DEFAULT_BUFFER_SIZE;
                else
                    SelectedBufferSize = Convert.ToInt32(bufferSizeSetting.Value);
            }

            // Needed because the setters refresh only on change; a buffer size of 0 or a frequency
            // equal to the field's default would otherwise leave it unset.
            StartingCountdown = RefreshCountdown(SelectedBufferSize, SelectedFrequency);
        }

        /// <summary>
        /// Frequency is the last underscore-separated token cut at 'H', so
        /// MULTI_MARK_CONTINUOUS_UPDATES_600HZ yields "600"; keep enum names and this parsing in step.
        /// </summary>
        public int RefreshCountdown(int bufferSize, SensorPodFrequency frequency)
        {
            // The last token after '_' is cut at 'H', so
            // MULTI_MARK_BATTERY_PERFORMANCE_PACKET_10HZ gives 10HZ and then 10, and a 2000 buffer
            // yields 200. At 1200 Hz the same buffer yields 1 by integer division.
            return bufferSize / Convert.ToInt32(frequency.ToString().Substring(frequency.ToString().LastIndexOf('_') + 1).Split('H')[0]);
        }
    }
}
