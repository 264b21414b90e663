/*
 * Code-behind for the closing speed tab; it only loads the XAML content through
 * InitializeComponent and has no handlers or state of its own.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using MyPod.ViewModel.SettingCategories.ClosingSpeedSettings;
using System.CodeDom.Compiler;
using System.Windows.Markup;

namespace MyPod.View.TabViews
{
    /// <summary>
    /// Interaction logic for ClosingSpeedTabView.xaml
    /// </summary>
    public partial class ClosingSpeedTabView : UserControl
    {
        public ClosingSpeedTabView()
        {
            this.InitializeComponent();
        }


    }
}
