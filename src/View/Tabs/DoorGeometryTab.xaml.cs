/*
 * Code-behind for the door geometry tab. Its only logic is a typed view of the DataContext, which
 * is null for other types.
 */
using MyPod.ViewModel.Tabs;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for DoorGeometryTab.xaml
    /// </summary>
    public partial class DoorGeometryTab
    {
        public DoorGeometryTab()
        {
            InitializeComponent();
        }

        public DoorGeometryTabViewModel ViewModel
        {
            get => DataContext as DoorGeometryTabViewModel;
            set => DataContext = value;
        }
    }
}
