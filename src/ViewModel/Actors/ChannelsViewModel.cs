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
            private set => SetValue(ref _stream, value);
        }

        public ObservableCollection<Channel> StreamChannels => Stream?.Channels;
        #endregion Data
        public ChannelsViewModel(MyPodApp model) : base(model)
        {
            // The stream is read only here. With no configuring device, Stream and StreamChannels
            // stay null.
            Stream = ConfiguringDevice?.Stream;
        }
    }
}
