/*
 * Code-behind for a pixel-width-limited setting editor that reports the setting's error flag as a
 * validation error on DisplayField. When the DataContext changes, a weak listener on the setting's
 * Value property moves from the old setting to the new one. Each Value change runs DoValidate on
 * the UI thread, which calls DisplayField_Validate and uses up the setting's pending error.
 */
using DevExpress.Xpf.Editors;
using MyPod.Model.DeviceSettings;
using System.ComponentModel;
using System.Windows;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for PixelLimitedDynamicSettingView.xaml
    /// </summary>
    public partial class PixelLimitedDynamicSettingView
    {
        Model.DeviceSettings.PixelWidthLimitedDynamicSetting BoundSetting;
        
        
        public PixelLimitedDynamicSettingView()
        {
            InitializeComponent();
        }


        private void DisplayField_Validate(object sender, ValidationEventArgs e)
        {
            Model.DeviceSettings.PixelWidthLimitedDynamicSetting ClassObject = (Model.DeviceSettings.PixelWidthLimitedDynamicSetting)DataContext;
            if (ClassObject == null)
                return;

            // The error is shown only once: the tooltip and flag are cleared after they are copied
            // into the result, so the next validation passes unless the model sets ShowError
            // again.
            if(ClassObject.ShowError == true)
            {
                e.IsValid = false;
                e.ErrorContent = ClassObject.ErrorToolTip;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                ClassObject.ErrorToolTip = "";
                ClassObject.ShowError = false;
            }
            else
            {
                e.ErrorContent = "";
                e.IsValid = true;
            }
        }

        Model.DeviceSettings.PixelWidthLimitedDynamicSetting previous;

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (previous != null)
            {
                // Weak registration filtered to Value, so the previous setting neither keeps this
                // view alive nor triggers validation here after the switch.
                PropertyChangedEventManager.RemoveHandler(previous, Validate, nameof(Model.DeviceSettings.PixelWidthLimitedDynamicSetting.Value));
            }


            Model.DeviceSettings.PixelWidthLimitedDynamicSetting container = (Model.DeviceSettings.PixelWidthLimitedDynamicSetting)DataContext;
            if (container != null)
            {
                this.BoundSetting = container;
                previous = container;
                PropertyChangedEventManager.AddHandler(previous, Validate, nameof(Model.DeviceSettings.PixelWidthLimitedDynamicSetting.Value));
            }
            else
                DisplayField.Text = "";
        }

        private void Validate(object sender, System.EventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() => DisplayField.DoValidate());
        }
    }
}
