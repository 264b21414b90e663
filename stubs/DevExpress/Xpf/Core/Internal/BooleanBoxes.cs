// Stand-in for DevExpress: shared boxed booleans, so dependency property values need no new boxes.
namespace DevExpress.Xpf.Core.Internal
{
    public static class BooleanBoxes
    {
        public static readonly object True = true;
        public static readonly object False = false;

        public static object Box(bool value)
        {
            return value ? True : False;
        }
    }
}
