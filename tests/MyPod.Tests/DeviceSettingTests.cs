using System.Collections.ObjectModel;
using EZMetrology.DataTypes.DateTime;
using EZMetrology.DataTypes.Enum;
using EZMetrology.Enums;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.DynamicSettings.Persistence;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.DefinedSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.DeviceSettings;
using Xunit;
using DynamicSetting = MyPod.Model.DeviceSettings.DynamicSetting;
using EZDynamicSetting = EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting;

namespace MyPod.Tests
{
	public class DeviceSettingTests
	{
		/// <summary>
		/// The profile's own router (ProfileManager.ProfileValueRouter) is reached only through settings loaded by
		/// SettingsManager.LoadAll (WPF dispatcher) and profile settings made by DynamicSettingProfile (through
		/// DefinedDynamicSettings, see below); this tests the router swap that ProfileManager.UpdateValueRouter and
		/// ResetProfileValueRouters rest on.
		/// </summary>
		[Fact]
		public void DeviceSetting_WriteReachesTheDevice_AndWhileAProfileRoutesItTheProfileInstead()
		{
			var (_, _, device, _) = TestData.RegisterDevice();
			device.GeneralSettings.Add(new EZDynamicSetting(new DynamicSettingInfo(DynamicSettingInfo.Key.DoorRadius, "Door radius", DataType.Float, 1000f)));
			var onDevice = device.GeneralSettings[DynamicSettingInfo.Key.DoorRadius];
			var inProfile = onDevice.Clone();
			var setting = DynamicSetting.Create(onDevice);

			setting.Value = 1100f;
			Assert.Equal(1100f, onDevice.Value);
			Assert.PropertyChanged(setting, nameof(setting.Value), () => onDevice.Value = 1200f);

			setting.ValueRouter = DynamicSetting.Create(inProfile).ValueRouter;
			setting.Value = 1300f;
			Assert.Equal(1300f, inProfile.Value);
			Assert.Equal(1200f, onDevice.Value);

			setting.ResetValueRouter();
			Assert.True(setting.IsOriginalRouter);
			Assert.Equal(1200f, setting.Value);
		}

		/// <summary>
		/// DynamicSetting.Create(setting, device, group) picks the definition through DefinedDynamicSettings, whose
		/// static constructor reads every type of the program (Assembly.GetTypes), WPF ones included; this tests the
		/// definitions it would pick (WindowSetterSettings, PackSettings) making the device's settings.
		/// </summary>
		[Fact]
		public void SettingDefinitions_MakeTheDevicesSettingsIntoTheirKinds_WithLimitsAndUnits()
		{
			var upper = Make(WindowSetterSettings.UpperTolerance_WindowSetter_0000, (Enum16)50);
			var enabled = Make(WindowSetterSettings.UpperToleranceEnabled_WindowSetter_0000, true);
			var units = Make(PackSettings.TemperatureUnits_Any_0000, (UEnum8)0);
			var offset = Make(PackSettings.TemperatureAmbientOffset_Any_0000, 1.5f);

			var upperTolerance = Assert.IsType<UnitizedNumericDynamicSetting>(upper);
			Assert.IsType<BooleanDynamicSetting>(enabled);
			var temperatureUnits = Assert.IsType<UnitEnumerationDynamicSetting>(units);
			Assert.Equal(1.5m, Assert.IsType<NumericDynamicSetting>(offset).UserValue);

			Assert.Equal((-99.99m, 99.99m), (upperTolerance.MinValue, upperTolerance.MaxValue));
			Assert.Equal(DisplacementUnitsOfMeasurement.Millimeters, upperTolerance.BaseUnit);
			Assert.Equal("A_MilliMeterDisplacement_20", upperTolerance.ConvertedUnitAbbreviation);

			Assert.Throws<ArgumentException>(() => temperatureUnits.ConvertToUnit(1m, DisplacementUnitsOfMeasurement.Millimeters, TemperatureUnitsOfMeasurement.Kelvin));
		}

		/// <summary>The tolerances as SettingsManager.LoadAll links them: the lower one's maximum is the upper one while that is enabled.</summary>
		[Fact]
		public void LinkedMaximum_FollowsTheEnabledLimitSetting_ElseTheDefinitionsMaximum()
		{
			short upperValue = 50, lowerValue = -20;
			var upper = (NumericDynamicSetting)((IDynamicSettingInfo)WindowSetterSettings.UpperTolerance_WindowSetter_0000).CreateDynamicSetting(() => upperValue, v => { }, true);
			var lower = (NumericDynamicSetting)((IDynamicSettingInfo)WindowSetterSettings.LowerTolerance_WindowSetter_0000).CreateDynamicSetting(() => lowerValue, v => { }, true);
			var upperEnabled = (KnownDynamicSetting)Make(WindowSetterSettings.UpperToleranceEnabled_WindowSetter_0000, true);
			upper.EnabledLinkedSetting = upperEnabled;
			lower.MaxLimitSettings = new[] { upper };

			Assert.Equal(50m, lower.MaxValue);
			upperEnabled.Value = false;
			Assert.Equal(99.99m, lower.MaxValue);
			Assert.Equal(-99.99m, lower.MinValue);
		}

		/// <summary>
		/// The pressure tab reads its maximum upper tolerance switch as Key.PressureTolerance through the indexer over the
		/// general settings; the pressure pod's table defines that setting as MaxUpperToleranceEnabled. The device's setting
		/// under the tab's name is made by the table's definition (the one DynamicSetting.Create picks, see above), and the
		/// tab's look-up finds it as its typed setting.
		/// </summary>
		[Fact]
		public void PressureTabKeyName_FindsThePressureTablesTypedSetting()
		{
			var onDevice = new EZDynamicSetting(new DynamicSettingInfo(DynamicSettingInfo.Key.PressureTolerance, new DataTypeValue(true)));
			var generalSettings = new ObservableCollection<DeviceSetting> { ((IDynamicSettingInfo)PressurePodSettings.MaxUpperToleranceEnabled_PressurePod_0017).CreateDynamicSetting(onDevice) };
			using var indexer = new DynamicSettingIndexer(generalSettings);

			Assert.True(Assert.IsType<BooleanDynamicSetting>(indexer[DynamicSettingInfo.Key.PressureTolerance]).IsEffectivelyTrue);
		}

		/// <summary>
		/// The force pod's lower tolerance, linked to its limits as SettingsManager.LoadAll links them, stays below its lower
		/// warning, and below the upper tolerance while the warning is off.
		/// </summary>
		[Fact]
		public void ForceLowerTolerance_IsCappedByTheLowerWarning_AndByTheUpperToleranceWhileTheWarningIsOff()
		{
			var lowerTolerance = (NumericDynamicSetting)Make(ForcePodSettings.ForceLowerTolerance_ForcePod_0008, -20f);
			var lowerWarning = (NumericDynamicSetting)Make(ForcePodSettings.ForceLowerWarning_ForcePod_0008, -10f);
			var upperTolerance = (NumericDynamicSetting)Make(ForcePodSettings.ForceUpperTolerance_ForcePod_0008, 30f);
			var lowerWarningEnabled = (KnownDynamicSetting)Make(ForcePodSettings.ForceLowerWarningEnabled_ForcePod_0008, true);
			lowerWarning.EnabledLinkedSetting = lowerWarningEnabled;
			upperTolerance.EnabledLinkedSetting = (KnownDynamicSetting)Make(ForcePodSettings.ForceUpperTolEnabled_ForcePod_0008, true);
			lowerTolerance.MaxLimitSettings = new[] { lowerWarning, upperTolerance }.Where(s => lowerTolerance.Info.LinkedMaxLimit.Any(l => l.GetLinkedSettingInfo() == s.Info)).ToArray();

			Assert.Equal(-10m, lowerTolerance.MaxValue);
			lowerWarningEnabled.Value = false;
			Assert.Equal(30m, lowerTolerance.MaxValue);
		}

		/// <summary>
		/// A tab reads a key through the indexer before the device's settings are there (its collection is still null); the
		/// collection then brings the setting, and the tab is told and finds it.
		/// </summary>
		[Fact]
		public void Indexer_KeyReadBeforeItsSettingExists_FindsItWhenTheCollectionBringsIt()
		{
			var onDevice = new EZDynamicSetting(new DynamicSettingInfo(DynamicSettingInfo.Key.PressureTolerance, new DataTypeValue(true)));
			var setting = ((IDynamicSettingInfo)PressurePodSettings.MaxUpperToleranceEnabled_PressurePod_0017).CreateDynamicSetting(onDevice);
			var told = new List<string>();
			using var indexer = new DynamicSettingIndexer(null, told.Add);
			Assert.Null(indexer[DynamicSettingInfo.Key.PressureTolerance, "PressureTab"]);

			indexer.SetCollection(new ObservableCollection<DeviceSetting> { setting });

			Assert.Same(setting, indexer[DynamicSettingInfo.Key.PressureTolerance, "PressureTab"]);
			Assert.Contains("PressureTab", told);
		}

		/// <summary>
		/// A setting with no value yet takes one; text that is no number is refused as an invalid cast; a date, whose type
		/// has no two-way converter, is shown by its view model as it is.
		/// </summary>
		[Fact]
		public void DeviceSetting_UnsetValueTakesANewOne_BadTextIsAnInvalidCast_AndADateIsShownAsItIs()
		{
			string stored = null;
			var name = ((IDynamicSettingInfo)new SimpleDynamicSettingInfo(DynamicSettingInfo.Key.DisplayName, typeof(string), "Name")).CreateDynamicSetting(() => stored, v => stored = (string)v, true);

			name.Value = "Door 1";
			Assert.Equal("Door 1", stored);
			Assert.Throws<InvalidCastException>(() => DeviceSetting.ConvertValue(typeof(int), "abc"));

			var calibrated = new UnixTime32(1_791_936_000);
			var date = DynamicSetting.Create(new EZDynamicSetting(new DynamicSettingInfo(DynamicSettingInfo.Key.CalibrationDate, "Calibrated", DataType.UnixTime32, calibrated)));
			Assert.Equal(calibrated, BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom(date).SimpleValue);
		}

		static DynamicSetting Make(IDynamicSettingInfo definition, object deviceValue) =>
			definition.CreateDynamicSetting(new EZDynamicSetting(new DynamicSettingInfo(definition.UniqueKey, new DataTypeValue(deviceValue))));
	}
}
