// Stand-in for the maker's library (EZMetrology): manual-mode data, save-measurement requests and their events.
using System.IO;

namespace EZMetrology.EZAnything.Data.MessageBuilders
{
	/// <summary>One point of a manual-mode recording.</summary>
	public class CurveData
	{
		public CurveData(double time, double actualValue)
		{
			Time = time;
			ActualValue = actualValue;
		}

		public double Time { get; }
		public double ActualValue { get; }
	}

	/// <summary>A request to the device to save the current measurement under a file name.</summary>
	public class SaveMeasurementHolder
	{
		public SaveMeasurementHolder(SaveMeasurementIdentifier kind, string fileName)
		{
			if (!FilePathValid(fileName)) throw new ArgumentException("File name not valid.", nameof(fileName));
			Kind = kind;
			FileName = fileName;
		}

		public SaveMeasurementIdentifier Kind { get; }
		public string FileName { get; }

		/// <summary>True for a non-blank path whose folder and file name hold no character the file system refuses.</summary>
		public static bool FilePathValid(string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName)) return false;
			if (fileName.IndexOfAny(Path.GetInvalidPathChars()) >= 0) return false;
			var name = Path.GetFileName(fileName);
			return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}
	}

	public class DownloadDataReadyArgs : EventArgs
	{
		public DownloadDataReadyArgs(EZSimpleDevice device) => Device = device;

		public EZSimpleDevice Device { get; }
	}

	public class DownloadDataEventArgs : EventArgs
	{
		public DownloadDataEventArgs(EZSimpleDevice device, IReadOnlyList<CurveData> data)
		{
			Device = device;
			Data = data;
		}

		public EZSimpleDevice Device { get; }
		public IReadOnlyList<CurveData> Data { get; }
	}

	public class DownloadDataErrorEventArgs : EventArgs
	{
		public DownloadDataErrorEventArgs(EZSimpleDevice device, string messageType)
		{
			Device = device;
			MessageType = messageType;
		}

		public EZSimpleDevice Device { get; }
		public string MessageType { get; }
	}
}
