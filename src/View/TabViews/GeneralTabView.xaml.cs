/*
 * Code-behind for the general tab; it only loads the XAML content through InitializeComponent,
 * with no handlers.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows.Markup; 

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for GeneralTabView.xaml
    /// </summary>
    public partial class GeneralTabView : UserControl
    {
        public GeneralTabView()
        {
            InitializeComponent();
        }
    }
}
