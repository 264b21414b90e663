// Stand-in for the maker's library (EZMetrology): finds and starts the maker's Download Center program. It looks for the
// program in the maker's folder on this machine; where it is not installed, IsDLCInstalled gives null.
using System.Diagnostics;
using System.IO;

namespace EZMetrology.Manager
{
	public static class DownloadCenterManagement
	{
		static string ProgramPath => Path.Combine(EZMetrology.Data.Settings.EZMetrologyFullPath, "DownloadCenter", "DownloadCenter.exe");

		/// <summary>The path of the installed Download Center, or null when it is not installed.</summary>
		public static string IsDLCInstalled() => File.Exists(ProgramPath) ? ProgramPath : null;

		/// <summary>Starts the Download Center at <paramref name="path"/>, showing the downloads for <paramref name="productFilter"/>.</summary>
		public static void LaunchDownloadCenter(string path, string productFilter, string targetFilter = null)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path)) throw new FileNotFoundException("The Download Center is not installed.", path);
			var start = new ProcessStartInfo(path) { UseShellExecute = false };
			if (!string.IsNullOrEmpty(productFilter)) start.ArgumentList.Add(productFilter);
			if (!string.IsNullOrEmpty(targetFilter)) start.ArgumentList.Add(targetFilter);
			Process.Start(start)?.Dispose();
		}
	}
}
