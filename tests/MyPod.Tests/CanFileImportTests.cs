using EZMetrology.EZAnything.Data;
using MyPod.ViewModel.Dialogs;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// The CAN channel import dialog. ImportFiles opens OpenFileDialog, and ProcessPDXFiles, ProcessODXFile and AddChannels
	/// each call DXMessageBox (MessageBox), so none of them can even be compiled to run here without WPF; what runs is the
	/// removal of the chosen active channels.
	/// </summary>
	public class CanFileImportTests
	{
		/// <summary>The selection is copied before removing, as the bound selection may be the list that shrinks.</summary>
		[Fact]
		public void RemoveChannels_RemovesEveryChosenActiveChannel()
		{
			var import = new CanFileImportDialogViewModel(ByteDisplayMode.Hexadecimal);
			var angle = new CanChannelInfoViewModel { ShortName = "DoorAngle", DataID = "4660" };
			var latch = new CanChannelInfoViewModel { ShortName = "LatchState", DataID = "4660" };
			import.ActiveCanChannels.Add(angle);
			import.ActiveCanChannels.Add(latch);
			import.SelectedActiveCanChannels.Add(latch);

			import.RemoveChannels();
			Assert.Equal(new[] { angle }, import.ActiveCanChannels);

			import.SelectedActiveCanChannels = import.ActiveCanChannels;
			import.RemoveChannels();
			Assert.Empty(import.ActiveCanChannels);
		}
	}
}
