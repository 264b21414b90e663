/*
 * Defines the device settings for the BrakePack and TIIFX regions as shared static objects, and
 * hands them to the settings registry. Each object pairs a KnownInfo with details for its kind.
 * KnownInfo holds a numeric key, a data type, resource keys for the label and tooltip, a category
 * and search tags. The details are an enumeration label map, numeric limits, a character limit, or
 * a temperature conversion function. Per-channel settings are cloned from private template
 * properties, which build a fresh object on every read; each clone then overrides the key, the
 * name and the channel tag. Nothing is registered until RegisterDefinedSets runs. It passes every
 * public field to DefinedDynamicSettings.Register, either through helpers that choose the General
 * or Configurable group, or directly with an extra 43u argument.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Utils;
using EZMetrology.Enums;
using MyPod.Enums;
using MyPod.Properties;
using MyPod.Model.DeviceSettings.SettingInfos;
using System;
using System.Collections.Generic;
using System.Linq;


namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// Every member except RegisterDefinedSets is static. The setting objects are therefore shared
    /// by all code that reads these fields, and creating an instance adds no state. Static field
    /// initializers run in textual order, and the private templates are properties rather than
    /// fields. So any field below can read a template no matter where that template is declared.
    /// </summary>
    internal class PackSettings : IDefineDynamicSettings
    {
        #region BrakePack
        /// <summary>
        /// Declared first but registered last in the BrakePack block. Its key sits apart from the
        /// 700 and 1700 ranges the other BrakePack settings use. The value built is a
        /// CharacterLimitedSettingInfo stored in a CharacterLimitedDynamicSettingInfo field, so the
        /// first type must convert to the second. The field is not readonly, so RegisterDefinedSets
        /// registers whatever instance the field holds when it runs.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.CharacterLimitedDynamicSettingInfo PackNickname_Any_0000 =
            new SettingInfos.CharacterLimitedSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000960, // 2400
                    DataType = EZMetrology.Enums.DataType.String.ToType(),
                    LocalizedNameKey = nameof(strings.A_PackNickname_255),
                    LocalizedTooltipKey = nameof(strings.A_PackNicknameToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Pack", "Nickname" }
                },
                CharacterLimited = new SettingInfos.CharacterLimitedInfo()
                {
                    CharacterLimit = 32
                }
            };

        /// <summary>
        /// The enumeration setting needs two parts: KnownInfo with the Enumeration data type, and
        /// an EnumerationInfo that names the enum type and maps each member to a label resource
        /// key. Map keys are enum values boxed as Enum, so lookups must use the same enum type. The
        /// three label keys A_1HZ_20, A_5HZ_20 and A_20HZ_20 are reused by LowTransmitFreq_Any_0000
        /// further down.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.EnumerationDynamicSettingInfo BrakeTempPackTransmissionFrequency_Any_0000 =
            new SettingInfos.EnumerationDynamicSettingInfo(
                new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000002BC, // 700
                    DataType = EZMetrology.Enums.DataType.Enumeration.ToType(),
                    LocalizedNameKey = nameof(strings.A_TransmissionFrequency_255),
                    LocalizedTooltipKey = nameof(strings.A_TransmissionFrequencyToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "BrakeTempPack", "Transmission Frequency", "Streaming" }
                },
                new SettingInfos.EnumerationInfo()
                {
                    Type = typeof(EZMetrology.EZAnything.Data.BrakeTempPackTransmissionFrequency),
                    LocalizedKeyMap = new Dictionary<Enum, string>()
                    {
                        { EZMetrology.EZAnything.Data.BrakeTempPackTransmissionFrequency._1Hz, nameof(strings.A_1HZ_20) },
                        { EZMetrology.EZAnything.Data.BrakeTempPackTransmissionFrequency._5Hz, nameof(strings.A_5HZ_20) },
                        { EZMetrology.EZAnything.Data.BrakeTempPackTransmissionFrequency._20Hz, nameof(strings.A_20HZ_20) }
                    }
                });

        /// <summary>
        /// Takes a third constructor argument, a UnitInfo, which the plain enumeration settings
        /// lack. It supplies the conversion lambda and a decimal-places map. Celsius, Fahrenheit
        /// and Kelvin each map to 2, so switching units keeps the same number of places. For
        /// example, a value entered with two decimals in Celsius is still allowed two decimals
        /// after a switch to Kelvin.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.UnitEnumerationDynamicSettingInfo TemperatureUnits_Any_0000 =
            new SettingInfos.UnitEnumerationDynamicSettingInfo(
                new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000002BD, // 701
                    DataType = EZMetrology.Enums.DataType.Enumeration.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureUnits_255),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureUnitsToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Units" }
                },
                new SettingInfos.EnumerationInfo()
                {
                    Type = typeof(TemperatureUnitsOfMeasurement),
                    LocalizedKeyMap = new Dictionary<Enum, string>()
                    {
                        { TemperatureUnitsOfMeasurement.Celsius,    nameof(strings.A_Celsius_20)    },
                        { TemperatureUnitsOfMeasurement.Fahrenheit, nameof(strings.A_Fahrenheit_20)  },
                        { TemperatureUnitsOfMeasurement.Kelvin,     nameof(strings.A_Kelvin_20)     }
                    }
                },
                new SettingInfos.UnitInfo()
                {
                    ConversionFunction = (value, _, from, to) =>
                    {
                        // The lambda discards its second argument with _, so only the value and
                        // the from and to units affect the result. Both units are cast to
                        // TemperatureUnitsOfMeasurement, which the typed Converter calls below
                        // require.
                        var otherFromTemperatureUnits = (TemperatureUnitsOfMeasurement)from;
                        // A separate typed local for the target unit keeps the one-line conversion
                        // below readable. The cast itself does no conversion work.
                        var otherToTemperatureUnits = (TemperatureUnitsOfMeasurement)to;

                        // The value goes to double, then from the source unit to a base unit, then
                        // from the base unit to the target unit, and finally back to decimal.
                        // Routing through a base unit means any pair of the three units uses the
                        // same two calls; Fahrenheit to Kelvin, for instance, becomes Fahrenheit
                        // to base, then base to Kelvin. Convert.ToDecimal throws OverflowException
                        // for NaN, infinity or a magnitude outside decimal range. The double step
                        // keeps only about 15 to 17 significant digits.
                        return Convert.ToDecimal(Converter.ConvertTemperatureUnits(Converter.ConvertTemperatureUnitsToBase(Convert.ToDouble(value), otherFromTemperatureUnits), otherToTemperatureUnits));
                    },
                    AllowedDecimalPlacesMap = new Dictionary<Enum, int>()
                    {
                        { TemperatureUnitsOfMeasurement.Celsius,    2 },
                        { TemperatureUnitsOfMeasurement.Kelvin,     2 },
                        { TemperatureUnitsOfMeasurement.Fahrenheit, 2 }
                    }
                });

        /// <summary>
        /// Its key follows directly after the units setting. It shares the tooltip key
        /// A_ChannelEnabledToolTip_255 with the object flag below, so both show the same tooltip
        /// text. Only the name key and tags tell them apart.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureAmbientEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000002BE, // 702
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureAmbientEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_ChannelEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Ambient", "Channel", "Streaming" }
                }
            };

        /// <summary>
        /// Its key follows the ambient flag. Apart from the key, the name key and the Object tag,
        /// it is identical to TemperatureAmbientEnabled_Any_0000, including the shared tooltip key.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObjectEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000002BF, // 703
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureObjectEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_ChannelEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Object", "Channel", "Streaming" }
                }
            };

        /// <summary>
        /// The BrakePack numeric settings set only AllowDecimal; no MinValue, MaxValue or
        /// IncrementValue is assigned here. Any limits therefore come from NumericInfo's own
        /// defaults, unlike the TIIFX numeric settings, which set a range explicitly. This setting
        /// is also in the General category, whereas its TIIFX counterparts use Factory.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureAmbientOffset_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000006A4, // 1700
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureAmbientOffset_255),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureAmbientOffsetToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Ambient", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    AllowDecimal = true
                }
            };

        /// <summary>
        /// Holds the next key after the ambient offset in the 1700 block. It shares the
        /// decimal-only NumericInfo shape with the other four BrakePack numeric settings.
        /// RegisterDefinedSets puts all five in the Configurable group.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureAmbientScale_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000006A5, // 1701
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureAmbientScale_255),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureAmbientScaleToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Ambient", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    AllowDecimal = true
                }
            };

        /// <summary>
        /// The object-side offset, built exactly like the ambient offset except for key, name,
        /// tooltip and the Object tag. A change to one of these two usually needs a matching change
        /// to the other to keep ambient and object in step.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObjectOffset_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000006A6, // 1702
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureObjectOffset_255),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureObjectOffsetToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Object", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    AllowDecimal = true
                }
            };

        /// <summary>
        /// Object-side scale, next key after the object offset. Like the other BrakePack numeric
        /// settings, the only numeric rule it declares is that decimals are allowed.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObjectScale_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000006A7, // 1703
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureObjectScale_255),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureObjectScaleToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Object", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    AllowDecimal = true
                }
            };

        /// <summary>
        /// Emissivity closes the consecutive 1700–1704 block. Unlike the TIIFX per-channel
        /// emissivity settings, which inherit a 0.0000001 lower bound and a 0.1 increment from
        /// their template, it declares no range or step.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObjectEmissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000006A8, // 1704
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureObjectEmissivity_255),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureObjectEmissivityToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "Temperature", "Object", "Emissivity" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    AllowDecimal = true
                }
            };
        #endregion

        #region TIIFX
        /// <summary>
        /// Offers six enum members, from 0.1 Hz up to 20 Hz, where the BrakePack frequency offers
        /// only three. Because label keys are plain resource names, the 1 Hz, 5 Hz and 20 Hz
        /// entries show the same text as the BrakePack setting. Its key, 951, stands alone outside
        /// every other range in this class.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.EnumerationDynamicSettingInfo LowTransmitFreq_Any_0000 =
            new SettingInfos.EnumerationDynamicSettingInfo(
                new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000003B7, // 951
                    DataType = EZMetrology.Enums.DataType.Enumeration.ToType(),
                    LocalizedNameKey = nameof(strings.A_LowTransmitFrequency_255),
                    LocalizedTooltipKey = nameof(strings.A_LowTransmitFrequencyToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Low", "Transmit", "Frequency" }
                },
                new SettingInfos.EnumerationInfo()
                {
                    Type = typeof(LowTransmissionFrequency),
                    LocalizedKeyMap = new Dictionary<Enum, string>()
                    {
                        { LowTransmissionFrequency._0Point1Hz, nameof(strings.A_0P1HZ_20) },
                        { LowTransmissionFrequency._0Point5Hz, nameof(strings.A_0P5HZ_20) },
                        { LowTransmissionFrequency._1Hz, nameof(strings.A_1HZ_20) },
                        { LowTransmissionFrequency._5Hz, nameof(strings.A_5HZ_20) },
                        { LowTransmissionFrequency._10Hz, nameof(strings.A_10HZ_20) },
                        { LowTransmissionFrequency._20Hz, nameof(strings.A_20HZ_20) }
                    }
                });

        /// <summary>
        /// Five pressure units, each mapped to its own label key. The field name ends in _0043 like
        /// the six PressureEnabled fields. These seven are the only settings registered through the
        /// four-argument DefinedDynamicSettings.Register call with 43u, rather than through the
        /// private helpers.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.EnumerationDynamicSettingInfo PressureUnit_Any_0043 =
            new SettingInfos.EnumerationDynamicSettingInfo(
                new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000714, // 1812
                    DataType = EZMetrology.Enums.DataType.Enumeration.ToType(),
                    LocalizedNameKey = nameof(strings.A_PressureUnit_255),
                    LocalizedTooltipKey = nameof(strings.A_PressureUnitTooltip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Pressure", "Unit" }
                },
                new SettingInfos.EnumerationInfo()
                {
                    Type = typeof(PressureUnitsOfMeasurement),
                    LocalizedKeyMap = new Dictionary<Enum, string>()
                    {
                        { PressureUnitsOfMeasurement.mbar,  nameof(strings.A_mbar_20)    },
                        { PressureUnitsOfMeasurement.Pascal,nameof(strings.A_Pascal_20)  },
                        { PressureUnitsOfMeasurement.mmHg,  nameof(strings.A_mmHg_20)    },
                        { PressureUnitsOfMeasurement.mmH2O, nameof(strings.A_mmH2O_20)   },
                        { PressureUnitsOfMeasurement.psi,   nameof(strings.A_psi_20)     }
                    }
                });

        /// <summary>
        /// A template, not a registered setting. Because it is an expression-bodied property, every
        /// read builds a new BooleanSettingInfo, so no derived field can change another through it.
        /// It has no UniqueKey or LocalizedNameKey, since each channel supplies its own. The
        /// derived fields read its tags by index (0, 1 and 3), swapping index 2, "Channel", for a
        /// numbered channel. Reordering or removing these tags would silently change all six
        /// derived tag arrays.
        /// </summary>
        private static MyPod.Model.DeviceSettings.SettingInfos.BooleanSettingInfo PressureEnabledInfo =>
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedTooltipKey = nameof(strings.A_PressureEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Pressure", "Channel", "Enabled" }
                }
            };
        /// <summary>
        /// Channel 1 of six. Building it reads PressureEnabledInfo five times: once for the
        /// constructor argument, once for Known, and three times for tags. Each read produces a
        /// fresh copy. The object initializer runs after both constructors, so the key, name and
        /// tags set here override anything copied from the template. The resulting tags are
        /// General, Pressure, Channel 1, Enabled.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo PressureEnabled1_Any_0043 =
            new SettingInfos.BooleanSettingInfo(PressureEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000715, // 1813
                    LocalizedNameKey = nameof(strings.A_PressureEnabled1_255),
                    Tags = new string[] { PressureEnabledInfo.Known.Tags[0], PressureEnabledInfo.Known.Tags[1], "Channel 1", PressureEnabledInfo.Known.Tags[3] }
                }
            };
        /// <summary>
        /// Channel 2 of the pressure flags. It is identical to channel 1 apart from the next key,
        /// its own name key, and "Channel 2" at tag index 2. The tooltip, category and data type
        /// come only from the template's KnownInfo.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo PressureEnabled2_Any_0043 =
            new SettingInfos.BooleanSettingInfo(PressureEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000716, // 1814
                    LocalizedNameKey = nameof(strings.A_PressureEnabled2_255),
                    Tags = new string[] { PressureEnabledInfo.Known.Tags[0], PressureEnabledInfo.Known.Tags[1], "Channel 2", PressureEnabledInfo.Known.Tags[3] }
                }
            };
        /// <summary>
        /// Channel 3; tags resolve to General, Pressure, Channel 3, Enabled. Adding a seventh
        /// channel means copying this block, taking the next free key after the sixth (1818 is
        /// taken), and adding a matching 43u registration call.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo PressureEnabled3_Any_0043 =
            new SettingInfos.BooleanSettingInfo(PressureEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000717, // 1815
                    LocalizedNameKey = nameof(strings.A_PressureEnabled3_255),
                    Tags = new string[] { PressureEnabledInfo.Known.Tags[0], PressureEnabledInfo.Known.Tags[1], "Channel 3", PressureEnabledInfo.Known.Tags[3] }
}
            };
        /// <summary>
        /// Channel 4 pressure flag. Its key continues the consecutive run that the unit setting
        /// starts at 1812, so keys 1812–1818 belong to the seven _0043 settings in declaration
        /// order.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo PressureEnabled4_Any_0043 =
            new SettingInfos.BooleanSettingInfo(PressureEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000718, // 1816
                    LocalizedNameKey = nameof(strings.A_PressureEnabled4_255),
                    Tags = new string[] { PressureEnabledInfo.Known.Tags[0], PressureEnabledInfo.Known.Tags[1], "Channel 4", PressureEnabledInfo.Known.Tags[3] }
}
            };
        /// <summary>
        /// Channel 5; only the key, the name key and the channel tag differ from channel 4. Like
        /// the other pressure flags, it is readonly, so the instance registered is the one built
        /// here.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo PressureEnabled5_Any_0043 =
            new SettingInfos.BooleanSettingInfo(PressureEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000719, // 1817
                    LocalizedNameKey = nameof(strings.A_PressureEnabled5_255),
                    Tags = new string[] { PressureEnabledInfo.Known.Tags[0], PressureEnabledInfo.Known.Tags[1], "Channel 5", PressureEnabledInfo.Known.Tags[3] }
                }
            };
        /// <summary>
        /// Channel 6, the last pressure flag, ending the 1813–1818 run. Tags are General, Pressure,
        /// Channel 6, Enabled.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo PressureEnabled6_Any_0043 =
            new SettingInfos.BooleanSettingInfo(PressureEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000071A, // 1818
                    LocalizedNameKey = nameof(strings.A_PressureEnabled6_255),
                    Tags = new string[] { PressureEnabledInfo.Known.Tags[0], PressureEnabledInfo.Known.Tags[1], "Channel 6", PressureEnabledInfo.Known.Tags[3] }
            }
            };

        /// <summary>
        /// Template for the six per-channel pressure offsets, in the Factory category. The declared
        /// range runs from 0.0000001 to decimal.MaxValue with a step of 0.1. Because the lower
        /// bound is positive, 0 and negative offsets fall outside that range. Unlike the enabled
        /// template, "Channel" sits last here at index 3, and the derived fields replace that
        /// position.
        /// </summary>
        private static MyPod.Model.DeviceSettings.SettingInfos.NumericSettingInfo PressureOffsetInfo =>
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedTooltipKey = nameof(strings.A_PressureOffsetToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Pressure", "Offset", "Channel" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };
        /// <summary>
        /// Channel 1 offset; tags resolve to Factory, Pressure, Offset, Channel 1. The initializer
        /// sets only Known, so whatever NumericInfo this setting has comes from the constructor
        /// that takes the template. The field is not readonly, unlike the pressure flags, so
        /// another assignment before registration would replace what gets registered.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureOffset1_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000708, // 1800
                    LocalizedNameKey = nameof(strings.A_PressureOffset1_30),
                    Tags = new string[] { PressureOffsetInfo.Known.Tags[0], PressureOffsetInfo.Known.Tags[1], PressureOffsetInfo.Known.Tags[2], "Channel 1" }
            }
            };
        /// <summary>
        /// Channel 2 offset. It reads the template five times (constructor, Known, three tags), and
        /// each read builds a new NumericSettingInfo. Its key is the next one after channel 1 in
        /// the 1800–1805 offset run.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureOffset2_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000709, // 1801
                    LocalizedNameKey = nameof(strings.A_PressureOffset2_30),
                    Tags = new string[] { PressureOffsetInfo.Known.Tags[0], PressureOffsetInfo.Known.Tags[1], PressureOffsetInfo.Known.Tags[2], "Channel 2" }
            }
            };
        /// <summary>
        /// Channel 3 offset. The numeric limits are not restated here, so changing
        /// PressureOffsetInfo's range or step changes all six offsets at once.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureOffset3_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000070A, // 1802
                    LocalizedNameKey = nameof(strings.A_PressureOffset3_30),
                    Tags = new string[] { PressureOffsetInfo.Known.Tags[0], PressureOffsetInfo.Known.Tags[1], PressureOffsetInfo.Known.Tags[2],"Channel 3" }
                }
            };
        /// <summary>
        /// Channel 4 offset. Its tags differ from channel 3 only in the last entry, which becomes
        /// "Channel 4".
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureOffset4_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000070B, // 1803
                    LocalizedNameKey = nameof(strings.A_PressureOffset4_30),
                    Tags = new string[] { PressureOffsetInfo.Known.Tags[0], PressureOffsetInfo.Known.Tags[1], PressureOffsetInfo.Known.Tags[2], "Channel 4" }
                }
            };
        /// <summary>
        /// Channel 5 offset, second-to-last in the 1800–1805 run. It is registered in the
        /// Configurable group with the other offsets.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureOffset5_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000070C, // 1804
                    LocalizedNameKey = nameof(strings.A_PressureOffset5_30),
                    Tags = new string[] { PressureOffsetInfo.Known.Tags[0], PressureOffsetInfo.Known.Tags[1], PressureOffsetInfo.Known.Tags[2], "Channel 5" }
                }
            };
        /// <summary>
        /// Channel 6 offset, closing the offset keys at 1805; the scale keys continue straight on
        /// from 1806.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureOffset6_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000070D, // 1805
                    LocalizedNameKey = nameof(strings.A_PressureOffset6_30),
                    Tags = new string[] { PressureOffsetInfo.Known.Tags[0], PressureOffsetInfo.Known.Tags[1], PressureOffsetInfo.Known.Tags[2], "Channel 6" }
                }
            };

        /// <summary>
        /// Template for the six pressure scales. It has the same Factory category, 0.0000001 lower
        /// bound, decimal.MaxValue upper bound and 0.1 step as the offset template. It differs only
        /// in the tooltip key and in "Scale" at tag index 2. Like the other templates, it returns a
        /// new object on each read.
        /// </summary>
        private static MyPod.Model.DeviceSettings.SettingInfos.NumericSettingInfo PressureScaleInfo =>
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedTooltipKey = nameof(strings.A_PressureScaleToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Pressure", "Scale", "Channel" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };
        /// <summary>
        /// Channel 1 scale; tags resolve to Factory, Pressure, Scale, Channel 1. It starts the
        /// 1806–1811 scale run, so pressure offset N and scale N are always six keys apart (1800
        /// and 1806, for example).
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureScale1_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000070E, // 1806
                    LocalizedNameKey = nameof(strings.A_PressureScale1_30),
                    Tags = new string[] { PressureScaleInfo.Known.Tags[0], PressureScaleInfo.Known.Tags[1], PressureScaleInfo.Known.Tags[2], "Channel 1" }
            }
            };
        /// <summary>
        /// Channel 2 scale. Only the key, the name key and the final tag differ from channel 1;
        /// everything else is taken from the template when the field is initialized.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureScale2_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000070F, // 1807
                    LocalizedNameKey = nameof(strings.A_PressureScale2_30),
                    Tags = new string[] { PressureScaleInfo.Known.Tags[0], PressureScaleInfo.Known.Tags[1], PressureScaleInfo.Known.Tags[2], "Channel 2" }
            }
            };
        /// <summary>
        /// Channel 3 scale. The field is not readonly, so like the offsets it can be replaced
        /// before RegisterDefinedSets reads it.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureScale3_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000710, // 1808
                    LocalizedNameKey = nameof(strings.A_PressureScale3_30),
                    Tags = new string[] { PressureScaleInfo.Known.Tags[0], PressureScaleInfo.Known.Tags[1], PressureScaleInfo.Known.Tags[2], "Channel 3" }
            }
            };
        /// <summary>
        /// Channel 4 scale, key 1809, which is 1803 (the channel 4 offset) plus 6.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureScale4_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000711, // 1809
                    LocalizedNameKey = nameof(strings.A_PressureScale4_30),
                    Tags = new string[] { PressureScaleInfo.Known.Tags[0], PressureScaleInfo.Known.Tags[1], PressureScaleInfo.Known.Tags[2], "Channel 4" }
            }
            };
        /// <summary>
        /// Channel 5 scale. Its tags come out as Factory, Pressure, Scale, Channel 5.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureScale5_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000712, // 1810
                    LocalizedNameKey = nameof(strings.A_PressureScale5_30),
                    Tags = new string[] { PressureScaleInfo.Known.Tags[0], PressureScaleInfo.Known.Tags[1], PressureScaleInfo.Known.Tags[2], "Channel 5" }
            }
            };
        /// <summary>
        /// Channel 6 scale, the last of the pressure definitions. The next key after it, 1812, is
        /// the pressure unit.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo PressureScale6_Any_0000 =
            new SettingInfos.NumericSettingInfo(PressureScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(PressureScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000713, // 1811
                    LocalizedNameKey = nameof(strings.A_PressureScale6_30),
                    Tags = new string[] { PressureScaleInfo.Known.Tags[0], PressureScaleInfo.Known.Tags[1], PressureScaleInfo.Known.Tags[2], "Channel 6" }
            }
            };

        /// <summary>
        /// A standalone flag, not built from a template. It takes the first key of the 2100–2110
        /// block, and the ten object-channel flags below fill the rest.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo AmbientTemperatureEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000834, // 2100
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_AmbientTemperatureEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_AmbientTemperatureEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Ambient", "Temperature", "Enabled" }
                }
            };

        /// <summary>
        /// Template for the ten object-channel flags. Its five tags are read by index 0, 1, 2 and
        /// 4, and index 3, "Channel", is replaced per channel. Each derived field reads this
        /// property six times, once for the constructor, once for Known and four times for tags,
        /// and gets a fresh object every time.
        /// </summary>
        private static MyPod.Model.DeviceSettings.SettingInfos.BooleanSettingInfo TemperatureObjectEnabledInfo =>
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureObjectEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Temperature", "Object", "Channel", "Enabled" }
                }
            };
        /// <summary>
        /// Object channel 1 flag. Tags resolve to General, Temperature, Object, Channel 1, Enabled,
        /// and the key directly follows the ambient flag. The initializer's key, name and tags
        /// override what the KnownInfo constructor took from the template.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject1Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000835, // 2101
                    LocalizedNameKey = nameof(strings.A_TemperatureObject1Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 1", TemperatureObjectEnabledInfo.Known.Tags[4] }
}
            };
        /// <summary>
        /// Object channel 2 flag. Only the key, the name key and tag index 3 differ from channel 1.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject2Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000836, // 2102
                    LocalizedNameKey = nameof(strings.A_TemperatureObject2Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 2", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 3 flag. Its tooltip comes only from the template, so all ten channels share
        /// A_TemperatureObjectEnabledToolTip_255.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject3Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000837, // 2103
                    LocalizedNameKey = nameof(strings.A_TemperatureObject3Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 3", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 4 flag. Its tags are General, Temperature, Object, Channel 4, Enabled.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject4Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000838, // 2104
                    LocalizedNameKey = nameof(strings.A_TemperatureObject4Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 4", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 5 flag, the midpoint of the 2101–2110 run.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject5Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000839, // 2105
                    LocalizedNameKey = nameof(strings.A_TemperatureObject5Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 5", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 6 flag. Like all the object flags, it is readonly and is registered in the
        /// General group.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject6Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000083A, // 2106
                    LocalizedNameKey = nameof(strings.A_TemperatureObject6Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 6", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 7 flag. Its tags differ from channel 6 only at index 3.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject7Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000083B, // 2107
                    LocalizedNameKey = nameof(strings.A_TemperatureObject7Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 7", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 8 flag, built the same way with the next key in sequence.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject8Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000083C, // 2108
                    LocalizedNameKey = nameof(strings.A_TemperatureObject8Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 8", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 9 flag. Its tags resolve to General, Temperature, Object, Channel 9, Enabled.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject9Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000083D, // 2109
                    LocalizedNameKey = nameof(strings.A_TemperatureObject9Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 9", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };
        /// <summary>
        /// Channel 10 flag, ending the 2100–2110 block. A two-digit channel number changes only the
        /// tag text and the name key; the tag array keeps the same five positions.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureObject10Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo(TemperatureObjectEnabledInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEnabledInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000083E, // 2110
                    LocalizedNameKey = nameof(strings.A_TemperatureObject10Enabled_255),
                    Tags = new string[] { TemperatureObjectEnabledInfo.Known.Tags[0], TemperatureObjectEnabledInfo.Known.Tags[1], TemperatureObjectEnabledInfo.Known.Tags[2], "Channel 10", TemperatureObjectEnabledInfo.Known.Tags[4] }
            }
            };

        /// <summary>
        /// Standalone ambient offset in the Factory category, with the same 0.0000001 to
        /// decimal.MaxValue range and 0.1 step the TIIFX templates use, written out here instead of
        /// taken from a template. It opens the 3001–3032 block.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo AmbientTemperatureOffset_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BB9, // 3001
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_AmbientTemperatureOffset_30),
                    LocalizedTooltipKey = nameof(strings.A_AmbientTemperatureOffsetToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Ambient", "Temperature", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Standalone ambient scale, which shares the ambient offset's limits. Both ambient entries
        /// are readonly, while the per-channel object offsets, scales and emissivities below are
        /// not.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo AmbientTemperatureScale_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BBA, // 3002
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_AmbientTemperatureScale_30),
                    LocalizedTooltipKey = nameof(strings.A_AmbientTemperatureScaleToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Ambient", "Temperature", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Template for the ten object-channel offsets. It carries the Factory category, the
        /// 0.0000001 lower bound and the 0.1 step. Derived fields replace tag index 3 and keep
        /// "Offset" at index 4, so channel N's tags read Factory, Temperature, Object, Channel N,
        /// Offset.
        /// </summary>
        private static MyPod.Model.DeviceSettings.SettingInfos.NumericSettingInfo TemperatureObjectOffsetInfo =>
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureObjectOffsetToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Temperature", "Object", "Channel", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };
        /// <summary>
        /// Object channel 1 offset, directly after the two ambient keys. The initializer sets only
        /// Known, so its numeric limits come through the constructor that receives the template.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject1Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BBB, // 3003
                    LocalizedNameKey = nameof(strings.A_TemperatureObject1Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 1", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Object channel 2 offset. Object offset N lands at key 3002 + N; here 3002 + 2 = 3004.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject2Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BBC, // 3004
                    LocalizedNameKey = nameof(strings.A_TemperatureObject2Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 2", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 3 offset. Its tags resolve to Factory, Temperature, Object, Channel 3, Offset.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject3Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BBD, // 3005
                    LocalizedNameKey = nameof(strings.A_TemperatureObject3Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 3", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 4 offset. The field is not readonly, so the instance registered is whatever the
        /// field holds when RegisterDefinedSets runs.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject4Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BBE, // 3006
                    LocalizedNameKey = nameof(strings.A_TemperatureObject4Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 4", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 5 offset, 3002 + 5 = 3007.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject5Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BBF, // 3007
                    LocalizedNameKey = nameof(strings.A_TemperatureObject5Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 5", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 6 offset. It is identical to channel 5 apart from the key, the name key and the
        /// channel tag.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject6Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC0, // 3008
                    LocalizedNameKey = nameof(strings.A_TemperatureObject6Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 6", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 7 offset. It reads the template six times while initializing, and each read
        /// builds a separate NumericSettingInfo.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject7Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC1, // 3009
                    LocalizedNameKey = nameof(strings.A_TemperatureObject7Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 7", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 8 offset; tags end with Channel 8 and Offset.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject8Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC2, // 3010
                    LocalizedNameKey = nameof(strings.A_TemperatureObject8Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 8", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 9 offset, 3002 + 9 = 3011.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject9Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC3, // 3011
                    LocalizedNameKey = nameof(strings.A_TemperatureObject9Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 9", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 10 offset, the last offset key. The scale run begins at the next key, 3013.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject10Offset_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectOffsetInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectOffsetInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC4, // 3012
                    LocalizedNameKey = nameof(strings.A_TemperatureObject10Offset_30),
                    Tags = new string[] { TemperatureObjectOffsetInfo.Known.Tags[0], TemperatureObjectOffsetInfo.Known.Tags[1], TemperatureObjectOffsetInfo.Known.Tags[2], "Channel 10", TemperatureObjectOffsetInfo.Known.Tags[4] }
                }
            };

        /// <summary>
        /// Template for the ten object-channel scales. It matches the offset template except for
        /// the tooltip key and "Scale" at tag index 4. Changing its NumericInfo range or step
        /// affects all ten scale settings together.
        /// </summary>
        private static MyPod.Model.DeviceSettings.SettingInfos.NumericSettingInfo TemperatureObjectScaleInfo =>
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureObjectScaleToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Temperature", "Object", "Channel", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };
        /// <summary>
        /// Object channel 1 scale. Scale N lands at key 3012 + N, so channel 1 takes 3013, right
        /// after the channel 10 offset.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject1Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC5, // 3013
                    LocalizedNameKey = nameof(strings.A_TemperatureObject1Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 1", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 2 scale, 3012 + 2 = 3014. Its tags are Factory, Temperature, Object, Channel 2,
        /// Scale.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject2Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC6, // 3014
                    LocalizedNameKey = nameof(strings.A_TemperatureObject2Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 2", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 3 scale. Only the key, the name key and tag index 3 are set here; the rest comes
        /// from the template.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject3Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC7, // 3015
                    LocalizedNameKey = nameof(strings.A_TemperatureObject3Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 3", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 4 scale. The field is not readonly, like the other per-channel scales.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject4Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC8, // 3016
                    LocalizedNameKey = nameof(strings.A_TemperatureObject4Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 4", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 5 scale, 3012 + 5 = 3017.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject5Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BC9, // 3017
                    LocalizedNameKey = nameof(strings.A_TemperatureObject5Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 5", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 6 scale; tags end with Channel 6 and Scale.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject6Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BCA, // 3018
                    LocalizedNameKey = nameof(strings.A_TemperatureObject6Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 6", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 7 scale. Object scale N and object offset N are always ten keys apart, for
        /// example 3019 and 3009.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject7Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BCB, // 3019
                    LocalizedNameKey = nameof(strings.A_TemperatureObject7Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 7", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 8 scale, built the same way with the next key in sequence.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject8Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BCC, // 3020
                    LocalizedNameKey = nameof(strings.A_TemperatureObject8Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 8", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 9 scale, 3012 + 9 = 3021.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject9Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BCD, // 3021
                    LocalizedNameKey = nameof(strings.A_TemperatureObject9Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 9", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 10 scale, closing the scale run at 3022.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject10Scale_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectScaleInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectScaleInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BCE, // 3022
                    LocalizedNameKey = nameof(strings.A_TemperatureObject10Scale_30),
                    Tags = new string[] { TemperatureObjectScaleInfo.Known.Tags[0], TemperatureObjectScaleInfo.Known.Tags[1], TemperatureObjectScaleInfo.Known.Tags[2], "Channel 10", TemperatureObjectScaleInfo.Known.Tags[4] }
                }
            };

        /// <summary>
        /// Template for the ten emissivity settings. It uses the same Factory category, 0.0000001
        /// lower bound, decimal.MaxValue upper bound and 0.1 step as the offset and scale
        /// templates. Derived fields keep "Emissivity" at tag index 4 and replace index 3 with the
        /// channel.
        /// </summary>
        private static MyPod.Model.DeviceSettings.SettingInfos.NumericSettingInfo TemperatureObjectEmissivityInfo =>
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureObjectEmissivityToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Temperature", "Object", "Channel", "Emissivity" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };
        /// <summary>
        /// Object channel 1 emissivity. Emissivity N lands at key 3022 + N, so channel 1 takes
        /// 3023.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject1Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BCF, // 3023
                    LocalizedNameKey = nameof(strings.A_TemperatureObject1Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 1", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 2 emissivity, 3022 + 2 = 3024; tags are Factory, Temperature, Object, Channel 2,
        /// Emissivity.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject2Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD0, // 3024
                    LocalizedNameKey = nameof(strings.A_TemperatureObject2Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 2", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 3 emissivity. Its numeric limits come only through the template passed to the
        /// constructor.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject3Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD1, // 3025
                    LocalizedNameKey = nameof(strings.A_TemperatureObject3Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 3", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 4 emissivity. The field is not readonly, so the instance registered is the one
        /// the field holds when registration runs.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject4Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD2, // 3026
                    LocalizedNameKey = nameof(strings.A_TemperatureObject4Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 4", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 5 emissivity, 3022 + 5 = 3027.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject5Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD3, // 3027
                    LocalizedNameKey = nameof(strings.A_TemperatureObject5Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 5", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 6 emissivity. It differs from channel 5 only in key, name key and channel tag.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject6Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD4, // 3028
                    LocalizedNameKey = nameof(strings.A_TemperatureObject6Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 6", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 7 emissivity; tags end with Channel 7 and Emissivity.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject7Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD5, // 3029
                    LocalizedNameKey = nameof(strings.A_TemperatureObject7Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 7", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 8 emissivity, twenty keys after the channel 8 offset (3010 and 3030).
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject8Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD6, // 3030
                    LocalizedNameKey = nameof(strings.A_TemperatureObject8Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 8", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 9 emissivity, 3022 + 9 = 3031.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject9Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD7, // 3031
                    LocalizedNameKey = nameof(strings.A_TemperatureObject9Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 9", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };
        /// <summary>
        /// Channel 10 emissivity, the last key in the 3001–3032 block.
        /// </summary>
        public static MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureObject10Emissivity_Any_0000 =
            new SettingInfos.NumericSettingInfo(TemperatureObjectEmissivityInfo)
            {
                Known = new SettingInfos.KnownInfo(TemperatureObjectEmissivityInfo.Known)
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000BD8, // 3032
                    LocalizedNameKey = nameof(strings.A_TemperatureObject10Emissivity_30),
                    Tags = new string[] { TemperatureObjectEmissivityInfo.Known.Tags[0], TemperatureObjectEmissivityInfo.Known.Tags[1], TemperatureObjectEmissivityInfo.Known.Tags[2], "Channel 10", TemperatureObjectEmissivityInfo.Known.Tags[4] }
                }
            };

        /// <summary>
        /// First of the three magnetic field axis flags, which start the 2200 block. Each axis
        /// setting is written out in full rather than built from a template, and the axis is
        /// carried as a single tag, "Field X".
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo MagFieldXEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000898, // 2200
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldXEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldXEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Mag", "Field X", "Enabled" }
                }
            };
        /// <summary>
        /// Y-axis flag, next key after X. It has its own name and tooltip keys, unlike the object
        /// channels, which share one tooltip.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo MagFieldYEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000899, // 2201
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldYEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldYEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Mag", "Field Y", "Enabled" }
                }
            };
        /// <summary>
        /// Z-axis flag, completing the three axes at 2202.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo MagFieldZEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000089A, // 2202
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldZEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldZEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Mag", "Field Z", "Enabled" }
                }
            };

        /// <summary>
        /// Temperature flag in the same 2200 block as the magnetic axes. It has three tags instead
        /// of four, because there is no axis or channel tag.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo TemperatureEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000089B, // 2203
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Temperature", "Enabled" }
                }
            };

        /// <summary>
        /// Latitude flag, key 2204, a standalone General boolean in the 2200 block.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo LatitudeEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000089C, // 2204
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_LatitudeEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_LatitudeEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Latitude", "Enabled" }
                }
            };

        /// <summary>
        /// Longitude flag, the last key of the 2200–2205 run.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo LongitudeEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x0000089D, // 2205
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_LongitudeEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_LongitudeEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Longitude", "Enabled" }
                }
            };

        /// <summary>
        /// X-axis magnetic offset in the Factory category, with the shared 0.0000001 lower bound
        /// and 0.1 step. Its key opens the 3101–3108 block, which mirrors the 2200 flags: axis X,
        /// Y, Z, then temperature, first for offset and then for scale.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo MagFieldXOffset_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C1D, // 3101
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldXOffset_30),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldXOffsetToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Mag", "Field X", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Y-axis offset. Its limits are restated in full, so changing the range for every axis
        /// means editing each of these blocks.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo MagFieldYOffset_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C1E, // 3102
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldYOffset_30),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldYOffsetToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Mag", "Field Y", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Z-axis offset, the third of three consecutive axis offsets.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo MagFieldZOffset_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C1F, // 3103
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldZOffset_30),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldZOffsetToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Mag", "Field Z", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Temperature offset for this group, placed after the three axis offsets. Like them, its
        /// lowest declared value is 0.0000001, so zero lies outside the declared range.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureOffset_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C20, // 3104
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureOffset_30),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureOffsetToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Temperature", "Offset" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// X-axis scale. Each axis scale sits four keys after the matching offset (3101 and 3105).
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo MagFieldXScale_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C21, // 3105
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldXScale_30),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldXScaleToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Mag", "Field X", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Y-axis scale, 3102 + 4 = 3106.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo MagFieldYScale_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C22, // 3106
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldYScale_30),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldYScaleToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Mag", "Field Y", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Z-axis scale, 3103 + 4 = 3107.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo MagFieldZScale_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C23, // 3107
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_MagFieldZScale_30),
                    LocalizedTooltipKey = nameof(strings.A_MagFieldZScaleToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Mag", "Field Z", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Temperature scale, 3104 + 4 = 3108, closing the 3100 block.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.NumericDynamicSettingInfo TemperatureScale_Any_0000 =
            new SettingInfos.NumericSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000C24, // 3108
                    DataType = EZMetrology.Enums.DataType.Float.ToType(),
                    LocalizedNameKey = nameof(strings.A_TemperatureScale_30),
                    LocalizedTooltipKey = nameof(strings.A_TemperatureScaleToolTip_255),
                    Category = SettingCategory.Factory,
                    Tags = new string[] { "Factory", "Temperature", "Scale" }
                },
                Numeric = new SettingInfos.NumericInfo()
                {
                    MinValue = (decimal)0.0000001,
                    MaxValue = decimal.MaxValue,
                    AllowDecimal = true,
                    IncrementValue = (decimal).1
                }
            };

        /// <summary>
        /// Starts the 2300 block of stream-content flags. The left-side X delta flag carries side,
        /// kind and axis as separate tags: Left, Delta, X.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo LeftDeltaXEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000008FC, // 2300
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_LeftDeltaXEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_LeftDeltaXEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Left", "Delta", "X", "Enabled" }
                }
            };
        /// <summary>
        /// Left Y delta flag, the key after left X. It is identical apart from the name key, the
        /// tooltip key and the axis tag.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo LeftDeltaYEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000008FD, // 2301
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_LeftDeltaYEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_LeftDeltaYEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Left", "Delta", "Y", "Enabled" }
                }
            };
        /// <summary>
        /// Left surface quality, channel 1. Both left channels share
        /// A_LeftSurfaceQualityEnabledToolTip_255, so only the name key and the channel tag
        /// distinguish them.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo LeftSurfaceQuality1Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000008FE, // 2302
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_LeftSurfaceQuality1Enabled_255),
                    LocalizedTooltipKey = nameof(strings.A_LeftSurfaceQualityEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Left", "Surface Quality", "Channel 1", "Enabled" }
                }
            };

        /// <summary>
        /// Left surface quality, channel 2. Its tags differ from channel 1 only at index 3.
        /// </summary>
        public static readonly SettingInfos.BooleanDynamicSettingInfo LeftSurfaceQuality2Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x000008FF, // 2303
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_LeftSurfaceQuality2Enabled_255),
                    LocalizedTooltipKey = nameof(strings.A_LeftSurfaceQualityEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Left", "Surface Quality", "Channel 2", "Enabled" }
                }
            };

        /// <summary>
        /// Stream image switch flag, sitting between the left and right groups at key 2304.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.BooleanDynamicSettingInfo SwitchStreamImageEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000900, // 2304
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_SwitchStreamImageEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_SwitchStreamImageEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Switch", "Stream", "Enabled" }
                }
            };

        /// <summary>
        /// Right X delta flag. The right-side group repeats the left group's four settings at keys
        /// 2305–2308, in the same order.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.BooleanDynamicSettingInfo RightDeltaXEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000901, // 2305
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_RightDeltaXEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_RightDeltaXEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Right", "Delta", "X", "Enabled" }
                }
            };
        /// <summary>
        /// Right Y delta flag, one key after right X.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.BooleanDynamicSettingInfo RightDeltaYEnabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000902, // 2306
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_RightDeltaYEnabled_255),
                    LocalizedTooltipKey = nameof(strings.A_RightDeltaYEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Right", "Delta", "Y", "Enabled" }
                }
            };
        /// <summary>
        /// Right surface quality, channel 1. It shares its tooltip key with right channel 2.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.BooleanDynamicSettingInfo RightSurfaceQuality1Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000903, // 2307
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_RightSurfaceQuality1Enabled_255),
                    LocalizedTooltipKey = nameof(strings.A_RightSurfaceQualityEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Right", "Surface Quality", "Channel 1", "Enabled" }
                }
            };
        /// <summary>
        /// Right surface quality, channel 2, the last key in the 2300–2308 run.
        /// </summary>
        public static readonly MyPod.Model.DeviceSettings.SettingInfos.BooleanDynamicSettingInfo RightSurfaceQuality2Enabled_Any_0000 =
            new SettingInfos.BooleanSettingInfo()
            {
                Known = new SettingInfos.KnownInfo()
                {
                    UniqueKey = (DynamicSettingInfo.Key)0x00000904, // 2308
                    DataType = EZMetrology.Enums.DataType.Bool.ToType(),
                    LocalizedNameKey = nameof(strings.A_RightSurfaceQuality2Enabled_255),
                    LocalizedTooltipKey = nameof(strings.A_RightSurfaceQualityEnabledToolTip_255),
                    Category = SettingCategory.General,
                    Tags = new string[] { "General", "Right", "Surface Quality", "Channel 2", "Enabled" }
                }
            };
        #endregion


        /// <summary>
        /// Publishes every public setting field declared above, each through exactly one
        /// registration call. Flags, enumerations and the nickname go to General. Offsets, scales
        /// and emissivities go to Configurable. The seven _0043 fields go through
        /// DefinedDynamicSettings.Register directly with 43u. Calls are grouped by region rather
        /// than by key, so the registration order does not follow key order.
        /// </summary>
        public void RegisterDefinedSets()
        {
            // BrakePack
            Register(BrakeTempPackTransmissionFrequency_Any_0000);
            // The unit setting carries the conversion function, but it is registered like any
            // other General setting.
            Register(TemperatureUnits_Any_0000);
            // Both BrakePack channel flags go to General, next to the enumerations.
            Register(TemperatureAmbientEnabled_Any_0000);
            Register(TemperatureObjectEnabled_Any_0000);
            // The five BrakePack numeric settings that follow are the only BrakePack entries sent
            // to the Configurable group.
            RegisterConfigurable(TemperatureAmbientOffset_Any_0000);
            RegisterConfigurable(TemperatureAmbientScale_Any_0000);
            RegisterConfigurable(TemperatureObjectOffset_Any_0000);
            RegisterConfigurable(TemperatureObjectScale_Any_0000);
            RegisterConfigurable(TemperatureObjectEmissivity_Any_0000);
            // The nickname is registered last in the BrakePack block, even though it is the first
            // field declared.
            Register(PackNickname_Any_0000);

            // TIIFX
            Register(LowTransmitFreq_Any_0000);
            // Every TIIFX flag from here to the right surface quality flags goes through the
            // one-argument helper, so each lands in General.
            Register(AmbientTemperatureEnabled_Any_0000);
            // The ten object-channel flags are registered in channel order, 1 through 10, matching
            // their keys 2101–2110.
            Register(TemperatureObject1Enabled_Any_0000);
            Register(TemperatureObject2Enabled_Any_0000);
            Register(TemperatureObject3Enabled_Any_0000);
            Register(TemperatureObject4Enabled_Any_0000);
            Register(TemperatureObject5Enabled_Any_0000);
            Register(TemperatureObject6Enabled_Any_0000);
            Register(TemperatureObject7Enabled_Any_0000);
            Register(TemperatureObject8Enabled_Any_0000);
            Register(TemperatureObject9Enabled_Any_0000);
            Register(TemperatureObject10Enabled_Any_0000);
            // Magnetic, temperature, latitude and longitude flags follow in key order, 2200–2205.
            Register(MagFieldXEnabled_Any_0000);
            Register(MagFieldYEnabled_Any_0000);
            Register(MagFieldZEnabled_Any_0000);
            Register(TemperatureEnabled_Any_0000);
            Register(LatitudeEnabled_Any_0000);
            Register(LongitudeEnabled_Any_0000);
            // The left, switch and right flags follow in key order, 2300–2308.
            Register(LeftDeltaXEnabled_Any_0000);
            Register(LeftDeltaYEnabled_Any_0000);
            Register(LeftSurfaceQuality1Enabled_Any_0000);
            Register(LeftSurfaceQuality2Enabled_Any_0000);
            Register(SwitchStreamImageEnabled_Any_0000);
            Register(RightDeltaXEnabled_Any_0000);
            Register(RightDeltaYEnabled_Any_0000);
            Register(RightSurfaceQuality1Enabled_Any_0000);
            Register(RightSurfaceQuality2Enabled_Any_0000);
            // From here on, each numeric TIIFX setting goes to Configurable, starting with the six
            // pressure offsets.
            RegisterConfigurable(PressureOffset1_Any_0000);
            RegisterConfigurable(PressureOffset2_Any_0000);
            RegisterConfigurable(PressureOffset3_Any_0000);
            RegisterConfigurable(PressureOffset4_Any_0000);
            RegisterConfigurable(PressureOffset5_Any_0000);
            RegisterConfigurable(PressureOffset6_Any_0000);
            // The six pressure scales, in channel order.
            RegisterConfigurable(PressureScale1_Any_0000);
            RegisterConfigurable(PressureScale2_Any_0000);
            RegisterConfigurable(PressureScale3_Any_0000);
            RegisterConfigurable(PressureScale4_Any_0000);
            RegisterConfigurable(PressureScale5_Any_0000);
            RegisterConfigurable(PressureScale6_Any_0000);
            // The ambient offset and scale come before the per-channel object settings, matching
            // their key order.
            RegisterConfigurable(AmbientTemperatureOffset_Any_0000);
            RegisterConfigurable(AmbientTemperatureScale_Any_0000);
            // Ten object offsets, then ten scales, then ten emissivities, so these thirty calls
            // run through keys 3003–3032 in order.
            RegisterConfigurable(TemperatureObject1Offset_Any_0000);
            RegisterConfigurable(TemperatureObject2Offset_Any_0000);
            RegisterConfigurable(TemperatureObject3Offset_Any_0000);
            RegisterConfigurable(TemperatureObject4Offset_Any_0000);
            RegisterConfigurable(TemperatureObject5Offset_Any_0000);
            RegisterConfigurable(TemperatureObject6Offset_Any_0000);
            RegisterConfigurable(TemperatureObject7Offset_Any_0000);
            RegisterConfigurable(TemperatureObject8Offset_Any_0000);
            RegisterConfigurable(TemperatureObject9Offset_Any_0000);
            RegisterConfigurable(TemperatureObject10Offset_Any_0000);
            // Object scales, channels 1–10.
            RegisterConfigurable(TemperatureObject1Scale_Any_0000);
            RegisterConfigurable(TemperatureObject2Scale_Any_0000);
            RegisterConfigurable(TemperatureObject3Scale_Any_0000);
            RegisterConfigurable(TemperatureObject4Scale_Any_0000);
            RegisterConfigurable(TemperatureObject5Scale_Any_0000);
            RegisterConfigurable(TemperatureObject6Scale_Any_0000);
            RegisterConfigurable(TemperatureObject7Scale_Any_0000);
            RegisterConfigurable(TemperatureObject8Scale_Any_0000);
            RegisterConfigurable(TemperatureObject9Scale_Any_0000);
            RegisterConfigurable(TemperatureObject10Scale_Any_0000);
            // Object emissivities, channels 1–10.
            RegisterConfigurable(TemperatureObject1Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject2Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject3Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject4Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject5Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject6Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject7Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject8Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject9Emissivity_Any_0000);
            RegisterConfigurable(TemperatureObject10Emissivity_Any_0000);
            // The magnetic and temperature offsets and scales, in key order 3101–3108.
            RegisterConfigurable(MagFieldXOffset_Any_0000);
            RegisterConfigurable(MagFieldYOffset_Any_0000);
            RegisterConfigurable(MagFieldZOffset_Any_0000);
            RegisterConfigurable(TemperatureOffset_Any_0000);
            RegisterConfigurable(MagFieldXScale_Any_0000);
            RegisterConfigurable(MagFieldYScale_Any_0000);
            RegisterConfigurable(MagFieldZScale_Any_0000);
            RegisterConfigurable(TemperatureScale_Any_0000);
            // Bypasses the private helpers so that a third argument, null, and the 43u value can
            // be passed alongside the group. This is the only call shape in the class that
            // supplies them. The helpers leave those parameters at their defaults.
            DefinedDynamicSettings.Register(PressureUnit_Any_0043, DynamicSettingGroup.General, null, 43u);
            // The six pressure flags repeat the unit's call exactly, each with the General group,
            // null and 43u.
            DefinedDynamicSettings.Register(PressureEnabled1_Any_0043, DynamicSettingGroup.General, null, 43u);
            DefinedDynamicSettings.Register(PressureEnabled2_Any_0043, DynamicSettingGroup.General, null, 43u);
            DefinedDynamicSettings.Register(PressureEnabled3_Any_0043, DynamicSettingGroup.General, null, 43u);
            DefinedDynamicSettings.Register(PressureEnabled4_Any_0043, DynamicSettingGroup.General, null, 43u);
            DefinedDynamicSettings.Register(PressureEnabled5_Any_0043, DynamicSettingGroup.General, null, 43u);
            DefinedDynamicSettings.Register(PressureEnabled6_Any_0043, DynamicSettingGroup.General, null, 43u);
        }

        /// <summary>
        /// Names group as an argument, so any other parameters of DefinedDynamicSettings.Register
        /// keep their default values. The other two helpers end up here.
        /// </summary>
        private static void Register(IDynamicSettingInfo info, DynamicSettingGroup group) => DefinedDynamicSettings.Register(info, group: group);
        /// <summary>
        /// The default path: settings registered without a group go to General.
        /// </summary>
        private static void Register(IDynamicSettingInfo info) => Register(info, DynamicSettingGroup.General);
        /// <summary>
        /// Routes a setting to the Configurable group. RegisterDefinedSets uses it for every
        /// offset, scale and emissivity setting.
        /// </summary>
        private static void RegisterConfigurable(IDynamicSettingInfo info) => Register(info, DynamicSettingGroup.Configurable);
    }
}
