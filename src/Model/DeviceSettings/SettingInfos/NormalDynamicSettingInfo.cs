/*
 * Describes one dynamic setting: its key, value type, category, tags, localization keys and
 * optional links to enabled or inert state. The constructor checks the required members once. The
 * display name is not stored; each read looks it up through the invariant translation of the name
 * key. Through explicit interface members, the same description also acts as a factory. It builds
 * a KnownDynamicSetting around itself from a getter and setter pair, a value router or an existing
 * library setting.
 */
using EZMetrology.EZAnything.Data.DynamicSettings;
using System;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    /// <summary>
    /// Information about a dynamic setting (shared between all instances of that setting).
    /// </summary>
    struct NormalDynamicSettingInfo : IKnownDynamicSettingInfo
    {
        /// <summary>
        /// Resolved on every access through the translation source rather than cached.
        /// </summary>
        public string Name => MyPod.Extensions.TranslationSource.Instance.GetInvariant(LocalizedNameKey);

        public DynamicSettingInfo.Key UniqueKey { get; set; }

        public Type DataType { get; set; }

        public Enums.SettingCategory Category { get; set; }

        public String[] Tags { get; set; }

        public string LocalizedNameKey { get; set; }

        public string LocalizedTooltipKey { get; set; }

        public LinkedIsEnabled? LinkedIsEnabled { get; }

        public LinkedIsInert? LinkedIsInert { get; }

        /// <summary>
        /// Produces text shaped like (key) "name": type, where Name goes through translation and
        /// DataType prints via Type.ToString.
        /// </summary>
        public override string ToString() => string.Format("({0}) \"{1}\": {2}", this.UniqueKey, this.Name, this.DataType);

        public NormalDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType, string localizedNameKey, string localizedTooltipKey, LinkedIsEnabled? linkedIsEnabled, LinkedIsInert? linkedIsInert, Enums.SettingCategory category, params string[] tags)
        {
            this.UniqueKey = uniqueKey;

            // The type and both localization keys are required, but
            // default(NormalDynamicSettingInfo) bypasses this constructor and leaves them null.
            this.DataType = dataType ?? throw new ArgumentNullException(nameof(dataType));

            this.LocalizedNameKey = localizedNameKey ?? throw new ArgumentNullException(nameof(localizedNameKey));
            this.LocalizedTooltipKey = localizedTooltipKey ?? throw new ArgumentNullException(nameof(localizedTooltipKey));

            this.LinkedIsEnabled = linkedIsEnabled;
            this.LinkedIsInert = linkedIsInert;

            this.Category = category;
            // When no tags are passed, params yields an empty array rather than null.
            this.Tags = tags;
        }

        /// <summary>
        /// Each factory hands this description to a new KnownDynamicSetting; the device-setting
        /// path below always turns property-change notification on.
        /// </summary>
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object> getter, Action<object> setter, bool shouldNotifyPropertyChanged) => new KnownDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new KnownDynamicSetting(this, valueRouter);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new KnownDynamicSetting(this, dynamicSetting);
        DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object> getter, Action<object> setter) => new KnownDynamicSetting(this, getter, setter, true);
    }
}
