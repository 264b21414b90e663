/*
 * Read-only adapter that presents a KnownDynamicSetting to the grid by forwarding each property to
 * the setting's local fields. It raises no change notifications, so bound values reflect the
 * setting only when they are read.
 */
using MyPod.Extensions;
using MyPod.Model.DeviceSettings;

using System;
using System.Linq;

namespace MyPod.ViewModel.SettingCategories.AdvancedSettings
{
    public class KnownDynamicSettingViewModel
    {
        public KnownDynamicSetting Setting { get; set; }
        public KnownDynamicSettingViewModel(KnownDynamicSetting knownSetting)
        {
            Setting = knownSetting;
        }
        public String Name
        {
            get => Setting.LocalName; //转换在此，与界面的绑定不关心类型
        }
        public String ToolTip
        {
            get => Setting.LocalToolTip;
        }
        public string DataType
        {
            get => Setting.LocalDataType; //转换在此，与界面的绑定不关心类型
        }
        public string SettingCategory
        {
            get => Setting.SettingCategory; //转换在此，与界面的绑定不关心类型
        }
        public string TagString
        {
            // Tags "a" and "b" give "a,b"; empty Tags give an empty string.
            get => String.Join(",",Setting.Tags);
        }
    }
}
