/*
 * Chooses grid cell templates by building a new DataTemplate on every call. The template hosts an
 * UncatagorizedDeviceSetting control bound to the row's Setting, whatever the row holds.
 */
using MyPod.Model.DeviceSettings;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Grid;
using System.Windows.Controls.Primitives;

using System.Windows.Markup;
using System.Xml.Serialization;
using MyPod.ViewModel.DeviceSettings;
using MyPod.View.DeviceSettings;

namespace MyPod.View.Dialogs
{
    public class ControlTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object propertyValue, DependencyObject container)
        {
            // This is a direct cast, so a value that is not GridCellData throws
            // InvalidCastException.
            var cellData = ((GridCellData)propertyValue);

            var settingVM = cellData.RowData.Row as UnknownDeviceSettingViewModel;
            var setting = settingVM?.Setting;

            DataTemplate dataTemplate = new DataTemplate { DataType = typeof(EditGridCellData) };

            var factory = new FrameworkElementFactory(typeof(UncatagorizedDeviceSetting));
            // The path is resolved against the cell data, so it reaches the row object's Setting
            // property.
            factory.SetBinding(FrameworkElement.DataContextProperty, new Binding() { Path = new System.Windows.PropertyPath("RowData.Row.Setting") });
            dataTemplate.VisualTree = factory;

            return dataTemplate;
        }
    }
}
