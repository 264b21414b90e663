// Stand-in for the maker's library (EZMetrology): the messages a calibration bay sends. A caller hands them in through
// EZSimpleDevice.ReceiveCalibratorMessage.
namespace EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces
{
	public interface ICalibratorMessageEventArgs
	{
		EZSimpleDevice Device { get; }
	}
}

namespace EZMetrology.EZAnything.Data.Calibration.Messaging.EventArgs
{
	using EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces;

	public abstract class CalibratorMessageEventArgs : System.EventArgs, ICalibratorMessageEventArgs
	{
		protected CalibratorMessageEventArgs(EZSimpleDevice device) => Device = device ?? throw new ArgumentNullException(nameof(device));

		public EZSimpleDevice Device { get; }
	}

	/// <summary>The bay started a run.</summary>
	public class ReceivedStartEventArgs : CalibratorMessageEventArgs
	{
		public ReceivedStartEventArgs(EZSimpleDevice device, char runNumber) : base(device) => RunNumber = runNumber;

		public char RunNumber { get; }
	}

	/// <summary>The bay's motor went (or failed to go) to its home position.</summary>
	public class ReceivedHomeEventArgs : CalibratorMessageEventArgs
	{
		public ReceivedHomeEventArgs(EZSimpleDevice device, bool isMotorAtHomePosition) : base(device) => IsMotorAtHomePosition = isMotorAtHomePosition;

		public bool IsMotorAtHomePosition { get; }
	}

	/// <summary>The bay's door moved.</summary>
	public class ReceivedDoorActionEventArgs : CalibratorMessageEventArgs
	{
		public ReceivedDoorActionEventArgs(EZSimpleDevice device, CalibratorDoorStatus doorStatus) : base(device) => DoorStatus = doorStatus;

		public CalibratorDoorStatus DoorStatus { get; }
	}
}
