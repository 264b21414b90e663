/*
 * Declares the attribute types that C# nullable reference type metadata uses: one holds a single
 * byte flag for a whole type or method context, the other holds an array of byte flags for a
 * member's type and its nested type arguments.
 */
using System;

namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute {
        public readonly byte Flag;
        public NullableContextAttribute(byte b) => Flag = b;
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute {
        public readonly byte[] NullableFlags;
        /// <summary>
        /// Wraps the single flag in a one-element array, so NullableFlags is an array whichever
        /// constructor is used.
        /// </summary>
        public NullableAttribute(byte b) => NullableFlags = new byte[] { b };
        /// <summary>
        /// Keeps the caller's array reference as given.
        /// </summary>
        public NullableAttribute(byte[] b) => NullableFlags = b;
    }
}

namespace Microsoft.CodeAnalysis {
    internal sealed class EmbeddedAttribute : Attribute {
    }
}
