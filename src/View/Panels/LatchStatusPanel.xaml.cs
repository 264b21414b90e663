/*
 * User control code-behind for the latch status panel. It exposes its DataContext as a
 * LatchStatusPanelViewModel, which reads as null for any other type.
 */
using System.Windows.Controls;
using MyPod.ViewModel.Panels;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for LatchStatusPanel.xaml
    /// </summary>
    public partial class LatchStatusPanel : UserControl
    {
        public LatchStatusPanelViewModel ViewModel
        {
            get { return DataContext as LatchStatusPanelViewModel; }
            set { DataContext = value; }
        }

        public LatchStatusPanel()
        {
            InitializeComponent();
        }
    }
}
