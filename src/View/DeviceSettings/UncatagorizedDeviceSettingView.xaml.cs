/*
 * Code-behind that replaces any DeviceSetting DataContext with a view model from
 * BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom. Unlike the dynamic-setting views,
 * it accepts any first DataContext without throwing and leaves other values, including null, as
 * they are. The sender check rejects events raised for any element other than this view.
 */
using MyPod.Model.DeviceSettings;
using MyPod.ViewModel;
using MyPod.ViewModel.DeviceSettings;
using System;
using System.Windows;
using System.Windows.Input;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for UncatagorizedDynamicSettingView.xaml
    /// </summary>
    public partial class UncatagorizedDeviceSettingView
    {
        public UncatagorizedDeviceSettingView()
        {
            InitializeComponent();

            DataContextChanged += SimpleDynamicSettingView_DataContextChanged;
        }

        private void SimpleDynamicSettingView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != this)
                throw new ArgumentException("Unexpected sender.");

            if (DataContext is DeviceSetting model)
            {
                DataContext = BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom(model);
            }
        }

        private void Expander_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
