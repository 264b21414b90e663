/*
 * Besides loading its markup, this panel only exposes its DataContext through the typed ViewModel
 * property. That property yields null when the DataContext holds another type.
 */
using System.Windows;
using System.Windows.Controls;
using MyPod.Model.Actors;
using MyPod.Properties;
using MyPod.ViewModel.Panels;

namespace MyPod.View.Panels
{
    /// <summary>
    /// Interaction logic for LatchRecentMeasPanel.xaml
    /// </summary>
    public partial class LatchRecentMeasPanel : UserControl
    {
        public LatchRecentMeasPanelViewModel ViewModel
        {
            get { return DataContext as LatchRecentMeasPanelViewModel; }
            set { DataContext = value; }
        }

        public LatchRecentMeasPanel()
        {
            InitializeComponent();
        }
    }
}
