// Stand-in for the maker's library (EZMetrology): the errors a device reports through Connect.Error.
using EZMetrology.EZAnything.Data.SettingProfiles;

namespace EZMetrology.EZAnything
{
	/// <summary>The device dropped the latch table of a profile.</summary>
	public class LatchTableDroppedException : Exception
	{
		public LatchTableDroppedException(EZSimpleDevice device, SettingProfileDefinition profile, uint measurementCount)
			: base($"{device} dropped the latch table of {profile?.Name ?? "no profile"} ({measurementCount} measurements).")
		{
			Device = device;
			Profile = profile;
			MeasurementCount = measurementCount;
		}

		public EZSimpleDevice Device { get; }
		public SettingProfileDefinition Profile { get; }
		public uint MeasurementCount { get; }
	}

	/// <summary>The device could not allocate its manual-mode buffer.</summary>
	public class ManualModeBufferFailedAllocationException : Exception
	{
		public ManualModeBufferFailedAllocationException(EZSimpleDevice device, uint? bufferSize)
			: base($"{device} could not allocate a manual-mode buffer of {bufferSize?.ToString() ?? "unknown"} size.")
		{
			Device = device;
			BufferSize = bufferSize;
		}

		public EZSimpleDevice Device { get; }
		public uint? BufferSize { get; }
	}
}
