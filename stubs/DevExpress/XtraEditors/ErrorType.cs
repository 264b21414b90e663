// Stand-in for DevExpress: the kinds of validation error the views report.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        Critical,
        Information
    }
}
