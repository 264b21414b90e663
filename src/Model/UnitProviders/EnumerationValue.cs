/*
 * Wraps a unit enum value with its display text for selection lists. Equality and the hash code
 * use only the enum value, so a newly built entry for the same unit matches a list item even if
 * its text differs.
 */
using EZMetrology.EZAnything.Data;
using System;
using System.Collections.Generic;

namespace MyPod.Model.UnitProviders
{
    public class EnumerationValue : IEquatable<EnumerationValue>
    {
        public Enum Value { get; }

        public string LocalizedName { get; }

        public EnumerationValue(Enum value, string localizedName)
        {
            Value = value;
            LocalizedName = localizedName;
        }

        public override bool Equals(object obj) => Equals(obj as EnumerationValue);
        public bool Equals(EnumerationValue other) => other != null && EqualityComparer<Enum>.Default.Equals(Value, other.Value);
        public override int GetHashCode() => -1937169414 + EqualityComparer<Enum>.Default.GetHashCode(Value);


        /// <summary>
        /// Null-safe: two nulls compare equal, and null against an entry is false rather than an
        /// exception.
        /// </summary>
        public static bool operator ==(EnumerationValue left, EnumerationValue right) => EqualityComparer<EnumerationValue>.Default.Equals(left, right);
        public static bool operator !=(EnumerationValue left, EnumerationValue right) => !(left == right);
    }
}
