/*
 * Abstract base for the per-device countdown view models used by the manual mode dialog. It holds
 * the starting countdown, which only derived classes can set, together with the frequency and
 * buffer-size settings.
 */
using EZMetrology.MVVM;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.Dialogs
{
    public abstract class FrequencySettingCountdownViewModel : ReactiveBindableBase, IManualModeCountdownViewModel
    {
        private int _startingCountdown;

        /// <inheritdoc/>
        public virtual int StartingCountdown
        {
            get => _startingCountdown;
            // Protected, so only a derived class decides the starting value; the dialog view model
            // listens for this property to refresh its display.
            protected set => SetValue(ref _startingCountdown, value);
        }

        /// <inheritdoc/>
        public virtual EnumerationDynamicSetting FrequencySetting { get; set; }

        /// <inheritdoc/>
        public virtual NumericDynamicSetting BufferSizeSetting { get; set; }
    }
}
