/*
 * Dialog showing latch information. Its code-behind only loads the XAML content and closes the
 * window when the button is clicked.
 */
using DevExpress.Xpf.Core;
using EZMetrology.EZAnything;
using EZMetrology.EZAnything.Data;
using EZMetrology.LatchDetect;
using EZMetrology.UI;
using EZMetrology.UI.Controls;
using EZMetrology.UI.Extensions;
using MyPod.Manager;
using MyPod.Model;
using MyPod.Properties;
using MyPod.View.DeviceSettings;
using MyPod.ViewModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// LatchInfoDialog.xaml 的交互逻辑
    /// </summary>
    public partial class LatchInfoDialog : ThemedWindow
    {
        public LatchInfoDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing is the only action handled here.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
