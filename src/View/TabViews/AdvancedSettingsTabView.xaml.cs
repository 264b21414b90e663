/*
 * Code-behind for the advanced settings grid. It stops a cell editor from opening when the key
 * pressed just before was anything other than Return, and it shows each cell through an
 * UncatagorizedDeviceSettingView. TableView_KeyDown records the last key in a shared flag, and
 * TableView_ShowingEditor reads that flag and resets it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;
using System.CodeDom.Compiler;
using System.Windows.Markup;
using DevExpress.Xpf.Grid;
using MyPod.Model.DeviceSettings;
using MyPod.View.DeviceSettings;
using MyPod.ViewModel.SettingCategories.AdvancedSettings;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for AdvancedSettingsTabView.xaml
    /// </summary>
    public partial class AdvancedSettingsTabView : UserControl
    {
        /// <summary>
        /// Starts true and goes back to true after each ShowingEditor, so only one attempt is
        /// blocked. For example, a letter key sets it false, one editor opening is cancelled, and
        /// the next attempt goes ahead.
        /// </summary>
        bool canShowEditor = true;

        public AdvancedSettingsTabView()
        {
            InitializeComponent();
        }

        private void TableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            e.Cancel = !canShowEditor;
            canShowEditor = true;
        }

        private void TableView_KeyDown(object sender, KeyEventArgs e)
        {
            canShowEditor = (e.Key == Key.Return);
        }

        private void TableView_GetActiveEditorNeedsKey(object sender, GetActiveEditorNeedsKeyEventArgs e)
        {
            // Return is marked as needed by the active editor only in the Value column; other
            // columns and keys keep the grid's default handling.
            if (e.Column.FieldName == "Value" && e.Key == Key.Return)
            {
                e.NeedsKey = true;
                e.Handled = false;
            }
        }
    }

    public class ControlTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object propertyValue, DependencyObject container)
        {
            GridCellData cell = (GridCellData)propertyValue;
            DeviceSetting unknownDS = (cell.RowData.Row as UnknownDeviceSettingViewModel)?.Setting;

            // A new template is built on each call, and its binding reaches the row's Setting
            // through the cell data when the template is used.
            var visualTree = new FrameworkElementFactory(typeof(UncatagorizedDeviceSettingView));
            visualTree.SetBinding(
                FrameworkElement.DataContextProperty,
                new System.Windows.Data.Binding()
                {
                    Path = new PropertyPath("RowData.Row.Setting", Array.Empty<object>()),
                });

            return
                new DataTemplate
                {
                    DataType = typeof(EditGridCellData),
                    VisualTree = visualTree
                };
        }
    }
}
