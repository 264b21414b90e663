// Stand-in for DevExpress: a flyout is a popup that closes when the user clicks elsewhere.
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Editors
{
    public class FlyoutControl : Popup
    {
        public FlyoutControl()
        {
            StaysOpen = false;
        }
    }
}
