using EZMetrology.EZAnything.Data.DynamicSettings;

using MyPod.Enums;

using System;
using System.Collections.Generic;
using System.Linq;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    /// <summary>Represents enumeration setting information.</summary>
    public struct EnumerationSettingInfo
    {
        /// <summary>The known information.</summary>
        public KnownInfo Known;

        /// <summary>The enumeration information.</summary>
        public EnumerationInfo Enumeration;

        /// <summary>Initializes a new instance of the <see cref="EnumerationSettingInfo"/> structure.</summary>
        /// <param name="info">The information to copy.</param>
        public EnumerationSettingInfo(EnumerationSettingInfo info) => this = info;


        /// <summary>Defines an implicit conversion of a <see cref="EnumerationSettingInfo"/> to a <see cref="EnumerationDynamicSettingInfo"/>.</summary>
        /// <param name="info">The enumeration setting information.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator EnumerationDynamicSettingInfo(EnumerationSettingInfo info) => new EnumerationDynamicSettingInfo(info.Known, info.Enumeration);
    }


    /// <summary>Represents enumeration setting information with an "enumeration" dynamic data type like <see cref="Enum"/>.</summary>
    public class EnumerationDynamicSettingInfo : KnownDynamicSettingInfo, IEnumerationDynamicSettingInfo
    {
        /// <summary>Initializes a new instance of the <see cref="EnumerationDynamicSettingInfo"/> class.</summary>
        public EnumerationDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType, Type enumType,
                                             string localizedNameKey,
                                             string localizedTooltipKey,
                                             LinkedIsEnabled? isEnabledInfo = null,
                                             LinkedIsInert? isInertInfo = null,
                                             SettingCategory category = default,
                                             Dictionary<Enum, string> localizedKeyMap = null,
                                             params string[] tags
            ) : this(new KnownInfo()
            {
                UniqueKey = uniqueKey,
                DataType = dataType,
                LocalizedNameKey = localizedNameKey,
                LocalizedTooltipKey = localizedTooltipKey,
                LinkedIsEnabled = isEnabledInfo,
                LinkedIsInert = isInertInfo,
                Category = category,
                Tags = tags,
            },
            new EnumerationInfo() { Type = enumType, LocalizedKeyMap = localizedKeyMap })
        { }

        /// <summary>Initializes a new instance of the <see cref="EnumerationDynamicSettingInfo"/> class.</summary>
        /// <param name="known">Known setting information.</param>
        /// <param name="enumeration">Enumeration information.</param>
        public EnumerationDynamicSettingInfo(KnownInfo known, EnumerationInfo enumeration) : base(known)
        {
            // The type is checked before the base constructor's result is used, but the base has
            // already validated the known information by this point.
            if (enumeration.Type is null) throw new ArgumentNullException(nameof(enumeration.Type));
            // Only enum types are accepted, so every created setting can rely on Enumeration being
            // an enum; the exception names the field, not a message.
            if (!enumeration.Type.IsEnum) throw new ArgumentException(nameof(enumeration.Type));

            Enumeration = enumeration.Type;

            // The wrapper is read-only but still shares the caller's dictionary, so later changes
            // to the map show through; a null map throws here.
            LocalizedEnumNames = new System.Collections.ObjectModel.ReadOnlyDictionary<System.Enum, string>(enumeration.LocalizedKeyMap);
        }

        /// <summary>Gets the <see cref="System.Enum"/> type from which this setting is a representation.</summary>
        public Type Enumeration { get; }

        /// <summary>Gets a collection of localized values.</summary>
        public IReadOnlyDictionary<System.Enum, string> LocalizedEnumNames { get; }


        /// <summary>
        /// All four factories produce an EnumerationDynamicSetting, so the setting kind follows
        /// this info's class rather than its data type.
        /// </summary>
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object?> getter, Action<object?> setter, bool shouldNotifyPropertyChanged) => new EnumerationDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new EnumerationDynamicSetting(this, valueRouter);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new EnumerationDynamicSetting(this, dynamicSetting);
        /// <summary>
        /// Device settings always notify on property change; only the dynamic-setting factory lets
        /// the caller turn notification off.
        /// </summary>
        DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object?> getter, Action<object?> setter) => new EnumerationDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged: true);
    }
}
