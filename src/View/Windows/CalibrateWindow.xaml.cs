/*
 * Code-behind of the calibration window. It exposes the window's DataContext as a typed view model
 * and closes the window when its button is clicked.
 */
using DevExpress.Xpf.Core;
using MyPod.ViewModel.Windows;
using System.Windows;

namespace MyPod.View.Windows
{
    /// <summary>
    /// Interaction logic for CalibrateWindow.xaml
    /// </summary>
    public partial class CalibrateWindow : ThemedWindow
    {
        public CalibrateWindowViewModel CalibratorViewModel
        {
            // Gives null when the DataContext is unset or holds another type.
            get { return DataContext as CalibrateWindowViewModel; }
            // Setting this replaces the DataContext, which the child elements inherit.
            set { DataContext = value; }
        }

        public CalibrateWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
