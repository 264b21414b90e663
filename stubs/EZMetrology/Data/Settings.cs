// Stand-in for the maker's library (EZMetrology): the application paths it gives, under a folder of this machine.
using System.IO;

namespace EZMetrology.Data
{
	public static class Settings
	{
		/// <summary>Root of the maker's files: a folder in this user's local application data.</summary>
		public static string EZMetrologyFullPath => Ensure(Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "EZMetrology"));

		/// <summary>Root of the program's files.</summary>
		public static string AppFullPath => Ensure(Path.Combine(EZMetrologyFullPath, "MyPod"));

		public static string EzMetrologyLoggingPath => Ensure(Path.Combine(AppFullPath, "Logging"));

		static string Ensure(string path)
		{
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
