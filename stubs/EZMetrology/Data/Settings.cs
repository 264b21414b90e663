// Stand-in for the maker's library (EZMetrology): the application paths it gives, under a folder of this machine.
using System.IO;

namespace EZMetrology.Data
{
	public static class Settings
	{
		/// <summary>Root of the program's files: a folder in this user's local application data.</summary>
		public static string AppFullPath => Ensure(Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "EZMetrology", "MyPod"));

		public static string EzMetrologyLoggingPath => Ensure(Path.Combine(AppFullPath, "Logging"));

		static string Ensure(string path)
		{
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
