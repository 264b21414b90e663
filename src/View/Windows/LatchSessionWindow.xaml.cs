/*
 * Code-behind of the latch session window. It offers the DataContext as a typed view model and
 * closes the window from its button.
 */
using DevExpress.Xpf.Core;
using MyPod.ViewModel.Windows;
using System.Windows;

namespace MyPod.View.Windows
{
    /// <summary>
    /// Interaction logic for LatchSessionWindow.xaml
    /// </summary>
    public partial class LatchSessionWindow : ThemedWindow
    {
        public LatchSessionWindowViewModel ViewModel
        {
            // Gives null when the DataContext is unset or is not a LatchSessionWindowViewModel.
            get { return DataContext as LatchSessionWindowViewModel; }
            // Assigning this replaces the DataContext that the window's children inherit for their
            // bindings.
            set { DataContext = value; }
        }

        public LatchSessionWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
