using MyPod.ViewModel.Panels;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for LatchSamplePanel.xaml
    /// </summary>
    public partial class LatchSamplePanel : UserControl
    {
        /// <summary>
        /// Returns null rather than throwing if the DataContext holds nothing or some other type.
        /// </summary>
        public LatchSamplePanelViewModel ViewModel
        {
            get { return DataContext as LatchSamplePanelViewModel; }
            set
            {
                DataContext = value;
            }
        }

        public LatchSamplePanel()
        {
            InitializeComponent();
        }
    }
}
