/*
 * Builds the main docking window and handles its layout and title-bar buttons. At construction it
 * snapshots the dock layout defined in XAML into memory. On Loaded it restores the user's saved
 * layout file, or falls back to a desktop or tablet arrangement built from that snapshot. The
 * layout is written back to disk whenever a dock item is docked and when the window closes. The
 * remaining handlers move the window, set the measurement message filter on the view model, and
 * open context menus.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using EZMetrology.Data;
using EZMetrology.DataTypes.Enum;
using EZMetrology.Enums;
using EZMetrology.UI.Controls;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;

namespace MyPod.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DXWindow
    {
        /// <summary>
        /// Holds the layout as defined in XAML. Each reader rewinds it before and after use so it
        /// can be restored any number of times.
        /// </summary>
        private readonly MemoryStream initialLayoutStream = new MemoryStream();
        const string RES_LAYOUT_MAINWINDOW = "MainWindow";
        const string FIL_LAYOUT_MAINWINDOW = "MainWindow.xml";
        const string DIR_LAYOUT_USER = "Layout";
        private static readonly string _pathUserLayouts = Path.Combine(Settings.AppFullPath, DIR_LAYOUT_USER);
        /// <summary>
        /// Full path of MainWindow.xml in the Layout folder. SaveLayout creates that folder before
        /// writing to this path.
        /// </summary>
        private static readonly string _pathUserLayoutMainWindow = Path.Combine(Settings.AppFullPath, _pathUserLayouts, FIL_LAYOUT_MAINWINDOW);
        

        public MyPod.ViewModel.MainWindowViewModel ViewModel
        {
            get { return DataContext as MyPod.ViewModel.MainWindowViewModel; }
            set { DataContext = value; }
        }
        private bool mRestoreIfMove = false;
        /// <summary>
        /// The snapshot must be taken here, before the Loaded handler restores the user layout;
        /// otherwise the "initial" layout would already contain the user's changes.
        /// </summary>
        public MainWindow()
		{
			InitializeComponent();
            // This is not awaited, so construction continues past it immediately and the splash
            // screen closes about three seconds later.
            WaitAndCloseSplashScreen(3000);
            MainDockManager.SaveLayoutToStream(initialLayoutStream);
            initialLayoutStream.Seek(0, SeekOrigin.Begin);
        }

        private void RestoreInitialLayout()
        {
            initialLayoutStream.Seek(0, SeekOrigin.Begin);
            MainDockManager.RestoreLayoutFromStream(initialLayoutStream);
            initialLayoutStream.Seek(0, SeekOrigin.Begin);
        }
        private void RestoreDesktopLayout()
        {
            RestoreInitialLayout();
        }
        /// <summary>
        /// Resets to the XAML layout, then auto-hides the device and profile management panels
        /// along the top edge, leaving the main area free on small or scaled screens.
        /// </summary>
        private void RestoreTabletLayout()
        {
            RestoreInitialLayout();
            var typeAutoHide = DevExpress.Xpf.Docking.AutoHideGroup.AutoHideTypeProperty;
            var typeHide = AutoHideType.Top;
            DevicePanelLayout.SetValue(typeAutoHide, typeHide);
            ProfileManagementPanelLayout.SetValue(typeAutoHide, typeHide);
            DevicePanelLayout.AutoHidden = true;
            ProfileManagementPanelLayout.AutoHidden = true;
        }
        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            SystemCommands.MinimizeWindow(this);
        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the window: from maximized it restores, and from any other state it
            // maximizes.
            if (WindowState == WindowState.Maximized)
            {
                SystemCommands.RestoreWindow(this);
            }
            else
            {
                SystemCommands.MaximizeWindow(this);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            SystemCommands.CloseWindow(this);
        }

        private void btnRestart_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
            // Starts a new instance of the running executable after asking the current application
            // to shut down.
            System.Diagnostics.Process.Start(Environment.ProcessPath);
        }

        private async void WaitAndCloseSplashScreen(int milli)
        {
            await Task.Delay(milli);
            // The splash may already be gone (closed elsewhere, or never shown), so it is closed
            // only if still active.
            if (DXSplashScreen.IsActive) DXSplashScreen.Close();
        }
        private void DesktopLayout_Click(object sender, RoutedEventArgs e)
        {
            RestoreDesktopLayout();
        }

        private void TabletLayout_Click(object sender, RoutedEventArgs e)
        {
            RestoreTabletLayout();
        }

        private void MainDockManager_DockItemDocking(object sender, DockItemDockingEventArgs e)
        {
            // Persists the layout on every docking action, so a crash does not lose arrangement
            // changes made since the window opened.
            SaveLayout();
        }
        private void RestoreMainWindowLayoutFromString(string layoutString)
        {
            // The string is encoded as UTF-16 bytes and wrapped in a stream that is disposed once
            // the dock manager has read it.
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(layoutString)))
            {
                MainDockManager.RestoreLayoutFromStream(stream);
            }
        }
        /// <summary>
        /// A saved file always takes priority. If reading it fails with an I/O or XML error, the
        /// error is logged and the XAML layout stays in place. Other exception types propagate.
        /// </summary>
        private void RestoreMainWindowLayout()
        {
            if (File.Exists(_pathUserLayoutMainWindow))
            {
                try
                {
                    MainDockManager.RestoreLayoutFromXml(_pathUserLayoutMainWindow);
                }
                catch (Exception ex) when (ex is IOException || ex is XmlException)
                {
                    Console.WriteLine("Error restoring dock manager layout:\n" + ex.Message);
                }
            }
            else
            {
                // A display scale above 100% counts as tablet. For example, 150% scaling gives 1.5
                // and selects the tablet layout, while exactly 1.0 selects desktop.
                if(VisualTreeHelper.GetDpi(this).PixelsPerDip > 1.0)
                {
                    RestoreTabletLayout();
                }
                else
                {
                    RestoreDesktopLayout();
                }
            }
        }
        private void SaveLayout()
        {
            try
            {
                // This does nothing if the folder exists. Only access and I/O failures are caught,
                // so a failed save is logged without blocking the window from closing.
                Directory.CreateDirectory(_pathUserLayouts);
                MainDockManager.SaveLayoutToXml(_pathUserLayoutMainWindow);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("Error accessing dock manager layout:\n" + ex.Message);
            }
            catch (IOException ex)
            {
                Console.WriteLine("Error saving dock manager layout:\n" + ex.Message);
            }
        }
        private void DXWindow_Closing(object sender, CancelEventArgs e)
        {
            SaveLayout();
        }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            RestoreMainWindowLayout();
        }

        private void NoFilterSelected(object sender, RoutedEventArgs e)
        {
            // Each filter handler writes its mode only when the measure panel exposes a message
            // mode setting; otherwise the click has no effect.
            if(ViewModel.MeasurePanel.MessageModeSetting != null) ViewModel.MeasurePanel.MessageModeSetting.Value = (UEnum8)MeasurementMessageMode.FinalandGap;
        }
        private void GapOnlySelected(object sender, RoutedEventArgs e)
        {
            if (ViewModel.MeasurePanel.MessageModeSetting != null) ViewModel.MeasurePanel.MessageModeSetting.Value = (UEnum8)MeasurementMessageMode.GapOnly;
        }

        private void FinalOnlySelected(object sender, RoutedEventArgs e)
        {
            if (ViewModel.MeasurePanel.MessageModeSetting != null) ViewModel.MeasurePanel.MessageModeSetting.Value = (UEnum8)MeasurementMessageMode.FinalOnly;
        }
        private void OpenFilteringContextMenu(object sender, RoutedEventArgs e)
        {
            // The menu comes from a shared resource and is anchored to the clicked tab button
            // before it opens.
            ContextMenu CM = FindResource("FilteringCMOptions") as ContextMenu;
            CM.PlacementTarget = sender as EZMTabItemButton;
            CM.IsOpen = true;
        }
        private void OpenHelpManualsContextMenu(object sender, RoutedEventArgs e)
        {
            ContextMenu CM = FindResource("HelpManualsCMOptions") as ContextMenu;
            CM.PlacementTarget = sender as EZMTabItemButton;
            CM.IsOpen = true;
        }
    }
}
