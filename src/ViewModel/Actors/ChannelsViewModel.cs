/*
 * Exposes the channel list of the stream that belongs to the device being configured. The
 * constructor points Stream at that device's stream, and each change to Stream raises a change
 * notice for StreamChannels.
 */
using MyPod.Model.Actors;
using MyPod.ViewModel.Actors.Base;

using System.Collections.ObjectModel;


namespace MyPod.ViewModel.Actors
{
    public class ChannelsViewModel : MyPodAppViewModelBase
    {
        #region Data

        private StreamManager _stream;
        public StreamManager Stream
        {
            get => _stream;
            // StreamChannels is computed and has no setter, so its change notice is raised here.
            // Without it, bindings would keep showing the previous stream's channels.
            private set => SetValue(ref _stream, value, this, (vmdl, prev, curr) => vmdl.OnPropertyChanged(nameof(StreamChannels)));
        }

        public ObservableCollection<Channel> StreamChannels => Stream?.Channels;
        #endregion Data
        public ChannelsViewModel(MyPodApp model) : base(model)
        {
            // The stream follows the configuring device. With no configuring device, Stream and
            // StreamChannels are null.
            OnObservablePropertyChanged(null, this, Configuration, nameof(Configuration), nameof(DeviceConfigurer.ConfiguringDevice), vmdl => vmdl.Stream = vmdl.ConfiguringDevice?.Stream);
        }
    }
}
