/*
 * User control code-behind whose typed ViewModel property wraps the DataContext, reading null
 * unless it holds a ProfileSettingsPanelViewModel.
 */
using MyPod.ViewModel.Panels;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.Panels
{
    public partial class ProfileSettingsPanel : UserControl
    {
        public ProfileSettingsPanelViewModel ViewModel
        {
            get { return DataContext as ProfileSettingsPanelViewModel; }
            set { DataContext = value; }
        }

        public ProfileSettingsPanel()
        {
            InitializeComponent();
        }
    }
}
