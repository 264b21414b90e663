/*
 * Code-behind for the measure tab that exposes its DataContext cast to MeasureViewModel.
 */
using System.Windows.Controls;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for MeasureTabView.xaml
    /// </summary>
    public partial class MeasureTabView : UserControl
    {
        private ViewModel.MeasureViewModel ViewModel => (ViewModel.MeasureViewModel)DataContext;
        public MeasureTabView()
        {
            InitializeComponent();
        }
    }
}
