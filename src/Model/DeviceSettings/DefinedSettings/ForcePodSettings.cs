/*
 * Declares, as static fields, the descriptors for the settings of the ForcePod device type: unique
 * keys, data types, ranges, label and tooltip keys, tags, and links to other settings.
 * RegisterDefinedSets hands each of these fields to DefinedDynamicSettings.Register. Static fields
 * initialize in textual order. A setting named inside a lambda can therefore be declared later,
 * but a field read directly, such as the shared inert rule, must be declared above the fields that
 * use it. GenericSettings.OperationMode_Any_0014 drives three behaviours here: it raises the
 * sample-count floor, disables the metric choice, and decides whether the four tolerance and
 * warning flags are inert. The four force limits bound one another, and each takes its display
 * unit from ForceUnit_ForcePod_0008, whose lambda converts values between units through a base
 * unit.
 */
namespace MyPod.Model.DeviceSettings.DefinedSettings
{
	using System;
	using System.Collections.Generic;
	using MyPod.Enums;
	using MyPod.Model;
	using MyPod.Model.DeviceSettings;
	using EZMetrology.EZAnything.Data.Models.EZDevice;
	using EZMetrology.Enums;
	using EZMetrology.EZAnything.Data;
	using EZMetrology.EZAnything.Data.DynamicSettings;
	using EZMetrology.EZAnything.Utils;
	using EZMetrology.DataTypes.Enum;
	using MyPod.Model.DeviceSettings.SettingInfos;
	using DefinedSettings = MyPod.Model.DeviceSettings.DefinedSettings;

	/// <summary>
	/// Provides a collection of setting info objects that are associated with the Force EZDevice.
	/// </summary>
	internal class ForcePodSettings : IDefineDynamicSettings
	{
		/// <summary>
		/// Registers all 67 descriptors of this class with DefinedDynamicSettings, each under
		/// DeviceType.ForcePod, a setting group and an integer. The literals carry leading zeros,
		/// but C# reads them as plain decimal integers, so 0008 is 8, 0019 is 19 and 0047 is 47. In
		/// each call the number matches the suffix of the field's name. The calls do not follow
		/// declaration order: the range-check fields are declared before the TEDS block but
		/// registered last.
		/// </summary>
		public void RegisterDefinedSets()
		{
			// The first fourteen calls all pass 8 and the Factory group. They cover sample count,
			// mode, the four enable flags, finish condition, both tolerances, both warnings,
			// metric, frequency and unit. DefinedSettings is an alias for this class's own
			// namespace, so DefinedSettings.ForcePodSettings names the fields declared below in
			// this same class.
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceSampleCount_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceMode_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceLowerTolEnabled_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceUpperTolEnabled_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceUpperWarningEnabled_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceLowerWarningEnabled_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceFinishCondition_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceUpperTolerance_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceLowerTolerance_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceUpperWarning_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceLowerWarning_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceMetric_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceSampleFrequency_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceUnit_ForcePod_0008, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0008);
			// Input channel selection is the only setting registered with 19.
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceInputChannels_ForcePod_0019, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0019);
			// The next 39 calls, up to and including the TEDS serial number, pass 25. Only the
			// first seven of them stay in the Factory group: trigger threshold, the three offsets
			// and the three scales.
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TriggerThreshold_ForcePod_0025, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceOffsetX_ForcePod_0025, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceOffsetY_ForcePod_0025, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceOffsetZ_ForcePod_0025, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceScaleX_ForcePod_0025, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceScaleY_ForcePod_0025, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceScaleZ_ForcePod_0025, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0025);
			// The TEDS group starts here and runs through the ADC calibration fields. The data
			// format, the per-axis weight, electricity and scale-factor settings, the nine matrix
			// values, the microstrain and electricity offsets, and the serial number all pass 25.
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSDataFormat_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMinForceWeightX_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMaxForceWeightX_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMinElectricityValueX_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMaxElectricityValueX_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSScaleFactorX_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMinForceWeightY_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMaxForceWeightY_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMinElectricityValueY_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMaxElectricityValueY_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSScaleFactorY_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMinForceWeightZ_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMaxForceWeightZ_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMinElectricityValueZ_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMaxElectricityValueZ_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSScaleFactorZ_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue4_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue5_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue6_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue7_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue8_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMatrixValue9_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMicrostrainOffsetX_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMicrostrainOffsetY_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSMicrostrainOffsetZ_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSElectricityOffsetX_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSElectricityOffsetY_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSElectricityOffsetZ_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSSerialNumber_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0025);
			// Four sensor fields pass 39. TEDSSensorSerialNumber_ForcePod_0039 is declared with
			// the same unique key, _04DC, as TEDSSerialNumber_ForcePod_0025. The two differ in
			// data type and in the number they are registered with.
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSSensorSerialNumber_ForcePod_0039, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0039);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSChipSerialNumber_ForcePod_0039, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0039);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSSensorCalibrationDate_ForcePod_0039, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0039);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.TEDSSensorCalibrationPeriod_ForcePod_0039, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0039);
			// The six ADC offset and scale fields pass 40 and go into the TEDS group, even though
			// each sets its own Category to SettingCategory.Factory.
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.AdcOffsetX_ForcePod_0040, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0040);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.AdcOffsetY_ForcePod_0040, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0040);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.AdcOffsetZ_ForcePod_0040, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0040);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.AdcScaleX_ForcePod_0040, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0040);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.AdcScaleY_ForcePod_0040, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0040);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.AdcScaleZ_ForcePod_0040, DynamicSettingGroup.TEDS, DeviceType.ForcePod, 0040);
			// The three range-check fields go back to the Factory group and pass 47.
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceRangeCheckEnabled_Any_0047, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0047);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceRangeCheckMax_Any_0047, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0047);
			DefinedDynamicSettings.Register(DefinedSettings.ForcePodSettings.ForceRangeCheckMin_Any_0047, DynamicSettingGroup.Factory, DeviceType.ForcePod, 0047);
		}

		/// <summary>
		/// Number of force samples, stored as a byte, with a fixed range of 1 to 30 in steps of 1.
		/// A linked minimum tied to the operation mode can raise the lower bound. In Full_Cycle the
		/// floor becomes 3; in every other mode it stays at 1. So a count of 2 passes in Manual but
		/// falls under the floor in Full_Cycle, while 30 is the ceiling in every mode.
		/// </summary>
		public static NumericDynamicSettingInfo ForceSampleCount_ForcePod_0008 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00D4,
			dataType: typeof(byte),
			localizedNameKey: "A_ForceSampleCount_255",
			localizedTooltipKey: "A_ForceSampleCountTooltip_255",
			linkedMinLimit: new[]
			{
				new LinkedMinLimit
				{
					// The lambda reads GenericSettings.OperationMode_Any_0014 only when the limit
					// is evaluated, not while this field is being initialized.
					GetLinkedSettingInfo = () => GenericSettings.OperationMode_Any_0014,
					GetMinLimit = setting =>
					{
						// Enum.ToObject wraps the stored integral value as a boxed OperationMode.
						// The switch below works on an object, and a boxed raw number would not
						// equal the boxed enum constant, so without this conversion no case would
						// ever match. The stored value must be of an integral or enum type for
						// Enum.ToObject to accept it.
						var enumvalue = Enum.ToObject(typeof(OperationMode), setting.Value);
						switch (enumvalue)
						{
							// Full_Cycle is the only mode that raises the floor.
							case OperationMode.Full_Cycle:
							{
								// Three sits inside the static range of 1 to 30, so the linked
								// floor never conflicts with the fixed maximum.
								return 3;
							}
						}

						// Every other mode, and any number with no name in OperationMode, falls
						// through to a floor of 1, the same as the static minimum. Enum.ToObject
						// does not reject undefined values.
						return 1;
					},
				}
			},
			category: SettingCategory.Force,
			minValue: 1,
			maxValue: 30,
			incrementValue: 1,
			tags: new[] { "Force" });

		/// <summary>
		/// Force direction selector, stored as an 8-bit unsigned enum. The key map gives a label
		/// key to each of the three ForceMode members offered: Push, Pull and End. It has no links
		/// to other settings, and its tags name it as a software setting.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceMode_ForcePod_0008 = new EnumerationDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00C8,				// 0000
			dataType: DataTypeEnum.ToType(DataType.UEnum8),
			enumType: typeof(ForceMode),							// 200	0
			localizedNameKey: "A_ForceType_255",
			localizedTooltipKey: "A_ForceTypeToolTip_255",
			category: SettingCategory.Force,
			localizedKeyMap: new Dictionary<Enum, string>
			{
				{ ForceMode.Push, "A_ForceTypePushLabel_255" },			// 201
				{ ForceMode.Pull, "A_ForceTypePullLabel_255" },			// 202
				{ ForceMode.End, "A_ForceTypeEndLabel_255" }			// 203
			},
			tags: new[] { "Software", "Force Mode" });

		/// <summary>
		/// Upper force tolerance: a float shown in the unit chosen by ForceUnit_ForcePod_0008, with
		/// Newtons as the default unit, a range of -9999 to 9999 and a step of 0.1. It has no
		/// linked maximum. Its only linked minimum is the upper warning. Taking the linked value as
		/// the bound, with the upper warning at 40 the tolerance cannot go below 40. Its enabled
		/// state is linked to ForceUpperTolEnabled_ForcePod_0008, which is declared further down
		/// and is reached through a lambda.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceUpperTolerance_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00CB,		//		0000
			typeof(float),
			localizedNameKey: "A_ForceUpperTol_255",
			localizedTooltipKey: "A_ForceUpperTolToolTip_255",
			isEnabledInfo: new LinkedIsEnabled(() => ForceUpperTolEnabled_ForcePod_0008, false),
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: new[]
			{
				new LinkedMinLimit(() => ForceUpperWarning_ForcePod_0008), //	203		0000
			},
			category: SettingCategory.Force,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008),  //	214	0000
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			tags: new[] { "Force Tolerance" });

		/// <summary>
		/// The lower tolerance is capped by the lower warning and the upper tolerance. Its floor
		/// comes from the lower warning's own minimum link.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceLowerTolerance_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00CC,	//	0000
			typeof(float),
			localizedNameKey: "A_ForceLowerTol_255",
			localizedTooltipKey: "A_ForceLowerTolToolTip_255",
			isEnabledInfo: new LinkedIsEnabled(() => ForceLowerTolEnabled_ForcePod_0008, false),
			linkedRadius: default,
			linkedMaxLimit: new[]
			{
				new LinkedMaxLimit(() => ForceLowerWarning_ForcePod_0008),
				new LinkedMaxLimit(() => ForceUpperTolerance_ForcePod_0008), // 204 0000
			},
			linkedMinLimit: null,
			category: SettingCategory.Force,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008),
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			tags: new[] { "Force Tolerance" });

		/// <summary>
		/// Inert rule shared by the four tolerance and warning enable flags; all four hold this
		/// single instance. Those flags read this field directly in their initializers rather than
		/// through a lambda. Because static initializers run in textual order, this field must stay
		/// above them, or they would capture null. The rule reports inert for Quick_Cycle and
		/// Manual and not inert otherwise. InertValue is set to false.
		/// </summary>
		private static readonly LinkedIsInert CommonForceToleranceEnabledLinkedIsInert = new LinkedIsInert
		{
			InertValue = false,
			GetLinkedSettingInfos = () => new[] { GenericSettings.OperationMode_Any_0014 },
			GetIsInert = (settings) =>
			{
				// Only the first linked setting is examined. This matches GetLinkedSettingInfos,
				// which returns an array holding exactly one entry, so index 0 always exists when
				// the two are used together.
				switch (settings[0])
				{
					// The type pattern matches only a non-null OperationModeSetting. Any other
					// object, and null, skips this block and reaches the final return false.
					case OperationModeSetting o when o != null:
					{
						// The setting's value is boxed as OperationMode so it can match the enum
						// constants in the cases.
						switch (Enum.ToObject(typeof(OperationMode), o.Value))
						{
							// Quick_Cycle and Manual share one outcome. With the mode at Manual
							// the call returns true; with the mode at Full_Cycle it returns false.
							case OperationMode.Quick_Cycle:
							case OperationMode.Manual:
								return true;
						}
						// Every other mode counts as not inert, as does any number outside the
						// named OperationMode members.
						return false;
					}
				}
				// Reached only when the first linked setting is not an OperationModeSetting.
				return false;
			},
		};

		/// <summary>
		/// Flag linked as the enabled switch of ForceLowerTolerance_ForcePod_0008. It is built from
		/// a KnownInfo initializer, and reading CommonForceToleranceEnabledLinkedIsInert at
		/// construction is the reason that field must be declared first.
		/// </summary>
		public static readonly BooleanDynamicSettingInfo ForceLowerTolEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			new KnownInfo
			{
				UniqueKey = DynamicSettingInfo.Key._00D0,		// 0000
				DataType = typeof(bool),
				LocalizedNameKey = "A_ForceLowerTolEnabled_255",
				LocalizedTooltipKey = "A_ForceLowerTolEnabledToolTip_255",
				LinkedIsInert = CommonForceToleranceEnabledLinkedIsInert,
				Category = SettingCategory.Force,
				Tags = new[] { "Force" },
			});

		/// <summary>
		/// Same shape as the lower flag, here for ForceUpperTolerance_ForcePod_0008. Because it
		/// holds the same LinkedIsInert instance, any change to that rule affects all four flags at
		/// once.
		/// </summary>
		public static BooleanDynamicSettingInfo ForceUpperTolEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			new KnownInfo
			{
				UniqueKey = DynamicSettingInfo.Key._00CF,		// 0000
				DataType = typeof(bool),
				LocalizedNameKey = "A_ForceUpperTolEnabled_255",
				LocalizedTooltipKey = "A_ForceUpperTolEnabledToolTip_255",
				LinkedIsInert = CommonForceToleranceEnabledLinkedIsInert,
				Category = SettingCategory.Force,
				Tags = new[] { "Force" },
			});

		/// <summary>
		/// Upper warning: bounded above by the upper tolerance and below by the lower warning. With
		/// the lower warning at -40 and the upper tolerance at 50, it may take values from -40 to
		/// 50, which lies inside the static range of -9999 to 9999. Its enabled state follows
		/// ForceUpperWarningEnabled_ForcePod_0008, and its unit follows the shared force unit.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceUpperWarning_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			 uniqueKey: DynamicSettingInfo.Key._00CD,				// 0000
			 typeof(float),
			 localizedNameKey: "A_ForceUpperWarning_255",
			 localizedTooltipKey: "A_ForceUpperWarningToolTip_255",
			 isEnabledInfo: new LinkedIsEnabled(() => ForceUpperWarningEnabled_ForcePod_0008, false),
			 linkedRadius: default,
			 linkedMaxLimit: new[]
			 {
				new LinkedMaxLimit(() => ForceUpperTolerance_ForcePod_0008),		// 203 0000
			 },
			 linkedMinLimit: new[]
			 {
				new LinkedMinLimit(() => ForceLowerWarning_ForcePod_0008),			// 205 0000
			 },
			 category: SettingCategory.Force,
			 minValue: -9999,
			 maxValue: 9999,
			 allowDecimal: true,
			 incrementValue: 0.1M,
			 linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008),     // 214 0000	
			 isInertInfo: default,
			 new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			 tags: new[] { "Force" });
			
		/// <summary>
		/// Lower warning: bounded above by the upper warning and below by the lower tolerance.
		/// Together with the other three, the links keep the values in ascending order: lower
		/// tolerance, lower warning, upper warning, upper tolerance, for example -50, -40, 40 and
		/// 50. The lower tolerance also has a direct maximum at the upper tolerance, so that pair
		/// stays ordered even when both warning limits are disabled.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceLowerWarning_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00CE,				// 0000
			typeof(float),
			localizedNameKey: "A_ForceLowerWarning_255",
			localizedTooltipKey: "A_ForceLowerWarningToolTip_255",
			isEnabledInfo: new LinkedIsEnabled(() => ForceLowerWarningEnabled_ForcePod_0008, false),
			linkedRadius: default,
			linkedMaxLimit: new[]
		   {
				new LinkedMaxLimit(() => ForceUpperWarning_ForcePod_0008),			// 205 0000
		   },
			linkedMinLimit: new[]
		   {
				new LinkedMinLimit(() => ForceLowerTolerance_ForcePod_0008),		// 204 0000
		   },
			category: SettingCategory.Force,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008),//	214 0000	
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			tags: new[] { "Force" });

		/// <summary>
		/// Enable flag for the upper warning. It uses the shared inert rule, so it follows the
		/// operation mode in the same way as the tolerance flags.
		/// </summary>
		public static readonly BooleanDynamicSettingInfo ForceUpperWarningEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			new KnownInfo
			{
				UniqueKey = DynamicSettingInfo.Key._00D1,		// 0000
				DataType = typeof(bool),
				LocalizedNameKey = "A_ForceUpperWarningEnabled_255",
				LocalizedTooltipKey = "A_ForceUpperWarningEnabledToolTip_255",
				LinkedIsInert = CommonForceToleranceEnabledLinkedIsInert,
				Category = SettingCategory.Force,
				Tags = new[] { "Force" },
			});

		/// <summary>
		/// Enable flag for the lower warning, built the same way as the other three flags,
		/// including the shared inert rule.
		/// </summary>
		public static readonly BooleanDynamicSettingInfo ForceLowerWarningEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			new KnownInfo
			{
				UniqueKey = DynamicSettingInfo.Key._00D2,		// 0000
				DataType = typeof(bool),
				LocalizedNameKey = "A_ForceLowerWarningEnabled_255",
				LocalizedTooltipKey = "A_ForceLowerWarningEnabledToolTip_255",
				LinkedIsInert = CommonForceToleranceEnabledLinkedIsInert,
				Category = SettingCategory.Force,
				Tags = new[] { "Force" }
			});

		/// <summary>
		/// Plain boolean with no enabled, inert or limit links. Unlike the four enable flags beside
		/// it in this group, it does not follow the operation mode.
		/// </summary>
		public static BooleanDynamicSettingInfo ForceFinishCondition_ForcePod_0008 = new BooleanDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00D3,		// 0000
			typeof(bool),
			localizedNameKey: "A_ForceFinishCondition_255",
			localizedTooltipKey: "A_ForceFinishConditionToolTip_255",
			category: SettingCategory.Force,
			tags: new[] { "Force" });

		/// <summary>
		/// Chooses which peak statistic is reported: highest, lowest, average or median peak force,
		/// each with its own label key. It is built from a KnownInfo plus an EnumerationInfo, and
		/// its enabled state depends on the operation mode rather than on another force setting.
		/// </summary>
		public static readonly EnumerationDynamicSettingInfo ForceMetric_ForcePod_0008 = new EnumerationDynamicSettingInfo(
			new KnownInfo
			{
				UniqueKey = DynamicSettingInfo.Key._00C9,	// 0008 0000
				DataType = DataTypeEnum.ToType(DataType.UEnum8),
				LocalizedNameKey = "A_ForceMetricType_255",
				LocalizedTooltipKey = "A_ForceMetricToolTip_255",
				LinkedIsEnabled = new LinkedIsEnabled
				{
					GetLinkedSettingInfo = () => GenericSettings.OperationMode_Any_0014,
					GetIsEnabled = setting =>
					{
						// Boxes the mode's value as OperationMode so the constant cases can match.
						var enumvalue = Enum.ToObject(typeof(OperationMode), setting.Value);
						switch (enumvalue)
						{
							// Quick_Cycle, Idle and Manual disable the metric. This list differs
							// from the inert rule for the tolerance flags, which does not include
							// Idle, so in Idle the flags are not inert while the metric is
							// disabled.
							case OperationMode.Quick_Cycle:
							case OperationMode.Idle:
							case OperationMode.Manual:
								return false;
						}
						// Any other mode, for example Full_Cycle, leaves the metric enabled.
						// Numbers outside the named OperationMode members also end here.
						return true;
					},
				},
				Category = SettingCategory.Force,
				Tags = new[] { "Force", "Metric" },
			},
			new EnumerationInfo
			{
				Type = typeof(ForceMetric),
				LocalizedKeyMap = new Dictionary<Enum, string>
				{
					{ ForceMetric.HighestPeakForce, "A_ForceMetricHighestLabel_255" },       // 204 0000
					{ ForceMetric.LowestPeakForce, "A_ForceMetricLowestLabel_255" },         // 205 0000			
					{ ForceMetric.AveragePeakForce, "A_ForceMetricAvgLabel_255" },           // 206 0000
					{ ForceMetric.MedianPeakForce, "A_ForceMetricMedianLabel_255"}           // 207 0000
				},
			});

		/// <summary>
		/// Force unit selector that every unitized force setting in this class links to through
		/// LinkedUnit. Each unit maps to a label key and a precision cast to int: Newtons uses
		/// OneTenth, while pounds-force and kilogram-force use OneHundredth. The conversion lambda
		/// turns a value from one unit into another.
		/// </summary>
		public static UnitEnumerationDynamicSettingInfo ForceUnit_ForcePod_0008 = new UnitEnumerationDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00D6,					// 0000
			dataType: DataTypeEnum.ToType(DataType.UEnum8),
			enumType: typeof(ForceUnitsOfMeasurement),					// 200
			localizedNameKey: "A_ForceUnitsSettingName_255",
			localizedTooltipKey: "A_ForceUnitsTooltip_255",
			category: SettingCategory.General,
			enumValues: new Dictionary<Enum, (string, int)>
			{
				{ ForceUnitsOfMeasurement.Newtons, ("A_NewtonsForce_20", (int)Precision.OneTenth) },		//	 201
				{ ForceUnitsOfMeasurement.LbsForce, ("A_PoundsForce_20", (int)Precision.OneHundredth) },    //	 202
				{ ForceUnitsOfMeasurement.KgsForce, ("A_KilogramForce_20", (int)Precision.OneHundredth) }   //	 203
			},
			conversion: (v, r, fu, tu) =>
			{
				// The source and target units arrive as untyped values and are cast back to
				// ForceUnitsOfMeasurement before the Converter calls use them.
				var fromUnit = (ForceUnitsOfMeasurement)fu;
				var toUnit = (ForceUnitsOfMeasurement)tu;
				// Converts in two steps: ConvertForceUnitsToBase takes the value to the base unit,
				// then ConvertForceUnits takes it from the base unit to the target. The value
				// passes through double on the way, so the decimal result carries only double
				// precision. Converting to the same unit still makes the round trip through the
				// base unit.
				return Convert.ToDecimal(
					Converter.ConvertForceUnits(Converter.ConvertForceUnitsToBase(Convert.ToDouble(v), fromUnit), toUnit));
			},
			tags: new[] { "Units", "Force" });

		/// <summary>
		/// Sample rate, chosen from five ForceFrequency members from 125 Hz to 2000 Hz, each double
		/// the one before. Its category is General, but it is registered in the Factory group and
		/// tagged Factory.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceSampleFrequency_ForcePod_0008 = new EnumerationDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00D7,			// 0000
			dataType: DataTypeEnum.ToType(DataType.UEnum8),
			enumType: typeof(ForceFrequency),					// 200
			localizedNameKey: "A_ForceFrequency_255",
			localizedTooltipKey: "A_ForceFrequencyToolTip_255",
			category: SettingCategory.General,
			localizedKeyMap: new Dictionary<Enum, string>
			{
				{ ForceFrequency.Hz_125, "A_125HTZ_20" },		// 205
				{ ForceFrequency.Hz_250, "A_250HTZ_20" },		// 200
				{ ForceFrequency.Hz_500, "A_500HTZ_20" },		// 201
				{ ForceFrequency.Hz_1000, "A_1000HTZ_20" },		// 202
				{ ForceFrequency.Hz_2000, "A_2000HTZ_20" },     // 203
				

			},
			tags: new[] { "Force", "Frequency", "Factory" });

		/// <summary>
		/// Chooses one-axis input (X) or three-axis input (XYZ), each with its own label key. It is
		/// stored as an 8-bit unsigned enum.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceInputChannels_ForcePod_0019 = new EnumerationDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00D8,			// 0000
			dataType: DataTypeEnum.ToType(DataType.UEnum8),	
			enumType: typeof(ForceInputChannels),					// 200
			localizedNameKey: "A_ForceInputChannels_255",
			localizedTooltipKey: "A_ForceInputChannelsToolTip_255",
			category: SettingCategory.General,
			localizedKeyMap: new Dictionary<Enum, string>
			{
				{ ForceInputChannels.X, "A_OneAxis_20" },		// 200
				{ ForceInputChannels.XYZ, "A_ThreeAxis_20" }	// 201
			},
			tags: new[] { "Force", "Input Channels", "General" });
		
		/// <summary>
		/// Unitless float threshold with a floor of 0.001 and a ceiling of decimal.MaxValue,
		/// stepping by 0.001. Zero and negative values are below the range. It has no linked unit,
		/// unlike the force offsets.
		/// </summary>
		public static NumericDynamicSettingInfo TriggerThreshold_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00D9,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TriggerThreshold_30",
			localizedTooltipKey: "A_TriggerThresholdTooltip_255",
			category: SettingCategory.General,
			minValue: 0.001M,
			maxValue: decimal.MaxValue,
			allowDecimal: true,
			incrementValue: 0.001M,
			tags: new[] { "Noise", "General", "Force" });

		/// <summary>
		/// X-axis offset in the linked force unit, with Newtons and Precision.Precise as the
		/// default unit. The range is -100000 to 100000, wider than the tolerances, with a step of
		/// 0.1. It has no enabled, limit or inert links.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetX_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00DA,	// 0000
			dataType: typeof(float),
			localizedNameKey: "A_ForceOffsetX_255",
			localizedTooltipKey: "A_ForceOffsetXToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.General,
			minValue: -100000,
			maxValue: 100000,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214		0000
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Precise), //	201
			tags: new[] { "Offset X", "Force" });

		/// <summary>
		/// Y-axis counterpart of the X offset: same range, step, default unit and precision, with
		/// its own key and labels.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetY_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00DB,	// 0000
			dataType: typeof(float),
			localizedNameKey: "A_ForceOffsetY_255",
			localizedTooltipKey: "A_ForceOffsetYToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.General,
			minValue: -100000,
			maxValue: 100000,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008),//	214		0000
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Precise),
			tags: new[] { "Offset Y", "Force" });

		/// <summary>
		/// Z-axis counterpart of the X offset, built the same way.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetZ_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00DC,	// 0000
			dataType: typeof(float),
			localizedNameKey: "A_ForceOffsetZ_255",
			localizedTooltipKey: "A_ForceOffsetZToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.General,
			minValue: -100000,
			maxValue: 100000,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214	0000		
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Precise),
			tags: new[] { "Offset Z", "Force" });

		/// <summary>
		/// X-axis scale: a bare number with no unit link, using the same range of -100000 to 100000
		/// and step of 0.1 as the offsets.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleX_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00DD,	// 0000
			dataType: typeof(float),
			localizedNameKey: "A_ForceScaleX_30",
			localizedTooltipKey: "A_ForceScaleTooltip_255",
			category: SettingCategory.General,
			minValue: -100000,
			maxValue: 100000,
			allowDecimal: true,
			incrementValue: 0.1M,
			tags: new[] { "Scale X", "Force" });

		/// <summary>
		/// Y-axis scale, identical in shape to the X scale apart from its key and labels.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleY_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00DE,	// 0000
			dataType: typeof(float),
			localizedNameKey: "A_ForceScaleY_30",
			localizedTooltipKey: "A_ForceScaleYTooltip_255",
			category: SettingCategory.General,
			minValue: -100000,
			maxValue: 100000,
			allowDecimal: true,
			incrementValue: 0.1M,
			tags: new[] { "Scale Y", "Force" });

		/// <summary>
		/// Z-axis scale, identical in shape to the X scale apart from its key and labels.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleZ_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._00DF,	// 0000
			dataType: typeof(float),
			localizedNameKey: "A_ForceScaleZ_30",
			localizedTooltipKey: "A_ForceScaleZTooltip_255",
			category: SettingCategory.General,
			minValue: -100000,
			maxValue: 100000,
			allowDecimal: true,
			incrementValue: 0.1M,
			tags: new[] { "Scale Z", "Force" });

		// ==================================================  ForceRangeCheck  ================================================== //

		public static readonly BooleanDynamicSettingInfo ForceRangeCheckEnabled_Any_0047 = new BooleanSettingInfo
		{
			Known =
			{
				UniqueKey = DynamicSettingInfo.Key._00E0,     // 0000
				DataType = DataTypeEnum.ToType(DataType.Boolean),
				LocalizedNameKey = "A_ForceRangeCheckEnabled_255",
				LocalizedTooltipKey = "A_ForceRangeCheckEnabledToolTip_255",
				Category = SettingCategory.General,
				Tags = new[] { "Force", "Range", "Check", "Enabled" },
			},
		};

		/// <summary>
		/// Built with an object initializer. Known = { ... } sets properties on the Known object
		/// that NumericSettingInfo already holds rather than assigning a new one, so that object
		/// has to exist after construction or a NullReferenceException follows. The initializer
		/// gives no minimum, maximum or increment. For this field to compile, NumericSettingInfo
		/// must convert to NumericDynamicSettingInfo.
		/// </summary>
		public static readonly NumericDynamicSettingInfo ForceRangeCheckMax_Any_0047 = new NumericSettingInfo
		{
			Known =
			{
				UniqueKey = DynamicSettingInfo.Key._00E1,     // 0000
				DataType = DataTypeEnum.ToType(DataType.Boolean),
				LocalizedNameKey = "A_ForceRangeCheckMax_255",
				LocalizedTooltipKey = "A_ForceRangeCheckMaxToolTip_255",
				Category = SettingCategory.General,
				Tags = new[] { "Force", "Range", "Check", "Max" },
			},
		};

		/// <summary>
		/// Lower range-check bound, built the same way as the maximum. The code here sets up no
		/// link that keeps this value below the maximum.
		/// </summary>
		public static readonly NumericDynamicSettingInfo ForceRangeCheckMin_Any_0047 = new NumericSettingInfo
		{
			Known =
			{
				UniqueKey = DynamicSettingInfo.Key._00E2,     // 0000
				DataType = DataTypeEnum.ToType(DataType.Boolean),
				LocalizedNameKey = "A_ForceRangeCheckMin_255",
				LocalizedTooltipKey = "A_ForceRangeCheckMinToolTip_255",
				Category = SettingCategory.General,
				Tags = new[] { "Force", "Range", "Check", "Min" },
			},
		};

		// ================================================== TEDS Settings ================================================== //

		public static EnumerationDynamicSettingInfo TEDSDataFormat_ForcePod_0025 = new EnumerationDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04B6,				// 0000
			dataType: typeof(UEnum8),
			enumType: typeof(TEDSFormat),								// 200
			localizedNameKey: "A_TEDSDataFormat_30",
			localizedTooltipKey: "A_TEDSDataFormatToolTip_255",
			category: SettingCategory.Factory,
			localizedKeyMap: new Dictionary<Enum, string>
			{
				{ TEDSFormat.IEEE_1451_4_Class_NA , "A_IEEE_20" },		// 205
				{ TEDSFormat.EZOnePart1DSensorType, "A_EZOneDSensor_20" },// 201
				{ TEDSFormat.EZ3DSensorType1, "A_EZThreeDSensorType1_20"},	   // 202
				
				{ TEDSFormat.EZ3DSensorType2, "A_EZThreeDSensorType2_20" },	// 209

				{ TEDSFormat.EZ2DSensorType1, "A_EZTwoDSensorType1_20"},	// 203
				{ TEDSFormat.Unknown, "A_Unknown_20" },			// N/A
				{ TEDSFormat.NotAvailable, "A_NotAvailable_20" }			// 200
			},
			tags: new[] { "TEDS", "Factory" });

		/// <summary>
		/// TEDS minimum force weight on the X axis, in the linked force unit, with Newtons and
		/// Precision.Unit as the default. The range is -9999 to 9999 with a step of 0.001, while
		/// the matching maximum steps by 0.1.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMinForceWeightX_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04B8, //			0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMinForceWeightX_255",
			localizedTooltipKey: "A_TEDSMinForceWeightToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.001M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214 0000
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Unit), //	201
			tags: new[] { "TEDS", "Minimum Force Weight X", "Force" });

		/// <summary>
		/// TEDS maximum force weight on the X axis, using the same unit link and range as the
		/// minimum but a coarser step of 0.1. No link keeps it above the minimum.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMaxForceWeightX_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04B9, // 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMaxForceWeightX_255",
			localizedTooltipKey: "A_TEDSMaxForceWeightToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214	0000
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Unit), //	201
			tags: new[] { "TEDS", "Maximum Force Weight X", "Force" });

		/// <summary>
		/// Unitless minimum electricity value for X, range -9999 to 9999, step 0.001.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMinElectricityValueX_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04BA,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMinElectricityValueX_255",
			localizedTooltipKey: "A_TEDSMinElectricityValueToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.001M,
			tags: new[] { "TEDS", "Minimum Electricity X", "Force" });

		/// <summary>
		/// Unitless maximum electricity value for X, with the same range and step as the minimum.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMaxElectricityValueX_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04BB,				// 0000
			typeof(float),
			localizedNameKey: "A_TEDSMaxElectricityValueX_255",
			localizedTooltipKey: "A_TEDSMaxElectricityValueToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.001M,
			tags: new[] { "TEDS", "Maximum Electricity X", "Force" });

		/// <summary>
		/// TEDS scale factor for X: unitless, range -9999 to 9999, step 0.1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSScaleFactorX_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04BE,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSScaleFactorX_255",
			localizedTooltipKey: "A_TEDSScaleFactorToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			tags: new[] { "TEDS", "Scale Factor X", "Force" });

		/// <summary>
		/// Y-axis minimum force weight, mirroring the X version, with a step of 0.001 and a unit
		/// link to the shared force unit.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMinForceWeightY_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04BF, //			0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMinForceWeightY_255",
			localizedTooltipKey: "A_TEDSMinForceWeightToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.001M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214	0000		
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Unit), //	201
			tags: new[] { "TEDS", "Minimum Force Weight Y", "Force" });

		/// <summary>
		/// Y-axis maximum force weight, mirroring the X version, with a step of 0.1.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMaxForceWeightY_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C0, //0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMaxForceWeightY_255",
			localizedTooltipKey: "A_TEDSMaxForceWeightToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214	0000	
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Unit),
			tags: new[] { "TEDS", "Maximum Force Weight Y", "Force" });

		/// <summary>
		/// Y-axis minimum electricity value, unitless, step 0.001.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMinElectricityValueY_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C1,				// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMinElectricityValueY_255",
			localizedTooltipKey: "A_TEDSMinElectricityValueToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.001M,
			tags: new[] { "TEDS", "Minimum Electricity Y", "Force" });

		/// <summary>
		/// Y-axis maximum electricity value, unitless, step 0.001.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMaxElectricityValueY_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C2,				// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMaxElectricityValueY_255",
			localizedTooltipKey: "A_TEDSMaxElectricityValueToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.001M,
			tags: new[] { "TEDS", "Maximum Electricity Y", "Force" });

		/// <summary>
		/// Y-axis scale factor, unitless, step 0.1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSScaleFactorY_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C5,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSScaleFactorY_255",
			localizedTooltipKey: "A_TEDSScaleFactorToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			tags: new[] { "TEDS", "Scale Factor Y", "Force" });

		/// <summary>
		/// Z-axis minimum force weight, mirroring X and Y, step 0.001.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMinForceWeightZ_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C6,	// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMinForceWeightZ_255",
			localizedTooltipKey: "A_TEDSMinForceWeightToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.001M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214	0000	
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Unit),
			tags: new[] { "TEDS", "Minimum Force Weight Z", "Force" });

		/// <summary>
		/// Z-axis maximum force weight, mirroring X and Y, step 0.1.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMaxForceWeightZ_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C7,	//0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMaxForceWeightZ_255",
			localizedTooltipKey: "A_TEDSMaxForceWeightToolTip_255",
			isEnabledInfo: default,
			linkedRadius: default,
			linkedMaxLimit: null,
			linkedMinLimit: null,
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			linkedUnit: new LinkedUnit(() => ForceUnit_ForcePod_0008), //	214	0000
			isInertInfo: default,
			new(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", (int)Precision.Unit),
			tags: new[] { "TEDS", "Maximum Force Weight Z", "Force" });

		/// <summary>
		/// Z-axis minimum electricity value. It passes incrementValue before allowDecimal, which
		/// named arguments allow; the values match the X and Y forms.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMinElectricityValueZ_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C8,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMinElectricityValueZ_255",
			localizedTooltipKey: "A_TEDSMinElectricityValueToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			incrementValue: 0.001M,
			allowDecimal: true,
			tags: new[] { "TEDS", "Minimum Electricity Z", "Force" });

		/// <summary>
		/// Z-axis maximum electricity value, with the same argument order and values as the Z
		/// minimum.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMaxElectricityValueZ_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04C9,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMaxElectricityValueZ_255",
			localizedTooltipKey: "A_TEDSMaxElectricityValueToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			incrementValue: 0.001M,
			allowDecimal: true,
			tags: new[] { "TEDS", "Maximum Electricity Z", "Force" });

		/// <summary>
		/// Z-axis scale factor, unitless, step 0.1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSScaleFactorZ_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04CC,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSScaleFactorZ_255",
			localizedTooltipKey: "A_TEDSScaleFactorToolTip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: true,
			incrementValue: 0.1M,
			tags: new[] { "TEDS", "Scale Factor Z", "Force" });

		/// <summary>
		/// First of nine matrix entries, whose keys run consecutively from _04CD to _04D5. Each is
		/// stored as a float but limited to whole numbers: decimals are not allowed, the step is 1,
		/// and the range is -9999 to 9999.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue1_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04CD,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue1_255",
			localizedTooltipKey: "A_TEDSMatrixValue1Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 1", "Force" });

		/// <summary>
		/// Second matrix entry, the same shape as the first.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue2_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04CE,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue2_255",
			localizedTooltipKey: "A_TEDSMatrixValue2Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 2", "Force" });

		/// <summary>
		/// Third matrix entry, the same shape as the first.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue3_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04CF,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue3_255",
			localizedTooltipKey: "A_TEDSMatrixValue3Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 3", "Force" });

		/// <summary>
		/// Fourth matrix entry, the same shape as the first.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue4_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D0,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue4_255",
			localizedTooltipKey: "A_TEDSMatrixValue4Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 4", "Force" });

		/// <summary>
		/// Fifth matrix entry, the same shape as the first.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue5_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D1,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue5_255",
			localizedTooltipKey: "A_TEDSMatrixValue5Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 5", "Force" });

		/// <summary>
		/// Sixth matrix entry, the same shape as the first.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue6_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D2,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue6_255",
			localizedTooltipKey: "A_TEDSMatrixValue6Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 6", "Force" });

		/// <summary>
		/// Seventh matrix entry, the same shape as the first.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue7_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D3,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue7_255",
			localizedTooltipKey: "A_TEDSMatrixValue7Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 7", "Force" });

		/// <summary>
		/// Eighth matrix entry, the same shape as the first.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue8_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D4,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue8_255",
			localizedTooltipKey: "A_TEDSMatrixValue8Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 8", "Force" });

		/// <summary>
		/// Ninth and last matrix entry, with key _04D5; the microstrain offsets continue the key
		/// sequence from _04D6.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue9_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D5,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMatrixValue9_255",
			localizedTooltipKey: "A_TEDSMatrixValue9Tooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Matrix Value 9", "Force" });

		/// <summary>
		/// Microstrain offset for X: a float limited to whole numbers from -9999 to 9999, like the
		/// matrix entries. The three axes share one tooltip key.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMicrostrainOffsetX_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D6,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMicrostrainOffsetX_255",
			localizedTooltipKey: "A_TEDSMicrostrainOffsetTooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Microstrain Offset X", "Force" });

		/// <summary>
		/// Microstrain offset for Y, the same shape as X.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMicrostrainOffsetY_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D7,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMicrostrainOffsetY_255",
			localizedTooltipKey: "A_TEDSMicrostrainOffsetTooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Microstrain Offset Y", "Force" });

		/// <summary>
		/// Microstrain offset for Z, the same shape as X.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMicrostrainOffsetZ_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D8,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSMicrostrainOffsetZ_255",
			localizedTooltipKey: "A_TEDSMicrostrainOffsetTooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Microstrain Offset Z", "Force" });

		/// <summary>
		/// Electricity offset for X, also whole numbers only within -9999 to 9999. The three axes
		/// share one tooltip key.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSElectricityOffsetX_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04D9,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSElectricityOffsetX_255",
			localizedTooltipKey: "A_TEDSElectricityOffsetTooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Electricity Offset X", "Force" });

		/// <summary>
		/// Electricity offset for Y, the same shape as X.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSElectricityOffsetY_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04DA,				// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSElectricityOffsetY_255",
			localizedTooltipKey: "A_TEDSElectricityOffsetTooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Electricity Offset Y", "Force" });

		/// <summary>
		/// Electricity offset for Z, the same shape as X.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSElectricityOffsetZ_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04DB,			// 0000
			dataType: typeof(float),
			localizedNameKey: "A_TEDSElectricityOffsetZ_255",
			localizedTooltipKey: "A_TEDSElectricityOffsetTooltip_255",
			category: SettingCategory.Factory,
			minValue: -9999,
			maxValue: 9999,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Electricity Offset Z", "Force" });

		/// <summary>
		/// Sensor serial number with the UEnum32 data type, range 0 to int.MaxValue, whole steps
		/// only. It is registered with 25 in the TEDS group.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSSerialNumber_ForcePod_0025 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04DC,			// 0000
			dataType: DataTypeEnum.ToType(DataType.UEnum32),
			localizedNameKey: "A_TEDSSensorSerialNumber_255",
			localizedTooltipKey: "A_TEDSSensorSerialNumberToolTip_255",
			category: SettingCategory.Factory,
			minValue: 0,
			maxValue: int.MaxValue,
			allowDecimal: false,
			incrementValue: 1,
			tags: new[] { "TEDS", "Factory" });

		/// <summary>
		/// Uses the same key, _04DC, and the same label keys as TEDSSerialNumber_ForcePod_0025, but
		/// the UInt32 type and the NumericInfo constructor form. It is registered with 39. The
		/// upper bound int.MaxValue lies below UInt32.MaxValue, so only the lower half of the
		/// unsigned range is accepted.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSSensorSerialNumber_ForcePod_0039 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04DC,			// 0000
			dataType: typeof(UInt32),
			localizedNameKey: "A_TEDSSensorSerialNumber_255",
			localizedTooltipKey: "A_TEDSSensorSerialNumberToolTip_255",
			linkedIsEnabled: default,
			linkedIsInert: default,
			category: SettingCategory.Factory,
			new NumericInfo
			{
				MinValue = 0,
				MaxValue = int.MaxValue,
				IncrementValue = 1,
				AllowDecimal = false,
			},
			tags: new[] { "Factory", "TEDS", "Sensor" });

		/// <summary>
		/// Chip serial number held as an array of UEnum8 values. No length or value constraints are
		/// set here.
		/// </summary>
		public static readonly ArrayDynamicSettingInfo TEDSChipSerialNumber_ForcePod_0039 = new ArrayDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04E7,           // 0000
			dataType: typeof(UEnum8[]),
			localizedNameKey: "A_TEDSChipSerialNumber_255",
			localizedTooltipKey: "A_TEDSChipSerialNumberToolTip_255",
			category: SettingCategory.Factory,
			tags: new[] { "Factory", "TEDS" });

		/// <summary>
		/// Sensor calibration date, stored as a UnixTime32.
		/// </summary>
		public static DateTimeDynamicSettingInfo TEDSSensorCalibrationDate_ForcePod_0039 = new DateTimeDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04E8,			// 0000
			dataType: typeof(EZMetrology.DataTypes.DateTime.UnixTime32),
			localizedNameKey: "A_TEDSSensorCalibrationDate_255",
			localizedTooltipKey: "A_TEDSSensorCalibrationDateToolTip",
			category: SettingCategory.Factory,
			tags: new[] { "Factory", "TEDS", "Sensor", });

		/// <summary>
		/// Calibration period as a UInt32, from 0 to int.MaxValue in steps of 1. Its NumericInfo
		/// leaves AllowDecimal unset, whereas the sensor serial number sets it to false explicitly.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSSensorCalibrationPeriod_ForcePod_0039 = new NumericDynamicSettingInfo(
			uniqueKey: DynamicSettingInfo.Key._04E9,			// 0000
			dataType: typeof(UInt32),
			localizedNameKey: "A_TEDSSensorCalibrationPeriod_255",
			localizedTooltipKey: "A_TEDSSensorCalibrationPeriodToolTip_255",
			linkedIsEnabled: default,
			linkedIsInert: default,
			category: SettingCategory.Factory,
			new NumericInfo
			{
				MinValue = 0,
				MaxValue = int.MaxValue,
				IncrementValue = 1,
			},
			tags: new[] { "Factory", "TEDS", "Sensor" });

		/// <summary>
		/// AdcOffsetX.
		/// </summary>
		public static readonly NumericDynamicSettingInfo AdcOffsetX_ForcePod_0040 = new NumericDynamicSettingInfo(new KnownInfo
		{
			UniqueKey = DynamicSettingInfo.Key._04EA, // 0000
			DataType = typeof(float),
			LocalizedNameKey = "A_AdcOffsetX_255",
			LocalizedTooltipKey = "A_AdcCalibrationFactorToolTip_255",
			Category = SettingCategory.Factory,
			Tags = new[] { "Factory", "ForcePod", "ADC", "Offset" }
		}, new NumericInfo
		{
			MinValue = -9999,
			MaxValue = 9999,
			AllowDecimal = true,
			IncrementValue = 1
		});


		/// <summary>
		/// AdcOffsetY.
		/// </summary>
		public static readonly NumericDynamicSettingInfo AdcOffsetY_ForcePod_0040 = new NumericDynamicSettingInfo(new KnownInfo
		{
			UniqueKey = DynamicSettingInfo.Key._04EB, // 0000
			DataType = typeof(float),
			LocalizedNameKey = "A_AdcOffsetY_255",
			LocalizedTooltipKey = "A_AdcCalibrationFactorToolTip_255",
			Category = SettingCategory.Factory,
			Tags = new[] { "Factory", "ForcePod", "ADC", "Offset" }
		}, new NumericInfo
		{
			MinValue = -9999,
			MaxValue = 9999,
			AllowDecimal = true,
			IncrementValue = 1
		});

		/// <summary>
		/// AdcOffsetZ.
		/// </summary>
		public static readonly NumericDynamicSettingInfo AdcOffsetZ_ForcePod_0040 = new NumericDynamicSettingInfo(new KnownInfo
		{
			UniqueKey = DynamicSettingInfo.Key._04EC, // 0000
			DataType = typeof(float),
			LocalizedNameKey = "A_AdcOffsetZ_255",
			LocalizedTooltipKey = "A_AdcCalibrationFactorToolTip_255",
			Category = SettingCategory.Factory,
			Tags = new[] { "Factory", "ForcePod", "ADC", "Offset" }
		}, new NumericInfo
		{
			MinValue = -9999,
			MaxValue = 9999,
			AllowDecimal = true,
			IncrementValue = 1
		});

		/// <summary>
		/// AdcScaleX.
		/// </summary>
		public static readonly NumericDynamicSettingInfo AdcScaleX_ForcePod_0040 = new NumericDynamicSettingInfo(new KnownInfo
		{
			UniqueKey = DynamicSettingInfo.Key._04ED, // 0000
			DataType = typeof(float),
			LocalizedNameKey = "A_AdcScaleX_255",
			LocalizedTooltipKey = "A_AdcCalibrationFactorToolTip_255",
			Category = SettingCategory.Factory,
			Tags = new[] { "Factory", "ForcePod", "ADC", "Scale" }
		}, new NumericInfo
		{
			MinValue = -9999,
			MaxValue = 9999,
			AllowDecimal = true,
			IncrementValue = 1
		});

		/// <summary>
		/// AdcScaleY.
		/// </summary>
		public static readonly NumericDynamicSettingInfo AdcScaleY_ForcePod_0040 = new NumericDynamicSettingInfo(new KnownInfo
		{
			UniqueKey = DynamicSettingInfo.Key._04EE, // 0000
			DataType = typeof(float),
			LocalizedNameKey = "A_AdcScaleY_255",
			LocalizedTooltipKey = "A_AdcCalibrationFactorToolTip_255",
			Category = SettingCategory.Factory,
			Tags = new[] { "Factory", "ForcePod", "ADC", "Scale" }
		}, new NumericInfo
		{
			MinValue = -9999,
			MaxValue = 9999,
			AllowDecimal = true,
			IncrementValue = 1
		});

		/// <summary>
		/// AdcScaleZ.
		/// </summary>
		public static readonly NumericDynamicSettingInfo AdcScaleZ_ForcePod_0040 = new NumericDynamicSettingInfo(new KnownInfo
		{
			UniqueKey = DynamicSettingInfo.Key._04EF, // 0000
			DataType = typeof(float),
			LocalizedNameKey = "A_AdcScaleZ_255",
			LocalizedTooltipKey = "A_AdcCalibrationFactorToolTip_255",
			Category = SettingCategory.Factory,
			Tags = new[] { "Factory", "ForcePod", "ADC", "Scale" }
		}, new NumericInfo
		{
			MinValue = -9999,
			MaxValue = 9999,
			AllowDecimal = true,
			IncrementValue = 1
		});
	}
}
