/*
 * Modal pop-up that asks for a measurement file name. Show builds the window around a new view
 * model and shows it topmost. It then returns whether a name was confirmed and passes the name
 * out.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using DevExpress.Xpf.Core;
using EZMetrology.UI.Controls;
using EZMetrology.UI.Controls.DataContextWrappers;
using MyPod.ViewModel.Windows;

namespace MyPod.View.Windows
{
    /// <summary>
    /// Interaction logic for SaveMeasurementPopUpWindow.xaml
    /// </summary>
    public partial class SaveMeasurementPopUpWindow : ThemedWindow
    {
        public SaveMeasurementWindowViewModel ViewModel
        {
            get => DataContext as SaveMeasurementWindowViewModel;
            set => DataContext = value;
        }
        public SaveMeasurementPopUpWindow()
        {
            InitializeComponent();
        }

        private void btnSaveMeasurement_Clicked(object sender, RoutedEventArgs e)
        {
            // Saving gives a true result only when a file name is set; with a null name the window
            // closes with false.
            this.DialogResult = this.ViewModel.MeasurementFileName is null ? false : true;
            this.Close();
        }
        public static bool Show(out string measurementFileName)
        {
            var viewModel = new SaveMeasurementWindowViewModel();
            var window = new SaveMeasurementPopUpWindow() { ViewModel = viewModel, Topmost = true };

            // A null dialog result counts as false, and then the out name is null.
            if (window.ShowDialog().GetValueOrDefault())
            {
                measurementFileName = viewModel.MeasurementFileName;
                return true;
            }
            else
            {
                measurementFileName = null;

                return false;
            }
        }
    }
}
