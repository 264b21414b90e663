/*
 * Code-behind for a table setting view that wraps an incoming DynamicSetting DataContext in a view
 * model created by BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom. Setting the
 * wrapped value re-enters the handler with a non-null OldValue, which returns quietly if it is not
 * a DynamicSetting; a first DataContext of another type throws InvalidOperationException.
 */
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel;
using MyPod.ViewModel.DeviceSettings;
using System;
using System.Windows;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for TableDynamicView.xaml
    /// </summary>
    public partial class TableDynamicView
    {
        public TableDynamicView()
        {
            InitializeComponent();

            DataContextChanged += DynamicSettingView_DataContextChanged;
        }

        private void DynamicSettingView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != this)
                throw new ArgumentException("Unexpected sender.");

            if (DataContext is DynamicSetting model)
            {
                DataContext = BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom(model);
            }
            else if (e.OldValue is null)
            {
                throw new InvalidOperationException(
                    $"{nameof(DataContext)} must be {typeof(DynamicSetting)} initially.");
            }
        }
    }
}
