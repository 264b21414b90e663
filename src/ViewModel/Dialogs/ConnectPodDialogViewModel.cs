/*
 * Specializes the connect dialog for measuring pods, where connecting means starting to configure
 * a known device through the shared configurer, and disconnecting closes any open latch settings
 * session and then stops configuring the current device.
 */
using EZMetrology.EZAnything;
using System.Threading.Tasks;

namespace MyPod.ViewModel.Dialogs
{
    public class ConnectPodDialogViewModel : ConnectDialogViewModel
    {
        public ConnectPodDialogViewModel(Model.Actors.MyPodApp model, Actors.Base.DeviceConfigurerViewModel configuration = null) : base(model, configuration)
        {
        }

        public async override Task Disconnect()
        {
            var configuringDevice = Model.Configuration.ConfiguringDevice;
            if (configuringDevice != null)
            {
                // An active latch detect session is ended before configuring stops, so the session
                // is closed on the device first.
                if (configuringDevice.ActiveLatchDetectSession != null)
                {
                    await configuringDevice.EndLatchSettingsSession();
                }
                await Model.Configuration.StopConfiguringDevice();
            }
        }

        public override bool CanConnect(EZSimpleDevice deviceToConnectTo)
        {
            // Connecting is allowed when the target differs from the device being configured, or,
            // for that same device, when the configure command still accepts it; a null model,
            // configuration or configuring device makes the left test pass for any non-null
            // target.
            return Model?.Configuration?.ConfiguringDevice?.Device != deviceToConnectTo || Configuration.ConfigureKnownDeviceCommand.CanExecute(deviceToConnectTo);
                   
        }

        public override async Task<bool> Connect(EZSimpleDevice deviceToConnectTo)
        {
            if (CanConnect(deviceToConnectTo))
            {
                // The dialog reports whatever the configurer returns for the known device.
                return await Configuration.ConfigureKnownDevice(deviceToConnectTo);
            }
            return false;
        }
    }
}
