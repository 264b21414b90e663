/*
 * Timestamped logger that shadows System.Console inside the MyPod namespace, so plain Console
 * calls in this program land here. Each line is written at once to the system console. It is also
 * queued as a task on the exclusive scheduler of one shared scheduler pair and appended to a log
 * file in the logging folder, so file appends never overlap. The static constructor deletes any
 * previous log, which gives one file per run. The public writes catch their own exceptions, so a
 * logging failure never reaches the caller.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using EZMetrology.Data;

namespace MyPod
{
	public static class Console
	{
		const string CONTEXT = "MYPOD";
		const string TIME_FORMAT = "hh::mm:ss.FFF";
		const string LOGFILE = "MyPodConsole.txt";

		static readonly FileInfo		_logFile;
		static readonly ConcurrentExclusiveSchedulerPair	_concurrentExclusiveScheduler;

		/// <summary>
		/// _logFile stays null if building the path throws. This property then returns a fixed
		/// text, and each append fails inside LogToFile and is reported to the system console.
		/// </summary>
		public static string LogFilePath => _logFile?.FullName ?? "FILE ERROR";

		static Console()
		{
			_concurrentExclusiveScheduler = new ConcurrentExclusiveSchedulerPair();
			try
			{
				_logFile = new FileInfo(Path.Combine(EZMetrology.Data.Settings.EzMetrologyLoggingPath, LOGFILE));
				_logFile.Delete();
			}
			catch (Exception) { }
		}

		public static void WriteLine()
		{
			try
			{
				WriteToSystemConsole(Environment.NewLine);
				WriteToFile(Environment.NewLine);
			}
			catch (Exception ) { }
		}

		public static void WriteLine(Object value) => WriteLine( value.ToString() );

		public static void WriteLine(String value)
		{
			try
			{
				string d = DateTime.Now.ToShortDateString();
				string time = DateTime.Now.ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
				string s = $"{CONTEXT}: " + d + " " + time + " " + value + " " + Environment.NewLine;

				WriteToSystemConsole( s );
				WriteToFile(s);
			}
			catch (Exception ) { }
		}

		public static void WriteLine(String format, params Object[] args) => WriteLine( String.Format(format, args) );

		static void WriteToSystemConsole(String value)
		{
			System.Console.ForegroundColor = ConsoleColor.Gray;
			System.Console.Write(value);
			System.Console.ResetColor();
		}

		static void WriteToFile(string value)
		{
			// Returns without waiting, so a line may not yet be in the file when someone reads it.
			Task.Factory.StartNew(
							() =>
							{
								LogToFile(value);
							},
							CancellationToken.None,
							System.Threading.Tasks.TaskCreationOptions.DenyChildAttach, _concurrentExclusiveScheduler.ExclusiveScheduler);
		}

		private static void LogToFile(string value)
		{
			try
			{
				File.AppendAllText(_logFile.FullName, value);
			}
			catch(Exception ex) 
			{
				System.Console.WriteLine($"Failed to log to file: {ex}");
			}
		}
	}

}
