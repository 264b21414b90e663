/*
 * Specializes the connect dialog for calibration bays: the device list is narrowed to bay-type
 * devices, and connecting or disconnecting is routed through the Calibrator actor handed in at
 * construction rather than through the shared device configuration.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using MyPod.Model.Actors;
using System.Threading.Tasks;

namespace MyPod.ViewModel.Dialogs
{
    public class ConnectBayDialogViewModel : ConnectDialogViewModel
    {
        private readonly Calibrator Calibrator;

        public ConnectBayDialogViewModel(Model.Actors.MyPodApp model, Model.Actors.Calibrator calibrator) : base(model)
        {
            Calibrator = calibrator;
        }

        protected override bool FilterAvailableDevices(EZSimpleDevice device)
        {
            return device?.Type == DeviceType.MetrologyCalibrationBay;
        }

        public override async Task Disconnect()
        {
            await Calibrator.Disconnect();
        }
        
        public override bool CanConnect(EZSimpleDevice deviceToConnectTo)
        {
            // A device is refused only when it is the very instance already held as the
            // calibrator's bay; with a null Calibrator the comparison is against null, so any
            // non-null device passes.
            return Calibrator?.BayDevice != deviceToConnectTo;
        }

        public override async Task<bool> Connect(EZSimpleDevice deviceToConnectTo)
        {
            var currentConfiguring = Model.Configuration.ConfiguringDevice;
            if (CanConnect(deviceToConnectTo))
            {
                // The result of the calibrator's own connect is passed straight back; a refused
                // device or a failed connect both end in false.
                if (await Calibrator.Connect(deviceToConnectTo))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
