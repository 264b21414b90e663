/*
 * Members a manual-mode countdown dialog binds to: the computed StartingCountdown and the
 * frequency and buffer-size settings it is derived from, with change notification.
 */
using System.ComponentModel;
using MyPod.Model.DeviceSettings;

namespace MyPod.ViewModel.Dialogs
{
    public interface IManualModeCountdownViewModel : INotifyPropertyChanged
    {
        int StartingCountdown { get; }

        EnumerationDynamicSetting FrequencySetting
        {
            get;
            set;
        }

        NumericDynamicSetting BufferSizeSetting
        {
            get;
            set;
        }
    }
}
