/*
 * Pop-up window for latch measurements whose code-behind loads its XAML and offers a close action.
 */
using DevExpress.Data.Extensions;
using DevExpress.Xpf.Core;
using EZMetrology.UI;
using EZMetrology.UI.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MyPod.View.DialogViews
{
    /// <summary>
    /// LatchMeasurementPopUpDialog.xaml 的交互逻辑
    /// </summary>
    public partial class LatchMeasurementPopUpDialog : ThemedWindow
    {
        public LatchMeasurementPopUpDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the close control by shutting this window.
        /// </summary>
        private void CloseWindow_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
