/*
 * Code-behind for the door geometry tab; it only loads the XAML content through
 * InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows.Markup;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for DoorGeometryTabView.xaml
    /// </summary>
    public partial class DoorGeometryTabView : UserControl
    {
        public DoorGeometryTabView()
        {
            this.InitializeComponent();
        }
    }
}
