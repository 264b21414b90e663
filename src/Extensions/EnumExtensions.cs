/*
 * Extension that tests whether two values of the same enum type share at least one set bit, unlike
 * Enum.HasFlag, which needs every bit of the flag.
 */
using System;

namespace MyPod.Extensions
{
    public static class EnumExtensions
    {
        public static bool HasFlagAny(this Enum @enum, Enum flag)
        {
            if (flag == null)
            {
                throw new ArgumentNullException(nameof(flag));
            }
            else if (!@enum.GetType().IsEquivalentTo(flag.GetType()))
            {
                throw new ArgumentException($"{nameof(flag)} is a different type than the current instance.", nameof(flag));
            }

            var typeCode = flag.GetTypeCode();
            switch (typeCode)
            {
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    // Signed underlying types are widened to Int64 and unsigned ones to UInt64, so
                    // the AND works for every width; e.g. 0b0101 & 0b0110 = 0b0100 gives true, and
                    // a zero flag always gives false.
                    return (Convert.ToInt64(@enum) & Convert.ToInt64(flag)) != 0;

                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return (Convert.ToUInt64(@enum) & Convert.ToUInt64(flag)) != 0;

                default:
                    throw new NotImplementedException(string.Format("{0}(): Not implemented for TypeCode {1}!", nameof(HasFlagAny), typeCode));
            };
        }
    }
}
