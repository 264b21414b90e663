// Stand-in for DevExpress: the main and latch-session windows derive from this plain WPF window.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    public class DXWindow : Window
    {
    }
}
