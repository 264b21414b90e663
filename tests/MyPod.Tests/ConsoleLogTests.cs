/*
 * Checks that MyPod.Console.WriteLine writes a formatted, prefixed line to its log file, found by
 * a unique marker.
 */
using System.IO;
using Xunit;

namespace MyPod.Tests
{
	public class ConsoleLogTests
	{
		[Fact]
		public async Task WriteLine_AppendsPrefixedLineToLogFile()
		{
			var marker = Guid.NewGuid().ToString("N");
			MyPod.Console.WriteLine("log test {0}", marker);

			string text = "";
			// The file is polled, up to 50 reads 100 ms apart.
			for (int i = 0; i < 50 && !text.Contains(marker); i++)
			{
				await Task.Delay(100);
				text = File.Exists(MyPod.Console.LogFilePath) ? File.ReadAllText(MyPod.Console.LogFilePath) : "";
			}
			var line = text.Split(Environment.NewLine).Single(l => l.Contains(marker));
			Assert.StartsWith("MYPOD: ", line);
			// The expected line ends with a trailing space.
			Assert.EndsWith($"log test {marker} ", line);
		}
	}
}
