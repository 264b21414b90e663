/*
 * Declares the SensorPod's configurable settings as static descriptor objects and hands them to
 * the shared DefinedDynamicSettings registry. Each descriptor bundles a numeric key, a value type,
 * localization keys for its name and tooltip, a category, search tags and limits for its kind: a
 * value range, a character cap, an input pattern or a list of enum choices. The runtime builds
 * every descriptor in textual order the first time the class is touched. RegisterDefinedSets then
 * passes each descriptor to Register with a group, the SensorPod device type and a version number.
 * The four Units descriptors reach their channel's Enabled descriptor through a lambda, so that
 * link is read when the lambda runs, not when the Units descriptor is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.Enums;
using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// Keeps no instance state: every descriptor is a static field, so all instances share one set
    /// of descriptor objects, and RegisterDefinedSets, although an instance method, touches only
    /// those statics. A duplicate key in any dictionary initializer below throws while the type
    /// initializes, and the runtime then raises TypeInitializationException on every later use of
    /// the class.
    /// </summary>
    internal class SensorPodSettings : IDefineDynamicSettings
    {
        #region Setting definitions
        
        #region General
        /// <summary>
        /// The General keys run without gaps from 301 to 325, and each per-channel group takes four
        /// in a row, so channel n's Enabled key is 300 + n: channel 1 gets 301 and channel 4 gets
        /// 304. typeof(bool) fixes the stored value type. These tags name the device and channel,
        /// while the later general descriptors tag the channel together with "General".
        /// </summary>
        public static BooleanDynamicSettingInfo Channel1Enabled_SensorPod_0019 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)301, typeof(bool), "A_Channel1Enabled_255", "A_Channel1EnabledTooltip_255", null, null, SettingCategory.General, new string[] {"SensorPod","Channel1","Channel 1 Enabled" });
        /// <summary>
        /// Channel 2's Enabled flag, key 300 + 2 = 302. Its Units descriptor reads this field
        /// through a lambda, so a new value assigned to this field is what the link sees.
        /// </summary>
        public static BooleanDynamicSettingInfo Channel2Enabled_SensorPod_0019 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)302, typeof(bool), "A_Channel2Enabled_255", "A_Channel2EnabledTooltip_255", null, null, SettingCategory.General, new string[] {"SensorPod","Channel2","Channel 2 Enabled" });
        /// <summary>
        /// Channel 3's Enabled flag, key 300 + 3 = 303, read later by the Channel 3 Units lambda.
        /// </summary>
        public static BooleanDynamicSettingInfo Channel3Enabled_SensorPod_0019 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)303, typeof(bool), "A_Channel3Enabled_255", "A_Channel3EnabledTooltip_255", null, null, SettingCategory.General, new string[] {"SensorPod","Channel3","Channel 3 Enabled" });
        /// <summary>
        /// Channel 4's Enabled flag, key 300 + 4 = 304, the last in the group. The
        /// reference-voltage keys start at 305 right after it.
        /// </summary>
        public static BooleanDynamicSettingInfo Channel4Enabled_SensorPod_0019 = new BooleanDynamicSettingInfo((DynamicSettingInfo.Key)304, typeof(bool), "A_Channel4Enabled_255", "A_Channel4EnabledTooltip_255", null, null, SettingCategory.General, new string[] {"SensorPod","Channel4","Channel 4 Enabled" });
        /// <summary>
        /// Channel n's reference voltage takes key 304 + n, so channel 1 gets 305. The data type
        /// comes from DataTypeEnum.ToType(DataType.Enumeration), and
        /// typeof(ChannelReferenceVoltage) names the enum whose members are offered. The dictionary
        /// pairs each of the four members with a localization key for its label, and a member left
        /// out of it has no label entry here. The trailing comma inside the initializer is legal
        /// C#.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel1ReferenceVoltage_SensorPod_0019 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)305, DataTypeEnum.ToType(DataType.Enumeration), typeof(ChannelReferenceVoltage), "A_Channel1ReferenceVoltage_255", "A_Channel1ReferenceVoltageToolTip_255", null, null, SettingCategory.General, new Dictionary<Enum, string> { { ChannelReferenceVoltage.V05p0, "A_5V_20" }, { ChannelReferenceVoltage.V10p0, "A_10V_20" }, { ChannelReferenceVoltage.V20p0, "A_20V_20" }, { ChannelReferenceVoltage.V30p0, "A_30V_20" }, }, new string[] {"Channel 1 Reference Voltage","General" });
        /// <summary>
        /// Channel 2 reference voltage, key 304 + 2 = 306. It repeats channel 1's four-entry choice
        /// map, so adding a voltage means editing all four channel maps.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel2ReferenceVoltage_SensorPod_0019 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)306, DataTypeEnum.ToType(DataType.Enumeration), typeof(ChannelReferenceVoltage), "A_Channel2ReferenceVoltage_255", "A_Channel2ReferenceVoltageToolTip_255", null, null, SettingCategory.General, new Dictionary<Enum, string> { { ChannelReferenceVoltage.V05p0, "A_5V_20" }, { ChannelReferenceVoltage.V10p0, "A_10V_20" }, { ChannelReferenceVoltage.V20p0, "A_20V_20" }, { ChannelReferenceVoltage.V30p0, "A_30V_20" }, }, new string[] {"Channel 2 Reference Voltage","General" });
        /// <summary>
        /// Channel 3 reference voltage, key 304 + 3 = 307, with the same four choices as the other
        /// channels.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel3ReferenceVoltage_SensorPod_0019 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)307, DataTypeEnum.ToType(DataType.Enumeration), typeof(ChannelReferenceVoltage), "A_Channel3ReferenceVoltage_255", "A_Channel3ReferenceVoltageToolTip_255", null, null, SettingCategory.General, new Dictionary<Enum, string> { { ChannelReferenceVoltage.V05p0, "A_5V_20" }, { ChannelReferenceVoltage.V10p0, "A_10V_20" }, { ChannelReferenceVoltage.V20p0, "A_20V_20" }, { ChannelReferenceVoltage.V30p0, "A_30V_20" }, }, new string[] {"Channel 3 Reference Voltage","General" });
        /// <summary>
        /// Channel 4 reference voltage, key 304 + 4 = 308. Key 309, which follows, goes to the
        /// single acquisition-frequency descriptor.
        /// </summary>
        public static EnumerationDynamicSettingInfo Channel4ReferenceVoltage_SensorPod_0019 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)308, DataTypeEnum.ToType(DataType.Enumeration), typeof(ChannelReferenceVoltage), "A_Channel4ReferenceVoltage_255", "A_Channel4ReferenceVoltageToolTip_255", null, null, SettingCategory.General, new Dictionary<Enum, string> { { ChannelReferenceVoltage.V05p0, "A_5V_20" }, { ChannelReferenceVoltage.V10p0, "A_10V_20" }, { ChannelReferenceVoltage.V20p0, "A_20V_20" }, { ChannelReferenceVoltage.V30p0, "A_30V_20" }, }, new string[] {"Channel 4 Reference Voltage","General" });
        /// <summary>
        /// Only one acquisition-frequency descriptor exists, and it is shared by all four channels,
        /// so it holds the single key 309 between the reference-voltage and display-name groups.
        /// Its map offers nine SensorPodFrequency members, each paired with a label key. Enum
        /// identifiers cannot start with a digit, which is why each member carries a leading
        /// underscore.
        /// </summary>
        public static EnumerationDynamicSettingInfo DataAcquisitionFrequency_SensorPod_0019 = new EnumerationDynamicSettingInfo((DynamicSettingInfo.Key)309, DataTypeEnum.ToType(DataType.Enumeration), typeof(SensorPodFrequency), "A_DataAcquisitionFrequency_255", "A_DataAcquisitionFrequencyToolTip_255", null, null, SettingCategory.General, new Dictionary<Enum, string> { { SensorPodFrequency._50Hz, "A_50HTZ_20" }, { SensorPodFrequency._125Hz, "A_125HTZ_20" }, { SensorPodFrequency._250Hz, "A_250HTZ_20" }, { SensorPodFrequency._500Hz, "A_500HTZ_20" }, { SensorPodFrequency._1KHz, "A_1000HTZ_20" }, { SensorPodFrequency._2KHz, "A_2000HTZ_20" }, { SensorPodFrequency._4KHz, "A_4000HTZ_20" }, { SensorPodFrequency._8KHz, "A_8000HTZ_20" }, { SensorPodFrequency._16KHz, "A_16000HZ_20" }, }, new string[] {"Data Acquisition Frequency","General" });
        /// <summary>
        /// Channel n's display name takes key 309 + n, so channel 1 gets 310. The 160, the pattern,
        /// the casing and the character-to-integer map go to PixelWidthLimitedDynamicSettingInfo.
        /// The pattern ^[A-Za-z_0-9]*$ accepts letters of either case, digits, underscore and the
        /// empty string, because * allows zero characters. CharacterCasing.Upper is the WPF enum
        /// that makes a TextBox turn typed letters into capitals. The map has 36 keys: 0 to 9 and A
        /// to Z.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel1DisplayName_SensorPod_0019 = new PixelWidthLimitedDynamicSettingInfo((DynamicSettingInfo.Key)310, DataTypeEnum.ToType(DataType.String), "A_Channel1DisplayName_255", "A_Channel1DisplayNameToolTip_255", null, null, SettingCategory.General, 160, @"^[A-Za-z_0-9]*$", CharacterCasing.Upper, new Dictionary<Char, int>{ {'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21}, {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19}, {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13}, {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12}, {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26}, {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16}, {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22}, {'Z', 19}}, new string[] {"Channel 1","Name","Display" });
        /// <summary>
        /// Channel 2 display name, key 309 + 2 = 311. It carries its own copy of the 36-entry map,
        /// so a change to one channel's map does not reach the others.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel2DisplayName_SensorPod_0019 = new PixelWidthLimitedDynamicSettingInfo((DynamicSettingInfo.Key)311, DataTypeEnum.ToType(DataType.String), "A_Channel2DisplayName_255", "A_Channel2DisplayNameToolTip_255", null, null, SettingCategory.General, 160, @"^[A-Za-z_0-9]*$", CharacterCasing.Upper, new Dictionary<Char, int>{ {'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21}, {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19}, {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13}, {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12}, {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26}, {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16}, {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22}, {'Z', 19}}, new string[] {"Channel 2","Name","Display" });
        /// <summary>
        /// Channel 3 display name, key 309 + 3 = 312, with the same limit, pattern, casing and map
        /// as channels 1 and 2.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel3DisplayName_SensorPod_0019 = new PixelWidthLimitedDynamicSettingInfo((DynamicSettingInfo.Key)312, DataTypeEnum.ToType(DataType.String), "A_Channel3DisplayName_255", "A_Channel3DisplayNameToolTip_255", null, null, SettingCategory.General, 160, @"^[A-Za-z_0-9]*$", CharacterCasing.Upper, new Dictionary<Char, int>{ {'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21}, {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19}, {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13}, {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12}, {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26}, {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16}, {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22}, {'Z', 19}}, new string[] {"Channel 3","Name","Display" });
        /// <summary>
        /// Channel 4 display name, key 309 + 4 = 313. This ends the display-name group, and the
        /// offset keys start at 314.
        /// </summary>
        public static PixelWidthLimitedDynamicSettingInfo Channel4DisplayName_SensorPod_0019 = new PixelWidthLimitedDynamicSettingInfo((DynamicSettingInfo.Key)313, DataTypeEnum.ToType(DataType.String), "A_Channel4DisplayName_255", "A_Channel4DisplayNameToolTip_255", null, null, SettingCategory.General, 160, @"^[A-Za-z_0-9]*$", CharacterCasing.Upper, new Dictionary<Char, int>{ {'0', 19}, {'1', 8}, {'2', 17}, {'3', 17}, {'4', 21}, {'5', 17}, {'6', 18}, {'7', 20}, {'8', 17}, {'9', 19}, {'A', 24}, {'B', 15}, {'C', 20}, {'D', 19}, {'E', 13}, {'F', 13}, {'G', 25}, {'H', 19}, {'I', 4}, {'J', 12}, {'K', 19}, {'L', 12}, {'M', 30}, {'N', 22}, {'O', 26}, {'P', 15}, {'Q', 26}, {'R', 16}, {'S', 16}, {'T', 16}, {'U', 19}, {'V', 24}, {'W', 35}, {'X', 20}, {'Y', 22}, {'Z', 19}}, new string[] {"Channel 4","Name","Display" });
        /// <summary>
        /// Channel n's offset takes key 313 + n, so channel 1 gets 314. The value type is
        /// typeof(float), while the bounds -100_000 and 100_000 are int literals (the underscores
        /// are C# digit separators). new Decimal(0.1) turns the double 0.1 into the decimal 0.1,
        /// because the Decimal(double) constructor rounds to 15 significant digits.
        /// </summary>
        public static NumericDynamicSettingInfo Channel1Offset_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)314, typeof(float), "A_Channel1Offset_255", "A_Channel1OffsetToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 1","Offset","General" });
        /// <summary>
        /// Channel 2 offset, key 313 + 2 = 315, with the same range and 0.1 step as channel 1.
        /// </summary>
        public static NumericDynamicSettingInfo Channel2Offset_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)315, typeof(float), "A_Channel2Offset_255", "A_Channel2OffsetToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 2","Offset","General" });
        /// <summary>
        /// Channel 3 offset, key 313 + 3 = 316. These general offsets allow ±100,000, far wider
        /// than the ±9,999 used by the factory calibration values below.
        /// </summary>
        public static NumericDynamicSettingInfo Channel3Offset_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)316, typeof(float), "A_Channel3Offset_255", "A_Channel3OffsetToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 3","Offset","General" });
        /// <summary>
        /// Channel 4 offset, key 313 + 4 = 317, the last offset. The gain keys start at 318.
        /// </summary>
        public static NumericDynamicSettingInfo Channel4Offset_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)317, typeof(float), "A_Channel4Offset_255", "A_Channel4OffsetToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 4","Offset","General" });
        /// <summary>
        /// Channel n's gain takes key 317 + n, so channel 1 gets 318. It takes the same float type,
        /// the same ±100,000 range and the same 0.1 step as the offsets, so the two groups differ
        /// only in key, label keys and tags.
        /// </summary>
        public static NumericDynamicSettingInfo Channel1Gain_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)318, typeof(float), "A_Channel1Gain_255", "A_Channel1GainToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 1","Gain","General" });
        /// <summary>
        /// Channel 2 gain, key 317 + 2 = 319.
        /// </summary>
        public static NumericDynamicSettingInfo Channel2Gain_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)319, typeof(float), "A_Channel2Gain_255", "A_Channel2GainToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 2","Gain","General" });
        /// <summary>
        /// Channel 3 gain, key 317 + 3 = 320.
        /// </summary>
        public static NumericDynamicSettingInfo Channel3Gain_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)320, typeof(float), "A_Channel3Gain_255", "A_Channel3GainToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 3","Gain","General" });
        /// <summary>
        /// Channel 4 gain, key 317 + 4 = 321. The Units keys 322 to 325 follow without a gap.
        /// </summary>
        public static NumericDynamicSettingInfo Channel4Gain_SensorPod_0019 = new NumericDynamicSettingInfo((DynamicSettingInfo.Key)321, typeof(float), "A_Channel4Gain_255", "A_Channel4GainToolTip_255", null, null, null, null, SettingCategory.General, -100_000, 100_000, true, new Decimal(0.1), new string[] {"Channel 4","Gain","General" });
        /// <summary>
        /// Channel n's units take key 321 + n, so channel 1 gets 322. Named arguments let this call
        /// skip the optional parameters it leaves unset. The lambda in LinkedIsEnabled reads
        /// Channel1Enabled_SensorPod_0019 each time it runs. Static initializers run in textual
        /// order, and a direct field reference placed above the Enabled fields would see null,
        /// while the lambda still finds the assigned object. maxCharacters caps the text at 8
        /// characters.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel1Units_SensorPod_0025 = new CharacterLimitedDynamicSettingInfo((DynamicSettingInfo.Key)322, DataTypeEnum.ToType(DataType.String),"A_Channel1Units_30", "A_Channel1UnitsToolTip_255", isEnabled: new LinkedIsEnabled(() => Channel1Enabled_SensorPod_0019), category: SettingCategory.General, maxCharacters: 8, tags: new[] {"Channel 1 Units","SensorPod"});

        /// <summary>
        /// Channel 2 units, key 321 + 2 = 323. Its lambda points at Channel2Enabled_SensorPod_0019.
        /// Since that field is static but not readonly, the lambda follows whatever object the
        /// field holds when the lambda is called.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel2Units_SensorPod_0025 = new CharacterLimitedDynamicSettingInfo((DynamicSettingInfo.Key)323, DataTypeEnum.ToType(DataType.String), "A_Channel2Units_30", "A_Channel2UnitsToolTip_255", isEnabled: new LinkedIsEnabled(() => Channel2Enabled_SensorPod_0019), category: SettingCategory.General, maxCharacters: 8, tags: new[] { "Channel 2 Units" , "SensorPod" });

        /// <summary>
        /// Channel 3 units, key 321 + 3 = 324, linked through its lambda to the Channel 3 Enabled
        /// descriptor.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel3Units_SensorPod_0025 = new CharacterLimitedDynamicSettingInfo((DynamicSettingInfo.Key)324, DataTypeEnum.ToType(DataType.String), "A_Channel3Units_30", "A_Channel3UnitsToolTip_255", isEnabled: new LinkedIsEnabled(() => Channel3Enabled_SensorPod_0019), category: SettingCategory.General, maxCharacters: 8, tags: new[] { "Channel 3 Units" , "SensorPod" });

        /// <summary>
        /// Channel 4 units, key 321 + 4 = 325, the highest General key, linked to the Channel 4
        /// Enabled descriptor.
        /// </summary>
        public static CharacterLimitedDynamicSettingInfo Channel4Units_SensorPod_0025 = new CharacterLimitedDynamicSettingInfo((DynamicSettingInfo.Key)325, DataTypeEnum.ToType(DataType.String), "A_Channel4Units_30", "A_Channel4UnitsToolTip_255", isEnabled: new LinkedIsEnabled(() => Channel4Enabled_SensorPod_0019), category: SettingCategory.General, maxCharacters: 8, tags: new[] { "Channel 4 Units" , "SensorPod" });
        #endregion
        
        #region Factory
        #region Offset

        /// <summary>
        /// The factory descriptors use the KnownInfo/NumericInfo constructor instead of positional
        /// arguments and are static readonly, so these fields cannot be reassigned after the type
        /// initializes. Offset keys follow 1300 + 4 × (channel − 1) + v, where v is 0, 1, 2 or 3
        /// for the 5, 10, 20 and 30 reference voltages. Channel 1 at 5 gives 1300 + 0 + 0 = 1300.
        /// Every calibration value allows decimals within -9999 to 9999 and steps by 1.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationOffsetReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
            new KnownInfo()
            {
                UniqueKey = (DynamicSettingInfo.Key)1300,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_Channel1CalibrationOffsetReferenceVoltage5_255",
                LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 1" }
            },
            new NumericInfo()
            {
                MinValue = -9999,
                MaxValue = 9999,
                AllowDecimal = true,
                IncrementValue = 1
            }
        );

        /// <summary>
        /// Channel 1 offset at the 10 reference: 1300 + 0 + 1 = 1301. All 32 factory descriptors
        /// share the tooltip key A_ChannelCalibrationFactorToolTip_255, so a tooltip change for
        /// that key reaches every one of them.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationOffsetReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
            new KnownInfo()
            {
                UniqueKey = (DynamicSettingInfo.Key)1301,
                DataType = DataTypeEnum.ToType(DataType.Float),
                LocalizedNameKey = "A_Channel1CalibrationOffsetReferenceVoltage10_255",
                LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
                Category = SettingCategory.Factory,
                Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 1" }
            },
            new NumericInfo()
            {
                MinValue = -9999,
                MaxValue = 9999,
                AllowDecimal = true,
                IncrementValue = 1
            }
        );

        /// <summary>
        /// Channel 1 offset at the 20 reference: 1300 + 0 + 2 = 1302. The DataType comes from
        /// DataTypeEnum.ToType(DataType.Float), where the general offsets use typeof(float)
        /// directly.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationOffsetReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1302,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel1CalibrationOffsetReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 1" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 1 offset at the 30 reference: 1300 + 0 + 3 = 1303, the last of channel 1's four
        /// offset keys.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationOffsetReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1303,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel1CalibrationOffsetReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 1" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        //---------------------------------------------

        public static readonly NumericDynamicSettingInfo Channel2CalibrationOffsetReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1304,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationOffsetReferenceVoltage5_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 2 offset at the 10 reference: 1300 + 4 × 1 + 1 = 1305. The 5-volt entry just
        /// above it holds 1304, which starts channel 2's run of four.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2CalibrationOffsetReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1305,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationOffsetReferenceVoltage10_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 2 offset at the 20 reference: 1300 + 4 + 2 = 1306. Its tags differ from channel
        /// 1's only in "Channel 2", so a tag search for that string finds this channel's entries.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2CalibrationOffsetReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1306,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationOffsetReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 2 offset at the 30 reference: 1300 + 4 + 3 = 1307, ending channel 2's offset
        /// block.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2CalibrationOffsetReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1307,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationOffsetReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        //-----------------------------------------------

        public static readonly NumericDynamicSettingInfo Channel3CalibrationOffsetReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1308,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationOffsetReferenceVoltage5_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 3 offset at the 10 reference: 1300 + 4 × 2 + 1 = 1309. The preceding 5-volt
        /// entry holds 1308.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3CalibrationOffsetReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1309,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationOffsetReferenceVoltage10_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 3 offset at the 20 reference: 1300 + 8 + 2 = 1310.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3CalibrationOffsetReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1310,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationOffsetReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 3 offset at the 30 reference: 1300 + 8 + 3 = 1311.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3CalibrationOffsetReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1311,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationOffsetReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        //------------------------------------------

        public static readonly NumericDynamicSettingInfo Channel4CalibrationOffsetReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1312,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationOffsetReferenceVoltage5_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 4 offset at the 10 reference: 1300 + 4 × 3 + 1 = 1313. The preceding 5-volt
        /// entry holds 1312.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4CalibrationOffsetReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1313,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationOffsetReferenceVoltage10_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 4 offset at the 20 reference: 1300 + 12 + 2 = 1314.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4CalibrationOffsetReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1314,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationOffsetReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 4 offset at the 30 reference: 1300 + 12 + 3 = 1315, the last offset key. The
        /// gain keys continue at 1316 with no gap.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4CalibrationOffsetReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1315,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationOffsetReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Offset", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        #endregion
        #region Gain

        /// <summary>
        /// Gain keys follow the same pattern shifted by 16: 1316 + 4 × (channel − 1) + v, with v
        /// being 0 to 3 for the 5, 10, 20 and 30 references. Channel 1 at 5 gives 1316. The tags
        /// swap "Offset" for "Gain", which is what tells the two blocks apart in a tag search.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationGainReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1316,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel1CalibrationGainReferenceVoltage5_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 1" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 1 gain at the 10 reference: 1316 + 0 + 1 = 1317.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationGainReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1317,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel1CalibrationGainReferenceVoltage10_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 1" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 1 gain at the 20 reference: 1316 + 0 + 2 = 1318.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationGainReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1318,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel1CalibrationGainReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 1" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 1 gain at the 30 reference: 1316 + 0 + 3 = 1319, ending channel 1's gain block.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1CalibrationGainReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1319,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel1CalibrationGainReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 1" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        //------------------------------------------

        public static readonly NumericDynamicSettingInfo Channel2CalibrationGainReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1320,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationGainReferenceVoltage5_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 2 gain at the 10 reference: 1316 + 4 × 1 + 1 = 1321. The 5-volt entry above
        /// holds 1320.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2CalibrationGainReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1321,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationGainReferenceVoltage10_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 2 gain at the 20 reference: 1316 + 4 + 2 = 1322.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2CalibrationGainReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1322,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationGainReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 2 gain at the 30 reference: 1316 + 4 + 3 = 1323.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2CalibrationGainReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1323,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel2CalibrationGainReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 2" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        //---------------------------------------------

        public static readonly NumericDynamicSettingInfo Channel3CalibrationGainReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1324,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationGainReferenceVoltage5_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 3 gain at the 10 reference: 1316 + 4 × 2 + 1 = 1325. The 5-volt entry above
        /// holds 1324.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3CalibrationGainReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1325,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationGainReferenceVoltage10_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 3 gain at the 20 reference: 1316 + 8 + 2 = 1326.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3CalibrationGainReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1326,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationGainReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 3 gain at the 30 reference: 1316 + 8 + 3 = 1327.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3CalibrationGainReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1327,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel3CalibrationGainReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 3" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        //--------------------------------------

        public static readonly NumericDynamicSettingInfo Channel4CalibrationGainReferenceVoltage5_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1328,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationGainReferenceVoltage5_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 4 gain at the 10 reference: 1316 + 4 × 3 + 1 = 1329. The 5-volt entry above
        /// holds 1328.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4CalibrationGainReferenceVoltage10_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1329,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationGainReferenceVoltage10_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 4 gain at the 20 reference: 1316 + 12 + 2 = 1330.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4CalibrationGainReferenceVoltage20_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1330,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationGainReferenceVoltage20_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        /// <summary>
        /// Channel 4 gain at the 30 reference: 1316 + 12 + 3 = 1331, the highest key in the class.
        /// Together the two factory blocks fill 1300 to 1331 with no gaps or repeats.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4CalibrationGainReferenceVoltage30_SensorPod_0026 = new NumericDynamicSettingInfo(
           new KnownInfo()
           {
               UniqueKey = (DynamicSettingInfo.Key)1331,
               DataType = DataTypeEnum.ToType(DataType.Float),
               LocalizedNameKey = "A_Channel4CalibrationGainReferenceVoltage30_255",
               LocalizedTooltipKey = "A_ChannelCalibrationFactorToolTip_255",
               Category = SettingCategory.Factory,
               Tags = new[] { "Factory", "Calibration", "SensorPod", "Voltage", "Gain", "Channel 4" }
           },
           new NumericInfo()
           {
               MinValue = -9999,
               MaxValue = 9999,
               AllowDecimal = true,
               IncrementValue = 1
           }
       );

        #endregion
        #endregion
        #endregion
       
        /// <summary>
        /// Registers each setting against the SensorPod device type, a settings group and a minimum
        /// firmware version. General settings register in the General group with 19, units with 25, and
        /// calibration values register in the Factory group with 26. Register is called once per
        /// field. What a second call with the same setting does depends on DefinedDynamicSettings.
        /// </summary>
        public void RegisterDefinedSets()
        {
            // Registration follows the field order of the General region: Enabled flags first,
            // then reference voltages, frequency, display names, offsets and gains. Any descriptor
            // declared above but missing from this list is never passed to Register by this class.
            DefinedDynamicSettings.Register(Channel1Enabled_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 2 Enabled, key 302.
            DefinedDynamicSettings.Register(Channel2Enabled_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 3 Enabled, key 303.
            DefinedDynamicSettings.Register(Channel3Enabled_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 4 Enabled, key 304. The four Units descriptors link to these flags through
            // their lambdas, but the Units descriptors register later, with their own version
            // number.
            DefinedDynamicSettings.Register(Channel4Enabled_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // The reference-voltage descriptors go in channel order, keys 305 to 308.
            DefinedDynamicSettings.Register(Channel1ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 2 reference voltage, key 306.
            DefinedDynamicSettings.Register(Channel2ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 3 reference voltage, key 307.
            DefinedDynamicSettings.Register(Channel3ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 4 reference voltage, key 308.
            DefinedDynamicSettings.Register(Channel4ReferenceVoltage_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // The single frequency descriptor, key 309, registers once for the whole device, not
            // once per channel.
            DefinedDynamicSettings.Register(DataAcquisitionFrequency_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Display names register next, keys 310 to 313, one per channel.
            DefinedDynamicSettings.Register(Channel1DisplayName_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 2 display name, key 311.
            DefinedDynamicSettings.Register(Channel2DisplayName_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 3 display name, key 312.
            DefinedDynamicSettings.Register(Channel3DisplayName_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 4 display name, key 313.
            DefinedDynamicSettings.Register(Channel4DisplayName_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // The user-facing offsets register in the General group, keys 314 to 317. Their
            // factory calibration counterparts register later, in the Factory group.
            DefinedDynamicSettings.Register(Channel1Offset_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 2 offset, key 315.
            DefinedDynamicSettings.Register(Channel2Offset_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 3 offset, key 316.
            DefinedDynamicSettings.Register(Channel3Offset_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 4 offset, key 317.
            DefinedDynamicSettings.Register(Channel4Offset_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // The gains, keys 318 to 321, are the last General entries at version 19.
            DefinedDynamicSettings.Register(Channel1Gain_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 2 gain, key 319.
            DefinedDynamicSettings.Register(Channel2Gain_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 3 gain, key 320.
            DefinedDynamicSettings.Register(Channel3Gain_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // Channel 4 gain, key 321, the 21st and last descriptor registered with 19.
            DefinedDynamicSettings.Register(Channel4Gain_SensorPod_0019, DynamicSettingGroup.General, DeviceType.SensorPod, 19);
            // The units settings register with version 25 in the General group, matching their
            // field suffix.
            DefinedDynamicSettings.Register(Channel1Units_SensorPod_0025, DynamicSettingGroup.General, DeviceType.SensorPod, 25);
            // Channel 2 units, key 323.
            DefinedDynamicSettings.Register(Channel2Units_SensorPod_0025, DynamicSettingGroup.General, DeviceType.SensorPod, 25);
            // Channel 3 units, key 324.
            DefinedDynamicSettings.Register(Channel3Units_SensorPod_0025, DynamicSettingGroup.General, DeviceType.SensorPod, 25);
            // Channel 4 units, key 325, the last of the 25 General registrations.
            DefinedDynamicSettings.Register(Channel4Units_SensorPod_0025, DynamicSettingGroup.General, DeviceType.SensorPod, 25);

            // Factory registration runs channel by channel, each channel's four offsets followed
            // by its four gains, so keys arrive in this order: 1300 to 1303, 1316 to 1319, 1304 to
            // 1307, and so on. That differs from the declaration order, which lists every offset
            // before any gain. Thirty-two calls in total pass Factory and 26.
            DefinedDynamicSettings.Register(Channel1CalibrationOffsetReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel1CalibrationOffsetReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel1CalibrationOffsetReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel1CalibrationOffsetReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // Channel 1 gains follow its offsets, keys 1316 to 1319.
            DefinedDynamicSettings.Register(Channel1CalibrationGainReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel1CalibrationGainReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel1CalibrationGainReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel1CalibrationGainReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // Channel 2 offsets start here, keys 1304 to 1307.
            DefinedDynamicSettings.Register(Channel2CalibrationOffsetReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel2CalibrationOffsetReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel2CalibrationOffsetReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel2CalibrationOffsetReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // Channel 2 gains, keys 1320 to 1323.
            DefinedDynamicSettings.Register(Channel2CalibrationGainReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel2CalibrationGainReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel2CalibrationGainReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel2CalibrationGainReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // Channel 3 offsets, keys 1308 to 1311.
            DefinedDynamicSettings.Register(Channel3CalibrationOffsetReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel3CalibrationOffsetReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel3CalibrationOffsetReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel3CalibrationOffsetReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // Channel 3 gains, keys 1324 to 1327.
            DefinedDynamicSettings.Register(Channel3CalibrationGainReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel3CalibrationGainReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel3CalibrationGainReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel3CalibrationGainReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // Channel 4 offsets, keys 1312 to 1315.
            DefinedDynamicSettings.Register(Channel4CalibrationOffsetReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel4CalibrationOffsetReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel4CalibrationOffsetReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel4CalibrationOffsetReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // Channel 4 gains, keys 1328 to 1331.
            DefinedDynamicSettings.Register(Channel4CalibrationGainReferenceVoltage5_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel4CalibrationGainReferenceVoltage10_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            DefinedDynamicSettings.Register(Channel4CalibrationGainReferenceVoltage20_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
            // The final call registers key 1331. Together with the lines above it, this makes 57
            // Register calls, one for each of the 57 descriptor fields in the class.
            DefinedDynamicSettings.Register(Channel4CalibrationGainReferenceVoltage30_SensorPod_0026, DynamicSettingGroup.Factory, DeviceType.SensorPod, 26);
        }
    }
}
