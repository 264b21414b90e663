// Stand-in for DevExpress: a text editor; the views use it with no buttons.
namespace DevExpress.Xpf.Editors
{
    public class ButtonEdit : TextEdit
    {
    }
}
