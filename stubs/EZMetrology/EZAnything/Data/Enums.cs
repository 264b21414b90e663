// Stand-in for the maker's library (EZMetrology): enumerations the program names, written from its callers.
// Where the files spell one value two ways, both names are members with the same value.
namespace EZMetrology.EZAnything.Data
{
	public enum DeviceType
	{
		None = 0,
		Unknown = 1,
		SpeedPod = 2,
		Speed_Pod = SpeedPod,
		SpeedPodV2 = 3,
		ForcePod = 4,
		Force_Pod = ForcePod,
		EnergyPod = 5,
		Energy_Pod = EnergyPod,
		PressurePod = 6,
		Pressure_Pod = PressurePod,
		SensorPod = 7,
		InertialPod = 8,
		GNSS_VelocityPod = 9,
		SealScan = 10,
		ENP3 = 11,
		EZGauge = 12,
		EZPressure = 13,
		EZAngle = 14,
		EZ = 15,
		Omni = 16,
		MyPod = 17,
		MyPodAPlus = 18,
		MPOD = 19,
		Pod = 20,
		PC = 21,
		BL_PC = 22,
		BEP1 = 23,
		BET4 = 24,
		BET4x = 25,
		BET8 = 26,
		BET8_Plus = 27,
		ConfigurationManager = 28,
		DigitalForceGauge = 29,
		IndicatingGauge = 30,
		Explorer = 31,
		EZEKIEL_VTF = EnergyPod,
		EZEKIEL_WITH_GUN = SpeedPod,
		FS = 34,
		Glasssphere = 35,
		Lighthouse = 36,
		MetroliteD = 37,
		MetroliteMxp = 38,
		MetrolitePV = 39,
		MetroliteT = 40,
		MetroliteV = 41,
		MetroliteV3 = 42,
		MetrologyCalibrationBay = 43,
		MiniD = 44,
		MiniD3 = 45,
		MiniSlate = 46,
		Strober = 47,
		Autobalancer = 48,
		Triangle = 49,
	}

	public enum SpeedUnitsOfMeasurement
	{
		MillimetersPerSecond = 0,
		MilliMetersPerSecond = MillimetersPerSecond,
		MilliMeterPerSecond = MillimetersPerSecond,
		MillimeterPerSecond = MillimetersPerSecond,
		MM_PER_SEC = MillimetersPerSecond,
		MILLIMETER_SECOND = MillimetersPerSecond,
		MetersPerSecond = 1,
		MeterPerSecond = MetersPerSecond,
		M_PER_SEC = MetersPerSecond,
		FeetPerSecond = 2,
		FT_PER_SEC = FeetPerSecond,
		InchesPerMinute = 4,
		DegreesPerSecond = 5,
		DegreePerSecond = DegreesPerSecond,
		DEGREES_PER_SEC = DegreesPerSecond,
		radius_mm = MillimetersPerSecond,
	}

	public enum DisplacementUnitsOfMeasurement
	{
		Millimeters = 0,
		MilliMeters = Millimeters,
		Millimeter = Millimeters,
		MilliMeter = Millimeters,
		MillimeterUnit = Millimeters,
		MillimeterDisplacement = Millimeters,
		MILLIMETER_SINGULAR = Millimeters,
		milliDisplacement = Millimeters,
		Meters = 1,
		Meter = Meters,
		Inches = 2,
	}

	public enum ForceUnitsOfMeasurement
	{
		Newtons = 0,
		N = Newtons,
		NewtonForce = Newtons,
		KilogramForce = 1,
		KgsForce = KilogramForce,
		kgf = KilogramForce,
		Kilograms = KilogramForce,
		Pounds = 2,
		PoundForce = Pounds,
		LbsForce = Pounds,
		lbf = Pounds,
	}

	public enum AngleUnitsOfMeasurement
	{
		Degrees = 0,
		Degree = Degrees,
		DEGREE = Degrees,
	}

	public enum LengthUnitsOfMeasurement
	{
		Millimeters = 0,
		MilliMeters = Millimeters,
		Millimeter = Millimeters,
		MilliMeter = Millimeters,
		MM = Millimeters,
		Meter = 1,
		M = Meter,
		I = 2,
	}

	public enum PressureUnitsOfMeasurement
	{
		Pascal = 0,
		Pascals = Pascal,
		Pa = Pascal,
		millibar = 1,
		mbar = millibar,
		mbar_20 = millibar,
		mmHg = 3,
		mmH2O = 4,
		psi = 5,
		metric_PSI = psi,
	}

	public enum EnergyUnitsOfMeasurement
	{
		Joules = 0,
	}

	public enum AccelerationUnitsOfMeasurement
	{
		G = 0,
		GUnits = G,
		gUnit = G,
		MilliG = 1,
		milliG = MilliG,
		MetersPerSecondsSquared = 2,
		meterPerSecond2 = MetersPerSecondsSquared,
		MilliMetersPerSecond = 3,
	}

	public enum TemperatureUnitsOfMeasurement
	{
		Celsius = 0,
		C = Celsius,
		Fahrenheit = 1,
		F = Fahrenheit,
		Kelvin = 2,
		K = Kelvin,
	}

	[Flags]
	public enum DoorLocation
	{
		None = 0,
		NoDoor = None,
		Undefined = None,
		Hood = 1,
		HoodDoor = Hood,
		LeftFront = 2,
		LeftFrontDoor = LeftFront,
		FrontLeft = LeftFront,
		LeftRear = 4,
		LeftRearDoor = LeftRear,
		RearLeft = LeftRear,
		RightFront = 8,
		RightFrontDoor = RightFront,
		FrontRight = RightFront,
		RightRear = 16,
		RightRearDoor = RightRear,
		RearRight = RightRear,
		Trunk = 32,
		TrunkDoor = Trunk,
		TailGate = Trunk,
		TrunkLift = Trunk,
	}

	public enum GyroAndAccelFrequencies
	{
		Freq00004Hz = 0,
		Freq00008Hz = 1,
		_25Hz = 2,
		_25_HZ = _25Hz,
		Hz25 = _25Hz,
		ODR_25HZ = _25Hz,
		Freq00032Hz = 3,
		_50Hz = 4,
		_50_HZ = _50Hz,
		Hz50 = _50Hz,
		ODR_50HZ = _50Hz,
		FREQ_62_5HZ = 5,
		Freq00064Hz = 6,
		_100Hz = 7,
		_100_HZ = _100Hz,
		Hz100 = _100Hz,
		ODR_100HZ = _100Hz,
		FREQ_125HZ = 8,
		Freq00128Hz = 9,
		_200Hz = 10,
		_200_HZ = _200Hz,
		Hz200 = _200Hz,
		ODR_200HZ = _200Hz,
		FREQ_250HZ = 11,
		_400Hz = 12,
		_400_HZ = _400Hz,
		Hz400 = _400Hz,
		ODR_400HZ = _400Hz,
		FREQ_500HZ = 13,
		Freq00512Hz = 14,
		_800Hz = 15,
		_800_HZ = _800Hz,
		Hz800 = _800Hz,
		ODR_800HZ = _800Hz,
		FREQ_1000HZ = 16,
		Freq01024Hz = 17,
		FREQ_1250HZ = 18,
		_1600Hz = 19,
		_1600_HZ = _1600Hz,
		Hz1600 = _1600Hz,
		ODR_1600HZ = _1600Hz,
		FREQ_1800HZ = 20,
	}

	public enum SensorPodFrequency
	{
		F50 = 0,
		FiftyHertz = F50,
		_50HTZ = F50,
		_50Hz = F50,
		SAMPLE_RATE_100 = 1,
		F125 = 2,
		OneHundredTwentyFiveHertz = F125,
		_125HTZ = F125,
		_125Hz = F125,
		F250 = 3,
		TwoHundredFiftyHertz = F250,
		_250HTZ = F250,
		_250Hz = F250,
		F500 = 4,
		FiveHundredHertz = F500,
		_500HTZ = F500,
		_500Hz = F500,
		F1000 = 5,
		OneThousandHertz = F1000,
		_1000HTZ = F1000,
		_1KHz = F1000,
		F2000 = 6,
		TwoThousandHertz = F2000,
		_2000HTZ = F2000,
		_2KHz = F2000,
		F4000 = 7,
		FourThousandHertz = F4000,
		_4000HTZ = F4000,
		_4KHz = F4000,
		F8000 = 8,
		EightThousandHertz = F8000,
		_8000HTZ = F8000,
		_8KHz = F8000,
		F16000 = 9,
		SixteenThousandHertz = F16000,
		_16000HTZ = F16000,
		_16KHz = F16000,
		SINGLE_MARK_BATTERY_PERFORMANCE_PACKET_10HZ = 10,
		SINGLE_MARK_CONTINUOUS_UPDATES_75HZ = 11,
		SINGLE_MARK_CONTINUOUS_UPDATES_150HZ = 12,
		SINGLE_MARK_CONTINUOUS_UPDATES_600HZ = 13,
		MULTI_MARK_BATTERY_PERFORMANCE_PACKET_10HZ = 14,
		MULTI_MARK_CONTINUOUS_UPDATES_75HZ = 15,
		MULTI_MARK_CONTINUOUS_UPDATES_150HZ = 16,
		MULTI_MARK_CONTINUOUS_UPDATES_600HZ = 17,
		MULTI_MARK_CONTINUOUS_UPDATES_1200HZ = 18,
	}

	public enum ForceFrequency
	{
		HZ125 = 0,
		Hz125 = HZ125,
		Hz_125 = HZ125,
		Hertz_125 = HZ125,
		HZ250 = 1,
		Hz250 = HZ250,
		Hz_250 = HZ250,
		Hertz_250 = HZ250,
		HZ500 = 2,
		Hz500 = HZ500,
		Hz_500 = HZ500,
		Hertz_500 = HZ500,
		HZ1000 = 3,
		Hz1000 = HZ1000,
		Hz_1000 = HZ1000,
		Hertz_1000 = HZ1000,
		HZ2000 = 4,
		Hz2000 = HZ2000,
		Hz_2000 = HZ2000,
		Hertz_2000 = HZ2000,
		OREADERS_300HZ = 5,
		OREADERS_600HZ = 6,
		OREADERS_1200HZ = 7,
		OREADERS_2400HZ = 8,
		OREADERS_10000HZ = 9,
	}

	public enum TEDSFormat
	{
		None = 0,
		General = 1,
		Sets = 2,
		Extended = 3,
		Bilateral = 4,
		Matrix = 5,
		NotAvailable = 6,
		IEEE_1451_4_Class_NA = 7,
		IEEE = 8,
		EZOnePart1DSensorType = 9,
		EZOneDSensor = 10,
		EZ3DSensorType1 = 11,
		EZThreeDSensorType1 = EZ3DSensorType1,
		EZ3DSensorType2 = 12,
		EZThreeDSenorType2 = EZ3DSensorType2,
		EZ2DSensorType1 = 13,
		Unknown = 14,
		ReservedUnknown = 15,
		push = 16,
		pull = 17,
	}

	public enum OperationMode
	{
		NoOp = 0,
		Spot = 1,
		SpeedGraph = 2,
		Quick_Cycle = 3,
		Full_Cycle = 4,
		Manual = 5,
		EZ_MODE = 6,
		EZMode = EZ_MODE,
		GO_NOGO_MODE = 7,
		GoNoGoMode = GO_NOGO_MODE,
		TRUE_VALUE_MODE = 8,
		TrueValueMode = TRUE_VALUE_MODE,
		LIVE_MODE = 9,
		LiveMode = LIVE_MODE,
		SpeedRecorder = 10,
		Average = 11,
		Idle = 12,
		Limited = 13,
		PeakDetect = 14,
		PeakHoldWithVacuumRelease = 15,
		Friction = 16,
		ObstacleDetection = 17,
		CollisionTesting = 18,
	}

	public enum SpeedPodOperationModes
	{
		EZ_MODE = 0,
		EZMode = EZ_MODE,
		GO_NOGO_MODE = 1,
		GoNoGoMode = GO_NOGO_MODE,
		TRUE_VALUE_MODE = 2,
		TrueValueMode = TRUE_VALUE_MODE,
	}

	public enum EnergyPodOperationModes
	{
		EZ_MODE = 0,
		EZMode = EZ_MODE,
		GO_NOGO_MODE = 1,
		GoNoGoMode = GO_NOGO_MODE,
		TRUE_VALUE_MODE = 2,
		TrueValueMode = TRUE_VALUE_MODE,
	}

	public enum ForcePodOperationModes
	{
		EZ_MODE = 0,
		EZMode = EZ_MODE,
		TRUE_VALUE_MODE = 1,
		TrueValueMode = TRUE_VALUE_MODE,
		LIVE_MODE = 2,
		LiveMode = LIVE_MODE,
	}

	public enum PressurePodOperationModes
	{
		EZ_MODE = 0,
		EZMode = EZ_MODE,
		TRUE_VALUE_MODE = 1,
		TrueValueMode = TRUE_VALUE_MODE,
	}

	[Flags]
	public enum ConnectionTypes
	{
		COMPort = 1,
		WIFI = 2,
		Bluetooth = 4,
		USBKit = 8,
		All = COMPort | WIFI | Bluetooth | USBKit,
	}

	public enum ForceMetric
	{
		Average = 0,
		AverageForce = Average,
		Highest = 1,
		HighestForce = Highest,
		Lowest = 2,
		LowestForce = Lowest,
		Median = 3,
		MedianForce = Median,
		Maximum = 4,
		Minimum = 5,
		AveragePeakForce = 6,
		HighestPeakForce = 7,
		LowestPeakForce = 8,
		MedianPeakForce = 9,
	}

	public enum ForceMode
	{
		Push = 0,
		Pull = 1,
		Maximum = 2,
		Minimum = 3,
		Highest = 4,
		Lowest = 5,
		Average = 6,
		End = 7,
		EndOfStop = 8,
		TimeBase = 9,
	}

	public enum ByteDisplayMode
	{
		Decimal = 0,
		Hexadecimal = 1,
		Hex = Hexadecimal,
	}

	public enum CalibrationTestStatus
	{
		NoData = 0,
		InProgress = 1,
		Incomplete = 2,
		Evaluated = 3,
		Stopped = 4,
	}

	public enum VerificationInterval
	{
		Every_3_Months = 0,
		_3_Months = Every_3_Months,
		ThreeMonths = Every_3_Months,
		MONTHS_3 = Every_3_Months,
		Quarter = Every_3_Months,
		Every_6_Months = 1,
		_6_Months = Every_6_Months,
		SixMonths = Every_6_Months,
		MONTHS_6 = Every_6_Months,
		HalfYear = Every_6_Months,
		Every_12_Months = 2,
		_12_Months = Every_12_Months,
		TwelveMonths = Every_12_Months,
		MONTHS_12 = Every_12_Months,
		Year = Every_12_Months,
	}

	public enum ManualMode
	{
		Off = 0,
		OFF = Off,
		None = Off,
		Disabled = Off,
		SaveToPC = 1,
		SAVE_TO_PC = SaveToPC,
		Send_to_PC = SaveToPC,
		SaveToSD = 2,
		SAVE_ON_SD = SaveToSD,
		Save_to_SD = SaveToSD,
		ByCommand = 3,
		RealTimeBuffered = 4,
	}

	public enum GyroRanges
	{
		_125dps = 0,
		_125 = _125dps,
		_125_DPS = _125dps,
		_250dps = 1,
		_250 = _250dps,
		_250_DPS = _250dps,
		GYRO_250DPS = _250dps,
		_500dps = 2,
		_500 = _500dps,
		_500_DPS = _500dps,
		GYRO_500DPS = _500dps,
		GYRO_1000DPS = 3,
	}

	public enum ManualRecordState
	{
		IDLE = 0,
		Waiting = 1,
		MANUAL_RECORDING = 2,
		Recording = MANUAL_RECORDING,
		Saving = 3,
		SAVE_TO_PC = 4,
		MEASUREMENT_SAVED = 5,
		Saved = MEASUREMENT_SAVED,
		MEASUREMENT_SAVED_ON_SD = 6,
		MEASUREMENT_ABORTED = 7,
		Cancelled = 8,
		MEASUREMENT_FAILED = 9,
		SaveFailed = 10,
		DEVICE_DISCONNECTED = 11,
		RECORDING_TIMED_OUT = 12,
		Error = 13,
		Stopped = 14,
	}

	public enum LedState
	{
		None = 0,
		Undefined = 1,
		Unset = 2,
		Unknown = 3,
		Off = 4,
		Dark = 5,
	}

	public enum AccelerationRanges
	{
		_2g = 0,
		_2G = _2g,
		TwoG = _2g,
		_4g = 1,
		_4G = _4g,
		FourG = _4g,
		_8g = 2,
		_8G = _8g,
		EightG = _8g,
		_16g = 3,
		_16G = _16g,
		SixteenG = _16g,
	}

	public enum VerificationTestStatus
	{
		NotReady = 0,
		Ready = 1,
		Running = 2,
		Paused = 3,
		Finishing = 4,
		Finished = 5,
		Stopped = 7,
		// The calibrate window names three of the states otherwise: a test can start once the last one is complete
		// (ready), and the bay goes home once a test is disposed (finished) or canceled (stopped).
		Complete = Ready,
		Canceled = Stopped,
		Disposed = Finished,
	}

	public enum CanOperatingBitRate
	{
		Rate_25kHz = 0,
		Bitrate25Kbps = Rate_25kHz,
		Rate_50kHz = 1,
		Bitrate50Kbps = Rate_50kHz,
		Rate_100kHz = 2,
		Bitrate100Kbps = Rate_100kHz,
		Rate_125kHz = 3,
		Bitrate125Kbps = Rate_125kHz,
		Rate_250kHz = 4,
		Bitrate250Kbps = Rate_250kHz,
		Rate_500kHz = 5,
		Bitrate500Kbps = Rate_500kHz,
		Rate_800kHz = 6,
		Bitrate800Kbps = Rate_800kHz,
		Rate_1MHz = 7,
		Bitrate1Mbps = Rate_1MHz,
	}

	public enum CanBusTermination
	{
		Disabled = 0,
		Enabled = 1,
		Enabled120Ohm = Enabled,
	}

	public enum ConnectionStatuses
	{
		Offline = 0,
		Connecting = 1,
		Connected = 2,
		Disconnecting = 3,
		Stopped = 4,
		CommunicationInvalid = 5,
	}

	public enum PressureSamplesPerSecond
	{
		SAMPLES_PER_SECOND_1 = 0,
		SAMPLES_PER_SECOND_2 = 1,
		SAMPLES_PER_SECOND_5 = 2,
		SAMPLES_PER_SECOND_10 = 3,
		SAMPLES_PER_SECOND_20 = 4,
		SAMPLES_PER_SECOND_50 = 5,
		SAMPLES_PER_SECOND_75 = 6,
		SAMPLES_PER_SECOND_100 = 7,
		C250 = 8,
		C500 = 9,
		C750 = 10,
		C1000 = 11,
		C1250 = 12,
		C1500 = 13,
		C1750 = 14,
		C2000 = 15,
	}

	[Flags]
	public enum NextGenAllowableModes
	{
		Speed = 1,
		ClosingSpeed = Speed,
		Plop = 2,
		Plopping = Plop,
		Window = 4,
		WindowMode = Window,
	}

	public enum MeasurementType
	{
		ClosingSpeed = 0,
		Force = 1,
		Friction = 2,
		Pressure = 3,
		WindowVibration = 4,
		WindowShake = WindowVibration,
		Angle = 6,
		DoorAngle = Angle,
		Hingetip = 8,
		MEASURE_HINGE_TIP = Hingetip,
		ClosingEnergy = 9,
		Energy = ClosingEnergy,
		Push = 11,
		Spring = 12,
		SpringSummary = Spring,
		Acceleration = 14,
	}

	public enum ConnectionType
	{
		USB = 0,
		UART = 1,
		Uart = UART,
		Wireless = 2,
		Bluetooth = Wireless,
		Remote = 3,
		Wifi = Remote,
		Any = 6,
	}

	public enum MaxAllowableSpeed
	{
		None = 0,
		Low = 1,
		Medium = 2,
		High = 3,
	}

	public enum Evaluation
	{
		Pass = 0,
		Passed = Pass,
		Success = 1,
		Finished = 2,
		Finish = Finished,
		Final = 3,
		GoNogo = 4,
		Evaluated = 5,
		Closed = 6,
	}

	public enum LatchStatus
	{
		Undefined = 0,
		Latched = 1,
		NotLatched = 2,
	}

	public enum DoorAction
	{
		Undefined = 0,
		Opening = 1,
		Closing = 2,
	}

	public enum SurfaceType
	{
		Standard = 0,
		MultiSurface = 1,
		Translucent = 2,
	}

	public enum Averaging
	{
		None = 0,
		FiftyPercent = 1,
		HundredPercent = 2,
		Percent100 = HundredPercent,
	}

	public enum CalibratorDoorStatus
	{
		Open = 0,
		Closed = 1,
	}

	public enum SaveMeasurementIdentifier
	{
		Legacy = 0,
		MeterM = 1,
		OnlyContext = 2,
	}

	public enum DeviceMode
	{
		Manual = 0,
		MeterM = 1,
	}

	public enum SaveToFlashOption
	{
		Default = 0,
		PreserveUserSettings = 1,
		RAM2FLASH = 2,
	}

	public enum DeviceReadyStatus
	{
		Ready = 1,
	}

	public enum EZDeviceSessionMeasurementReceivedEvent
	{
		DoorClosed = 0,
	}

	public enum Verdict
	{
		Pass = 0,
		Fail = 1,
	}

	public enum BrakeTempPackTransmissionFrequency
	{
		_1Hz = 0,
		_5Hz = 1,
		_20Hz = 2,
	}

	public enum ChannelReferenceVoltage
	{
		FiveVoltsReference = 0,
		V05p0 = FiveVoltsReference,
		TenVoltsReference = 1,
		V10p0 = TenVoltsReference,
		TwentyVoltsReference = 2,
		V20p0 = TwentyVoltsReference,
		ThirtyVoltsReference = 3,
		V30p0 = ThirtyVoltsReference,
	}

	public enum VerificationTest
	{
		Static = 0,
		Test_6DPS = 1,
		Test_25DPS = 2,
		Test_50DPS = 3,
		Test_100DPS = 4,
		Test_190DPS = 5,
		Test_390DPS = 6,
		Test_0p1_mps = 7,
		Test_0p4_mps = 8,
		Test_0p9_mps = 9,
		Test_1p7_mps = 10,
		Test_3p3_mps = 11,
		Test_6p8_mps = 12,
	}

	public enum InitializationStatus
	{
		Uninitialized = 0,
		Initializing = 1,
		Initialized = 2,
	}

	public enum ElectricityUnitsOfMeasurement
	{
		Millivolts = 0,
		Volts = 1,
	}
}
