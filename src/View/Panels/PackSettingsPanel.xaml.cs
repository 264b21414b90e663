/*
 * User control code-behind for pack settings. Its ViewModel property stores into and reads from
 * the DataContext, giving null when the DataContext is not a PackSettingsPanelViewModel.
 */
using MyPod.ViewModel.Panels;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for PackSettingsPanel.xaml
    /// </summary>
    public partial class PackSettingsPanel : UserControl
    {
        public PackSettingsPanelViewModel ViewModel
        {
            get { return DataContext as PackSettingsPanelViewModel; }
            set { DataContext = value; }
        }

        public PackSettingsPanel()
        {
            InitializeComponent();
        }
    }
}
