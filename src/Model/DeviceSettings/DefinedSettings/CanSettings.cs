/*
 * Defines the CAN device settings as static setting-info objects and hands each one to the shared
 * DefinedDynamicSettings registry under the EquipmentLock group. Ten numbered channels get
 * thirteen entries each, built from private template properties at the bottom of the class. Four
 * bus-wide enumerations are written out in full. Ten channels of send, response-service-ID,
 * data-ID and text-table entries are again built from templates. Each entry starts as a fresh
 * template instance, receives its own numeric key, name resource key and channel tag through
 * nested initializers, and is then converted to its dynamic-setting type. Nothing reaches the
 * registry until RegisterDefinedSets runs, which passes every field to Register in a fixed order.
 */
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.EZAnything.Data.Models.EZDevice;
using EZMetrology.Enums;

using MyPod.Enums;
using MyPod.Model.DeviceSettings.SettingInfos;

namespace MyPod.Model.DeviceSettings.DefinedSettings
{
    /// <summary>
    /// All setting objects are static, so they exist once per process no matter how many
    /// CanSettings instances call RegisterDefinedSets. Static field initializers run in declaration
    /// order. The fields at the top can use the templates declared at the bottom only because those
    /// templates are properties evaluated on each read; as static fields they would still be null
    /// at that point. An exception thrown while building any entry surfaces as a
    /// TypeInitializationException the first time the class is touched.
    /// </summary>
    public sealed class CanSettings : IDefineDynamicSettings
    {
        //CAN Channel 1
        public static readonly BooleanDynamicSettingInfo Channel1Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Known = { ... } is a nested initializer. It assigns UniqueKey, LocalizedNameKey and
            // one tag on the Known object that the new BooleanSettingInfo already exposes, rather
            // than creating a new one, so every Known member not named here keeps its value from
            // construction. Tags = {[0] = ...} likewise writes through the indexer of the existing
            // Tags collection; element 0 is where ChannelEnabledInfo's tag array holds "Channel".
            // Key 800 opens channel 1's block of thirteen keys, 800 to 812.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)800,
                LocalizedNameKey = "A_CanChannel1Enabled_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// IdInfo is a property, so this read builds a ByteSettingInfo that no other field shares,
        /// and changes made through this initializer cannot reach the other channels' CanId
        /// entries. The cast applies to the finished object, after the initializer has run. Key 801
        /// is slot 1 of channel 1's block: 800 + 1.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel1CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            // Only the key, name key and channel tag are set per field; data type, tooltip key,
            // category and the byte mode are set on the IdInfo template passed to the constructor.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)801,
                LocalizedNameKey = "A_CanChannel1Id_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// DlcLengthInfo sets a whole-number range of 0 to 255 in steps of 1 with decimals
        /// disallowed. Key 802 = 800 + 2, slot 2 of channel 1.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            // The tag index 0 matches the position of "Channel" in DlcLengthInfo's tag array, as
            // it does for every per-channel template in the first ten blocks.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)802,
                LocalizedNameKey = "A_CanChannel1DataLengthCode_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// SignalNameInfo sets a string data type with CharacterLimit int.MaxValue - 1, which is
        /// 2,147,483,646 characters. Key 803 = 800 + 3.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel1SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)803,
                LocalizedNameKey = "A_CanChannel1SignalName_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// BitStartInfo uses the same 0 to 255 whole-number limits as the data length code and bit
        /// length entries. Key 804 = 800 + 4.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)804,
                LocalizedNameKey = "A_CanChannel1BitStart_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// BitLengthInfo: 0 to 255, step 1, no decimals. Key 805 = 800 + 5.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)805,
                LocalizedNameKey = "A_CanChannel1BitLength_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// A BooleanSettingInfo whose template sets the DataType to CanPackBasedonparvalue instead
        /// of Boolean, the same data type ValueTypeInfo uses. Key 806 = 800 + 6.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel1IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)806,
                LocalizedNameKey = "A_CanChannel1IsLittleEndian_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// ValueTypeInfo supplies the CanValueType enumeration, with Unsigned and Signed mapped to
        /// their text keys. Key 807 = 800 + 7.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel1ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)807,
                LocalizedNameKey = "A_CanChannel1ValueType_255",
                Tags = {[0] = "Channel 1",},
            },

        };
        /// <summary>
        /// ScaleInfo allows decimals across the whole decimal range, from decimal.MinValue to
        /// decimal.MaxValue, with an increment of 0.1. Key 808 = 800 + 8.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)808,
                LocalizedNameKey = "A_CanChannel1Scale_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// OffsetInfo carries the same full decimal range and 0.1 step as Scale. Key 809 = 800 + 9.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)809,
                LocalizedNameKey = "A_CanChannel1Offset_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 810 = 800 + 10, slot 10 of channel 1. MinimumInfo spans the full decimal range.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)810,
                LocalizedNameKey = "A_CanChannel1Minimum_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 811 = 800 + 11. MaximumInfo uses the same bounds as MinimumInfo, and nothing set
        /// here links the two values to each other.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel1Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)811,
                LocalizedNameKey = "A_CanChannel1Maximum_255",
                Tags = {[0] = "Channel 1",},
            },
        };
        /// <summary>
        /// UnitsInfo is a string entry with the same 2,147,483,646-character limit as the signal
        /// name. Key 812 = 800 + 12 closes channel 1's block; channel 2 begins at 813.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel1Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)812,
                LocalizedNameKey = "A_CanChannel1Units_255",
                Tags = {[0] = "Channel 1",},
            },
        };

        //CAN Channel 2
        public static readonly BooleanDynamicSettingInfo Channel2Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 2's block starts at 800 + 13 × 1 = 813. This Enabled entry takes slot 0 and
            // writes "Channel 2" to tag index 0.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)813,
                LocalizedNameKey = "A_CanChannel2Enabled_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 814 = 813 + 1, the CanId slot of channel 2.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel2CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)814,
                LocalizedNameKey = "A_CanChannel2Id_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 815 = 813 + 2. The data length code is again limited to 0 to 255 by DlcLengthInfo.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)815,
                LocalizedNameKey = "A_CanChannel2DataLengthCode_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 816 = 813 + 3, the signal name for channel 2.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel2SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)816,
                LocalizedNameKey = "A_CanChannel2SignalName_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 817 = 813 + 4, the bit start slot.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)817,
                LocalizedNameKey = "A_CanChannel2BitStart_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 818 = 813 + 5, the bit length slot.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)818,
                LocalizedNameKey = "A_CanChannel2BitLength_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 819 = 813 + 6, the little-endian flag built from IsLittleEndianInfo.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel2IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)819,
                LocalizedNameKey = "A_CanChannel2IsLittleEndian_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 820 = 813 + 7, the value type chosen from CanValueType.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel2ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)820,
                LocalizedNameKey = "A_CanChannel2ValueType_255",
                Tags = {[0] = "Channel 2",},
            },

        };
        /// <summary>
        /// Key 821 = 813 + 8, the scale, on the full decimal range with a 0.1 step.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)821,
                LocalizedNameKey = "A_CanChannel2Scale_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 822 = 813 + 9, the offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)822,
                LocalizedNameKey = "A_CanChannel2Offset_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 823 = 813 + 10, the minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)823,
                LocalizedNameKey = "A_CanChannel2Minimum_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 824 = 813 + 11, the maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel2Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)824,
                LocalizedNameKey = "A_CanChannel2Maximum_255",
                Tags = {[0] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 825 = 813 + 12 ends channel 2's block.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel2Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)825,
                LocalizedNameKey = "A_CanChannel2Units_255",
                Tags = {[0] = "Channel 2",},
            },
        };

        //CAN Channel 3
        public static readonly BooleanDynamicSettingInfo Channel3Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 3 starts at 800 + 13 × 2 = 826. Every key in this block is 826 plus the slot
            // number.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)826,
                LocalizedNameKey = "A_CanChannel3Enabled_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 827 = 826 + 1, channel 3's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel3CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)827,
                LocalizedNameKey = "A_CanChannel3Id_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 828 = 826 + 2, channel 3's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)828,
                LocalizedNameKey = "A_CanChannel3DataLengthCode_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 829 = 826 + 3, channel 3's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel3SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)829,
                LocalizedNameKey = "A_CanChannel3SignalName_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 830 = 826 + 4, channel 3's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)830,
                LocalizedNameKey = "A_CanChannel3BitStart_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 831 = 826 + 5, channel 3's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)831,
                LocalizedNameKey = "A_CanChannel3BitLength_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 832 = 826 + 6, channel 3's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel3IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)832,
                LocalizedNameKey = "A_CanChannel3IsLittleEndian_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 833 = 826 + 7, channel 3's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel3ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)833,
                LocalizedNameKey = "A_CanChannel3ValueType_255",
                Tags = {[0] = "Channel 3",},
            },

        };
        /// <summary>
        /// Key 834 = 826 + 8, channel 3's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)834,
                LocalizedNameKey = "A_CanChannel3Scale_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 835 = 826 + 9, channel 3's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)835,
                LocalizedNameKey = "A_CanChannel3Offset_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 836 = 826 + 10, channel 3's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)836,
                LocalizedNameKey = "A_CanChannel3Minimum_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 837 = 826 + 11, channel 3's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel3Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)837,
                LocalizedNameKey = "A_CanChannel3Maximum_255",
                Tags = {[0] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 838 = 826 + 12, channel 3's units, the last slot of the block.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel3Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)838,
                LocalizedNameKey = "A_CanChannel3Units_255",
                Tags = {[0] = "Channel 3",},
            },
        };

        //CAN Channel 4
        public static readonly BooleanDynamicSettingInfo Channel4Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 4 starts at 800 + 13 × 3 = 839. Its block runs to 851, the last key of the
            // first range; 852 to 855 belong to the bus-wide enumerations below.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)839,
                LocalizedNameKey = "A_CanChannel4Enabled_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 840 = 839 + 1, channel 4's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel4CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)840,
                LocalizedNameKey = "A_CanChannel4Id_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 841 = 839 + 2, channel 4's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)841,
                LocalizedNameKey = "A_CanChannel4DataLengthCode_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 842 = 839 + 3, channel 4's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel4SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)842,
                LocalizedNameKey = "A_CanChannel4SignalName_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 843 = 839 + 4, channel 4's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)843,
                LocalizedNameKey = "A_CanChannel4BitStart_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 844 = 839 + 5, channel 4's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)844,
                LocalizedNameKey = "A_CanChannel4BitLength_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 845 = 839 + 6, channel 4's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel4IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)845,
                LocalizedNameKey = "A_CanChannel4IsLittleEndian_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 846 = 839 + 7, channel 4's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel4ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)846,
                LocalizedNameKey = "A_CanChannel4ValueType_255",
                Tags = {[0] = "Channel 4",},
            },

        };
        /// <summary>
        /// Key 847 = 839 + 8, channel 4's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)847,
                LocalizedNameKey = "A_CanChannel4Scale_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 848 = 839 + 9, channel 4's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)848,
                LocalizedNameKey = "A_CanChannel4Offset_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 849 = 839 + 10, channel 4's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)849,
                LocalizedNameKey = "A_CanChannel4Minimum_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 850 = 839 + 11, channel 4's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel4Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)850,
                LocalizedNameKey = "A_CanChannel4Maximum_255",
                Tags = {[0] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 851 = 839 + 12, channel 4's units.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel4Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)851,
                LocalizedNameKey = "A_CanChannel4Units_255",
                Tags = {[0] = "Channel 4",},
            },
        };

        //CAN Channel 5
        public static readonly BooleanDynamicSettingInfo Channel5Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 5 opens a second key range at 2500 instead of continuing at 852, which
            // OperatingBitRate holds. From here the key is 2500 + 13 × (n − 5) + slot; for channel
            // 5 the base is 2500.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2500,
                LocalizedNameKey = "A_CanChannel5Enabled_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2501 = 2500 + 1, channel 5's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel5CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2501,
                LocalizedNameKey = "A_CanChannel5Id_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2502 = 2500 + 2, channel 5's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel5DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2502,
                LocalizedNameKey = "A_CanChannel5DataLengthCode_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2503 = 2500 + 3, channel 5's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel5SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2503,
                LocalizedNameKey = "A_CanChannel5SignalName_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2504 = 2500 + 4, channel 5's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel5BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2504,
                LocalizedNameKey = "A_CanChannel5BitStart_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2505 = 2500 + 5, channel 5's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel5BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2505,
                LocalizedNameKey = "A_CanChannel5BitLength_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2506 = 2500 + 6, channel 5's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel5IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2506,
                LocalizedNameKey = "A_CanChannel5IsLittleEndian_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2507 = 2500 + 7, channel 5's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel5ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2507,
                LocalizedNameKey = "A_CanChannel5ValueType_255",
                Tags = {[0] = "Channel 5",},
            },

        };
        /// <summary>
        /// Key 2508 = 2500 + 8, channel 5's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel5Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2508,
                LocalizedNameKey = "A_CanChannel5Scale_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2509 = 2500 + 9, channel 5's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel5Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2509,
                LocalizedNameKey = "A_CanChannel5Offset_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2510 = 2500 + 10, channel 5's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel5Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2510,
                LocalizedNameKey = "A_CanChannel5Minimum_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2511 = 2500 + 11, channel 5's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel5Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2511,
                LocalizedNameKey = "A_CanChannel5Maximum_255",
                Tags = {[0] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 2512 = 2500 + 12, channel 5's units.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel5Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2512,
                LocalizedNameKey = "A_CanChannel5Units_255",
                Tags = {[0] = "Channel 5",},
            },
        };

        //CAN Channel 6
        public static readonly BooleanDynamicSettingInfo Channel6Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 6 base: 2500 + 13 × 1 = 2513, used here for the Enabled slot.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2513,
                LocalizedNameKey = "A_CanChannel6Enabled_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2514 = 2513 + 1, channel 6's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel6CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2514,
                LocalizedNameKey = "A_CanChannel6Id_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2515 = 2513 + 2, channel 6's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel6DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2515,
                LocalizedNameKey = "A_CanChannel6DataLengthCode_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2516 = 2513 + 3, channel 6's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel6SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2516,
                LocalizedNameKey = "A_CanChannel6SignalName_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2517 = 2513 + 4, channel 6's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel6BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2517,
                LocalizedNameKey = "A_CanChannel6BitStart_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2518 = 2513 + 5, channel 6's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel6BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2518,
                LocalizedNameKey = "A_CanChannel6BitLength_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2519 = 2513 + 6, channel 6's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel6IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2519,
                LocalizedNameKey = "A_CanChannel6IsLittleEndian_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2520 = 2513 + 7, channel 6's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel6ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2520,
                LocalizedNameKey = "A_CanChannel6ValueType_255",
                Tags = {[0] = "Channel 6",},
            },

        };
        /// <summary>
        /// Key 2521 = 2513 + 8, channel 6's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel6Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2521,
                LocalizedNameKey = "A_CanChannel6Scale_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2522 = 2513 + 9, channel 6's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel6Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2522,
                LocalizedNameKey = "A_CanChannel6Offset_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2523 = 2513 + 10, channel 6's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel6Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2523,
                LocalizedNameKey = "A_CanChannel6Minimum_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2524 = 2513 + 11, channel 6's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel6Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2524,
                LocalizedNameKey = "A_CanChannel6Maximum_255",
                Tags = {[0] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 2525 = 2513 + 12, channel 6's units.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel6Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2525,
                LocalizedNameKey = "A_CanChannel6Units_255",
                Tags = {[0] = "Channel 6",},
            },
        };

        //CAN Channel 7
        public static readonly BooleanDynamicSettingInfo Channel7Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 7 base: 2500 + 13 × 2 = 2526.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2526,
                LocalizedNameKey = "A_CanChannel7Enabled_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2527 = 2526 + 1, channel 7's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel7CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2527,
                LocalizedNameKey = "A_CanChannel7Id_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2528 = 2526 + 2, channel 7's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel7DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2528,
                LocalizedNameKey = "A_CanChannel7DataLengthCode_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2529 = 2526 + 3, channel 7's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel7SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2529,
                LocalizedNameKey = "A_CanChannel7SignalName_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2530 = 2526 + 4, channel 7's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel7BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2530,
                LocalizedNameKey = "A_CanChannel7BitStart_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2531 = 2526 + 5, channel 7's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel7BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2531,
                LocalizedNameKey = "A_CanChannel7BitLength_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2532 = 2526 + 6, channel 7's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel7IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2532,
                LocalizedNameKey = "A_CanChannel7IsLittleEndian_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2533 = 2526 + 7, channel 7's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel7ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2533,
                LocalizedNameKey = "A_CanChannel7ValueType_255",
                Tags = {[0] = "Channel 7",},
            },

        };
        /// <summary>
        /// Key 2534 = 2526 + 8, channel 7's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel7Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2534,
                LocalizedNameKey = "A_CanChannel7Scale_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2535 = 2526 + 9, channel 7's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel7Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2535,
                LocalizedNameKey = "A_CanChannel7Offset_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2536 = 2526 + 10, channel 7's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel7Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2536,
                LocalizedNameKey = "A_CanChannel7Minimum_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2537 = 2526 + 11, channel 7's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel7Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2537,
                LocalizedNameKey = "A_CanChannel7Maximum_255",
                Tags = {[0] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 2538 = 2526 + 12, channel 7's units.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel7Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2538,
                LocalizedNameKey = "A_CanChannel7Units_255",
                Tags = {[0] = "Channel 7",},
            },
        };

        //CAN Channel 8
        public static readonly BooleanDynamicSettingInfo Channel8Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 8 base: 2500 + 13 × 3 = 2539.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2539,
                LocalizedNameKey = "A_CanChannel8Enabled_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2540 = 2539 + 1, channel 8's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel8CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2540,
                LocalizedNameKey = "A_CanChannel8Id_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2541 = 2539 + 2, channel 8's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel8DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2541,
                LocalizedNameKey = "A_CanChannel8DataLengthCode_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2542 = 2539 + 3, channel 8's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel8SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2542,
                LocalizedNameKey = "A_CanChannel8SignalName_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2543 = 2539 + 4, channel 8's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel8BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2543,
                LocalizedNameKey = "A_CanChannel8BitStart_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2544 = 2539 + 5, channel 8's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel8BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2544,
                LocalizedNameKey = "A_CanChannel8BitLength_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2545 = 2539 + 6, channel 8's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel8IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2545,
                LocalizedNameKey = "A_CanChannel8IsLittleEndian_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2546 = 2539 + 7, channel 8's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel8ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2546,
                LocalizedNameKey = "A_CanChannel8ValueType_255",
                Tags = {[0] = "Channel 8",},
            },

        };
        /// <summary>
        /// Key 2547 = 2539 + 8, channel 8's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel8Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2547,
                LocalizedNameKey = "A_CanChannel8Scale_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2548 = 2539 + 9, channel 8's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel8Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2548,
                LocalizedNameKey = "A_CanChannel8Offset_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2549 = 2539 + 10, channel 8's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel8Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2549,
                LocalizedNameKey = "A_CanChannel8Minimum_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2550 = 2539 + 11, channel 8's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel8Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2550,
                LocalizedNameKey = "A_CanChannel8Maximum_255",
                Tags = {[0] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 2551 = 2539 + 12, channel 8's units.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel8Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2551,
                LocalizedNameKey = "A_CanChannel8Units_255",
                Tags = {[0] = "Channel 8",},
            },
        };

        //CAN Channel 9
        public static readonly BooleanDynamicSettingInfo Channel9Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 9 base: 2500 + 13 × 4 = 2552.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2552,
                LocalizedNameKey = "A_CanChannel9Enabled_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2553 = 2552 + 1, channel 9's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel9CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2553,
                LocalizedNameKey = "A_CanChannel9Id_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2554 = 2552 + 2, channel 9's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel9DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2554,
                LocalizedNameKey = "A_CanChannel9DataLengthCode_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2555 = 2552 + 3, channel 9's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel9SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2555,
                LocalizedNameKey = "A_CanChannel9SignalName_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2556 = 2552 + 4, channel 9's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel9BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2556,
                LocalizedNameKey = "A_CanChannel9BitStart_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2557 = 2552 + 5, channel 9's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel9BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2557,
                LocalizedNameKey = "A_CanChannel9BitLength_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2558 = 2552 + 6, channel 9's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel9IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2558,
                LocalizedNameKey = "A_CanChannel9IsLittleEndian_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2559 = 2552 + 7, channel 9's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel9ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2559,
                LocalizedNameKey = "A_CanChannel9ValueType_255",
                Tags = {[0] = "Channel 9",},
            },

        };
        /// <summary>
        /// Key 2560 = 2552 + 8, channel 9's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel9Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2560,
                LocalizedNameKey = "A_CanChannel9Scale_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2561 = 2552 + 9, channel 9's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel9Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2561,
                LocalizedNameKey = "A_CanChannel9Offset_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2562 = 2552 + 10, channel 9's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel9Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2562,
                LocalizedNameKey = "A_CanChannel9Minimum_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2563 = 2552 + 11, channel 9's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel9Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2563,
                LocalizedNameKey = "A_CanChannel9Maximum_255",
                Tags = {[0] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 2564 = 2552 + 12, channel 9's units.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel9Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2564,
                LocalizedNameKey = "A_CanChannel9Units_255",
                Tags = {[0] = "Channel 9",},
            },
        };

        //CAN Channel 10
        public static readonly BooleanDynamicSettingInfo Channel10Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(ChannelEnabledInfo)
        {
            // Channel 10 base: 2500 + 13 × 5 = 2565. Its block ends the second range at 2577, so
            // the keys in this class fill 800 to 935 and 2500 to 2577 without gaps or repeats.
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2565,
                LocalizedNameKey = "A_CanChannel10Enabled_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2566 = 2565 + 1, channel 10's CanId.
        /// </summary>
        public static readonly ByteDynamicSettingInfo Channel10CanId_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(IdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2566,
                LocalizedNameKey = "A_CanChannel10Id_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2567 = 2565 + 2, channel 10's data length code.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel10DataLengthCode_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(DlcLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2567,
                LocalizedNameKey = "A_CanChannel10DataLengthCode_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2568 = 2565 + 3, channel 10's signal name.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel10SignalName_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(SignalNameInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2568,
                LocalizedNameKey = "A_CanChannel10SignalName_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2569 = 2565 + 4, channel 10's bit start.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel10BitStart_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitStartInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2569,
                LocalizedNameKey = "A_CanChannel10BitStart_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2570 = 2565 + 5, channel 10's bit length.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel10BitLength_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(BitLengthInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2570,
                LocalizedNameKey = "A_CanChannel10BitLength_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2571 = 2565 + 6, channel 10's byte-order flag.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo Channel10IsLittleEndian_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(IsLittleEndianInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2571,
                LocalizedNameKey = "A_CanChannel10IsLittleEndian_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2572 = 2565 + 7, channel 10's value type.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo Channel10ValueType_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(ValueTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2572,
                LocalizedNameKey = "A_CanChannel10ValueType_255",
                Tags = {[0] = "Channel 10",},
            },

        };
        /// <summary>
        /// Key 2573 = 2565 + 8, channel 10's scale.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel10Scale_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(ScaleInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2573,
                LocalizedNameKey = "A_CanChannel10Scale_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2574 = 2565 + 9, channel 10's offset.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel10Offset_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(OffsetInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2574,
                LocalizedNameKey = "A_CanChannel10Offset_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2575 = 2565 + 10, channel 10's minimum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel10Minimum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MinimumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2575,
                LocalizedNameKey = "A_CanChannel10Minimum_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2576 = 2565 + 11, channel 10's maximum.
        /// </summary>
        public static readonly NumericDynamicSettingInfo Channel10Maximum_Any_0000 = (NumericDynamicSettingInfo)new NumericSettingInfo(MaximumInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2576,
                LocalizedNameKey = "A_CanChannel10Maximum_255",
                Tags = {[0] = "Channel 10",},
            },
        };
        /// <summary>
        /// Key 2577 = 2565 + 12, channel 10's units and the highest key in the class.
        /// </summary>
        public static readonly CharacterLimitedDynamicSettingInfo Channel10Units_Any_0000 = (CharacterLimitedDynamicSettingInfo)new CharacterLimitedSettingInfo(UnitsInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)2577,
                LocalizedNameKey = "A_CanChannel10Units_255",
                Tags = {[0] = "Channel 10",},
            },
        };

        /// <summary>
        /// Unlike the per-channel entries, this one starts from a parameterless
        /// EnumerationSettingInfo and sets everything inline: the enum type and text map, the Enum
        /// data type, name and tooltip keys, the General category and a new tag array that replaces
        /// the collection instead of writing one slot. Key 852 follows channel 4's last key, 851.
        /// </summary>
        public static EnumerationDynamicSettingInfo OperatingBitRate_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo
        {
            // The nested initializer fills the Enumeration part the object already has. Type names
            // CanOperatingBitRate. LocalizedKeyMap is set to a new map, built with target-typed
            // new, that links eight rates from 25 kbps to 1 Mbps to their text keys.
            Enumeration =
            {
                Type = typeof(CanOperatingBitRate),
                LocalizedKeyMap = new()
                {
                    [CanOperatingBitRate.Bitrate25Kbps] = "A_Bitrate25Kbps_20",
                    [CanOperatingBitRate.Bitrate50Kbps] = "A_Bitrate50Kbps_20",
                    [CanOperatingBitRate.Bitrate100Kbps] = "A_Bitrate100Kbps_20",
                    [CanOperatingBitRate.Bitrate125Kbps] = "A_Bitrate125Kbps_20",
                    [CanOperatingBitRate.Bitrate250Kbps] = "A_Bitrate250Kbps_20",
                    [CanOperatingBitRate.Bitrate500Kbps] = "A_Bitrate500Kbps_20",
                    [CanOperatingBitRate.Bitrate800Kbps] = "A_Bitrate800Kbps_20",
                    [CanOperatingBitRate.Bitrate1Mbps] = "A_Bitrate1Mbps_20",
                },
            },
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)852,
                DataType = DataTypeEnum.ToType(DataType.Enum),
                LocalizedNameKey = "A_CanOperatingBitRate_255",
                LocalizedTooltipKey = "A_CanOperatingBitRateToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Operating Bit Rate" }
            },
        };

        /// <summary>
        /// Key 853. Modelled as a two-value enumeration rather than a boolean; its options reuse
        /// the general "A_Disabled_20" and "A_Enabled_20" text keys.
        /// </summary>
        public static EnumerationDynamicSettingInfo BusTerminationSwitch_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo
        {
            // LocalizedKeyMap lists CanBusTermination.Disabled and CanBusTermination.Enabled.
            Enumeration =
            {
                Type = typeof(CanBusTermination),
                LocalizedKeyMap = new()
                {
                    [CanBusTermination.Disabled] = "A_Disabled_20",
                    [CanBusTermination.Enabled] = "A_Enabled_20",
                },
            },
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)853,
                DataType = DataTypeEnum.ToType(DataType.Enum),
                LocalizedNameKey = "A_CanPackBusTerminationSwitch_255",
                LocalizedTooltipKey = "A_CanPackBusTerminationSwitchToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Bus Termination" }
            },
        };

        /// <summary>
        /// Key 854. The rate list comes from CanPackTransmissionFrequency, a different enum from
        /// the CANPodTransmissionFrequency used by the send channels. This one offers 5 Hz, 200 Hz
        /// and MaxHz, which the send list lacks, and lacks the 500 Hz and 1000 Hz the send list
        /// offers.
        /// </summary>
        public static EnumerationDynamicSettingInfo TransmissionFrequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo
        {
            // Eight entries from 1 Hz up to MaxHz. The text keys for 1, 10, 20, 50 and 100 Hz are
            // the same strings the send-channel frequency map uses, so editing those resources
            // changes both lists.
            Enumeration =
            {
                Type = typeof(CanPackTransmissionFrequency),
                LocalizedKeyMap = new()
                {
                    [CanPackTransmissionFrequency._1Hz] = "A_1HZ_20",
                    [CanPackTransmissionFrequency._5Hz] = "A_5HZ_20",
                    [CanPackTransmissionFrequency._10Hz] = "A_10HZ_20",
                    [CanPackTransmissionFrequency._20Hz] = "A_20HZ_20",
                    [CanPackTransmissionFrequency._50Hz] = "A_50HTZ_20",
                    [CanPackTransmissionFrequency._100Hz] = "A_100HTZ_20",
                    [CanPackTransmissionFrequency._200Hz] = "A_200HTZ_20",
                    [CanPackTransmissionFrequency.MaxHz] = "A_MaxHZ_20",
                },
            },
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)854,
                DataType = DataTypeEnum.ToType(DataType.Enum),
                LocalizedNameKey = "A_TransmissionFrequency_255",
                LocalizedTooltipKey = "A_TransmissionFrequencyToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Frequency", "Streaming" }
            },
        };

        /// <summary>
        /// Key 855, the last of the four bus-wide entries. It chooses between the two
        /// CANPinoutSwitch values, CANHighLow72 and CANHighLow35.
        /// </summary>
        public static EnumerationDynamicSettingInfo CANHighLowSelect_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo
        {
            // LocalizedKeyMap holds exactly the two CANPinoutSwitch members shown, each with its
            // own text key.
            Enumeration =
            {
                Type = typeof(CANPinoutSwitch),
                LocalizedKeyMap = new()
                {
                    [CANPinoutSwitch.CANHighLow72] = "A_CANHighLow7_2_20",
                    [CANPinoutSwitch.CANHighLow35] = "A_CANHighLow3_5_20",
                },
            },
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)855,
                DataType = DataTypeEnum.ToType(DataType.Enum),
                LocalizedNameKey = "A_CanHighLowSelect_255",
                LocalizedTooltipKey = "A_CanHighLowSelectToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Pinout", "High/Low Select" }
            },
        };

        /// <summary>
        /// The send-side entries write their channel label to tag index 2, the position of
        /// "Channel" in CANSendChannelEnabledInfo's array { "CAN", "Send", "Channel", "Enabled" }.
        /// Key 856 begins the send block for channels 1 to 4.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel1Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)856,
                LocalizedNameKey = "A_EnCanSendCh1_255",
                Tags = {[2] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 857 = 856 + 1, send channel 2 enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel2Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)857,
                LocalizedNameKey = "A_EnCanSendCh2_255",
                Tags = {[2] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 858 = 856 + 2, send channel 3 enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel3Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)858,
                LocalizedNameKey = "A_EnCanSendCh3_255",
                Tags = {[2] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 859 = 856 + 3, send channel 4 enabled; 860 goes to CANSendChannel1Id.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel4Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)859,
                LocalizedNameKey = "A_EnCanSendCh4_255",
                Tags = {[2] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 892 jumps past 860 to 891, which the Id, Bytes, Frequency, ResponseServiceId and
        /// DataId entries already use. Send channels 5 to 10 then use 892 + (n − 5).
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel5Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)892,
                LocalizedNameKey = "A_EnCanSendCh5_255",
                Tags = {[2] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 893 = 892 + 1, send channel 6 enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel6Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)893,
                LocalizedNameKey = "A_EnCanSendCh6_255",
                Tags = {[2] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 894 = 892 + 2, send channel 7 enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel7Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)894,
                LocalizedNameKey = "A_EnCanSendCh7_255",
                Tags = {[2] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 895 = 892 + 3, send channel 8 enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel8Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)895,
                LocalizedNameKey = "A_EnCanSendCh8_255",
                Tags = {[2] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 896 = 892 + 4, send channel 9 enabled.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel9Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)896,
                LocalizedNameKey = "A_EnCanSendCh9_255",
                Tags = {[2] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 897 = 892 + 5, send channel 10 enabled; 898 starts the Id entries for channels 5 to
        /// 10.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANSendChannel10Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANSendChannelEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)897,
                LocalizedNameKey = "A_EnCanSendCh10_255",
                Tags = {[2] = "Channel 10",},
            },
        };
        /// <summary>
        /// Built from CANSendChannelIdInfo, which uses the Integer data type and
        /// ByteSettingMode.Integer. Key 860 starts the Id keys for send channels 1 to 4.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel1Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)860,
                LocalizedNameKey = "A_CanSendIdCh1_255",
                Tags = {[2] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 861 = 860 + 1, send channel 2 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel2Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)861,
                LocalizedNameKey = "A_CanSendIdCh2_255",
                Tags = {[2] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 862 = 860 + 2, send channel 3 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel3Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)862,
                LocalizedNameKey = "A_CanSendIdCh3_255",
                Tags = {[2] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 863 = 860 + 3, send channel 4 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel4Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)863,
                LocalizedNameKey = "A_CanSendIdCh4_255",
                Tags = {[2] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 898 = 898 + 0, the first of the Id keys for channels 5 to 10, which follow the
        /// Enabled keys 892 to 897.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel5Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)898,
                LocalizedNameKey = "A_CanSendIdCh5_255",
                Tags = {[2] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 899, send channel 6 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel6Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)899,
                LocalizedNameKey = "A_CanSendIdCh6_255",
                Tags = {[2] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 900, send channel 7 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel7Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)900,
                LocalizedNameKey = "A_CanSendIdCh7_255",
                Tags = {[2] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 901, send channel 8 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel8Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)901,
                LocalizedNameKey = "A_CanSendIdCh8_255",
                Tags = {[2] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 902, send channel 9 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel9Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)902,
                LocalizedNameKey = "A_CanSendIdCh9_255",
                Tags = {[2] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 903, send channel 10 Id.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel10Id_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)903,
                LocalizedNameKey = "A_CanSendIdCh10_255",
                Tags = {[2] = "Channel 10",},
            },
        };
        /// <summary>
        /// CANSendChannelBytesInfo uses the SemicolonSeparatedBytes data type with
        /// ByteSettingMode.ByteArray, unlike the Id entries' Integer mode. Key 864 = 860 + 4, right
        /// after the four channel Id keys.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel1Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)864,
                LocalizedNameKey = "A_CanSendBytesCh1_255",
                Tags = {[2] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 865, send channel 2 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel2Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)865,
                LocalizedNameKey = "A_CanSendBytesCh2_255",
                Tags = {[2] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 866, send channel 3 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel3Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)866,
                LocalizedNameKey = "A_CanSendBytesCh3_255",
                Tags = {[2] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 867, send channel 4 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel4Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)867,
                LocalizedNameKey = "A_CanSendBytesCh4_255",
                Tags = {[2] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 904 starts the Bytes keys for channels 5 to 10, right after Id key 903.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel5Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)904,
                LocalizedNameKey = "A_CanSendBytesCh5_255",
                Tags = {[2] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 905, send channel 6 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel6Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)905,
                LocalizedNameKey = "A_CanSendBytesCh6_255",
                Tags = {[2] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 906, send channel 7 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel7Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)906,
                LocalizedNameKey = "A_CanSendBytesCh7_255",
                Tags = {[2] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 907, send channel 8 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel8Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)907,
                LocalizedNameKey = "A_CanSendBytesCh8_255",
                Tags = {[2] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 908, send channel 9 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel9Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)908,
                LocalizedNameKey = "A_CanSendBytesCh9_255",
                Tags = {[2] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 909, send channel 10 bytes.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANSendChannel10Bytes_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANSendChannelBytesInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)909,
                LocalizedNameKey = "A_CanSendBytesCh10_255",
                Tags = {[2] = "Channel 10",},
            },
        };
        /// <summary>
        /// The template offers the seven CANPodTransmissionFrequency rates, 1 Hz to 1000 Hz. Key
        /// 868 starts the Frequency keys for send channels 1 to 4.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel1Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)868,
                LocalizedNameKey = "A_CanSendFreqCh1_255",
                Tags = {[2] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 869, send channel 2 frequency.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel2Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)869,
                LocalizedNameKey = "A_CanSendFreqCh2_255",
                Tags = {[2] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 870, send channel 3 frequency.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel3Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)870,
                LocalizedNameKey = "A_CanSendFreqCh3_255",
                Tags = {[2] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 871, send channel 4 frequency; 872 begins the response service IDs.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel4Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)871,
                LocalizedNameKey = "A_CanSendFreqCh4_255",
                Tags = {[2] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 910 follows the channel 10 Bytes key 909 and starts Frequency for channels 5 to 10.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel5Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)910,
                LocalizedNameKey = "A_CanSendFreqCh5_255",
                Tags = {[2] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 911, send channel 6 frequency.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel6Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)911,
                LocalizedNameKey = "A_CanSendFreqCh6_255",
                Tags = {[2] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 912, send channel 7 frequency.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel7Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)912,
                LocalizedNameKey = "A_CanSendFreqCh7_255",
                Tags = {[2] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 913, send channel 8 frequency.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel8Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)913,
                LocalizedNameKey = "A_CanSendFreqCh8_255",
                Tags = {[2] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 914, send channel 9 frequency.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel9Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)914,
                LocalizedNameKey = "A_CanSendFreqCh9_255",
                Tags = {[2] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 915, send channel 10 frequency; 916 begins the text-table data types.
        /// </summary>
        public static readonly EnumerationDynamicSettingInfo CANSendChannel10Frequency_Any_0000 = (EnumerationDynamicSettingInfo)new EnumerationSettingInfo(CANSendChannelFrequencyInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)915,
                LocalizedNameKey = "A_CanSendFreqCh10_255",
                Tags = {[2] = "Channel 10",},
            },
        };
        /// <summary>
        /// Unlike the send entries, the response service IDs for all ten channels take one
        /// contiguous range, 872 + (n − 1), so channel 1 is 872. Tag index 2 matches "Channel" in
        /// CANResponseServiceIdInfo's array { "CAN", "Response Service ID", "Channel" }.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh1_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)872,
                LocalizedNameKey = "A_CANResponseServiceIdCh1_255",
                Tags = {[2] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 873 = 872 + 1, channel 2.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh2_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)873,
                LocalizedNameKey = "A_CANResponseServiceIdCh2_255",
                Tags = {[2] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 874 = 872 + 2, channel 3.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh3_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)874,
                LocalizedNameKey = "A_CANResponseServiceIdCh3_255",
                Tags = {[2] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 875 = 872 + 3, channel 4.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh4_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)875,
                LocalizedNameKey = "A_CANResponseServiceIdCh4_255",
                Tags = {[2] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 876 = 872 + 4, channel 5.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh5_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)876,
                LocalizedNameKey = "A_CANResponseServiceIdCh5_255",
                Tags = {[2] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 877 = 872 + 5, channel 6.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh6_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)877,
                LocalizedNameKey = "A_CANResponseServiceIdCh6_255",
                Tags = {[2] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 878 = 872 + 6, channel 7.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh7_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)878,
                LocalizedNameKey = "A_CANResponseServiceIdCh7_255",
                Tags = {[2] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 879 = 872 + 7, channel 8.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh8_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)879,
                LocalizedNameKey = "A_CANResponseServiceIdCh8_255",
                
                Tags = {[2] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 880 = 872 + 8, channel 9.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh9_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)880,
                LocalizedNameKey = "A_CANResponseServiceIdCh9_255",
                Tags = {[2] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 881 = 872 + 9, channel 10.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANResponseServiceIdCh10_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANResponseServiceIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)881,
                LocalizedNameKey = "A_CANResponseServiceIdCh10_255",
                Tags = {[2] = "Channel 10",},
            },
        };
        /// <summary>
        /// Data IDs also take one contiguous run for all ten channels: 882 + (n − 1). Like the
        /// response service IDs they use the SemicolonSeparatedBytes type with ByteArray mode.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh1_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)882,
                LocalizedNameKey = "A_CANDataIdCh1_255",
                Tags = {[2] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 883, channel 2 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh2_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)883,
                LocalizedNameKey = "A_CANDataIdCh2_255",
                Tags = {[2] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 884, channel 3 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh3_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)884,
                LocalizedNameKey = "A_CANDataIdCh3_255",
                Tags = {[2] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 885, channel 4 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh4_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)885,
                LocalizedNameKey = "A_CANDataIdCh4_255",
                Tags = {[2] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 886, channel 5 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh5_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)886,
                LocalizedNameKey = "A_CANDataIdCh5_255",
                Tags = {[2] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 887, channel 6 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh6_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)887,
                LocalizedNameKey = "A_CANDataIdCh6_255",
                Tags = {[2] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 888, channel 7 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh7_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)888,
                LocalizedNameKey = "A_CANDataIdCh7_255",
                Tags = {[2] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 889, channel 8 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh8_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)889,
                LocalizedNameKey = "A_CANDataIdCh8_255",
                Tags = {[2] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 890, channel 9 data ID.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh9_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)890,
                LocalizedNameKey = "A_CANDataIdCh9_255",
                Tags = {[2] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 891 = 882 + 9, channel 10 data ID, which is why send channel 5 Enabled starts at
        /// 892.
        /// </summary>
        public static readonly ByteDynamicSettingInfo CANDataIdCh10_Any_0000 = (ByteDynamicSettingInfo)new ByteSettingInfo(CANDataIdInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)891,
                LocalizedNameKey = "A_CANDataIdCh10_255",
                Tags = {[2] = "Channel 10",},
            },
        };
        /// <summary>
        /// These entries write the channel label to tag index 3, not 2, because
        /// CANTextTableDataTypeInfo's array { "CAN", "Text Table", "Data Type", "Channel" } holds
        /// "Channel" at position 3. Keys run 916 + (n − 1).
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh1_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)916,
                LocalizedNameKey = "A_CANTextTableDataTypeCh1_255",
                Tags = {[3] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 917, channel 2 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh2_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)917,
                LocalizedNameKey = "A_CANTextTableDataTypeCh2_255",
                Tags = {[3] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 918, channel 3 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh3_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)918,
                LocalizedNameKey = "A_CANTextTableDataTypeCh3_255",
                Tags = {[3] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 919, channel 4 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh4_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)919,
                LocalizedNameKey = "A_CANTextTableDataTypeCh4_255",
                Tags = {[3] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 920, channel 5 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh5_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)920,
                LocalizedNameKey = "A_CANTextTableDataTypeCh5_255",
                Tags = {[3] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 921, channel 6 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh6_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)921,
                LocalizedNameKey = "A_CANTextTableDataTypeCh6_255",
                Tags = {[3] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 922, channel 7 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh7_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)922,
                LocalizedNameKey = "A_CANTextTableDataTypeCh7_255",
                Tags = {[3] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 923, channel 8 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh8_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)923,
                LocalizedNameKey = "A_CANTextTableDataTypeCh8_255",
                Tags = {[3] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 924, channel 9 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh9_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)924,
                LocalizedNameKey = "A_CANTextTableDataTypeCh9_255",
                Tags = {[3] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 925, channel 10 text-table data.
        /// </summary>
        public static readonly MultiDimensionArrayDynamicSettingInfo CANTextTableDataTypeCh10_Any_0000 = (MultiDimensionArrayDynamicSettingInfo)new MultiDimensionArraySettingInfo(CANTextTableDataTypeInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)925,
                LocalizedNameKey = "A_CANTextTableDataTypeCh10_255",
                Tags = {[3] = "Channel 10",},
            },
        };
        /// <summary>
        /// Tag index 2 again, matching "Channel" in { "CAN", "Text Table", "Channel", "Enabled" }.
        /// Keys run 926 + (n − 1), up to 935, the top of the first range.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh1Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)926,
                LocalizedNameKey = "A_CANTextTableModeCh1Enabled_255",
                Tags = {[2] = "Channel 1",},
            },
        };
        /// <summary>
        /// Key 927, channel 2 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh2Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)927,
                LocalizedNameKey = "A_CANTextTableModeCh2Enabled_255",
                Tags = {[2] = "Channel 2",},
            },
        };
        /// <summary>
        /// Key 928, channel 3 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh3Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)928,
                LocalizedNameKey = "A_CANTextTableModeCh3Enabled_255",
                Tags = {[2] = "Channel 3",},
            },
        };
        /// <summary>
        /// Key 929, channel 4 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh4Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)929,
                LocalizedNameKey = "A_CANTextTableModeCh4Enabled_255",
                Tags = {[2] = "Channel 4",},
            },
        };
        /// <summary>
        /// Key 930, channel 5 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh5Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)930,
                LocalizedNameKey = "A_CANTextTableModeCh5Enabled_255",
                Tags = {[2] = "Channel 5",},
            },
        };
        /// <summary>
        /// Key 931, channel 6 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh6Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)931,
                LocalizedNameKey = "A_CANTextTableModeCh6Enabled_255",
                Tags = {[2] = "Channel 6",},
            },
        };
        /// <summary>
        /// Key 932, channel 7 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh7Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)932,
                LocalizedNameKey = "A_CANTextTableModeCh7Enabled_255",
                Tags = {[2] = "Channel 7",},
            },
        };
        /// <summary>
        /// Key 933, channel 8 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh8Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)933,
                LocalizedNameKey = "A_CANTextTableModeCh8Enabled_255",
                Tags = {[2] = "Channel 8",},
            },
        };
        /// <summary>
        /// Key 934, channel 9 text-table mode.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh9Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)934,
                LocalizedNameKey = "A_CANTextTableModeCh9Enabled_255",
                Tags = {[2] = "Channel 9",},
            },
        };
        /// <summary>
        /// Key 935, channel 10 text-table mode, the highest key in the 800 range.
        /// </summary>
        public static readonly BooleanDynamicSettingInfo CANTextTableModeCh10Enabled_Any_0000 = (BooleanDynamicSettingInfo)new BooleanSettingInfo(CANTextTableModeEnabledInfo)
        {
            Known =
            {
                UniqueKey = (DynamicSettingInfo.Key)935,
                LocalizedNameKey = "A_CANTextTableModeCh10Enabled_255",
                Tags = {[2] = "Channel 10",},
            },
        };

        /// <summary>
        /// Implements IDefineDynamicSettings by passing every static entry to Register: 130 channel
        /// entries (10 × 13), 4 bus-wide enumerations and 80 send, ID and text-table entries, 214
        /// in all. A new field needs a line here, or it is never registered. What the registry does
        /// with a repeated call is decided outside this class.
        /// </summary>
        public void RegisterDefinedSets()
        {
            // Each channel's entries go in slot order, which for channel 1 is key order 800 to
            // 812.
            Register(Channel1Enabled_Any_0000);
            Register(Channel1CanId_Any_0000);
            Register(Channel1DataLengthCode_Any_0000);
            Register(Channel1SignalName_Any_0000);
            Register(Channel1BitStart_Any_0000);
            Register(Channel1BitLength_Any_0000);
            Register(Channel1IsLittleEndian_Any_0000);
            Register(Channel1ValueType_Any_0000);
            Register(Channel1Scale_Any_0000);
            Register(Channel1Offset_Any_0000);
            Register(Channel1Minimum_Any_0000);
            Register(Channel1Maximum_Any_0000);
            Register(Channel1Units_Any_0000);

            // Channel 2, keys 813 to 825, in the same slot order.
            Register(Channel2Enabled_Any_0000);
            Register(Channel2CanId_Any_0000);
            Register(Channel2DataLengthCode_Any_0000);
            Register(Channel2SignalName_Any_0000);
            Register(Channel2BitStart_Any_0000);
            Register(Channel2BitLength_Any_0000);
            Register(Channel2IsLittleEndian_Any_0000);
            Register(Channel2ValueType_Any_0000);
            Register(Channel2Scale_Any_0000);
            Register(Channel2Offset_Any_0000);
            Register(Channel2Minimum_Any_0000);
            Register(Channel2Maximum_Any_0000);
            Register(Channel2Units_Any_0000);

            // Channel 3, keys 826 to 838.
            Register(Channel3Enabled_Any_0000);
            Register(Channel3CanId_Any_0000);
            Register(Channel3DataLengthCode_Any_0000);
            Register(Channel3SignalName_Any_0000);
            Register(Channel3BitStart_Any_0000);
            Register(Channel3BitLength_Any_0000);
            Register(Channel3IsLittleEndian_Any_0000);
            Register(Channel3ValueType_Any_0000);
            Register(Channel3Scale_Any_0000);
            Register(Channel3Offset_Any_0000);
            Register(Channel3Minimum_Any_0000);
            Register(Channel3Maximum_Any_0000);
            Register(Channel3Units_Any_0000);

            // Channel 4, keys 839 to 851.
            Register(Channel4Enabled_Any_0000);
            Register(Channel4CanId_Any_0000);
            Register(Channel4DataLengthCode_Any_0000);
            Register(Channel4SignalName_Any_0000);
            Register(Channel4BitStart_Any_0000);
            Register(Channel4BitLength_Any_0000);
            Register(Channel4IsLittleEndian_Any_0000);
            Register(Channel4ValueType_Any_0000);
            Register(Channel4Scale_Any_0000);
            Register(Channel4Offset_Any_0000);
            Register(Channel4Minimum_Any_0000);
            Register(Channel4Maximum_Any_0000);
            Register(Channel4Units_Any_0000);

            // Channel 5 follows channel 4 here even though its keys jump to 2500; registration
            // follows declaration order, not key value.
            Register(Channel5Enabled_Any_0000);
            Register(Channel5CanId_Any_0000);
            Register(Channel5DataLengthCode_Any_0000);
            Register(Channel5SignalName_Any_0000);
            Register(Channel5BitStart_Any_0000);
            Register(Channel5BitLength_Any_0000);
            Register(Channel5IsLittleEndian_Any_0000);
            Register(Channel5ValueType_Any_0000);
            Register(Channel5Scale_Any_0000);
            Register(Channel5Offset_Any_0000);
            Register(Channel5Minimum_Any_0000);
            Register(Channel5Maximum_Any_0000);
            Register(Channel5Units_Any_0000);

            // Channel 6, keys 2513 to 2525.
            Register(Channel6Enabled_Any_0000);
            Register(Channel6CanId_Any_0000);
            Register(Channel6DataLengthCode_Any_0000);
            Register(Channel6SignalName_Any_0000);
            Register(Channel6BitStart_Any_0000);
            Register(Channel6BitLength_Any_0000);
            Register(Channel6IsLittleEndian_Any_0000);
            Register(Channel6ValueType_Any_0000);
            Register(Channel6Scale_Any_0000);
            Register(Channel6Offset_Any_0000);
            Register(Channel6Minimum_Any_0000);
            Register(Channel6Maximum_Any_0000);
            Register(Channel6Units_Any_0000);

            // Channel 7, keys 2526 to 2538.
            Register(Channel7Enabled_Any_0000);
            Register(Channel7CanId_Any_0000);
            Register(Channel7DataLengthCode_Any_0000);
            Register(Channel7SignalName_Any_0000);
            Register(Channel7BitStart_Any_0000);
            Register(Channel7BitLength_Any_0000);
            Register(Channel7IsLittleEndian_Any_0000);
            Register(Channel7ValueType_Any_0000);
            Register(Channel7Scale_Any_0000);
            Register(Channel7Offset_Any_0000);
            Register(Channel7Minimum_Any_0000);
            Register(Channel7Maximum_Any_0000);
            Register(Channel7Units_Any_0000);

            // Channel 8, keys 2539 to 2551.
            Register(Channel8Enabled_Any_0000);
            Register(Channel8CanId_Any_0000);
            Register(Channel8DataLengthCode_Any_0000);
            Register(Channel8SignalName_Any_0000);
            Register(Channel8BitStart_Any_0000);
            Register(Channel8BitLength_Any_0000);
            Register(Channel8IsLittleEndian_Any_0000);
            Register(Channel8ValueType_Any_0000);
            Register(Channel8Scale_Any_0000);
            Register(Channel8Offset_Any_0000);
            Register(Channel8Minimum_Any_0000);
            Register(Channel8Maximum_Any_0000);
            Register(Channel8Units_Any_0000);

            // Channel 9, keys 2552 to 2564.
            Register(Channel9Enabled_Any_0000);
            Register(Channel9CanId_Any_0000);
            Register(Channel9DataLengthCode_Any_0000);
            Register(Channel9SignalName_Any_0000);
            Register(Channel9BitStart_Any_0000);
            Register(Channel9BitLength_Any_0000);
            Register(Channel9IsLittleEndian_Any_0000);
            Register(Channel9ValueType_Any_0000);
            Register(Channel9Scale_Any_0000);
            Register(Channel9Offset_Any_0000);
            Register(Channel9Minimum_Any_0000);
            Register(Channel9Maximum_Any_0000);
            Register(Channel9Units_Any_0000);

            // Channel 10, keys 2565 to 2577.
            Register(Channel10Enabled_Any_0000);
            Register(Channel10CanId_Any_0000);
            Register(Channel10DataLengthCode_Any_0000);
            Register(Channel10SignalName_Any_0000);
            Register(Channel10BitStart_Any_0000);
            Register(Channel10BitLength_Any_0000);
            Register(Channel10IsLittleEndian_Any_0000);
            Register(Channel10ValueType_Any_0000);
            Register(Channel10Scale_Any_0000);
            Register(Channel10Offset_Any_0000);
            Register(Channel10Minimum_Any_0000);
            Register(Channel10Maximum_Any_0000);
            Register(Channel10Units_Any_0000);

            // The four bus-wide enumerations, keys 852 to 855 in order.
            Register(OperatingBitRate_Any_0000);
            Register(BusTerminationSwitch_Any_0000);
            Register(TransmissionFrequency_Any_0000);
            Register(CANHighLowSelect_Any_0000);

            // From here the entries are grouped by kind across all ten channels rather than per
            // channel. The Enabled keys therefore go in as 856 to 859 and then 892 to 897.
            Register(CANSendChannel1Enabled_Any_0000);
            Register(CANSendChannel2Enabled_Any_0000);
            Register(CANSendChannel3Enabled_Any_0000);
            Register(CANSendChannel4Enabled_Any_0000);
            Register(CANSendChannel5Enabled_Any_0000);
            Register(CANSendChannel6Enabled_Any_0000);
            Register(CANSendChannel7Enabled_Any_0000);
            Register(CANSendChannel8Enabled_Any_0000);
            Register(CANSendChannel9Enabled_Any_0000);
            Register(CANSendChannel10Enabled_Any_0000);
            // The Id entries, keys 860 to 863 and then 898 to 903.
            Register(CANSendChannel1Id_Any_0000);
            Register(CANSendChannel2Id_Any_0000);
            Register(CANSendChannel3Id_Any_0000);
            Register(CANSendChannel4Id_Any_0000);
            Register(CANSendChannel5Id_Any_0000);
            Register(CANSendChannel6Id_Any_0000);
            Register(CANSendChannel7Id_Any_0000);
            Register(CANSendChannel8Id_Any_0000);
            Register(CANSendChannel9Id_Any_0000);
            Register(CANSendChannel10Id_Any_0000);
            // The Bytes entries, keys 864 to 867 and then 904 to 909.
            Register(CANSendChannel1Bytes_Any_0000);
            Register(CANSendChannel2Bytes_Any_0000);
            Register(CANSendChannel3Bytes_Any_0000);
            Register(CANSendChannel4Bytes_Any_0000);
            Register(CANSendChannel5Bytes_Any_0000);
            Register(CANSendChannel6Bytes_Any_0000);
            Register(CANSendChannel7Bytes_Any_0000);
            Register(CANSendChannel8Bytes_Any_0000);
            Register(CANSendChannel9Bytes_Any_0000);
            Register(CANSendChannel10Bytes_Any_0000);
            // The Frequency entries, keys 868 to 871 and then 910 to 915.
            Register(CANSendChannel1Frequency_Any_0000);
            Register(CANSendChannel2Frequency_Any_0000);
            Register(CANSendChannel3Frequency_Any_0000);
            Register(CANSendChannel4Frequency_Any_0000);
            Register(CANSendChannel5Frequency_Any_0000);
            Register(CANSendChannel6Frequency_Any_0000);
            Register(CANSendChannel7Frequency_Any_0000);
            Register(CANSendChannel8Frequency_Any_0000);
            Register(CANSendChannel9Frequency_Any_0000);
            Register(CANSendChannel10Frequency_Any_0000);
            // Response service IDs, keys 872 to 881 in one run.
            Register(CANResponseServiceIdCh1_Any_0000);
            Register(CANResponseServiceIdCh2_Any_0000);
            Register(CANResponseServiceIdCh3_Any_0000);
            Register(CANResponseServiceIdCh4_Any_0000);
            Register(CANResponseServiceIdCh5_Any_0000);
            Register(CANResponseServiceIdCh6_Any_0000);
            Register(CANResponseServiceIdCh7_Any_0000);
            Register(CANResponseServiceIdCh8_Any_0000);
            Register(CANResponseServiceIdCh9_Any_0000);
            Register(CANResponseServiceIdCh10_Any_0000);
            // Data IDs, keys 882 to 891.
            Register(CANDataIdCh1_Any_0000);
            Register(CANDataIdCh2_Any_0000);
            Register(CANDataIdCh3_Any_0000);
            Register(CANDataIdCh4_Any_0000);
            Register(CANDataIdCh5_Any_0000);
            Register(CANDataIdCh6_Any_0000);
            Register(CANDataIdCh7_Any_0000);
            Register(CANDataIdCh8_Any_0000);
            Register(CANDataIdCh9_Any_0000);
            Register(CANDataIdCh10_Any_0000);
            // Text-table data types, keys 916 to 925.
            Register(CANTextTableDataTypeCh1_Any_0000);
            Register(CANTextTableDataTypeCh2_Any_0000);
            Register(CANTextTableDataTypeCh3_Any_0000);
            Register(CANTextTableDataTypeCh4_Any_0000);
            Register(CANTextTableDataTypeCh5_Any_0000);
            Register(CANTextTableDataTypeCh6_Any_0000);
            Register(CANTextTableDataTypeCh7_Any_0000);
            Register(CANTextTableDataTypeCh8_Any_0000);
            Register(CANTextTableDataTypeCh9_Any_0000);
            Register(CANTextTableDataTypeCh10_Any_0000);
            // Text-table modes, keys 926 to 935, the last entries registered.
            Register(CANTextTableModeCh1Enabled_Any_0000);
            Register(CANTextTableModeCh2Enabled_Any_0000);
            Register(CANTextTableModeCh3Enabled_Any_0000);
            Register(CANTextTableModeCh4Enabled_Any_0000);
            Register(CANTextTableModeCh5Enabled_Any_0000);
            Register(CANTextTableModeCh6Enabled_Any_0000);
            Register(CANTextTableModeCh7Enabled_Any_0000);
            Register(CANTextTableModeCh8Enabled_Any_0000);
            Register(CANTextTableModeCh9Enabled_Any_0000);
            Register(CANTextTableModeCh10Enabled_Any_0000);

        }

        /// <summary>
        /// Every entry goes into the EquipmentLock group, with null for the two trailing arguments
        /// in all cases. It is internal and static, so other code in the assembly can register a
        /// setting the same way without an instance.
        /// </summary>
        internal static void Register(IDynamicSettingInfo info)
                => DefinedDynamicSettings.Register(info,
                                                   DynamicSettingGroup.EquipmentLock,
                                                   null,
                                                   null);
        /// <summary>
        /// Expression-bodied, so each read constructs a new BooleanSettingInfo; the ten
        /// ChannelNEnabled fields each start from their own. It sets the Boolean data type, the
        /// shared tooltip key, the General category and tags whose element 0, "Channel", is the
        /// position the fields write their channel label to.
        /// </summary>
        private static BooleanSettingInfo ChannelEnabledInfo => new BooleanSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Boolean),
                LocalizedTooltipKey = "A_CanChannelEnabledToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Enabled" }
            },
        };
        /// <summary>
        /// A new ByteSettingInfo on every read, typed as Integer and using ByteSettingMode.Integer.
        /// It is the same shape as CANSendChannelIdInfo apart from tooltip and tags.
        /// </summary>
        private static ByteSettingInfo IdInfo => new ByteSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Integer),
                LocalizedTooltipKey = "A_CanChannelIdToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Id" }
            },
            ByteSetting =
            {
                Mode = ByteSettingMode.Integer
            }
        };
        /// <summary>
        /// Unsigned-integer data type. The numeric block limits values to 0 through 255, whole
        /// numbers only, stepping by 1; BitStartInfo and BitLengthInfo use the same limits and
        /// differ only in tooltip and tags.
        /// </summary>
        private static NumericSettingInfo DlcLengthInfo => new NumericSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Uinteger),
                LocalizedTooltipKey = "A_CanChannelDlcLengthToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "DLC Length" }
            },
            Numeric =
            {
                AllowDecimal = false,
                MaxValue = 255,
                MinValue = 0,
                IncrementValue = 1
            },
        };
        /// <summary>
        /// String data type with CharacterLimit int.MaxValue - 1, which is 2,147,483,646. UnitsInfo
        /// uses the same limit.
        /// </summary>
        private static CharacterLimitedSettingInfo SignalNameInfo => new CharacterLimitedSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.String),
                LocalizedTooltipKey = "A_CanChannelSignalNameToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Signal Name" }
            },
            CharacterLimited =
            {
                CharacterLimit = int.MaxValue - 1
            },
        };
        /// <summary>
        /// Same numeric limits as DlcLengthInfo: 0 to 255, step 1, no decimals, Uinteger data type.
        /// </summary>
        private static NumericSettingInfo BitStartInfo => new NumericSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Uinteger),
                LocalizedTooltipKey = "A_CanChannelBitStartToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Bit Start" }
            },
            Numeric =
            {
                AllowDecimal = false,
                MaxValue = 255,
                MinValue = 0,
                IncrementValue = 1
            },
        };
        /// <summary>
        /// 0 to 255 whole numbers in steps of 1, matching the two templates above.
        /// </summary>
        private static NumericSettingInfo BitLengthInfo => new NumericSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Uinteger),
                LocalizedTooltipKey = "A_CanChannelBitLengthToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Bit Length" }
            },
            Numeric =
            {
                AllowDecimal = false,
                MaxValue = 255,
                MinValue = 0,
                IncrementValue = 1
            },
        };
        /// <summary>
        /// A boolean template whose DataType is CanPackBasedonparvalue rather than Boolean.
        /// ValueTypeInfo and CANSendChannelFrequencyInfo use the same data type.
        /// </summary>
        private static BooleanSettingInfo IsLittleEndianInfo => new BooleanSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.CanPackBasedonparvalue),
                LocalizedTooltipKey = "A_CanChannelIsLittleEndianToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Is Little Endian" }
            },
        };
        /// <summary>
        /// Enumeration template over CanValueType with two mapped members, Unsigned and Signed,
        /// each pointing to its own text key. Its DataType is CanPackBasedonparvalue, as for
        /// IsLittleEndianInfo.
        /// </summary>
        private static EnumerationSettingInfo ValueTypeInfo => new EnumerationSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.CanPackBasedonparvalue),
                LocalizedTooltipKey = "A_CanChannelValueTypeToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Value Type" }
            },
            Enumeration =
            {
                Type = typeof(CanValueType),
                LocalizedKeyMap = new()
                {
                    [CanValueType.Unsigned] = "A_CanValueTypeUnsigned_20",
                    [CanValueType.Signed] = "A_CanValueTypeSigned_20",
                },
            }
        };
        /// <summary>
        /// Decimal data type allowing fractions from decimal.MinValue to decimal.MaxValue, roughly
        /// ±7.9 × 10^28. The increment is 0.1M, so stepping from 1.0 gives 1.1, then 1.2.
        /// </summary>
        private static NumericSettingInfo ScaleInfo => new NumericSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Decimal),
                LocalizedTooltipKey = "A_CanChannelScaleToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Scale" }
            },
            Numeric =
            {
                AllowDecimal = true,
                MinValue        = decimal.MinValue,
                MaxValue        = decimal.MaxValue,
                IncrementValue  = 0.1M,
            },
        };
        /// <summary>
        /// Identical numeric settings to ScaleInfo: full decimal range, decimals allowed, 0.1 step.
        /// </summary>
        private static NumericSettingInfo OffsetInfo => new NumericSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Decimal),
                LocalizedTooltipKey = "A_CanChannelOffsetToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Offset" }
            },
            Numeric =
            {
                AllowDecimal = true,
                MinValue        = decimal.MinValue,
                MaxValue        = decimal.MaxValue,
                IncrementValue  = 0.1M,
            },
        };
        /// <summary>
        /// Full decimal range with a 0.1 step. The bounds set here do not depend on the channel's
        /// MaximumInfo value.
        /// </summary>
        private static NumericSettingInfo MinimumInfo => new NumericSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Decimal),
                LocalizedTooltipKey = "A_CanChannelMinimumToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Minimum" }
            },
            Numeric =
            {
                AllowDecimal = true,
                MinValue        = decimal.MinValue,
                MaxValue        = decimal.MaxValue,
                IncrementValue  = 0.1M,
            },
        };
        /// <summary>
        /// Same bounds as MinimumInfo; nothing in these two templates ties one value to the other.
        /// </summary>
        private static NumericSettingInfo MaximumInfo => new NumericSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Decimal),
                LocalizedTooltipKey = "A_CanChannelMaximumToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Maximum" }
            },
            Numeric =
            {
                AllowDecimal = true,
                MinValue        = decimal.MinValue,
                MaxValue        = decimal.MaxValue,
                IncrementValue  = 0.1M,
            },
        };
        /// <summary>
        /// String template with the 2,147,483,646-character limit shared with SignalNameInfo.
        /// </summary>
        private static CharacterLimitedSettingInfo UnitsInfo => new CharacterLimitedSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.String),
                LocalizedTooltipKey = "A_CanChannelUnitsToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "Channel", "CAN", "Units" }
            },
            CharacterLimited =
            {
                CharacterLimit = int.MaxValue - 1
            },
        };
        /// <summary>
        /// Boolean template for the send side. "Channel" sits at tag index 2, which is the index
        /// the CANSendChannelNEnabled fields write to.
        /// </summary>
        private static BooleanSettingInfo CANSendChannelEnabledInfo => new BooleanSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Boolean),
                LocalizedTooltipKey = "A_EnableCANSendChannelToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Send", "Channel", "Enabled" }
            },
        };
        /// <summary>
        /// Integer data type and ByteSettingMode.Integer, matching IdInfo but with the send tooltip
        /// key and the send tag set.
        /// </summary>
        private static ByteSettingInfo CANSendChannelIdInfo => new ByteSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Integer),
                LocalizedTooltipKey = "A_CANSendChannelIdToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Send", "Channel", "ID" }
            },
            ByteSetting =
            {
                Mode = ByteSettingMode.Integer
            }
        };
        /// <summary>
        /// SemicolonSeparatedBytes data type paired with ByteSettingMode.ByteArray.
        /// CANResponseServiceIdInfo and CANDataIdInfo use the same pairing.
        /// </summary>
        private static ByteSettingInfo CANSendChannelBytesInfo => new ByteSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.SemicolonSeparatedBytes),
                LocalizedTooltipKey = "A_CANSendChannelBytesToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Send", "Channel", "Bytes" }
            },
            ByteSetting =
            {
                Mode = ByteSettingMode.ByteArray
            }
        };
        /// <summary>
        /// Seven CANPodTransmissionFrequency values from 1 Hz to 1000 Hz. The text keys for 1, 10,
        /// 20, 50 and 100 Hz are shared with the bus-wide TransmissionFrequency map, while 500 Hz
        /// and 1000 Hz have keys only this map uses.
        /// </summary>
        private static EnumerationSettingInfo CANSendChannelFrequencyInfo => new EnumerationSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.CanPackBasedonparvalue),
                LocalizedTooltipKey = "A_CANSendChannelFrequencyToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Send", "Channel", "Frequency" }
            },
            Enumeration =
            {
                Type = typeof(CANPodTransmissionFrequency),
                LocalizedKeyMap = new()
                {
                    [CANPodTransmissionFrequency._1Hz] = "A_1HZ_20",
                    [CANPodTransmissionFrequency._10Hz] = "A_10HZ_20",
                    [CANPodTransmissionFrequency._20Hz] = "A_20HZ_20",
                    [CANPodTransmissionFrequency._50Hz] = "A_50HTZ_20",
                    [CANPodTransmissionFrequency._100Hz] = "A_100HTZ_20",
                    [CANPodTransmissionFrequency._500Hz] = "A_500HTZ_20",
                    [CANPodTransmissionFrequency._1000Hz] = "A_1000HTZ_20",
                },
            }
        };
        /// <summary>
        /// Byte-array template using SemicolonSeparatedBytes. Its three-element tag array puts
        /// "Channel" last, at index 2.
        /// </summary>
        private static ByteSettingInfo CANResponseServiceIdInfo => new ByteSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.SemicolonSeparatedBytes),
                LocalizedTooltipKey = "A_CANResponseServiceIdToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Response Service ID", "Channel" }
            },
            ByteSetting =
            {
                Mode = ByteSettingMode.ByteArray
            }
        };
        /// <summary>
        /// Same data type, byte mode and tag layout as CANResponseServiceIdInfo; only the tooltip
        /// key and the second tag differ.
        /// </summary>
        private static ByteSettingInfo CANDataIdInfo => new ByteSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.SemicolonSeparatedBytes),
                LocalizedTooltipKey = "A_CANDataIdToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Data ID", "Channel" }
            },
            ByteSetting =
            {
                Mode = ByteSettingMode.ByteArray
            }
        };
        /// <summary>
        /// The only template here that sets DataType directly, to the two-dimensional array type
        /// float[,], instead of going through DataTypeEnum.ToType. Its tags place "Channel" at
        /// index 3, which is why its fields write there.
        /// </summary>
        private static MultiDimensionArraySettingInfo CANTextTableDataTypeInfo => new MultiDimensionArraySettingInfo()
        {
            Known =
            {
                DataType = typeof(float[,]),
                LocalizedTooltipKey = "A_CANTextTableDataTypeToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Text Table", "Data Type", "Channel" }
            },
        };
        /// <summary>
        /// Boolean template for the text-table mode flags, with "Channel" at tag index 2, the slot
        /// the ten CANTextTableModeChNEnabled fields fill.
        /// </summary>
        private static BooleanSettingInfo CANTextTableModeEnabledInfo => new BooleanSettingInfo()
        {
            Known =
            {
                DataType = DataTypeEnum.ToType(DataType.Boolean),
                LocalizedTooltipKey = "A_CANTextTableModeEnabledToolTip_255",
                Category = SettingCategory.General,
                Tags = new[] { "CAN", "Text Table", "Channel", "Enabled" }
            },
        };
    }
}
