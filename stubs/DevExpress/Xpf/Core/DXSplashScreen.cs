// Stand-in for DevExpress: the splash screen is a plain borderless window showing the given content.
using System;
using System.Windows;

namespace DevExpress.Xpf.Core
{
    public static class DXSplashScreen
    {
        private static Window splashWindow;

        /// <summary>True from <see cref="Show{T}"/> until <see cref="Close"/>.</summary>
        public static bool IsActive => splashWindow != null;

        /// <summary>
        /// Shows an instance of <typeparamref name="T"/>: a window as it is, any other element inside a
        /// borderless window. Nothing is shown when no application is running.
        /// </summary>
        public static void Show<T>(WindowStartupLocation startupLocation)
        {
            if (Application.Current == null || splashWindow != null) return;
            object content = Activator.CreateInstance<T>();
            Window window = content as Window ?? new Window
            {
                Content = content,
                WindowStyle = WindowStyle.None,
                ResizeMode = ResizeMode.NoResize,
                SizeToContent = SizeToContent.WidthAndHeight,
                ShowInTaskbar = false,
                Topmost = true
            };
            window.WindowStartupLocation = startupLocation;
            splashWindow = window;
            window.Show();
        }

        public static void Close()
        {
            Window window = splashWindow;
            splashWindow = null;
            if (window == null) return;
            if (window.Dispatcher.CheckAccess()) window.Close();
            else window.Dispatcher.Invoke(window.Close);
        }
    }
}
