/*
 * Swaps a raw DynamicSetting DataContext for a type-compatible view model built by
 * BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom, so the XAML binds to that view
 * model instead.
 */
using MyPod.Model.DeviceSettings;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for SimpleArrayDynamicSetting.xaml
    /// </summary>
    public partial class SimpleArrayDynamicSetting : UserControl
    {
        public SimpleArrayDynamicSetting()
        {
            InitializeComponent();
            this.DataContextChanged += DynamicSettingView_DataContextChanged;
        }

        private void DynamicSettingView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(sender != this) throw new System.ArgumentException("Unexpected sender.");
            if (DataContext is DynamicSetting ds)
            {
                // This assignment raises DataContextChanged again, with the new object as the
                // value.
                DataContext = ViewModel.DeviceSettings.BasicDeviceSettingViewModel.CreateTypeCompatibleInstanceFrom(ds);
            }
            else if (e.OldValue == null)
            {
                // Only the first context (OldValue null) must be a DynamicSetting; later
                // non-DynamicSetting values, such as the substituted view model, pass through.
                throw new InvalidOperationException($"{nameof(DataContext)} must be {typeof(DynamicSetting)} initially.");
            }
        }
    }
}
