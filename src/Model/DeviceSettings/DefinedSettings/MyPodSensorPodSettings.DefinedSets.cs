/*
 * Defines the SensorPod's setup settings as public static descriptor objects and passes each one
 * to DefinedDynamicSettings.Register when RegisterDefinedSets runs. Four channels each get an
 * enabled flag, a reference voltage, a display name, an offset, a gain and a units string, and one
 * data acquisition frequency setting has no per-channel counterpart. Each descriptor carries a
 * number cast to DynamicSettingInfo.Key, and those numbers run from 301 to 325 in declaration
 * order, one per field. The units descriptors are the only ones that refer to another descriptor:
 * each reaches the enabled flag of its own channel through a lambda.
 */
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// Has no instance state. Every descriptor is a static field, so all instances share the same
    /// objects, and calling RegisterDefinedSets on two instances hands the same objects to Register
    /// twice.
    /// </summary>
    internal class MyPodSensorPodSettings : IDefineDynamicSettings
    {
        /// <summary>
        /// Register the set of defined dynamic setting info with the application
        /// </summary>
        public void RegisterDefinedSets()
        {
            // The fields passed here are static initializers, so they are already built when this
            // instance method runs. Every entry goes into the Setup group for SensorPod at version
            // 19, except the units fields, which go in at version 25. A field declared below but
            // left out of this list is never registered by this
            // method.
            DefinedDynamicSettings.Register(Channel1Enabled_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel2Enabled_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel3Enabled_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel4Enabled_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            // Reference voltage descriptors for channels 1 to 4, keys 305 to 308. Each field
            // builds its own option dictionary, even though all four hold the same entries.
            DefinedDynamicSettings.Register(Channel1ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel2ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel3ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel4ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            // The frequency descriptor, key 309, is a single entry with no channel number. It sits
            // between the reference voltage group and the display name group, matching where its
            // field is declared.
            DefinedDynamicSettings.Register(DataAcquisitionFrequency_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            // Display name descriptors, keys 310 to 313. Each one carries its own copy of the
            // regex, casing option and character table.
            DefinedDynamicSettings.Register(Channel1DisplayName_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel2DisplayName_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel3DisplayName_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel4DisplayName_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            // Offset descriptors, keys 314 to 317. They share one range and one rounding step with
            // the gain descriptors registered next.
            DefinedDynamicSettings.Register(Channel1Offset_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel2Offset_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel3Offset_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel4Offset_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            // Gain descriptors, keys 318 to 321, which close the version 19 block before the units
            // entries.
            DefinedDynamicSettings.Register(Channel1Gain_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel2Gain_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel3Gain_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            DefinedDynamicSettings.Register(Channel4Gain_SensorPod_0019, DynamicSettingGroup.Setup, DeviceType.SensorPod, 19);
            // The units fields are registered at version 25, unlike every entry above.
            DefinedDynamicSettings.Register(Channel1Units_SensorPod_0025, DynamicSettingGroup.Setup, DeviceType.SensorPod, 25);
            DefinedDynamicSettings.Register(Channel2Units_SensorPod_0025, DynamicSettingGroup.Setup, DeviceType.SensorPod, 25);
            DefinedDynamicSettings.Register(Channel3Units_SensorPod_0025, DynamicSettingGroup.Setup, DeviceType.SensorPod, 25);
            DefinedDynamicSettings.Register(Channel4Units_SensorPod_0025, DynamicSettingGroup.Setup, DeviceType.SensorPod, 25);

        }

        #region Definitions for Version 19

        /// <summary>
        /// Boolean descriptor with key 301. Unlike the string and enumeration descriptors, it
        /// passes typeof(bool) directly instead of going through DataTypeEnum.ToType. Its string
        /// array starts with "SensorPod" and then the channel, an order that the other kinds of
        /// descriptor do not follow. Channel1Units_SensorPod_0025 reads this field through a
        /// lambda, so renaming or replacing this field also changes that link.
        /// </summary>
        public static BooleanDynamicSettingInfo Channel1Enabled_SensorPod_0019 =
            new BooleanDynamicSettingInfo(
                (DynamicSettingInfo.Key)301,
                typeof(bool),
                "A_Channel1Enabled_255", "A_Channel1EnabledTooltip_255",
                null, null,
                Enums.SettingCategory.General,
                new[]{ "SensorPod", "Channel1", "Channel 1 Enabled"}
            );

        /// <summary>
        /// Key 302. Channel2Units_SensorPod_0025 refers to this field through its LinkedIsEnabled
        /// lambda.
        /// </summary>
        public static BooleanDynamicSettingInfo Channel2Enabled_SensorPod_0019 =
            new BooleanDynamicSettingInfo(
                (DynamicSettingInfo.Key)302,
                typeof(bool),
                "A_Channel2Enabled_255", "A_Channel2EnabledTooltip_255",
                null, null,
                Enums.SettingCategory.General,
                new[]{ "SensorPod", "Channel2", "Channel 2 Enabled"}
            );

        /// <summary>
        /// Key 303. Channel3Units_SensorPod_0025 refers to this field through its LinkedIsEnabled
        /// lambda.
        /// </summary>
        public static BooleanDynamicSettingInfo Channel3Enabled_SensorPod_0019 =
            new BooleanDynamicSettingInfo(
                (DynamicSettingInfo.Key)303,
                typeof(bool),
                "A_Channel3Enabled_255", "A_Channel3EnabledTooltip_255",
                null, null,
                Enums.SettingCategory.General,
                new[]{ "SensorPod", "Channel3", "Channel 3 Enabled"}
            );

        /// <summary>
        /// Key 304, the last enabled flag. Channel4Units_SensorPod_0025 refers to this field
        /// through its LinkedIsEnabled lambda.
        /// </summary>
        public static BooleanDynamicSettingInfo Channel4Enabled_SensorPod_0019 =
            new BooleanDynamicSettingInfo(
                (DynamicSettingInfo.Key)304,
                typeof(bool),
                "A_Channel4Enabled_255", "A_Channel4EnabledTooltip_255",
                null, null,
                Enums.SettingCategory.General,
                new[]{ "SensorPod", "Channel4", "Channel 4 Enabled"}
            );

        /// <summary>
        /// Enumeration descriptor with key 305. It takes two types: the general value type comes
        /// from DataTypeEnum.ToType(DataType.Enumeration), and the concrete enum is
        /// ChannelReferenceVoltage. The dictionary is typed with System.Enum keys, so each
        /// ChannelReferenceVoltage member is stored boxed. A lookup with a boxed
        /// ChannelReferenceVoltage value still matches, because Enum equality compares both the
        /// enum type and the value. Only four members are listed, and any other member of
        /// ChannelReferenceVoltage has no string here.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel1ReferenceVoltage_SensorPod_0019 =
            new EnumerationDynamicSettingInfo(
                (DynamicSettingInfo.Key)305,
                DataTypeEnum.ToType(DataType.Enumeration),
                typeof(ChannelReferenceVoltage),
                "A_Channel1ReferenceVoltage_255", "A_Channel1ReferenceVoltageToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                new System.Collections.Generic.Dictionary<System.Enum, string>
                {{ChannelReferenceVoltage.FiveVoltsReference, "A_5V_20"},
                {ChannelReferenceVoltage.TenVoltsReference, "A_10V_20"},
                {ChannelReferenceVoltage.TwentyVoltsReference, "A_20V_20"},
                {ChannelReferenceVoltage.ThirtyVoltsReference, "A_30V_20"}},
                new[]{"Channel 1 Reference Voltage", "General"}
            );

        /// <summary>
        /// Same option set as channel 1, with key 306. A new ChannelReferenceVoltage member has to
        /// be added to all four dictionaries to keep the channels consistent.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel2ReferenceVoltage_SensorPod_0019 =
            new EnumerationDynamicSettingInfo(
                (DynamicSettingInfo.Key)306,
                DataTypeEnum.ToType(DataType.Enumeration),
                typeof(ChannelReferenceVoltage),
                "A_Channel2ReferenceVoltage_255", "A_Channel2ReferenceVoltageToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                new System.Collections.Generic.Dictionary<System.Enum, string>
                {{ChannelReferenceVoltage.FiveVoltsReference, "A_5V_20"},
                {ChannelReferenceVoltage.TenVoltsReference, "A_10V_20"},
                {ChannelReferenceVoltage.TwentyVoltsReference, "A_20V_20"},
                {ChannelReferenceVoltage.ThirtyVoltsReference, "A_30V_20"}},
                new[]{"Channel 2 Reference Voltage", "General"}
            );

        /// <summary>
        /// Key 307, with an option dictionary identical to the other reference voltage fields.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel3ReferenceVoltage_SensorPod_0019 =
            new EnumerationDynamicSettingInfo(
                (DynamicSettingInfo.Key)307,
                DataTypeEnum.ToType(DataType.Enumeration),
                typeof(ChannelReferenceVoltage),
                "A_Channel3ReferenceVoltage_255", "A_Channel3ReferenceVoltageToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                new System.Collections.Generic.Dictionary<System.Enum, string>
                {{ChannelReferenceVoltage.FiveVoltsReference, "A_5V_20"},
                {ChannelReferenceVoltage.TenVoltsReference, "A_10V_20"},
                {ChannelReferenceVoltage.TwentyVoltsReference, "A_20V_20"},
                {ChannelReferenceVoltage.ThirtyVoltsReference, "A_30V_20"}},
                new[]{"Channel 3 Reference Voltage", "General"}
            );

        /// <summary>
        /// Key 308, the last reference voltage descriptor. Its string array follows the same
        /// "Channel N Reference Voltage", "General" pattern.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel4ReferenceVoltage_SensorPod_0019 =
            new EnumerationDynamicSettingInfo(
                (DynamicSettingInfo.Key)308,
                DataTypeEnum.ToType(DataType.Enumeration),
                typeof(ChannelReferenceVoltage),
                "A_Channel4ReferenceVoltage_255", "A_Channel4ReferenceVoltageToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                new System.Collections.Generic.Dictionary<System.Enum, string>
                {{ChannelReferenceVoltage.FiveVoltsReference, "A_5V_20"},
                {ChannelReferenceVoltage.TenVoltsReference, "A_10V_20"},
                {ChannelReferenceVoltage.TwentyVoltsReference, "A_20V_20"},
                {ChannelReferenceVoltage.ThirtyVoltsReference, "A_30V_20"}},
                new[]{"Channel 4 Reference Voltage", "General"}
            );

        /// <summary>
        /// Enumeration descriptor over SensorPodFrequency with key 309, listing nine members.
        /// Adding a frequency means extending both the enum and this dictionary; a member left out
        /// of the dictionary has no string paired with it here.
        /// </summary>
        public static EnumerationDynamicSettingInfo DataAcquisitionFrequency_SensorPod_0019 =
            new EnumerationDynamicSettingInfo(
                (DynamicSettingInfo.Key)309,
                DataTypeEnum.ToType(DataType.Enumeration),
                typeof(SensorPodFrequency),
                "A_DataAcquisitionFrequency_255", "A_DataAcquisitionFrequencyToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                new System.Collections.Generic.Dictionary<System.Enum, string>
                {{SensorPodFrequency.FiftyHertz, "A_50HTZ_20"},
                {SensorPodFrequency.OneHundredTwentyFiveHertz, "A_125HTZ_20"},
                {SensorPodFrequency.TwoHundredFiftyHertz, "A_250HTZ_20"},
                {SensorPodFrequency.FiveHundredHertz, "A_500HTZ_20"},
                {SensorPodFrequency.OneThousandHertz, "A_1000HTZ_20"},
                {SensorPodFrequency.TwoThousandHertz, "A_2000HTZ_20"},
                {SensorPodFrequency.FourThousandHertz, "A_4000HTZ_20"},
                {SensorPodFrequency.EightThousandHertz, "A_8000HTZ_20"},
                {SensorPodFrequency.SixteenThousandHertz, "A_16000HZ_20"}},
                new[]{"Data Acquisition Frequency", "General"}
            );

        /// <summary>
        /// String descriptor with key 310. It receives 160, a regex, a WPF CharacterCasing value
        /// and a character table. The regex is anchored with ^ and $, so the whole value must
        /// consist of letters, digits or underscores. Because of the *, the empty string also
        /// matches. For example, "PRESS_1" matches, while "PRESS 1" fails on the space.
        /// CharacterCasing.Upper makes a WPF TextBox turn typed letters into uppercase. The table
        /// has 36 entries, the digits 0 to 9 and the letters A to Z, with no lowercase entries.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel1DisplayName_SensorPod_0019 =
            new PixelWidthLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)310,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel1DisplayName_255", "A_Channel1DisplayNameToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                160,
                "^[A-Za-z_0-9]*$",
                System.Windows.Controls.CharacterCasing.Upper,
                new System.Collections.Generic.Dictionary<char, int>
                {{'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21},
                {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19},
                {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13},
                {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12},
                {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26},
                {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16},
                {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22},
                {'Z', 19}},
                new string[] { "Channel 1", "Name", "Display" }
            );

        /// <summary>
        /// Key 311. The regex, the casing and the character table are copied from channel 1, so a
        /// change to one table has to be repeated in all four display name fields to keep the
        /// channels alike.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel2DisplayName_SensorPod_0019 =
            new PixelWidthLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)311,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel2DisplayName_255", "A_Channel2DisplayNameToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                160,
                "^[A-Za-z_0-9]*$",
                System.Windows.Controls.CharacterCasing.Upper,
                new System.Collections.Generic.Dictionary<char, int>
                {{'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21},
                {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19},
                {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13},
                {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12},
                {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26},
                {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16},
                {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22},
                {'Z', 19}},
                new string[] { "Channel 2", "Name", "Display" }
            );

        /// <summary>
        /// Key 312, with the same 160 value, regex, casing and table as the other display name
        /// descriptors.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel3DisplayName_SensorPod_0019 =
            new PixelWidthLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)312,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel3DisplayName_255", "A_Channel3DisplayNameToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                160,
                "^[A-Za-z_0-9]*$",
                System.Windows.Controls.CharacterCasing.Upper,
                new System.Collections.Generic.Dictionary<char, int>
                {{'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21},
                {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19},
                {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13},
                {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12},
                {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26},
                {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16},
                {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22},
                {'Z', 19}},
                new string[] { "Channel 3", "Name", "Display" }
            );

        /// <summary>
        /// Key 313, the last display name descriptor. Its string array follows the "Channel N",
        /// "Name", "Display" order.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel4DisplayName_SensorPod_0019 =
            new PixelWidthLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)313,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel4DisplayName_255", "A_Channel4DisplayNameToolTip_255",
                null, null,
                Enums.SettingCategory.General,
                160,
                "^[A-Za-z_0-9]*$",
                System.Windows.Controls.CharacterCasing.Upper,
                new System.Collections.Generic.Dictionary<char, int>
                {{'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21},
                {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19},
                {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13},
                {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12},
                {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26},
                {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16},
                {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22},
                {'Z', 19}},
                new string[] { "Channel 4", "Name", "Display" }
            );

        /// <summary>
        /// Numeric descriptor with key 314. The value type is float, while the bounds and step are
        /// given as decimal literals (M suffix). By the inline labels, values range from -100000 to
        /// 100000, units apply, and values round to 0.1. This constructor takes two pairs of nulls
        /// before the category, where the other descriptor kinds take one pair.
        /// </summary>
        public static NumericDynamicSettingInfo Channel1Offset_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)314,
                typeof(float),
                "A_Channel1Offset_255", "A_Channel1OffsetToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 1", "Offset", "General" }
            );

        /// <summary>
        /// Key 315, with the same range, units flag and rounding step as channel 1's offset.
        /// </summary>
        public static NumericDynamicSettingInfo Channel2Offset_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)315,
                typeof(float),
                "A_Channel2Offset_255", "A_Channel2OffsetToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 2", "Offset", "General" }
            );

        /// <summary>
        /// Key 316, using the same offset range and rounding step as the other channels.
        /// </summary>
        public static NumericDynamicSettingInfo Channel3Offset_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)316,
                typeof(float),
                "A_Channel3Offset_255", "A_Channel3OffsetToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 3", "Offset", "General" }
            );

        /// <summary>
        /// Key 317, the last offset descriptor. Its string array follows the "Channel N", "Offset",
        /// "General" order.
        /// </summary>
        public static NumericDynamicSettingInfo Channel4Offset_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)317,
                typeof(float),
                "A_Channel4Offset_255", "A_Channel4OffsetToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 4", "Offset", "General" }
            );

        /// <summary>
        /// Key 318. The gain descriptors use exactly the same bounds as the offsets, so zero and
        /// negative gains down to -100000 fall inside the range. Changing the range for gain alone
        /// means editing these four fields and leaving the offset fields as they are.
        /// </summary>
        public static NumericDynamicSettingInfo Channel1Gain_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)318,
                typeof(float),
                "A_Channel1Gain_255", "A_Channel1GainToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 1", "Gain", "General" }
            );

        /// <summary>
        /// Key 319, with the same gain range and rounding step as channel 1.
        /// </summary>
        public static NumericDynamicSettingInfo Channel2Gain_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)319,
                typeof(float),
                "A_Channel2Gain_255", "A_Channel2GainToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 2", "Gain", "General" }
            );

        /// <summary>
        /// Key 320, configured identically to the other gain descriptors.
        /// </summary>
        public static NumericDynamicSettingInfo Channel3Gain_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)320,
                typeof(float),
                "A_Channel3Gain_255", "A_Channel3GainToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 3", "Gain", "General" }
            );

        /// <summary>
        /// Key 321, the last gain descriptor and the last one registered at version 19.
        /// </summary>
        public static NumericDynamicSettingInfo Channel4Gain_SensorPod_0019 =
            new NumericDynamicSettingInfo(
                (DynamicSettingInfo.Key)321,
                typeof(float),
                "A_Channel4Gain_255", "A_Channel4GainToolTip_255",
                null, null,
                null, null,
                Enums.SettingCategory.General,
                -100000M, 100000M, true, 0.1M, // Min, Max, Has Units, Round To
            new[] { "Channel 4", "Gain", "General" }
            );

        /// <summary>
        /// Character-limited string descriptor with key 322, given the limit 8. Where the other
        /// descriptors pass null, this one passes a LinkedIsEnabled built from a lambda that
        /// returns Channel1Enabled_SensorPod_0019, together with false. The lambda reads the field
        /// each time it is invoked, not when this initializer runs. It therefore sees whatever
        /// object the public static field holds at that moment. Its string array puts the channel
        /// first and "SensorPod" second, the reverse of the enabled descriptors.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel1Units_SensorPod_0025 =
            new CharacterLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)322,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel1Units_30", "A_Channel1UnitsToolTip_255",
                new LinkedIsEnabled(() => Channel1Enabled_SensorPod_0019, false), null,
                Enums.SettingCategory.General,
                8,
                new string[] { "Channel 1 Units", "SensorPod" }
            );

        /// <summary>
        /// Key 323. The lambda names the channel 2 enabled field, so each units descriptor is tied
        /// to the enabled flag with the same channel number.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel2Units_SensorPod_0025 =
            new CharacterLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)323,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel2Units_30", "A_Channel2UnitsToolTip_255",
                new LinkedIsEnabled(() => Channel2Enabled_SensorPod_0019, false), null,
                Enums.SettingCategory.General,
                8,
                new string[] { "Channel 2 Units", "SensorPod" }
            );

        /// <summary>
        /// Key 324, linked to Channel3Enabled_SensorPod_0019. If this block is copied for a new
        /// channel, the lambda must be updated too, or the new descriptor stays tied to channel 3's
        /// flag.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel3Units_SensorPod_0025 =
            new CharacterLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)324,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel3Units_30", "A_Channel3UnitsToolTip_255",
                new LinkedIsEnabled(() => Channel3Enabled_SensorPod_0019, false), null,
                Enums.SettingCategory.General,
                8,
                new string[] { "Channel 3 Units", "SensorPod" }
            );

        /// <summary>
        /// Key 325, the highest key in this class and the last descriptor. It is linked to
        /// Channel4Enabled_SensorPod_0019 and given the same limit of 8 as the other units fields.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel4Units_SensorPod_0025 =
            new CharacterLimitedDynamicSettingInfo(
                (DynamicSettingInfo.Key)325,
                DataTypeEnum.ToType(DataType.String),
                "A_Channel4Units_30", "A_Channel4UnitsToolTip_255",
                new LinkedIsEnabled(() => Channel4Enabled_SensorPod_0019, false), null,
                Enums.SettingCategory.General,
                8,
                new string[] { "Channel 4 Units", "SensorPod" }
            );

        #endregion
    }
}
