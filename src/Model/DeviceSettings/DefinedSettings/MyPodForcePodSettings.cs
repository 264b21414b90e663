/*
 * Describes the force gauge's dynamic settings and registers them in the shared
 * DefinedDynamicSettings table. Each public static field builds one setting description: its key,
 * stored value type, label and tooltip resource names, category, fixed bounds, step and search
 * tags. Some settings refer to others through lambdas, such as enable flags, min and max limits,
 * and the unit setting, so a setting's range or unit can follow another setting's current value.
 * RegisterDefinedSets passes each field to Register with a group (Device or TEDS), the EZGauge
 * device type and a number matching the field's name suffix. Reading these static fields inside
 * RegisterDefinedSets triggers static initialization first, so every field is built before it is
 * registered.
 */
using System;
using EZMetrology.Enums;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Utils;

using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
	/// <summary>
	/// Implements IDefineDynamicSettings. RegisterDefinedSets is its only instance member. Every
	/// setting definition is a public static field, so the lambdas in this class and other code can
	/// reach a setting by name without an instance.
	/// </summary>
	internal class MyPodForcePodSettings : IDefineDynamicSettings
	{
		/// <summary>
		/// Hands each setting field of this class to DefinedDynamicSettings.Register, one call per
		/// field. A new field is registered only if a call is added here with the matching group
		/// and number. Listing a field twice calls Register twice for the same object.
		/// </summary>
		public void RegisterDefinedSets()
		{
			// This first block of calls uses the Device group and 0x0008U, and each field here
			// carries the _0008 suffix. The tolerance, warning and unit settings that link to one
			// another are all registered together in this block.
			DefinedDynamicSettings.Register(ForceSampleCount_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceMode_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceLowerTolEnabled_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceUpperTolEnabled_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceUpperWarningEnabled_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceLowerWarningEnabled_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceFinishCondition_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceUpperTolerance_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceLowerTolerance_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceUpperWarning_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceLowerWarning_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceMetric_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceSampleFrequency_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			DefinedDynamicSettings.Register(ForceUnit_ForcePod_0008, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0008U);
			// The input channel setting is the only one registered with 0x0019U, which matches its
			// _0019 suffix.
			DefinedDynamicSettings.Register(ForceInputChannels_ForcePod_0019, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0019U);
			// Every remaining call passes 0x0025U. The noise threshold, offset and scale settings
			// in this stretch still go to the Device group.
			DefinedDynamicSettings.Register(NoiseThreshold_ForcePod_0025, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(ForceOffsetX_ForcePod_0025, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(ForceOffsetY_ForcePod_0025, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(ForceOffsetZ_ForcePod_0025, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(ForceScaleX_ForcePod_0025, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(ForceScaleY_ForcePod_0025, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(ForceScaleZ_ForcePod_0025, DynamicSettingGroup.Device, DeviceType.EZGauge, 0x0025U);
			// From this call to the end of the method the group is TEDS. The TEDSMin and
			// TEDSMaxForceWeight fields have no numeric suffix in their names, but they are
			// registered with 0x0025U like the fields around them.
			DefinedDynamicSettings.Register(TEDSDataFormat_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMinForceWeight1, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMaxForceWeight1, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMinElectricityValue1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMaxElectricityValue1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSCalibrationDate1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSCalibrationDay1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSScaleFactor1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMinForceWeight2, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMaxForceWeight2, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMinElectricityValue2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMaxElectricityValue2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSCalibrationDate2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSCalibrationDay2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSScaleFactor2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMinForceWeight3, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMaxForceWeight3, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMinElectricityValue3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMaxElectricityValue3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSCalibrationDate3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSCalibrationDay3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSScaleFactor3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue4_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue5_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue6_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue7_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue8_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMatrixValue9_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMicrostrainOffset1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMicrostrainOffset2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSMicrostrainOffset3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSElectricityOffset1_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSElectricityOffset2_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSElectricityOffset3_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
			DefinedDynamicSettings.Register(TEDSSerialNumber_ForcePod_0025, DynamicSettingGroup.TEDS, DeviceType.EZGauge, 0x0025U);
		}
		
		// FORCES
		public static NumericDynamicSettingInfo ForceSampleCount_ForcePod_0008 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.ForceTemporalSampleCount_NotApplicableForAnything_Byte,
			typeof(byte),
			"A_ForceSampleCount_255",
			"A_ForceSampleCountTooltip_255",
			null,
			null,
			null,
			new LinkedMinLimit[] {
				new LinkedMinLimit()
				{
					// The sample count's minimum is computed from the linked operation mode
					// setting. Its value is converted to OperationMode with Enum.ToObject, and
					// PeakDetect gives a minimum of 3 while any other mode gives 1. For example,
					// with PeakDetect selected the allowed count runs from 3 to the fixed upper
					// bound 30, and in any other mode from 1 to 30. Both the linked setting and
					// the minimum are supplied as lambdas, so they are evaluated when the limit is
					// checked, not when this field is built.
					GetLinkedSettingInfo = () => MyPodGenericSettings.OperationMode_Any_0014,
					GetMinLimit = (setting) => (OperationMode)Enum.ToObject(typeof(OperationMode), setting.Value) == OperationMode.PeakDetect ? 3 : 1
				}
			},
			SettingCategory.Force, 1, 30, false, 1, new[] { "Force" });

		/// <summary>
		/// The force mode is stored as an Int32 and presented as ForceMode values. The dictionary
		/// pairs each listed ForceMode value with the resource name used for its label. The tags
		/// "Software" and "Force Mode" are attached for lookup.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceMode_ForcePod_0008 = new EnumerationDynamicSettingInfo(
			DynamicSettingInfo.Key.ForceMode_Integer_Int32,
			DataTypeEnum.ToType(DataType.Int32),
			typeof(ForceMode),
			"A_ForceMode_255",
			"A_ForceModeToolTip_255",
			null,
			null,
			SettingCategory.Force,
			new System.Collections.Generic.Dictionary<Enum, string>
			{
				{ ForceMode.Maximum,"A_ForceModeMaxLabel_255" },
				{ ForceMode.Minimum,"A_ForceModeMinLabel_255" },
				{ ForceMode.TimeBase, "A_ForceModeMinLabel_255" }
			},
			new[] { "Software", "Force Mode" });

		/// <summary>
		/// The upper tolerance takes its enabled state from the upper-tolerance flag. Its only
		/// linked limit is a minimum taken from the upper warning, so it cannot go below that
		/// warning, and its top is the fixed 9999 with a 0.1 step. With the other three linked
		/// values the intended order is lower tolerance ≤ lower warning ≤ upper warning ≤ upper
		/// tolerance. For example, with the upper warning at 3, the upper tolerance may range from
		/// 3 to 9999. The linked fields are declared later in the file; the lambdas delay reading
		/// them until after static initialization, whereas a direct reference here would see null.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceUpperTolerance_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Length_TwoPointForceUpperTol_Float,
			typeof(float),
			"A_ForceUpperTol_255",
			"A_ForceUpperTolToolTip_255",
			new LinkedIsEnabled(() => ForceUpperTolEnabled_ForcePod_0008),
			null,
			null,
			new LinkedMinLimit[] { new LinkedMinLimit(() => ForceUpperWarning_ForcePod_0008) },
			SettingCategory.Force,
			-9999, 9999, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			new[] { "Force Tolerance" });

		/// <summary>
		/// The lower tolerance is capped by the lower warning and the upper tolerance. Its floor
		/// comes only from the fixed -9999 bound, because the lower warning sets its own minimum
		/// from this setting instead.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceLowerTolerance_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Length_TwoPointForceLowerTol_Float,
			typeof(float),
			"A_ForceLowerTol_255",
			"A_ForceLowerTolToolTip_255",
			new LinkedIsEnabled(() => ForceLowerTolEnabled_ForcePod_0008),
			null,
			new LinkedMaxLimit[] { new LinkedMaxLimit(() => ForceLowerWarning_ForcePod_0008), new LinkedMaxLimit(() => ForceUpperTolerance_ForcePod_0008) },
			null,
			SettingCategory.Force,
			-9999, 9999, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			new[] { "Force Tolerance" });

		/// <summary>
		/// Boolean flag that ForceLowerTolerance uses through LinkedIsEnabled. It has no limits or
		/// links of its own.
		/// </summary>
		public static BooleanDynamicSettingInfo ForceLowerTolEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			DynamicSettingInfo.Key.TwoPointForceLowerTolEnabled_Boolean,
			typeof(bool),
			"A_ForceLowerTolEnabled_255",
			"A_ForceLowerTolEnabledToolTip_255",
			null,
			null,
			SettingCategory.Force,
			"Force");

		/// <summary>
		/// Boolean flag that ForceUpperTolerance uses through LinkedIsEnabled. Like the other flags
		/// here it carries only a key, resources, the Force category and a tag.
		/// </summary>
		public static BooleanDynamicSettingInfo ForceUpperTolEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			DynamicSettingInfo.Key.TwoPointForceUpperTolEnabled_Boolean,
			typeof(bool),
			"A_ForceUpperTolEnabled_255",
			"A_ForceUpperTolEnabledToolTip_255",
			null,
			null,
			SettingCategory.Force,
			"Force");

		/// <summary>
		/// The upper warning sits between two neighbours: its maximum comes from the upper
		/// tolerance and its minimum from the lower warning. For example, with the lower warning at
		/// -3 and the upper tolerance at 5, it may be set from -3 to 5. Its enabled state follows
		/// ForceUpperWarningEnabled. The value is shown in the unit chosen by ForceUnit, with
		/// Newtons given as the default unit.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceUpperWarning_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Length_TwoPointForceUpperWarning_Float,
			typeof(float),
			"A_ForceUpperWarning_255",
			"A_ForceUpperWarningToolTip_255",
			new LinkedIsEnabled(() => ForceUpperWarningEnabled_ForcePod_0008),
			null,
			new LinkedMaxLimit[] { new LinkedMaxLimit(() => ForceUpperTolerance_ForcePod_0008) },
			new LinkedMinLimit[] { new LinkedMinLimit(() => ForceLowerWarning_ForcePod_0008) },
			SettingCategory.Force,
			-9999, 9999, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			new[] { "Force" });

		/// <summary>
		/// The lower warning's maximum is linked to the upper warning and its minimum to the lower
		/// tolerance. The lower tolerance also names this setting as one of its maximums, so the
		/// two limit each other from opposite sides. For example, with the lower tolerance at -5
		/// and the upper warning at 3, the lower warning may range from -5 to 3.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceLowerWarning_ForcePod_0008 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Length_TwoPointForceLowerWarning_Float,
			typeof(float),
			"A_ForceLowerWarning_255",
			"A_ForceLowerWarningToolTip_255",
			new LinkedIsEnabled(() => ForceLowerWarningEnabled_ForcePod_0008),
			null,
			new LinkedMaxLimit[] { new LinkedMaxLimit(() => ForceUpperWarning_ForcePod_0008) },
			new LinkedMinLimit[] { new LinkedMinLimit(() => ForceLowerTolerance_ForcePod_0008) },
			SettingCategory.Force,
			-9999, 9999, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0),
			new[] { "Force" });

		/// <summary>
		/// Enable flag that ForceUpperWarning uses through LinkedIsEnabled.
		/// </summary>
		public static BooleanDynamicSettingInfo ForceUpperWarningEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			DynamicSettingInfo.Key.TwoPointForceUpperWarningEnabled_Boolean,
			typeof(bool),
			"A_ForceUpperWarningEnabled_255",
			"A_ForceUpperWarningEnabledToolTip_255",
			null,
			null,
			SettingCategory.Force,
			"Force");

		/// <summary>
		/// Enable flag that ForceLowerWarning uses through LinkedIsEnabled.
		/// </summary>
		public static BooleanDynamicSettingInfo ForceLowerWarningEnabled_ForcePod_0008 = new BooleanDynamicSettingInfo(
			DynamicSettingInfo.Key.TwoPointForceLowerWarningEnabled_Boolean,
			typeof(bool),
			"A_ForceLowerWarningEnabled_255",
			"A_ForceLowerWarningEnabledToolTip_255",
			null,
			null,
			SettingCategory.Force,
			"Force");

		/// <summary>
		/// A plain boolean in the Force category. No setting in this class links to it.
		/// </summary>
		public static BooleanDynamicSettingInfo ForceFinishCondition_ForcePod_0008 = new BooleanDynamicSettingInfo(
			DynamicSettingInfo.Key.ForceFinishCondition_Boolean,
			typeof(bool),
			"A_ForceFinishCondition_255",
			"A_ForceFinishConditionToolTip_255",
			null,
			null,
			SettingCategory.Force,
			"Force");

		/// <summary>
		/// The force metric is stored as an Int32 and presented as ForceMetric values. Maximum,
		/// Minimum and Average each get their own label resource.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceMetric_ForcePod_0008 = new EnumerationDynamicSettingInfo(
			DynamicSettingInfo.Key.ForceMetric_Integer_Int32,
			DataTypeEnum.ToType(DataType.Int32),
			typeof(ForceMetric),
			"A_ForceMetric_255",
			"A_ForceMetricToolTip_255",
			null,
			null,
			SettingCategory.Force,
			new System.Collections.Generic.Dictionary<Enum, string>
			{
				{ ForceMetric.Maximum, "A_ForceMetricMaxLabel_255" },
				{ ForceMetric.Minimum, "A_ForceMetricMinLabel_255" },
				{ ForceMetric.Average, "A_ForceMetricAvgLabel_255" }
			},
			new[] { "Force", "Metric" });

		/// <summary>
		/// The force unit setting. Every unitized setting in this class points to it through
		/// LinkedUnit, so changing the selection changes the unit those values are shown in. Each
		/// unit maps to a label resource and a decimals count: Newtons 1, Pounds 2, KilogramForce
		/// 2. Its category is General, while the tolerance and warning values it governs are in the
		/// Force category.
		/// </summary>
		public static UnitEnumerationDynamicSettingInfo ForceUnit_ForcePod_0008 =
			new UnitEnumerationDynamicSettingInfo(
				DynamicSettingInfo.Key.Force_Units_Integer_Int32,
				DataTypeEnum.ToType(DataType.Int32),
				typeof(ForceUnitsOfMeasurement),
				"A_ForceUnitsSettingName_255",
				"A_ForceUnitsTooltip_255",
				null,
				null,
				SettingCategory.General,
				new System.Collections.Generic.Dictionary<Enum, (string resource, int decimals)>()
				{
					{ ForceUnitsOfMeasurement.Newtons, ("A_NewtonsForce_20", 1) },
					{ ForceUnitsOfMeasurement.Pounds, ("A_PoundsForce_20", 2) },
					{ ForceUnitsOfMeasurement.KilogramForce, ("A_KilogramForce_20", 2) }
				},
				(decimal value, decimal radius, Enum fromUnit, Enum toUnit) =>
				{
					// The units arrive typed as Enum. Unboxing casts to ForceUnitsOfMeasurement
					// throw InvalidCastException if a value of any other enum type is passed.
					ForceUnitsOfMeasurement fromUnits = (ForceUnitsOfMeasurement)fromUnit;
					ForceUnitsOfMeasurement toUnits = (ForceUnitsOfMeasurement)toUnit;
					// Converts in two steps, from the source unit to the base unit and then from
					// the base unit to the target unit. For example, Pounds to Newtons runs
					// ConvertForceUnitsToBase(value, Pounds) and then ConvertForceUnits(result,
					// Newtons). The value passes through double and back, so the result has double
					// precision rather than full decimal precision. Convert.ToDecimal throws
					// OverflowException if the double is NaN, infinite or outside the decimal
					// range.
					return Convert.ToDecimal(Converter.ConvertForceUnits(Converter.ConvertForceUnitsToBase(Convert.ToDouble(value), fromUnits), toUnits));
				},
				new[] { "Units", "Force" }
				);

		/// <summary>
		/// The sampling frequency is stored as an Int32 with five labelled ForceFrequency choices,
		/// 125, 250, 500, 1000 and 2000 Hz. Its category is General, although "Factory" appears
		/// among its tags.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceSampleFrequency_ForcePod_0008 = new EnumerationDynamicSettingInfo(
			DynamicSettingInfo.Key.ForceSampleFrequency_Integer_Int32,
			DataTypeEnum.ToType(DataType.Int32),
			typeof(ForceFrequency),
			"A_ForceFrequency_255",
			"A_ForceFrequencyToolTip_255",
			null,
			null,
			SettingCategory.General,
			new System.Collections.Generic.Dictionary<Enum, string>
			{
				{ ForceFrequency.Hertz_125,"A_125HTZ_20" },
				{ ForceFrequency.Hertz_250,"A_250HTZ_20" },
				{ ForceFrequency.Hertz_500,"A_500HTZ_20" },
				{ ForceFrequency.Hertz_1000,"A_1000HTZ_20" },
				{ ForceFrequency.Hertz_2000,"A_2000HTZ_20" }
			},
			new[] { "Force", "Frequency", "Factory" });

		/// <summary>
		/// Chooses between one-axis and three-axis input, each with its own label resource. This is
		/// the only setting registered under 0x0019U.
		/// </summary>
		public static EnumerationDynamicSettingInfo ForceInputChannels_ForcePod_0019 = new EnumerationDynamicSettingInfo(
			DynamicSettingInfo.Key.ForceInputChannels_NotApplicableForAnything_Int32,
			DataTypeEnum.ToType(DataType.Int32),
			typeof(ForceInputChannels),
			"A_ForceInputChannels_255",
			"A_ForceInputChannelsToolTip_255",
			null,
			null,
			SettingCategory.General,
			new System.Collections.Generic.Dictionary<Enum, string>
			{
				{ ForceInputChannels.OneAxis,"A_OneAxis_20" },
				{ ForceInputChannels.ThreeAxis,"A_ThreeAxis_20" }
			},
			new[] { "Force", "Input Channels", "General" });

		/// <summary>
		/// The noise threshold has a floor and step of 0.001, and decimal.MaxValue as its upper
		/// bound, so in practice only the floor limits it. No other setting links to it, and it has
		/// no unit link.
		/// </summary>
		public static NumericDynamicSettingInfo NoiseThreshold_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.ForceNoiseThreshold_NotApplicableForAnything_Float,
			typeof(float),
			"A_NoiseThreshold_30",
			"A_NoiseThresholdTooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.General, 0.001M, decimal.MaxValue, true, 0.001M, new[] { "Noise", "General", "Force" });

		/// <summary>
		/// The X offset is bounded by ±100000 with a 0.1 step. Its unit follows ForceUnit like the
		/// tolerances, but no other setting limits it.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetX_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Setup_AxisOffset_X_Float,
			typeof(float),
			"A_ForceOffsetX_255",
			"A_ForceOffsetXToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.General, -100000, 100000, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Offset X", "Force" });

		/// <summary>
		/// The Y offset has the same bounds, step and unit link as the X offset.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetY_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Setup_AxisOffset_Y_Float,
			typeof(float),
			"A_ForceOffsetY_255",
			"A_ForceOffsetYToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.General, -100000, 100000, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Offset Y", "Force" });

		/// <summary>
		/// The Z offset has the same bounds, step and unit link as the X offset.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo ForceOffsetZ_ForcePod_0025 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Setup_AxisOffset_Z_Float,
			typeof(float),
			"A_ForceOffsetZ_255",
			"A_ForceOffsetZToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.General, -100000, 100000, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Offset Z", "Force" });

		/// <summary>
		/// The X scale is a NumericDynamicSettingInfo, so unlike the offsets it has no unit link
		/// and is not converted when ForceUnit changes. Its bounds are ±100000 with a 0.1 step.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleX_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Setup_AxisScale_X_Float,
			typeof(float),
			"A_ForceScaleX_30",
			"A_ForceScaleXTooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.General, -100000, 100000, true, 0.1M, new[] { "Scale X", "Force" });

		/// <summary>
		/// The Y scale has the same bounds and step as the X scale.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleY_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Setup_AxisScale_Y_Float,
			typeof(float),
			"A_ForceScaleY_30",
			"A_ForceScaleYTooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.General, -100000, 100000, true, 0.1M, new[] { "Scale Y", "Force" });

		/// <summary>
		/// The Z scale has the same bounds and step as the X scale.
		/// </summary>
		public static NumericDynamicSettingInfo ForceScaleZ_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.Setup_AxisScale_Z_Float,
			typeof(float),
			"A_ForceScaleZ_30",
			"A_ForceScaleZTooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.General, -100000, 100000, true, 0.1M, new[] { "Scale Z", "Force" });

		/// <summary>
		/// The TEDS data format is stored with the UEnum8 type rather than the Int32 used by the
		/// other enumerations here. Six TEDSFormat values are given label resources. It sits in the
		/// Factory category.
		/// </summary>
		public static EnumerationDynamicSettingInfo TEDSDataFormat_ForcePod_0025 = new EnumerationDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_Format_UEnum,
			typeof(EZMetrology.DataTypes.Enum.UEnum8),
			typeof(TEDSFormat),
			"A_TEDSDataFormat_30",
			"A_TEDSDataFormatToolTip_255",
			null,
			null,
			SettingCategory.Factory,
			new System.Collections.Generic.Dictionary<Enum, string>
			{
				{ TEDSFormat.IEEE,"A_IEEE_20" },
				{ TEDSFormat.EZOneDSensor,"A_EZOneDSensor_20" },
				{ TEDSFormat.EZThreeDSensorType1,"A_EZThreeDSensorType1_20" },
				{ TEDSFormat.EZThreeDSenorType2,"A_EZThreeDSensorType2_20" },
				{ TEDSFormat.ReservedUnknown,"A_Unknown_20" },
				{ TEDSFormat.NotAvailable,"A_NotAvailable_20" }
			},
			new[] { "TEDS Format", "Factory" });

		/// <summary>
		/// Channel 1 minimum force weight: bounded by ±9999 with a 0.001 step, and shown in the
		/// ForceUnit unit. The matching maximum weight uses a coarser 0.1 step.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMinForceWeight1 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MinWeightForce1_Float,
			typeof(float),
			"A_MinForceWeight1_255",
			"A_MinForceWeight1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Minimum Force Weight 1", "Force" });

		/// <summary>
		/// Channel 1 maximum force weight: bounded by ±9999 with a 0.1 step, and unit-linked to
		/// ForceUnit.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMaxForceWeight1 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MaxWeightForce1_Float,
			typeof(float),
			"A_MaxForceWeight1_255",
			"A_MaxForceWeight1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Maximum Force Weight 1", "Force" });

		/// <summary>
		/// Channel 1 minimum electrical value: plain numeric with no unit link, bounded by ±9999
		/// with a 0.001 step.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMinElectricityValue1_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MinElectricalForce1_Float,
			typeof(float),
			"A_MinElectricityValue1_255",
			"A_MinElectricityValue1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M, new[] { "Minimum Force Weight 1", "Force" });

		/// <summary>
		/// Channel 1 maximum electrical value: same bounds and step as the minimum, and also
		/// without a unit link.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMaxElectricityValue1_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MaxElectricalForce1_Float,
			typeof(float),
			"A_MaxElectricityValue1_255",
			"A_MaxElectricityValue1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M, new[] { "Maximum Force Weight 1", "Force" });

		/// <summary>
		/// Channel 1 calibration date is stored with the UnixTime32 type. It takes no bounds or tag
		/// array; its last argument is a single string.
		/// </summary>
		public static DateTimeDynamicSettingInfo TEDSCalibrationDate1_ForcePod_0025 = new DateTimeDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_CalibrationDate1_DateTime,
			typeof(EZMetrology.DataTypes.DateTime.UnixTime32),
			"A_CalibrationDate_255",
			"A_TEDSCalibrationDateToolTip_255",
			null,
			null,
			SettingCategory.Factory,
			"TEDS Calibration Date 1");

		/// <summary>
		/// Channel 1 calibration period is stored as a uint with bounds 0 to 9999, a step of 1 and
		/// the flag false. That flag and step are the same combination used by the sample count and
		/// serial number.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSCalibrationDay1_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_CalibrationPeriod1_UInt32,
			typeof(uint),
			"A_CalibrationPeriod1_255",
			"A_CalibrationPeriod1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "Maximum Force Weight 1", "Force" });

		/// <summary>
		/// Channel 1 scale factor: float, bounded by ±9999 with a 0.1 step. Channels 2 and 3 repeat
		/// these bounds and steps field for field.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSScaleFactor1_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_ScaleFactor1_Float,
			typeof(float),
			"A_PressurePodScale_255",
			"A_ForceScaleXTooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, -9999, 9999, true, 0.1M, new[] { "Maximum Force Weight 1", "Force" });

		/// <summary>
		/// Channel 2 minimum force weight: same bounds, 0.001 step and unit link as channel 1.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMinForceWeight2 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MinWeightForce2_Float,
			typeof(float),
			"A_MinForceWeight1_255",
			"A_MinForceWeight1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Minimum Force Weight 2", "Force" });

		/// <summary>
		/// Channel 2 maximum force weight: bounded by ±9999 with a 0.1 step and unit-linked, as for
		/// channel 1.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMaxForceWeight2 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MaxWeightForce2_Float,
			typeof(float),
			"A_MaxForceWeight1_255",
			"A_MaxForceWeight1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Maximum Force Weight 2", "Force" });

		/// <summary>
		/// Channel 2 minimum electrical value: no unit link, bounded by ±9999 with a 0.001 step.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMinElectricityValue2_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MinElectricalForce2_Float,
			typeof(float),
			"A_MinElectricityValue1_255",
			"A_MinElectricityValue1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M, new[] { "Minimum Force Weight 2", "Force" });

		/// <summary>
		/// Channel 2 maximum electrical value: same bounds and step as its minimum.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMaxElectricityValue2_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MaxElectricalForce2_Float,
			typeof(float),
			"A_MaxElectricityValue1_255",
			"A_MaxElectricityValue1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M, new[] { "Maximum Force Weight 2", "Force" });

		/// <summary>
		/// Channel 2 calibration date, stored with UnixTime32.
		/// </summary>
		public static DateTimeDynamicSettingInfo TEDSCalibrationDate2_ForcePod_0025 = new DateTimeDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_CalibrationDate2_DateTime,
			typeof(EZMetrology.DataTypes.DateTime.UnixTime32),
			"A_CalibrationDate_255",
			"A_TEDSCalibrationDateToolTip_255",
			null,
			null,
			SettingCategory.Factory,
			"TEDS Calibration Date 2");

		/// <summary>
		/// Channel 2 calibration period: uint from 0 to 9999 in whole steps.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSCalibrationDay2_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_CalibrationPeriod2_UInt32,
			typeof(uint),
			"A_CalibrationPeriod1_255",
			"A_CalibrationPeriod1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "Maximum Force Weight 2", "Force" });

		/// <summary>
		/// Channel 2 scale factor: bounded by ±9999 with a 0.1 step.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSScaleFactor2_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_ScaleFactor2_Float,
			typeof(float),
			"A_PressurePodScale_255",
			"A_ForceScaleXTooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, -9999, 9999, true, 0.1M, new[] { "Maximum Force Weight 2", "Force" });

		/// <summary>
		/// Channel 3 minimum force weight: bounded by ±9999 with a 0.001 step and unit-linked to
		/// ForceUnit.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMinForceWeight3 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MinWeightForce3_Float,
			typeof(float),
			"A_MinForceWeight1_255",
			"A_MinForceWeight1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Minimum Force Weight 3", "Force" });

		/// <summary>
		/// Channel 3 maximum force weight: bounded by ±9999 with a 0.1 step and unit-linked.
		/// </summary>
		public static UnitizedNumericDynamicSettingInfo TEDSMaxForceWeight3 = new UnitizedNumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MaxWeightForce3_Float,
			typeof(float),
			"A_MaxForceWeight1_255",
			"A_MaxForceWeight1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.1M,
			new LinkedUnit(() => ForceUnit_ForcePod_0008),
			null,
			(ForceUnitsOfMeasurement.Newtons, "A_NewtonsForce_20", 0), new[] { "Maximum Force Weight 3", "Force" });

		/// <summary>
		/// Channel 3 minimum electrical value: no unit link, bounded by ±9999 with a 0.001 step.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMinElectricityValue3_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MinElectricalForce3_Float,
			typeof(float),
			"A_MinElectricityValue1_255",
			"A_MinElectricityValue1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M, new[] { "Minimum Force Weight 3", "Force" });

		/// <summary>
		/// Channel 3 maximum electrical value: same bounds and step as its minimum.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMaxElectricityValue3_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MaxElectricalForce3_Float,
			typeof(float),
			"A_MaxElectricityValue1_255",
			"A_MaxElectricityValue1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			-9999, 9999, true, 0.001M, new[] { "Maximum Force Weight 3", "Force" });

		/// <summary>
		/// Channel 3 calibration date, stored with UnixTime32.
		/// </summary>
		public static DateTimeDynamicSettingInfo TEDSCalibrationDate3_ForcePod_0025 = new DateTimeDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_CalibrationDate3_DateTime,
			typeof(EZMetrology.DataTypes.DateTime.UnixTime32),
			"A_CalibrationDate_255",
			"A_TEDSCalibrationDateToolTip_255",
			null,
			null,
			SettingCategory.Factory,
			"TEDS Calibration Date 3");

		/// <summary>
		/// Channel 3 calibration period: uint from 0 to 9999 in whole steps.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSCalibrationDay3_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_CalibrationPeriod3_UInt32,
			typeof(uint),
			"A_CalibrationPeriod1_255",
			"A_CalibrationPeriod1ToolTip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "Maximum Force Weight 3", "Force" });

		/// <summary>
		/// Channel 3 scale factor: bounded by ±9999 with a 0.1 step.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSScaleFactor3_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_ScaleFactor3_Float,
			typeof(float),
			"A_PressurePodScale_255",
			"A_ForceScaleXTooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, -9999, 9999, true, 0.1M, new[] { "Maximum Force Weight 3", "Force" });

		/// <summary>
		/// This first of nine matrix values is stored as a float. Its bounds are 0 to 9999 with a
		/// step of 1 and the flag false, the same flag used by the whole-number settings. Negative
		/// entries fall below the lower bound of 0.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue1_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue1_Float,
			typeof(float),
			"A_MatrixValue1_255",
			"A_MatrixValue1Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 1", "Force" });

		/// <summary>
		/// Matrix value 2 has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue2_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue2_Float,
			typeof(float),
			"A_MatrixValue2_255",
			"A_MatrixValue2Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 2", "Force" });

		/// <summary>
		/// Matrix value 3 has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue3_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue3_Float,
			typeof(float),
			"A_MatrixValue3_255",
			"A_MatrixValue3Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 3", "Force" });

		/// <summary>
		/// Matrix value 4 has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue4_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue4_Float,
			typeof(float),
			"A_MatrixValue4_255",
			"A_MatrixValue4Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 4", "Force" });

		/// <summary>
		/// Matrix value 5 has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue5_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue5_Float,
			typeof(float),
			"A_MatrixValue5_255",
			"A_MatrixValue5Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 5", "Force" });

		/// <summary>
		/// Matrix value 6 has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue6_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue6_Float,
			typeof(float),
			"A_MatrixValue6_255",
			"A_MatrixValue6Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 6", "Force" });

		/// <summary>
		/// Matrix value 7 has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue7_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue7_Float,
			typeof(float),
			"A_MatrixValue7_255",
			"A_MatrixValue7Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 7", "Force" });

		/// <summary>
		/// Matrix value 8 has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue8_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue8_Float,
			typeof(float),
			"A_MatrixValue8_255",
			"A_MatrixValue8Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 8", "Force" });

		/// <summary>
		/// Matrix value 9, the last of the nine, has the same bounds and step as value 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMatrixValue9_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MatrixValue9_Float,
			typeof(float),
			"A_MatrixValue9_255",
			"A_MatrixValue9Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Sensor Type1 Matrix Value 9", "Force" });

		/// <summary>
		/// Microstrain offset 1 is a float with bounds 0 to 9999 and a whole step of 1, like the
		/// matrix values. A negative offset falls below the lower bound.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMicrostrainOffset1_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MicrostrainOffset1_Float,
			typeof(float),
			"A_MicrostrainOffset1_255",
			"A_MicrostrainOffset1Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Microstrain Offset 1", "Force" });

		/// <summary>
		/// Microstrain offset 2 has the same bounds and step as offset 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMicrostrainOffset2_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MicrostrainOffset2_Float,
			typeof(float),
			"A_MicrostrainOffset1_255",
			"A_MicrostrainOffset1Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Microstrain Offset 2", "Force" });

		/// <summary>
		/// Microstrain offset 3 has the same bounds and step as offset 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSMicrostrainOffset3_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_MicrostrainOffset3_Float,
			typeof(float),
			"A_MicrostrainOffset1_255",
			"A_MicrostrainOffset1Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Microstrain Offset 3", "Force" });

		/// <summary>
		/// Electricity offset 1 is a float with bounds 0 to 9999 and a step of 1, the same as the
		/// microstrain offsets.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSElectricityOffset1_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_ElectricityOffset1_Float,
			typeof(float),
			"A_ElectricityOffset1_255",
			"A_ElectricityOffset1Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Microstrain Offset 1", "Force" });

		/// <summary>
		/// Electricity offset 2 has the same bounds and step as offset 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSElectricityOffset2_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_ElectricityOffset2_Float,
			typeof(float),
			"A_ElectricityOffset1_255",
			"A_ElectricityOffset1Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Microstrain Offset 2", "Force" });

		/// <summary>
		/// Electricity offset 3 has the same bounds and step as offset 1.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSElectricityOffset3_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_ElectricityOffset3_Float,
			typeof(float),
			"A_ElectricityOffset1_255",
			"A_ElectricityOffset1Tooltip_255",
			null,
			null,
			null,
			null,
			SettingCategory.Factory, 0, 9999, false, 1, new[] { "3D Microstrain Offset 3", "Force" });

		/// <summary>
		/// The TEDS serial number is stored as a UInt16 obtained through DataTypeEnum. Its bounds
		/// are 0 to ushort.MaxValue (65535) with a step of 1, exactly the range of the stored type,
		/// so any allowed value fits without overflow.
		/// </summary>
		public static NumericDynamicSettingInfo TEDSSerialNumber_ForcePod_0025 = new NumericDynamicSettingInfo(
			DynamicSettingInfo.Key.TEDSData_SerialNumber_UInt16,
			DataTypeEnum.ToType(DataType.UInt16),
			"A_SerialNumber_255",
			"A_TEDSSerialNumberToolTip_30",
			null,
			null,
			null,
			null,
			SettingCategory.Factory,
			0, ushort.MaxValue, false, 1, new[] { "Factory" });
	}
}
