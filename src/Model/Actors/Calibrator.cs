/*
 * Manages a calibrator built from two devices: the pod communicator given at construction and a
 * bay communicator connected later. Connection state, door status and verification test status are
 * kept as bindable properties. Connect swaps in a new bay communicator, connects and configures
 * it, and calls Disconnect if it does not reach Ready. StartTest runs a test through
 * StartTestInternal on the captured pod and bay communicators and streams graph values to the
 * caller; StopTest, an opened door or a lost connection cancel it through the shared ongoingTest
 * record. Bay messages update door and test state before being re-raised to this object's
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Calibration.Messaging.EventArgs;
using EZMetrology.EZAnything.Data.Calibration.Messaging.Interfaces;
using EZMetrology.EZAnything.Data.DynamicSettings;

namespace MyPod.Model.Actors
{
#pragma warning disable CA1001
	public partial class Calibrator : CompositeActorBase, IDisposable
#pragma warning restore CA1001
	{
		// Singletonish
		private readonly LicenseManager _licensing;
		private readonly EZAnything _eza;

		// Device Communicators
		private readonly DeviceCommunicator _podCommunication;
		/// <summary>
		/// Read by StopTest and the bay event handlers as well as written by StartTest; volatile
		/// makes each read see the latest assigned test.
		/// </summary>
		private volatile OngoingVerificationTest ongoingTest;
		private DeviceCommunicator _bayCommunication;
		private DeviceCommunicator BayCommunication 
		{ 
			get => _bayCommunication;
			set
			{
				// Assigning the same communicator again is a no-op, so its handlers are never
				// attached twice.
				if (_bayCommunication == value) return;

				if (_bayCommunication is not null)
				{
					// The old communicator's handlers are detached before the swap, so messages or
					// connection loss from a replaced bay no longer reach this instance.
					_bayCommunication.ReceivedCalibratorMessage -= BayCommunication_ReceivedCalibratorMessage;
					_bayCommunication.LostConnection -= BayCommunication_LostConnection;
				}

				_bayCommunication = value;

				if (_bayCommunication is not null)
				{
					_bayCommunication.ReceivedCalibratorMessage += BayCommunication_ReceivedCalibratorMessage;
					_bayCommunication.LostConnection += BayCommunication_LostConnection;
				}
			} 
		}

		// Devices
		public EZSimpleDevice PodDevice => _podCommunication.Device;

		private EZSimpleDevice _bayDevice;
		public EZSimpleDevice BayDevice
		{
			get => _bayDevice;
			private set => SetValue(ref _bayDevice, value);
		}

		// Events
		public event EventHandler<ICalibratorMessageEventArgs> ReceivedCalibratorMessage;

		// Is Loaded
		private bool _isLoaded;
		public bool IsLoaded
		{
			get => _isLoaded;
			private set => SetValue(ref _isLoaded, value);
		}

		// Current State
		private ConnectionManager.InitState _currentState;
		public ConnectionManager.InitState CurrentState
		{
			get => _currentState;
			private set => SetValue(ref _currentState, value);
		}

		// Door Status
		private CalibratorDoorStatus _doorStatus;
		public CalibratorDoorStatus DoorStatus
		{
			get => _doorStatus;
			private set => SetValue(ref _doorStatus, value);
		}

		// Test Status
		private VerificationTestStatus _testStatus;
		public VerificationTestStatus TestStatus // `TestStatus` is what the calibrator actually is doing.
		{
			get => _testStatus;
			private set => SetValue(ref _testStatus, value);
		}

		// Test Status Text
		private string _testStatusText;
		public string TestStatusText // `TestStatusText` is the button text that the front-end should use, to match `TestStatus`.
		{
			get => _testStatusText;
			set => SetValue(ref _testStatusText, value);
		}

		// Test Run Number
		private int _testRunNumber;
		public int TestRunNumber
		{
			get => _testRunNumber;
			set => SetValue(ref _testRunNumber, value);
		}

		// Calibrator Serial
		private string _calibratorSerial;
		public string CalibratorSerial
		{
			get => _calibratorSerial;
			private set => SetValue(ref _calibratorSerial, value);
		}

		/// <summary>
		/// Returns null rather than throwing when the pod is not one of the two supported types;
		/// for example, an EZEKIEL_VTF device yields a new Calibrator, and any other type yields
		/// null.
		/// </summary>
		public static Calibrator? Create(EZAnything ezAnything, DeviceCommunicator communication, LicenseManager licensing)
		{
			if (ezAnything is null) throw new ArgumentNullException(nameof(ezAnything));
			if (communication is null) throw new ArgumentNullException(nameof(communication));
			if (licensing is null) throw new ArgumentNullException(nameof(licensing));

			return communication.Device.Type switch
			{
				DeviceType.EZEKIEL_WITH_GUN or DeviceType.EZEKIEL_VTF => new Calibrator(ezAnything, communication, licensing),
				_ => null,
			};
		}

		public Calibrator(EZAnything ezAnything, DeviceCommunicator communication, LicenseManager licensing) : base(communication)
		{
			_licensing = licensing;
			_eza = ezAnything;
			_podCommunication = communication;
			TestStatusText = "Start Test";
		}

		public List<VerificationGraphValues> static2 = new List<VerificationGraphValues>();
		public VerificationGraphValues[] static1;

		/// <summary>
		/// Static runs include the run number, e.g. Static with run 2 gives "Static Test Run 2 In
		/// Progress"; Test_0p4_mps gives "0.4 m/s Test In Progress".
		/// </summary>
		private string GetStatusText(VerificationTest test, int runNumber)
		{
			return test switch
			{
				VerificationTest.Static => $"Static Test Run {runNumber} In Progress",
				_ => GetTestName(test) + " Test In Progress",
			};
		}

		/// <summary>
		/// Values not listed fall back to the enum member's own name.
		/// </summary>
		public static string GetTestName(VerificationTest test) => test switch
		{
			VerificationTest.Static => "Static",
			VerificationTest.Test_0p1_mps => "0.1 m/s",
			VerificationTest.Test_0p4_mps => "0.4 m/s",
			VerificationTest.Test_0p9_mps => "0.9 m/s",
			VerificationTest.Test_1p7_mps => "1.7 m/s",
			VerificationTest.Test_3p3_mps => "3.3 m/s",
			VerificationTest.Test_6p8_mps => "6.8 m/s",
			_ => test.ToString(),
		};

		public Task LoadAll() => StartWriteTask(() =>
		{
			// A second LoadAll without UnloadAll in between produces a faulted task instead of
			// silently succeeding.
			if (IsLoaded) throw new InvalidOperationException("Calibrator already loaded.");

			IsLoaded = true;
		});

		public Task UnloadAll()
		{
			// The running test's cancellation is requested at once, outside the write task; its
			// returned task is not awaited here.
			StopTest();
			return StartWriteTask(async () =>
			{
				IsLoaded = false;
				await Disconnect();
			});
		}

		public Task Disconnect() => StartWriteTask(async () =>
		{
			// The communicator is kept so a later reconnect can reuse it; only the device, serial
			// and state are reset.
			var bay = BayCommunication;
			if (bay is not null)
				try
				{
					CurrentState = ConnectionManager.InitState.Disconnecting;
					await bay.Disconnect();
				}
				finally
				{
					// Runs even when bay.Disconnect throws, so the properties always end at
					// Disconnected with no device or serial.
					BayDevice = null;
					CalibratorSerial = string.Empty;
					CurrentState = ConnectionManager.InitState.Disconnected;
				}
		});

		public Task<bool> Connect(EZSimpleDevice device)
		{
			if (device is null) throw new ArgumentNullException(nameof(device));

			return StartWriteTask(async () =>
			{
				try
				{
					// A new communicator is created only for a different device; reconnecting the
					// same device reuses the existing one. The using block disposes the previous
					// communicator, which may be null, after the replacement has been assigned.
					if (BayCommunication?.Device != device)
						using (_bayCommunication)
						{
							await Disconnect();
							BayCommunication = DeviceCommunicator.Create(_licensing, _eza, device);
						}

					CurrentState = ConnectionManager.InitState.Connecting;
					try
					{
						await BayCommunication.Connect();
					}
					catch (Exception e)
					{
						// Connection and configuration failures are written to the console and
						// reported as false instead of faulting the task.
						Console.WriteLine(e);
						return false;
					}

					CurrentState = ConnectionManager.InitState.Configuring;
					try
					{
						await BayCommunication.InitialConfiguration();
					}
					catch (Exception e)
					{
						Console.WriteLine(e);
						return false;
					}
					BayDevice = device;

					// Marks the pod as the previously connected device and clears the flag on the
					// bay.
					BayDevice.PreviouslyConnected = false;
					PodDevice.PreviouslyConnected = true;

					CalibratorSerial = BayDevice.SerialNumber;
					CurrentState = ConnectionManager.InitState.Ready;
					return true;
				}
				finally
				{
					// Any exit before Ready, by a false return or an exception, tears the bay
					// connection back down.
					if (CurrentState != ConnectionManager.InitState.Ready) await Disconnect();
				}
			});
		}

		public Task<GyroAndAccelFrequencies> ExchangeTestFrequency(GyroAndAccelFrequencies frequency)
		{
			return StartWriteTask(() =>
				_podCommunication.CommandDevice<GyroAndAccelFrequencies>((EZSimpleDevice device) =>
				{
					// The previous frequency is read and converted to the enum before the new
					// value is written, so the caller receives what to restore later.
					var beforeSetting = device.GeneralSettings[DynamicSettingKeys.GYRO_AND_ACCEL_FREQ];
					var beforeValue = (GyroAndAccelFrequencies)Enum.ToObject(typeof(GyroAndAccelFrequencies), beforeSetting.Value);
					beforeSetting.Value = frequency;
					return beforeValue;
				})
			);
		}

		public Task<VerificationGraphValues[]> StartTest(VerificationTest test, out IObservable<VerificationGraphValues> values)
		{
			// A ReplaySubject lets the caller subscribe to values at any time and still receive
			// every point pushed since the test began; values is assigned before any work starts.
			var subject = new System.Reactive.Subjects.ReplaySubject<VerificationGraphValues>();
			values = subject.AsObservable();

			return StartWriteTask(() =>
			{
				if (TestStatus != VerificationTestStatus.Ready) throw new InvalidOperationException("Test not ready to start.");

				var cancellation = new CancellationTokenSource();
				// The communicators are captured now, so a later Connect replacing the bay does
				// not change which devices this test talks to.
				var pod = _podCommunication;
				var bay = _bayCommunication;

				ongoingTest = new(StartWriteTask(async () =>
				{
						Action<EventHandler<ICalibratorMessageEventArgs>> onAccessorAdd;
						Action<EventHandler<ICalibratorMessageEventArgs>> onAccessorRemove;

						onAccessorAdd = eh => bay.ReceivedCalibratorMessage += eh;
						onAccessorRemove = eh => bay.ReceivedCalibratorMessage -= eh;

						// Turns the bay's start messages into a stream of run-number characters;
						// add and remove lambdas tie the subscription to the captured bay.
						var status = Observable.FromEventPattern<ICalibratorMessageEventArgs>(onAccessorAdd, onAccessorRemove)
							.Select(e => e.EventArgs)
							.OfType<ReceivedStartEventArgs>()
							.Select(e => e.RunNumber);

						// ToTask subscribes immediately, so both awaits are listening before
						// StartTestInternal commands the run and no early start message is missed.
						// runStarted completes on the first start message of any run number,
						// startRunning only on one whose run number is 'F'; both cancel with the
						// test's token.
						Task<char> runStarted = status
							.FirstAsync()
							.ToTask(cancellation.Token);

						Task<char> startRunning = status
							.FirstAsync(e => e == 'F')
							.ToTask(cancellation.Token);


						// After Run Started
						VerificationGraphValues[] graphValues = null;
						OperationCanceledException cancelException = null;
						OperationCanceledException abortException = null;
						TimeoutException timeOutException = null;
						Exception unexpectedE = null;

						{
							try
							{
								// Exceptions are sorted by kind and rethrown in a fixed priority:
								// direct cancellation, a wrapper whose inner exception is a
								// cancellation (the inner one is thrown), timeout, then anything
								// else.
								graphValues = await StartTestInternal(test, subject, pod, bay, cancellation, runStarted, startRunning);
							}
							catch(OperationCanceledException e)
							{
								cancelException = e;
							}
							catch(Exception e) when (e.InnerException is OperationCanceledException)
							{
								abortException = (OperationCanceledException)e.InnerException;
							}
							catch(TimeoutException e)
							{
								timeOutException = e;
							}
							catch(Exception e)
							{
								unexpectedE = e;
							}
						}

						if(cancelException is not null)
							throw cancelException;

						if(abortException is not null)
							throw abortException;

						if(timeOutException is not null)
							throw timeOutException;

						if(unexpectedE is not null)
							throw unexpectedE;

						return graphValues;
				}), cancellation);

					// The caller's task completes with the test's graph values, not merely when
					// the test has been started.
					return ongoingTest.Task;
			});
		}

		public Task StopTest()
		{
			var ongoing = ongoingTest;
			// With no test ever started this completes immediately.
			if (ongoing is null) return Task.CompletedTask;

			ongoing.Cancellation.Cancel();
			return ongoing.Task;
		}

		public Task GoToHomePosition() => StartWriteTask(() =>
		{
			// Homing requires a finished or stopped test and a closed door; otherwise the returned
			// task faults.
			if(TestStatus != VerificationTestStatus.Finished && TestStatus != VerificationTestStatus.Stopped)
				throw new InvalidOperationException("Test must be stopped to go home.");
			if(DoorStatus != CalibratorDoorStatus.Closed)
				throw new InvalidOperationException("Door must be closed to go home.");

			BayCommunication.SendCalibratorToHomePosition();

			// Status returns to Ready right after the command is sent, without waiting for the
			// home message.
			TestStatus = VerificationTestStatus.Ready;
			TestStatusText = "Start Test";
		});

		#region IO
		private void BayCommunication_ReceivedCalibratorMessage(object sender, ICalibratorMessageEventArgs e)
		{
			// Messages from a communicator other than the current bay are rejected.
			if (_bayCommunication != sender) throw new ArgumentException("Unexpected sender.");

			switch (e)
			{
				case ReceivedDoorActionEventArgs ra:
					// The door status is stored first and then used to choose the test reaction:
					// opening with a test in progress marks it NotReady and cancels it, closing
					// makes the calibrator Ready.
					switch (DoorStatus = ra.DoorStatus)
					{
						case CalibratorDoorStatus.Open:
							var ongoing = ongoingTest;
							if (ongoing is not null)
							{
								TestStatus = VerificationTestStatus.NotReady;
								ongoing.Cancellation.Cancel();
							}
							break;
						case CalibratorDoorStatus.Closed:
							TestStatus = VerificationTestStatus.Ready;
							break;
					}
					break;
				case ReceivedHomeEventArgs rh:
					// A successful home report also resets the status to Ready.
					if (rh.IsMotorAtHomePosition)
					{
						TestStatus = VerificationTestStatus.Ready;
						Console.WriteLine("Reached Home Position.");
					}
					else
					{
						Console.WriteLine("Set home failed.");
					}
					break;
			}

			// Subscribers are notified only after door and test state have been updated, so they
			// see the new values.
			ReceivedCalibratorMessage?.Invoke(this, e);
		}

		private void BayCommunication_LostConnection(object sender, LostConnectionEventArgs e)
		{
			if (_bayCommunication != sender) throw new ArgumentException("Unexpected sender.");

			// Both calls start their work without being awaited, so the handler returns at once.
			StopTest();
			Disconnect();
		}
		#endregion

		#region IDisposable
		private bool disposedValue;

		protected override void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					// Clearing the property goes through its setter, which detaches the two bay
					// event handlers.
					BayCommunication = null;
				}

				disposedValue = true;
			}

			// The base always runs so component subscriptions are released too.
			base.Dispose(disposing);
		}
		#endregion
	}
}
