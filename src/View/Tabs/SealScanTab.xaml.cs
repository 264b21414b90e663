using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for SealScanTab.xaml
    /// </summary>
    public partial class SealScanTab : UserControl
    {
        /// <summary>
        /// Only loads the XAML, and no handlers are defined in code-behind.
        /// </summary>
        public SealScanTab()
        {
            InitializeComponent();
        }
    }
}
