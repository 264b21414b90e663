/*
 * Code-behind for the latch summary tab. Its only logic reads and writes the DataContext as a
 * typed view model, yielding null for other types.
 */
using MyPod.ViewModel.Tabs;

namespace MyPod.View.Tabs
{
    /// <summary>
    /// Interaction logic for LatchSummaryTab.xaml
    /// </summary>
    public partial class LatchSummaryTab
    {
        public LatchSummaryTab()
        {
            InitializeComponent();
        }

        public LatchSummaryTabViewModel ViewModel
        {
            get => DataContext as LatchSummaryTabViewModel;
            set => DataContext = value;
        }
    }
}
