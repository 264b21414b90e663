using EZMetrology.EZAnything.Data.DynamicSettings;

using GalaSoft.MvvmLight.Messaging;

using MyPod.Enums;
using MyPod.Extensions;

using System;

namespace MyPod.Model.DeviceSettings.SettingInfos
{
    /// <summary>Represents known setting information.</summary>
    public struct KnownInfo
    {
        /// <summary>The unqiue key of this dynamic setting.</summary>
        public DynamicSettingInfo.Key UniqueKey;

        /// <summary>The data type of this dynamic setting.</summary>
        public Type DataType;

        /// <summary>The localized key of this name.</summary>
        public string LocalizedNameKey;

        /// <summary>The localized key of this tooltip.</summary>
        public string LocalizedTooltipKey;

        /// <summary>The information to inform this object how it should act on the associated setting when it is enabled or disabled.</summary>
        public LinkedIsEnabled? LinkedIsEnabled;

        /// <summary>The information to inform this object how it should act on the associated setting when it is active.</summary>
        public LinkedIsInert? LinkedIsInert;

        /// <summary>Determines how a setting should be grouped with other settings.</summary>
        public SettingCategory Category;

        /// <summary>A collection of tags, e.g. categories and attributes.</summary>
        public string[] Tags;

        /// <summary>Initializes a new instance of the <see cref="KnownInfo"/> structure.</summary>
        /// <param name="known">The information to copy.</param>
        public KnownInfo(KnownInfo known) => this = known;
    }


    /// <summary>Represents a setting whose values are that of a "known" <see cref="Type"/>; for example either <see cref="String"/>, <see cref="Boolean"/>, <see cref="int"/>, <see cref="uint"/>, <see cref="decimal"/>, etc...</summary>
    public class KnownDynamicSettingInfo : IKnownDynamicSettingInfo
    {
        /// <summary>Gets the name of this setting.</summary>
        public string Name => TranslationSource.Instance.GetInvariant(LocalizedNameKey);


        /// <summary>Gets the unique key of the instance.</summary>
        public DynamicSettingInfo.Key UniqueKey { get; }


        /// <summary>Gets the data type associated with this setting.</summary>
        public Type DataType { get; }

        /// <summary>Gets determines how a setting should be grouped with other settings.</summary>
        public SettingCategory Category { get; }

        /// <summary>Gets a collection of tags, e.g. categories and attributes.</summary>
        public string[] Tags { get; }

        /// <summary>Gets the key that will be used to look up the localized name of this setting.</summary>
        public string LocalizedNameKey { get; }

        /// <summary>Gets the key that will be used to look up the localized tooltip for this setting.</summary>
        public string LocalizedTooltipKey { get; }

        /// <summary>Gets information with how this object should act on a linked setting when it is enabled or disabled.</summary>
        public LinkedIsEnabled? LinkedIsEnabled { get; }

        /// <summary>Gets information with how this object should act on a linked setting when it is active.</summary>
        public LinkedIsInert? LinkedIsInert { get; }


        /// <summary>Initializes a new instance of the <see cref="KnownDynamicSettingInfo"/> class.</summary>
        /// <param name="uniqueKey">The unqiue key of this dynamic setting.</param>
        /// <param name="dataType">The data type of this dynamic setting.</param>
        /// <param name="localizedNameKey">The localized key of this name.</param>
        /// <param name="localizedTooltipKey">The localized key of this tooltip.</param>
        /// <param name="linkedIsEnabled">The information to inform this object how it should act on the associated setting when it is enabled or disabled.</param>
        /// <param name="linkedIsInert">The information to inform this object how it should act on the associated setting when it is active.</param>
        /// <param name="category">Determines how a setting should be grouped with other settings.</param>
        /// <param name="tags">A collection of tags, e.g. categories and attributes.</param>
        public KnownDynamicSettingInfo(DynamicSettingInfo.Key uniqueKey, Type dataType,
                                       string localizedNameKey,
                                       string localizedTooltipKey,
                                       LinkedIsEnabled? linkedIsEnabled,
                                       LinkedIsInert? linkedIsInert,
                                       SettingCategory category,
                                       params string[] tags
            ) : this(new()
            {
                UniqueKey = uniqueKey,
                DataType = dataType,
                LocalizedNameKey = localizedNameKey,
                LocalizedTooltipKey = localizedTooltipKey,
                LinkedIsEnabled = linkedIsEnabled,
                LinkedIsInert = linkedIsInert,
                Category = category,
                Tags = tags,
            })
        { }

        /// <summary>Initializes a new instance of the <see cref="KnownDynamicSettingInfo"/> class.</summary>
        /// <param name="known">Known setting information.</param>
        public KnownDynamicSettingInfo(KnownInfo known)
        {
            // The key is a value copied without checks; a default key is accepted.
            UniqueKey = known.UniqueKey;

            // DataType, name key and tooltip key are required; each null throws
            // ArgumentNullException naming the field, in this order, so the first missing one is
            // reported.
            DataType = known.DataType ?? throw new ArgumentNullException(nameof(known.DataType));

            LocalizedNameKey = known.LocalizedNameKey ?? throw new ArgumentNullException(nameof(known.LocalizedNameKey));

            LocalizedTooltipKey = known.LocalizedTooltipKey ?? throw new ArgumentNullException(nameof(known.LocalizedTooltipKey));

            // The linked enable and inert rules are optional and stay null when absent.
            LinkedIsEnabled = known.LinkedIsEnabled;

            LinkedIsInert = known.LinkedIsInert;

            Category = known.Category;

            // Tags default to an empty array, so Tags is never null; passing no params tags
            // already gives an empty array.
            Tags = known.Tags ?? Array.Empty<string>();
        }

        /// <summary>Helps with debugging.</summary>
        public override string ToString() => $"({UniqueKey}) \"{Name}\": {DataType}";


        /// <summary>
        /// These explicit implementations are inherited by derived info classes that do not
        /// reimplement them, so a derived class must redeclare all four to get its own setting
        /// type, as the enumeration and numeric infos do.
        /// </summary>
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(Func<object?>? getter, Action<object?>? setter, bool shouldNotifyPropertyChanged) => new KnownDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(DeviceSetting.IValueRouter valueRouter) => new KnownDynamicSetting(this, valueRouter);
        DynamicSetting IDynamicSettingInfo.CreateDynamicSetting(EZMetrology.EZAnything.Data.DynamicSettings.DynamicSetting dynamicSetting) => new KnownDynamicSetting(this, dynamicSetting);
        /// <summary>
        /// Device settings created here always notify property changes.
        /// </summary>
        DeviceSetting IDeviceSettingInfo.CreateDeviceSetting(Func<object?>? getter, Action<object?>? setter) => new KnownDynamicSetting(this, getter, setter, shouldNotifyPropertyChanged: true);
    }
}
