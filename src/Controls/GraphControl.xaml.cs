using System.Windows;
using System.Windows.Controls;

namespace MyPod.Controls
{
    /// <summary>
    /// Interaction logic for GraphControl.xaml
    /// </summary>
    public partial class GraphControl : UserControl
    {
        /// <summary>
        /// Empty placeholder control.
        /// </summary>
        public GraphControl()
        {
            InitializeComponent();
        }
    }
}
