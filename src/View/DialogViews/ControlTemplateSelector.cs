/*
 * Grid cell template selector that returns a newly built template for every cell. The template
 * hosts an UncatagorizedDeviceSettingView whose DataContext is bound to the row's Setting.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using MyPod.Model.DeviceSettings;
using MyPod.View.DeviceSettings;
using MyPod.ViewModel.SettingCategories.AdvancedSettings;


namespace MyPod.View.DialogViews
{
    public class ControlTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object propertyValue, DependencyObject container)
        {
            // The direct cast throws InvalidCastException if the grid passes anything other than
            // GridCellData.
            GridCellData cellData = (GridCellData)propertyValue;
            DeviceSetting unknownSetting = (cellData.RowData.Row as UnknownDeviceSettingViewModel)?.Setting;

            DataTemplate viewModelTemplate;
            FrameworkElementFactory editElement;

            viewModelTemplate = new DataTemplate
            {
                DataType = typeof(EditGridCellData)
            };
            editElement = new FrameworkElementFactory(typeof(UncatagorizedDeviceSettingView));
            // The path has no Source, so it resolves against the element's inherited DataContext
            // and expects the cell data object, reaching the row item's Setting property.
            editElement.SetBinding(FrameworkElement.DataContextProperty, new System.Windows.Data.Binding
            {
                Path = new PropertyPath("RowData.Row.Setting")
            });
            viewModelTemplate.VisualTree = editElement;
            return viewModelTemplate;
        }
    }
}
