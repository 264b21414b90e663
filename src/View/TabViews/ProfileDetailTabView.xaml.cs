using System.Windows.Controls;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for ProfileDetailTabView.xaml
    /// </summary>
    public partial class ProfileDetailTabView : UserControl
    {
        /// <summary>
        /// Only loads the XAML; this view has no code-behind logic.
        /// </summary>
        public ProfileDetailTabView()
        {
            InitializeComponent();
        }
    }
}
