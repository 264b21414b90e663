using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.EventArgs;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces;
using EZMetrology.EZAnything.Data.MeasurementStreams;

namespace MyPod.Model.Actors
{
	public partial class Calibrator
	{
		/// <summary>
		/// How long the bay may take to report its first run once the test is started.
		/// </summary>
		private static readonly TimeSpan RunStartTimeout = TimeSpan.FromSeconds(30);

		/// <summary>
		/// Selects and starts the test on the bay, then records the pod's inertial stream (accelerometer X, Y, Z and
		/// gyroscope X, Y, Z, time in microseconds from the first sample) from the bay's first run until its final run
		/// 'F'. Each sample is passed on to <paramref name="values"/> as it comes; all of them are returned. The bay
		/// test is stopped however the run ends.
		/// </summary>
		private async Task<VerificationGraphValues[]> StartTestInternal(VerificationTest test, IObserver<VerificationGraphValues> values,
			DeviceCommunicator pod, DeviceCommunicator bay, CancellationTokenSource cancellation, Task<char> runStarted, Task<char> startRunning)
		{
			var samples = new List<VerificationGraphValues>();

			// Each start message names the run in progress, e.g. the two runs of the static test.
			EventHandler<ICalibratorMessageEventArgs> onRun = (sender, e) =>
			{
				if (e is ReceivedStartEventArgs start && char.IsDigit(start.RunNumber))
				{
					TestRunNumber = start.RunNumber - '0';
					TestStatusText = GetStatusText(test, TestRunNumber);
				}
			};

			bay.ReceivedCalibratorMessage += onRun;
			TestStatus = VerificationTestStatus.Running;
			try
			{
				await bay.SetCalibratorVerificationTest(test);
				await bay.StartCalibratorTest();

				await runStarted.WaitAsync(RunStartTimeout, cancellation.Token);

				(Task<Stream.Full> getStream, Task stopStreaming) = pod.StreamMeasurements();
				using (var stream = await getStream)
				{
					var measurement = Measurement.CreateAll(stream).First(m => Dimension.CreateAll(m).Count() >= 6);
					var keys = Dimension.CreateAll(measurement).Take(6).Select(d => d.Key).ToArray();
					Timestamp first = Timestamp.Zero;

					using (measurement.Values.Subscribe(sample =>
					{
						if (first == Timestamp.Zero) first = sample.Timestamp;
						var value = new VerificationGraphValues()
						{
							AX = sample.Samples[keys[0]].ToDouble(),
							AY = sample.Samples[keys[1]].ToDouble(),
							AZ = sample.Samples[keys[2]].ToDouble(),
							GX = sample.Samples[keys[3]].ToDouble(),
							GY = sample.Samples[keys[4]].ToDouble(),
							GZ = sample.Samples[keys[5]].ToDouble(),
							T = (sample.Timestamp.ToTimeSpan() - first.ToTimeSpan()).TotalMilliseconds * 1000d
						};
						lock (samples) samples.Add(value);
						values.OnNext(value);
					}))
					{
						await startRunning;
						TestStatus = VerificationTestStatus.Finishing;
					}

					stream.Stop();
				}
				await stopStreaming;

				TestStatus = VerificationTestStatus.Finished;
				values.OnCompleted();
				lock (samples) return samples.ToArray();
			}
			catch (Exception e)
			{
				// An opened door has already marked the test NotReady; that status is kept.
				if (TestStatus != VerificationTestStatus.NotReady)
					TestStatus = VerificationTestStatus.Stopped;
				values.OnError(e);
				throw;
			}
			finally
			{
				bay.ReceivedCalibratorMessage -= onRun;
				await bay.StopCalibratorTest();
			}
		}
	}
}
