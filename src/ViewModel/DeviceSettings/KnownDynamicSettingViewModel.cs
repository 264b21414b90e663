/*
 * Wraps a KnownDynamicSetting for display, passing through its localized name, tooltip, data type,
 * category and joined tags.
 */
using System;
using System.Linq;

using MyPod.Model.DeviceSettings;
using MyPod.Extensions;

using DynamicData;

namespace MyPod.ViewModel.DeviceSettings
{
    /// <summary>
    /// View Model wrapper around a known dynamic setting
    /// </summary>
    public class KnownDynamicSettingViewModel
    {
        public KnownDynamicSetting Setting { get; set; }
        /// <summary>
        /// Every display property reads from Setting on each access, and nothing is cached.
        /// </summary>
        public string Name => Setting.LocalName;
        public string ToolTip => Setting.LocalToolTip;
        public string DataType => Setting.LocalDataType;
        public string SettingCategory => Setting.SettingCategory;
        /// <summary>
        /// Joins the tags with a bare comma and no spaces, so tags "a" and "b" give "a,b".
        /// </summary>
        public string TagString => String.Join(",", Setting.Tags);

        public KnownDynamicSettingViewModel(KnownDynamicSetting knownSetting)
        {
            Setting = knownSetting;
        }
    }
}
