// Stand-in for DevExpress: what an editor does with a value that fails validation.
namespace DevExpress.Xpf.Editors.Validation
{
    public enum InvalidValueBehavior
    {
        AllowLeaveEditor,
        WaitForValidValue
    }
}
