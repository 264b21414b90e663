/*
 * Code-behind for the factory settings view; it only loads the XAML content through
 * InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows.Markup;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for FactorySettingsView.xaml
    /// </summary>
    public partial class FactorySettingsView : UserControl
    {
        public FactorySettingsView()
        {
            InitializeComponent();
        }
    }
}
