using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for ConnectivityTabView.xaml
    /// </summary>
    public partial class ConnectivityTabView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; all content is declared in the markup.
        /// </summary>
        public ConnectivityTabView()
        {
            this.InitializeComponent();
        }
    }
}
