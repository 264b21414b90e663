using EZMetrology.DataTypes.Enum;
using System.Reflection;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models;
using MyPod.Model.DeviceSettings;
using MyPod.Model.DeviceSettings.DefinedSettings;
using MyPod.Model.DeviceSettings.SettingInfos;
using MyPod.Model.UnitProviders;
using MyPod.ViewModel.Measurement;
using Xunit;

namespace MyPod.Tests
{
	/// <summary>
	/// The measurement view models (built on MyPodApp, WPF at run time) show each value as
	/// Math.Round(converter(value, radius), CurrentPreferredDecimalPlaces) with the unit of CurrentLocalizedAbbreviationKey,
	/// the converter coming from their unit provider: the device's unit setting through UnitProviderShim when it has one.
	/// This tests that provider for ClosingSpeedMeasurementViewModel, whose measurement is in degrees per second.
	/// </summary>
	public class MeasurementUnitTests
	{
		[Fact]
		public void SpeedUnitsSetting_AsTheReadoutsProvider_ConvertsDegreesPerSecondAtTheDoorRadius_InTheChosenUnit()
		{
			object deviceValue = (UEnum8)SpeedUnitsOfMeasurement.MetersPerSecond;
			var setting = (UnitEnumerationDynamicSetting)((IDynamicSettingInfo)SpeedPodSettings.SpeedUnits_Any_0000).CreateDynamicSetting(() => deviceValue, v => deviceValue = v, true);
			var provider = UnitProviderShim.Create<SpeedUnitsOfMeasurement>(setting);
			var fromDegreesPerSecond = provider.GetFromRadialUnitConverter(SpeedUnitsOfMeasurement.DegreesPerSecond);

			Assert.Equal((3, "A_MPerSecond_20"), (provider.CurrentPreferredDecimalPlaces, provider.CurrentLocalizedAbbreviationKey));
			Assert.Equal(1.000m, Math.Round(fromDegreesPerSecond(57.29578m, 1000m), provider.CurrentPreferredDecimalPlaces));
			Assert.Equal(0.500m, Math.Round(fromDegreesPerSecond(57.29578m, 500m), provider.CurrentPreferredDecimalPlaces));

			int unitChanges = 0;
			provider.UnitChanged += (_, _) => unitChanges++;
			setting.SelectedEnum = setting.LocalizedEnumValues.Single(v => v.Value.Equals(SpeedUnitsOfMeasurement.MillimetersPerSecond));
			Assert.Equal((1, 0, "A_MMPerSecond_20"), (unitChanges, provider.CurrentPreferredDecimalPlaces, provider.CurrentLocalizedAbbreviationKey));
			Assert.Equal(1200m, Math.Round(fromDegreesPerSecond(57.29578m, 1200m), provider.CurrentPreferredDecimalPlaces));
		}

		/// <summary>Without a speed unit setting the readouts and tabs take SpeedUnitProvider, which offers degrees per second too.</summary>
		[Fact]
		public void SpeedUnitProvider_ConvertsDegreesPerSecondAtTheGivenRadius_AndLinearSpeedsWithout()
		{
			var provider = SpeedUnitProvider.Instance;

			Assert.Equal(0.500m, Math.Round(provider.ConvertToUnit(57.29578m, 500m, SpeedUnitsOfMeasurement.DegreesPerSecond, SpeedUnitsOfMeasurement.MetersPerSecond), 3));
			Assert.Equal(114.6m, Math.Round(provider.ConvertToUnit(1m, 500m, SpeedUnitsOfMeasurement.MetersPerSecond, SpeedUnitsOfMeasurement.DegreesPerSecond), 1));
			Assert.Equal(1.2m, Math.Round(provider.ConvertToUnit(1200m, 500m, SpeedUnitsOfMeasurement.MillimetersPerSecond, SpeedUnitsOfMeasurement.MetersPerSecond), 3));
		}

		/// <summary>A provider of another unit kind, or an undefined unit, is refused when the converter is made.</summary>
		[Fact]
		public void ReadoutConverter_OtherUnitKindOrUndefinedUnit_IsRefused()
		{
			object deviceValue = (UEnum8)SpeedUnitsOfMeasurement.MetersPerSecond;
			var setting = (UnitEnumerationDynamicSetting)((IDynamicSettingInfo)SpeedPodSettings.SpeedUnits_Any_0000).CreateDynamicSetting(() => deviceValue, v => deviceValue = v, true);

			Assert.Throws<ArgumentException>(() => UnitProviderShim.Create<ForceUnitsOfMeasurement>(setting));
			Assert.Throws<ArgumentOutOfRangeException>(() => UnitProviderShim.Create<SpeedUnitsOfMeasurement>(setting).GetFromRadialUnitConverter((SpeedUnitsOfMeasurement)99));
		}

		/// <summary>
		/// The readouts hold the received measurement, whose radius is in metres: the friction and spring readouts show it
		/// in millimetres, and a NaN radius counts as none, so the closing speed and the CSV line still get one.
		/// </summary>
		[Fact]
		public void MeasuredRadius_IsShownInMillimetres_AndANaNRadiusCountsAsNone()
		{
			Assert.Equal("1100.000", Holding<FrictionMeasurementViewModel>("_frictionMeasurement", new Measurement { Radius = 1.1 }).DoorRadius);
			Assert.Equal("1100.000", Holding<SpringMeasurementViewModel>("_springMeasurement", new Measurement { Radius = 1.1 }).ClosingSpeedRadius);
			var closingSpeed = Holding<ClosingSpeedMeasurementViewModel>("_closingSpeedMeasurement", new Measurement { Radius = double.NaN, RawValue = 12 });
			Assert.Equal((1000m, "12"), (closingSpeed.MeasurementRadius, closingSpeed.RawClosingSpeedValue));
			Assert.Equal(1000m, TestData.WithoutConstructor<CSVModuleViewModel>().GetRadius(new Measurement { Radius = double.NaN }));
		}

		[Fact]
		public void ClosingSpeedReadout_ShowsTheHighestAndLowestMultiGapValuesEachUnderItsName()
		{
			var closingSpeed = Holding<ClosingSpeedMeasurementViewModel>("_closingSpeedMeasurement", new Measurement { HighestMultiGapValue = 30, LowestMultiGapValue = 10 });

			Assert.Equal(("30", "10"), (closingSpeed.MultiGapHighestValue, closingSpeed.MultiGapLowestValue));
		}

		static T Holding<T>(string field, Measurement measurement)
		{
			var readout = TestData.WithoutConstructor<T>();
			typeof(T).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(readout, measurement);
			return readout;
		}
	}
}
