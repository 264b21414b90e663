// Stand-in for DevExpress: the controls and report types come with the views that use them.
namespace DevExpress
{
}
