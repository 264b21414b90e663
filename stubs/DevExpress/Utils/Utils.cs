// Stand-in for DevExpress: a float point and a three-state boolean used by the report code.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Default leaves the choice to the owner; the report code sets True.</summary>
    public enum DefaultBoolean
    {
        Default,
        True
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; }

        public float Y { get; }

        public static implicit operator PointFloat(PointF point)
        {
            return new PointFloat(point.X, point.Y);
        }
    }
}
