using System;
using MyPod.ViewModel.DeviceSettings;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Like <see cref="GenericDataTemplateSelector"/>, but an array setting is shown by the
    /// template of its element type.
    /// </summary>
    public class SimpleArrayGenericDataTemplateSelector : GenericDataTemplateSelector
    {
        protected override Type GetDataType(object item)
        {
            return item is BasicDeviceSettingViewModel.IDeviceArraySettingViewModel array ? array.ElementDataType : base.GetDataType(item);
        }
    }
}
