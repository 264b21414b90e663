// Stand-in for the maker's library (EZMetrology): the event arguments Connect raises for a device.
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Configuration;
using EZMetrology.EZAnything.Data.Models;

namespace EZMetrology.EZAnything
{
	public class DeviceEventArgs : EventArgs
	{
		public EZSimpleDevice Device { get; }

		public DeviceEventArgs(EZSimpleDevice device)
		{
			Device = device;
		}
	}

	public class ErrorEventArgs : DeviceEventArgs
	{
		public Exception Exception { get; }

		public ErrorEventArgs(EZSimpleDevice device, Exception exception) : base(device)
		{
			Exception = exception;
		}
	}

	public class MeasurementEventArgs : DeviceEventArgs
	{
		public Measurement Measurement { get; }
		public EZDeviceSessionMeasurementReceivedEvent Action { get; }

		public MeasurementEventArgs(EZSimpleDevice device, Measurement measurement, EZDeviceSessionMeasurementReceivedEvent action) : base(device)
		{
			Measurement = measurement;
			Action = action;
		}
	}

	public class ProgressEventArgs : DeviceEventArgs
	{
		public enum ProgressState
		{
			Init,
			Initiating,
			Initializing,
			DoingWork,
			Writing,
			Progress,
			Finished,
			Success,
			Aborted,
			Failed
		}

		public ProgressState State { get; }
		public ulong Progress { get; }
		public ulong Total { get; }

		public ProgressEventArgs(EZSimpleDevice device, ProgressState state, ulong progress, ulong total) : base(device)
		{
			State = state;
			Progress = progress;
			Total = total;
		}
	}

	public class ReadyEventArgs : DeviceEventArgs
	{
		public ReadyEventArgs(EZSimpleDevice device) : base(device) { }
	}

	public class SessionEndEventArgs : DeviceEventArgs
	{
		public SessionEndEventArgs(EZSimpleDevice device) : base(device) { }
	}

	public class DisconnectedEventArgs : DeviceEventArgs
	{
		public DisconnectType Type { get; }

		public DisconnectedEventArgs(EZSimpleDevice device, DisconnectType type) : base(device)
		{
			Type = type;
		}
	}

	public class ReconnectEventArgs : DeviceEventArgs
	{
		public ReconnectEventArgs(EZSimpleDevice device) : base(device) { }
	}

	public class SaveToFlashReceivedEventArgs : DeviceEventArgs
	{
		public SaveToFlashReceivedEventArgs(EZSimpleDevice device) : base(device) { }
	}

	public class ImageEventArgs : DeviceEventArgs
	{
		public System.Windows.Media.Imaging.BitmapSource Bitmap { get; }

		public ImageEventArgs(EZSimpleDevice device, System.Windows.Media.Imaging.BitmapSource bitmap) : base(device)
		{
			Bitmap = bitmap;
		}
	}
}
