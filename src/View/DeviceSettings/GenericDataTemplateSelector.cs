using System;
using System.Windows;
using System.Windows.Controls;
using MyPod.ViewModel.DeviceSettings;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Picks the DataTemplate whose DataType matches the item, found in the resources around the
    /// container: for a setting view model its simple data type, else the item's own type, each
    /// tried with its base types in turn.
    /// </summary>
    public class GenericDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null && container is FrameworkElement element)
            {
                foreach (var type in new[] { GetDataType(item), item.GetType() })
                {
                    for (var t = type; t != null; t = t.BaseType)
                    {
                        if (element.TryFindResource(new DataTemplateKey(t)) is DataTemplate template)
                            return template;
                    }
                }
            }
            return base.SelectTemplate(item, container);
        }

        /// <summary>
        /// The type whose template shows the item.
        /// </summary>
        protected virtual Type GetDataType(object item)
        {
            return item is BasicDeviceSettingViewModel.IDeviceSettingViewModel vmdl ? vmdl.SimpleDataType : item.GetType();
        }
    }
}
