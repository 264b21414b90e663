/*
 * Holds the frequency and buffer size chosen for sensor pod manual mode and the countdown derived
 * from them. The constructor reads both from the configuring device's general settings and falls
 * back to defaults when a setting is absent. It then divides the buffer size by the sample rate to
 * set the countdown, which shares its backing field with SelectedBufferSize.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.MVVM;
using MyPod.Model.Actors;
using MyPod.Model.DeviceSettings;
using System;

namespace MyPod.ViewModel.Dialogs
{
    public class SensorPodManualModeViewModel : ReactiveBindableBase, IManualModeCountdownViewModel
    {
        int IManualModeCountdownViewModel.StartingCountdown => _startingCountdown;

        public EnumerationDynamicSetting FrequencySetting { get; set; }

        public NumericDynamicSetting BufferSizeSetting { get; set; }
        private const int DEFAULT_BUFFER_SIZE = 2000;

        private SensorPodFrequency _selectedFrequency;
        public SensorPodFrequency SelectedFrequency
        { 
            get => _selectedFrequency; 
            set => SetValue(ref _selectedFrequency, value); 
        }

        /// <summary>
        /// This one field backs both SelectedBufferSize and the explicit StartingCountdown, so
        /// setting SelectedBufferSize changes the countdown.
        /// </summary>
        private int _startingCountdown;
        public int SelectedBufferSize
        { 
            get => _startingCountdown; 
            set => SetValue(ref _startingCountdown, value); 
        }

        public SensorPodManualModeViewModel(MyPodApp model)
        {
            using (var dynamicSettingIndexer = new DynamicSettingIndexer(model.Configuration.ConfiguringDevice?.Settings.GeneralSettings))
            {
                // The as casts give null when the indexer returns nothing or a different setting
                // type, and the null checks below turn that into the defaults.
                var frequencySetting = dynamicSettingIndexer[DynamicSettingInfo.Key.SensorPodBufferSizePerSecond] as EnumerationDynamicSetting;
                var bufferSizeSetting = dynamicSettingIndexer[DynamicSettingInfo.Key.SensorPodBufferSizeTotal] as NumericDynamicSetting;
                FrequencySetting = frequencySetting;
                BufferSizeSetting = bufferSizeSetting;

                if (frequencySetting == null)
                    SelectedFrequency = SensorPodFrequency.SAMPLE_RATE_100;
                else
                    SelectedFrequency = (SensorPodFrequency)frequencySetting.SelectedEnum.Value;

                if (bufferSizeSetting == null)
                    SelectedBufferSize = DEFAULT_BUFFER_SIZE;
                else
                    SelectedBufferSize = Convert.ToInt32(bufferSizeSetting.Value);
            }

            var name = SelectedFrequency.ToString();
            // The rate is parsed from the enum name: for SAMPLE_RATE_100 the text after the last
            // underscore, cut before any 'H', is "100"; with the default 2000 this gives a
            // countdown of 20. Integer division drops any remainder.
            _startingCountdown = SelectedBufferSize / Convert.ToInt32(name.Substring(name.LastIndexOf('_') + 1).Split('H')[0]);
        }
    }
}
