using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models;
using MyPod.Model.Actors;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// CSVModuleViewModel and the measurement view models take their measurements from ConfiguringDevice.Measurements
	/// (MeasurementManager.MeasurementReceived). They are built on MyPodApp, whose DeviceManager starts its search through
	/// Application.Current.Dispatcher (WPF), and the CSV writer shows EZMDialogView on a locked file; this tests the
	/// measurements reaching them.
	/// </summary>
	public class MeasurementReceivedTests
	{
		[Fact]
		public void MeasurementManager_PassesOnTheMeasurementsOfItsOwnDeviceOnly()
		{
			var (eza, licensing, device, communication) = TestData.RegisterDevice();
			var other = eza.Connect.Register(new EZSimpleDevice(DeviceType.SpeedPod, Guid.NewGuid().ToString("N"), "Pod", ConnectionType.USB));
			var measurements = MeasurementManager.Create(eza, licensing, communication);
			var received = new List<MeasurementEventArgs>();
			measurements.MeasurementReceived += (_, e) => received.Add(e);
			var closingSpeed = new Measurement { Type = MeasurementType.ClosingSpeed, RawValue = 1.25, RawAverageValue = 1.2, Radius = 1.1 };

			device.ReceiveMeasurement(closingSpeed, EZDeviceSessionMeasurementReceivedEvent.DoorClosed);
			other.ReceiveMeasurement(new Measurement { Type = MeasurementType.ClosingSpeed, RawValue = 2 });

			var e = Assert.Single(received);
			Assert.Same(closingSpeed, e.Measurement);
			Assert.Same(device, e.Device);
			Assert.Equal(EZDeviceSessionMeasurementReceivedEvent.DoorClosed, e.Action);
		}

		/// <summary>
		/// WindowShakeMeasurementViewModel keeps a received measurement of type WindowShake and CSVModuleViewModel writes one
		/// of type WindowVibration: a window-shake measurement the device raises is passed on as both.
		/// </summary>
		[Fact]
		public void MeasurementManager_PassesOnAWindowShakeMeasurement_AsTheReadoutAndTheCsvWriterNameIt()
		{
			var (eza, licensing, device, communication) = TestData.RegisterDevice();
			var measurements = MeasurementManager.Create(eza, licensing, communication);
			var received = new List<MeasurementType>();
			measurements.MeasurementReceived += (_, e) => received.Add(e.Measurement.Type);

			device.ReceiveMeasurement(new Measurement { Type = MeasurementType.WindowShake, RawValue = 3.5 });

			var type = Assert.Single(received);
			Assert.True(type == MeasurementType.WindowShake && type == MeasurementType.WindowVibration);
		}

		[Fact]
		public void MeasurementManager_DisposedOrForAConfigurationManager_PassesOnNothing()
		{
			var (eza, licensing, device, communication) = TestData.RegisterDevice();
			var measurements = MeasurementManager.Create(eza, licensing, communication);
			int received = 0;
			measurements.MeasurementReceived += (_, _) => received++;

			measurements.Dispose();
			device.ReceiveMeasurement(new Measurement { Type = MeasurementType.Force, CurrentForce = 12 });

			Assert.Equal(0, received);
			var (eza2, licensing2, _, communication2) = TestData.RegisterDevice(DeviceType.ConfigurationManager);
			Assert.Null(MeasurementManager.Create(eza2, licensing2, communication2));
		}
	}
}
