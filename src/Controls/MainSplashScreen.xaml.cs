using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace MyPod.Controls
{
    public partial class MainSplashScreen : System.Windows.Controls.UserControl
    {

        public MainSplashScreen()
        {
            InitializeComponent();

            // Add version number stuff
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Shows Major.Minor.Build; the revision number goes on its own Build line below.
            versionText.Text = $"Version: {version.Major}.{version.Minor}.{version.Build}";
            BuildText.Text = $"Build: {Assembly.GetExecutingAssembly().GetName().Version.Revision}";
        }
    }
}
