/*
 * Code-behind that replaces a raw DynamicSetting DataContext with a view model from
 * BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom. That assignment raises the handler
 * again, and when the result is not a DynamicSetting, the second pass sees a non-null OldValue and
 * does nothing. A first DataContext that is not a DynamicSetting throws, while later
 * non-DynamicSetting values, including null, are kept.
 */
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel;
using MyPod.ViewModel.DeviceSettings;
using System;
using System.Windows;

namespace MyPod.View.DeviceSettings.SimpleDynamicSettings
{
    /// <summary>
    /// Interaction logic for SimpleDynamicSettingView.xaml
    /// </summary>
    public partial class SimpleDynamicSettingView
    {
        public SimpleDynamicSettingView()
        {
            InitializeComponent();

            DataContextChanged += SimpleDynamicSettingView_DataContextChanged;
        }

        private void SimpleDynamicSettingView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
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
