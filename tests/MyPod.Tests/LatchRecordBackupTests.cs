using System.IO;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.LatchDetect;
using EZMetrology.EZAnything.Data.Models;
using MyPod.Model.Actors;
using MyPod.Services;
using Xunit;

namespace MyPod.Tests
{
	public class LatchRecordBackupTests
	{
		static LatchDetectRecord Record(double speed, bool latched, LatchState verdict) =>
			new LatchDetectRecord(new LatchDetectMeasurement(new Measurement { TimeStamp = DateTime.Now, RawValue = speed, RawLowestClosedValue = speed / 10, IsLatched = latched }), verdict);

		/// <summary>
		/// A backup file is restored by LatchDetectManager.ImportMeasurements, which reads it line by line as ToCsvLine
		/// writes a record; the stand-in's reader names System.IO.FileFormatException (WindowsBase), so the test compares
		/// the lines.
		/// </summary>
		[Fact]
		public async Task LatchRecords_AreBackedUpOneFilePerSession_AsTheLinesTheirRestoreReads()
		{
			var first = new[] { Record(1.25, true, LatchState.PASS) };
			var second = new[] { Record(2, false, LatchState.FAIL), Record(3, true, LatchState.UNKNOWN) };

			// As the latch session starts, records each verdict, and ends.
			LatchRecordBackup.Demarcate();
			foreach (var record in first) LatchRecordBackup.Append(record);
			LatchRecordBackup.Demarcate();
			var firstFile = await WaitForLines(1);
			await Task.Delay(1);
			foreach (var record in second) LatchRecordBackup.Append(record);
			LatchRecordBackup.Demarcate();
			var secondFile = await WaitForLines(2);

			Assert.NotEqual(firstFile, secondFile);
			Assert.Equal(first.Select(LatchDetectRecord.ToCsvLine), File.ReadAllLines(firstFile));
			Assert.Equal(second.Select(LatchDetectRecord.ToCsvLine), File.ReadAllLines(secondFile));
		}

		[Fact]
		public async Task LatchRecordBackup_LaterRecordsOfASession_AreAppendedToItsReadOnlyFile()
		{
			var records = new[] { Record(1, true, LatchState.PASS), Record(2, false, LatchState.FAIL) };
			LatchRecordBackup.Demarcate();
			LatchRecordBackup.Append(records[0]);
			var file = await WaitForLines(1);
			Assert.True(new FileInfo(file).IsReadOnly);

			LatchRecordBackup.Append(records[1]);
			LatchRecordBackup.Demarcate();

			Assert.Equal(file, await WaitForLines(2));
			Assert.Equal(records.Select(LatchDetectRecord.ToCsvLine), File.ReadAllLines(file));
		}

		/// <summary>
		/// LatchSessionWindowViewModel offers Start for a device connected over Bluetooth or Wi-Fi, and its command calls
		/// ConfiguringDevice.StartLatchSettingsSession, which takes a wireless or remote connection: the device connected
		/// over Bluetooth passes that check. Its latch manager is loaded with the settings, through the dispatcher (WPF),
		/// so here the start ends at the latch support check that follows.
		/// </summary>
		[Fact]
		public async Task StartLatchSettingsSession_OnADeviceConnectedOverBluetooth_PassesTheConnectionCheck()
		{
			var (eza, licensing, device, communication) = TestData.RegisterDevice(connection: ConnectionType.Bluetooth);
			Assert.True(await ConnectionManager.Create(licensing, communication).ConnectOver(ConnectionType.Bluetooth));

			var e = await Assert.ThrowsAsync<NotSupportedException>(() => ConfiguringDevice.Create(licensing, eza, device).StartLatchSettingsSession());
			Assert.Equal("Latch detect session not supported for device.", e.Message);
		}

		/// <summary>The newest backup file once it holds <paramref name="lines"/> lines.</summary>
		static async Task<string> WaitForLines(int lines)
		{
			for (int i = 0; i < 100; i++, await Task.Delay(20))
			{
				LatchRecordBackup.Directory.Refresh();
				var newest = LatchRecordBackup.Directory.Exists ? LatchRecordBackup.Directory.GetFiles("*.ezlsm").OrderBy(f => f.Name).LastOrDefault() : null;
				if (newest != null && File.ReadAllLines(newest.FullName).Length == lines) return newest.FullName;
			}
			throw new TimeoutException($"No backup file with {lines} records.");
		}
	}
}
