/*
 * Describes the operation-mode setting without a base class. Category, tags, localization keys,
 * data type and unique key are all fixed, and nothing links its enabled or inert state. The enum
 * behind the setting depends on the DeviceType property, and Enumeration recomputes it on each
 * read, so DeviceType should be set before the enum type is used. LocalizedEnumNames covers the
 * modes of the per-device enums and of the general OperationMode enum. The creation methods build
 * OperationModeSetting objects around this info.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using EZMetrology.EZAnything.Data;
using EZMetrology.EZAnything.Data.DynamicSettings;
using EZMetrology.Enums;
using MyPod.Enums;
using MyPod.Extensions;
using MyPod.Properties;

namespace MyPod.Model.DeviceSettings.SettingInfos;

public class OperationModeSettingInfo : IEnumerationDynamicSettingInfo, IKnownDynamicSettingInfo, IDynamicSettingInfo, IDeviceSettingInfo
{
    public SettingCategory Category => SettingCategory.General;

    /// <summary>
    /// The array holds a single tag string.
    /// </summary>
    public string[] Tags => ["Operation Mode, General"];

    public string LocalizedNameKey => nameof(strings.A_OperationMode_30);

    public string LocalizedTooltipKey => nameof(strings.A_OperationModeToolTip_255);

    public LinkedIsEnabled? LinkedIsEnabled => null;

    public LinkedIsInert? LinkedIsInert => null;

    /// <summary>
    /// Resolved through DataTypeEnum on every read rather than stored.
    /// </summary>
    public System.Type DataType => DataTypeEnum.ToType(EZMetrology.Enums.DataType.OperationMode);

    /// <summary>
    /// A fixed key cast from an integer, so every instance of this class reports the same key.
    /// </summary>
    public DynamicSettingInfo.Key UniqueKey => (DynamicSettingInfo.Key)96;

    /// <summary>
    /// The invariant-culture text of the key exposed by LocalizedNameKey, so it stays the same
    /// whatever the UI language; ToString uses it.
    /// </summary>
    public string Name => TranslationSource.Instance.GetInvariant(nameof(strings.A_OperationMode_30));

    /// <summary>
    /// Settable at any time; a change alters the enum that Enumeration reports from then on.
    /// </summary>
    public DeviceType DeviceType
    {
        get; set;
    }

    public Type Enumeration
    {
        get
        {
            // For example, DeviceType.ForcePod yields ForcePodOperationModes. Any device type not
            // listed, including the default value, falls back to the general OperationMode enum.
            return DeviceType switch
            {
                DeviceType.SpeedPod => typeof(SpeedPodOperationModes),
                DeviceType.ForcePod => typeof(ForcePodOperationModes),
                DeviceType.PressurePod => typeof(PressurePodOperationModes),
                DeviceType.EnergyPod => typeof(EnergyPodOperationModes),
                _ => typeof(OperationMode),
            };
        }
    }

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new OperationModeSetting(this, getter, setter, shouldNotifyPropertyChanged);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new OperationModeSetting(this, valueRouter);

    DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new OperationModeSetting(this, dynamicSetting);

    /// <summary>
    /// A new dictionary is built on each read. Keys of different enum types stay distinct even
    /// where their names match, because a boxed enum only equals a value of its own type. So
    /// SpeedPodOperationModes.EZMode and ForcePodOperationModes.EZMode are separate entries that
    /// share one localization key.
    /// </summary>
    public IReadOnlyDictionary<Enum, string> LocalizedEnumNames => new Dictionary<Enum, string>() { { SpeedPodOperationModes.EZMode, nameof(strings.A_EZMode_20) },
                                                                                                    { SpeedPodOperationModes.GoNoGoMode, nameof(strings.A_GoNoGoMode_20) },
                                                                                                    { SpeedPodOperationModes.TrueValueMode, nameof(strings.A_TrueValueMode_20) },
                                                                                                    { PressurePodOperationModes.EZMode, nameof(strings.A_EZMode_20) },
                                                                                                    { PressurePodOperationModes.TrueValueMode, nameof(strings.A_TrueValueMode_20) },
                                                                                                    { ForcePodOperationModes.EZMode, nameof(strings.A_EZMode_20) },
                                                                                                    { ForcePodOperationModes.TrueValueMode, nameof(strings.A_TrueValueMode_20) },
                                                                                                    { ForcePodOperationModes.LiveMode, nameof(strings.A_LiveModeLabel_255) },
                                                                                                    { OperationMode.EZMode, nameof(strings.A_EZMode_20) },
                                                                                                    { OperationMode.GoNoGoMode, nameof(strings.A_GoNoGoMode_20) },
                                                                                                    { OperationMode.TrueValueMode, nameof(strings.A_TrueValueMode_20) },
                                                                                                    { OperationMode.LiveMode, nameof(strings.A_LiveModeLabel_255) },
                                                                                                    { EnergyPodOperationModes.EZMode, nameof(strings.A_EZMode_20) },
                                                                                                    { EnergyPodOperationModes.GoNoGoMode, nameof(strings.A_GoNoGoMode_20) },
                                                                                                    { EnergyPodOperationModes.TrueValueMode, nameof(strings.A_TrueValueMode_20) },};

    /// <summary>
    /// The device-setting path always switches notifications on.
    /// </summary>
    DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new OperationModeSetting(this, getter, setter, true);

    /// <summary>
    /// Produces the key in parentheses, the quoted invariant name and the data type.
    /// </summary>
    public override string ToString() => $"({UniqueKey}) \"{Name}\": {DataType}";
}
