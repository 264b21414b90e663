using System.Windows;
using System.Windows.Controls;

namespace MyPod.View
{
    /// <summary>
    /// Interaction logic for PodDeviceTypeView.xaml
    /// </summary>
    public partial class PodDeviceTypeView : UserControl
    {
        /// <summary>
        /// Code-behind for a view with an empty grid.
        /// </summary>
        public PodDeviceTypeView()
        {
            InitializeComponent();
        }
    }
}
