/*
 * Code-behind for the closing speed tab. It exposes its DataContext as a typed view model, writes
 * spin-editor values to their bindings when they change without keyboard focus, lets two click
 * handlers switch view-model flags on, and validates four tolerance and warning settings against
 * their converted ranges. The four validation handlers share one out-of-range message and differ
 * only in which setting they read. Each one leaves the event untouched unless that setting exists
 * and is enabled.
 */
using DevExpress.Xpf.Editors;
using DevExpress.XtraEditors.DXErrorProvider;

using MyPod.ViewModel.Tabs;

using System.Windows;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for ClosingSpeedTab.xaml
    /// </summary>
    public partial class ClosingSpeedTab
    {
        /// <summary>
        /// Resource format string for the out-of-range error, filled in with a setting's minimum
        /// and maximum values.
        /// </summary>
        private readonly string VALUE_OUT_OF_RANGE = Properties.strings.A_SpinEditValidationErrorValueOutOfRangeToolTip_255;
        public ClosingSpeedTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when the DataContext is not a ClosingSpeedTabViewModel. The validation
        /// handlers guard against that with null-conditional checks, but the click handlers need it
        /// set.
        /// </summary>
        public ClosingSpeedTabViewModel ViewModel
        {
            get => DataContext as ClosingSpeedTabViewModel;
            set => DataContext = value;
        }

        private void SpinEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Writes the new value to the binding source at once when the change happens while
            // keyboard focus is not inside the editor. Editors without an EditValue binding are
            // ignored.
            if (sender is SpinEdit spinEdit && !spinEdit.IsKeyboardFocusWithin && spinEdit.GetBindingExpression(BaseEdit.EditValueProperty) is { } binding)
                binding.UpdateSource();
        }

        private void OnClickAngleForSpeedEnabled(object sender, RoutedEventArgs e)
        {
            // Only turns the flag on: if it is already true the click does nothing, otherwise the
            // negation sets it to true.
            if (ViewModel.AngleForSpeedEnabled) return;
            ViewModel.AngleForSpeedEnabled = !ViewModel.AngleForSpeedEnabled;
        }

        private void OnClickDistanceForSpeedEnabled(object sender, RoutedEventArgs e)
        {
            // Same on-only behaviour as the angle flag.
            if (ViewModel.DistanceForSpeedEnabled) return;
            ViewModel.DistanceForSpeedEnabled = !ViewModel.DistanceForSpeedEnabled;
        }

        private void LowerToleranceChanged(object sender, ValidationEventArgs e)
        {
            if (ViewModel?.LowerToleranceSetting?.IsEnabled == true)
            {
                // Checks the value already held by the setting, not e.Value, against inclusive
                // converted bounds. For example, with bounds 0 and 10, a value of 10 passes and
                // 10.5 fails.
                if (ViewModel.LowerToleranceSetting.ConvertedMin <=
                    ViewModel.LowerToleranceSetting.ConvertedValue &&
                    ViewModel.LowerToleranceSetting.ConvertedValue <=
                    ViewModel.LowerToleranceSetting.ConvertedMax) return;

                e.IsValid = false;
                e.ErrorType = ErrorType.Critical;
                // The message shows MinValue and MaxValue, not the converted bounds that the check
                // uses.
                e.ErrorContent = string.Format(VALUE_OUT_OF_RANGE, ViewModel.LowerToleranceSetting.MinValue, ViewModel.LowerToleranceSetting.MaxValue);
            }
        }
        private void UpperToleranceChanged(object sender, ValidationEventArgs e)
        {
            if (ViewModel?.UpperToleranceSetting?.IsEnabled == true)
            {
                if (ViewModel.UpperToleranceSetting.ConvertedMin <=
                    ViewModel.UpperToleranceSetting.ConvertedValue &&
                    ViewModel.UpperToleranceSetting.ConvertedValue <=
                    ViewModel.UpperToleranceSetting.ConvertedMax) return;

                e.IsValid = false;
                e.ErrorType = ErrorType.Critical;
                e.ErrorContent = string.Format(VALUE_OUT_OF_RANGE, ViewModel.UpperToleranceSetting.MinValue, ViewModel.UpperToleranceSetting.MaxValue);
            }
        }
        private void LowerWarningChanged(object sender, ValidationEventArgs e)
        {
            if (ViewModel?.LowerWarningSetting?.IsEnabled == true)
            {
                if (ViewModel.LowerWarningSetting.ConvertedMin <=
                    ViewModel.LowerWarningSetting.ConvertedValue &&
                    ViewModel.LowerWarningSetting.ConvertedValue <=
                    ViewModel.LowerWarningSetting.ConvertedMax) return;

                e.IsValid = false;
                e.ErrorType = ErrorType.Critical;
                e.ErrorContent = string.Format(VALUE_OUT_OF_RANGE, ViewModel.LowerWarningSetting.MinValue, ViewModel.LowerWarningSetting.MaxValue);
            }
        }
        private void UpperWarningChanged(object sender, ValidationEventArgs e)
        {
            if (ViewModel?.UpperWarningSetting?.IsEnabled == true)
            {
                if (ViewModel.UpperWarningSetting.ConvertedMin <=
                    ViewModel.UpperWarningSetting.ConvertedValue &&
                    ViewModel.UpperWarningSetting.ConvertedValue <=
                    ViewModel.UpperWarningSetting.ConvertedMax) return;

                e.IsValid = false;
                e.ErrorType = ErrorType.Critical;
                e.ErrorContent = string.Format(VALUE_OUT_OF_RANGE, ViewModel.UpperWarningSetting.MinValue, ViewModel.UpperWarningSetting.MaxValue);
            }
        }
    }
}
