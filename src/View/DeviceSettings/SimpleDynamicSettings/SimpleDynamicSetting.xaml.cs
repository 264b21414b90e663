/*
 * Replaces a DynamicSetting that is assigned as DataContext with a view model created from it, so
 * the control's bindings resolve against the view model.
 */
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel.DeviceSettings;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings.SimpleDynamicSettings
{
    public partial class SimpleDynamicSetting : UserControl
    {
        public SimpleDynamicSetting()
        {
            InitializeComponent();
            DataContextChanged += SimpleDynamicSettingView_DataContextChanged;
        }

        private void SimpleDynamicSettingView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != this)
                throw new ArgumentException("Unexpected sender.");
            if (DataContext is DynamicSetting dynamicSetting)
            {
                // Setting DataContext raises DataContextChanged again. On that second pass the
                // value is the view model and OldValue is non-null, so neither branch runs.
                DataContext = BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom(dynamicSetting);
            }
            else if (e.OldValue is null)
            {
                // Thrown only when the first DataContext is not a DynamicSetting. Later
                // non-DynamicSetting values are accepted unchanged.
                throw new InvalidOperationException(
                    $"{nameof(DataContext)} must be {typeof(DynamicSetting)} initially.");
            }
        }
    }
}
