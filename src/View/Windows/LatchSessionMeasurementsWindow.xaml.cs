/*
 * Window that shows the given latch session measurements view model; a button closes it.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using MyPod.Model.LatchSettings;
using MyPod.ViewModel.Windows;
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using System.Windows.Markup;

namespace MyPod.View.Windows
{
    /// <summary>
    /// Interaction logic for LatchSessionMeasurementsWindow.xaml
    /// </summary>
    public partial class LatchSessionMeasurementsWindow : DXWindow
    {
        private LatchSessionMeasurementsWindowViewModel dataContext
        {
            get;
            set;
        }

        public LatchSessionMeasurementsWindow(LatchSessionMeasurementsWindowViewModel viewModel)
        {
            dataContext = viewModel;

            // DataContext is assigned before InitializeComponent, so the XAML bindings are created
            // against the view model already in place.
            DataContext = dataContext;
            InitializeComponent();

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
