// Stand-in for DevExpress: the DockItemDocking event's handler type and arguments.
using System.ComponentModel;

namespace DevExpress.Xpf.Docking.Base
{
    public delegate void DockItemDockingEventHandler(object sender, DockItemDockingEventArgs e);

    public class DockItemDockingEventArgs : CancelEventArgs
    {
    }
}
