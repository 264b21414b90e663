/*
 * Gives typed access to the pressure tab's PressureTabViewModel through DataContext; the getter
 * returns null if DataContext holds another type.
 */
using System.Windows;
using System.Windows.Controls;
using EZMetrology.UI.Controls;
using MyPod.ViewModel.Tabs;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for PressureTab.xaml
    /// </summary>
    public partial class PressureTab : UserControl
    {
        public PressureTabViewModel ViewModel
        {
            get { return DataContext as PressureTabViewModel; }
            set { DataContext = value; }
        }

        public PressureTab()
        {
            InitializeComponent();
        }
    }
}
