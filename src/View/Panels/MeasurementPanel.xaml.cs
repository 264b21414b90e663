/*
 * User control code-behind that exposes its DataContext as a MeasurementPanelViewModel. It checks
 * VIN editor input through MeasurementManager.IsValidVIN.
 */
using MyPod.Model.Actors;
using MyPod.ViewModel.Panels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using static MyPod.Properties.strings;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for MeasurementPanel.xaml
    /// </summary>
    public partial class MeasurementPanel : UserControl
    {
        public MeasurementPanelViewModel ViewModel
        {
            get { return DataContext as MeasurementPanelViewModel; }
            set { DataContext = value; }
        }

        public MeasurementPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null or empty input stays valid. Non-empty text that IsValidVIN rejects is flagged as a
        /// Critical error with the localized VIN message, and accepted text leaves the event
        /// arguments unchanged.
        /// </summary>
        private void vin_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            string errorMsg = A_VinErrorMessage_255;
            // The cast expects the editor value to be a string or null; any other type throws.
            string newVin = (string)e.Value;

            if (!string.IsNullOrEmpty(newVin))
            {
                if (!MeasurementManager.IsValidVIN(newVin))
                {
                    e.IsValid = false;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    e.ErrorContent = errorMsg;
                }
            }
        }
    }
}
