/*
 * Dialog for language selection whose code-behind only loads its XAML and closes the window from a
 * button.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// LanguageDialog.xaml 的交互逻辑
    /// </summary>
    public partial class LanguageDialog : ThemedWindow
    {
        public LanguageDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
