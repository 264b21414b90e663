/*
 * Keeps a DevExpress display field's validation state in step with its bound
 * PixelWidthLimitedDynamicSetting model. When the DataContext changes, the weak PropertyChanged
 * subscription on the model's Value is moved from the old model to the new one. Each Value change
 * then runs DisplayField.DoValidate on the UI dispatcher, which in turn raises
 * DisplayField_Validate. That handler reads ShowError and ErrorToolTip from the model and reports
 * a critical error with that tooltip.
 */
using DevExpress.Xpf.Editors;
using DevExpress.XtraEditors.DXErrorProvider;
using MyPod.Model.DeviceSettings;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using PixelWidthLimitedSettingModel = MyPod.Model.DeviceSettings.PixelWidthLimitedDynamicSetting;

namespace MyPod.View.DeviceSettings
{
    /// <summary>
    /// Interaction logic for PixelWidthLimitedDynamicSetting.xaml
    /// </summary>
    public partial class PixelWidthLimitedDynamicSetting : UserControl
    {
        PixelWidthLimitedSettingModel BoundSetting;
        /// <summary>
        /// Remembers the model that holds the current subscription, so it can be detached when the
        /// DataContext changes.
        /// </summary>
        PixelWidthLimitedSettingModel previous;
        public PixelWidthLimitedDynamicSetting()
        {
            InitializeComponent();
        }

        private void DisplayField_Validate(object sender, ValidationEventArgs e)
        {
            PixelWidthLimitedSettingModel bindingContext = (PixelWidthLimitedSettingModel)this.DataContext;
            if (bindingContext == null)
                return;
            if (bindingContext.ShowError) //result of true means an error occurred, validating failed
            {
                e.IsValid = false; //validating failed
                e.ErrorContent = bindingContext.ErrorToolTip; //show message (tooltip)
                e.ErrorType = ErrorType.Critical;
                // Resetting both flags means an error is reported only once; the next validation
                // passes and clears the tooltip unless the model raises ShowError again.
                bindingContext.ErrorToolTip = "";
                bindingContext.ShowError = false;
            }
            else
            {
                e.ErrorContent = ""; //clear message (tooltip)
                e.IsValid = true; //validating succeeded
            }
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {           
            if (this.previous != null)
            {
                PropertyChangedEventManager.RemoveHandler(previous, Validate, nameof(previous.Value));
            }
            PixelWidthLimitedSettingModel setting = (PixelWidthLimitedSettingModel)this.DataContext;
            if (setting != null)
            {
                BoundSetting = setting;
                previous = setting;
                PropertyChangedEventManager.AddHandler(previous, Validate, nameof(previous.Value));
            }
            //Clear value if the setting is null.
            else
            {
                // With no model bound, the field is blanked so it does not keep showing the old
                // setting's text.
                DisplayField.Text = "";
            }
        }
        private void Validate(object sender, EventArgs e)
        {
            // Invoke runs synchronously on the UI thread, so a Value change raised from a worker
            // thread blocks until validation finishes.
            Application.Current.Dispatcher.Invoke(() =>
            {
                DisplayField.DoValidate();
            });
        }
    }
}
