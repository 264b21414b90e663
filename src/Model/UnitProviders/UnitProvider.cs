/*
 * Extension methods that turn an IUnitProvider<TUnitEnum> into reusable converter delegates. Each
 * public method checks the provider for null and its units with Enum.IsDefined once, then an
 * Unchecked helper returns a lambda that calls the provider's ConvertToUnit on every use. 'To'
 * converters start from the provider's current unit, 'From' converters end in it, and plain ones
 * fix both ends. The current unit is read when the delegate runs, not when it is made. The
 * nullable overloads return null instead of a delegate when a unit is missing.
 */
using System;

namespace MyPod.Model.UnitProviders
{
    public static class UnitProvider
    {
        /// <summary>
        /// With a non-nullable unit argument the compiler picks this overload over the nullable
        /// one, so a delegate is returned.
        /// </summary>
        public static Func<decimal, decimal> GetToUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum toUnit)
            where TUnitEnum : struct, Enum
        {
            // A null provider fails here, when the delegate is created, rather than on its first
            // use.
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            // Enum.IsDefined rejects numbers cast into the enum, such as (TUnitEnum)99, unless 99
            // is a member.
            if (!Enum.IsDefined(typeof(TUnitEnum), toUnit)) throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, $"Must be defined {typeof(TUnitEnum)}.");
            return GetToUnitConverterUnchecked(provider, toUnit);
        }

        /// <summary>
        /// Same as above, but the fixed radius is captured and passed on each call instead of going
        /// through the three-argument ConvertToUnit.
        /// </summary>
        public static Func<decimal, decimal> GetToUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum toUnit)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (!Enum.IsDefined(typeof(TUnitEnum), toUnit)) throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, $"Must be defined {typeof(TUnitEnum)}.");
            return GetToUnitConverterUnchecked(provider, radius, toUnit);
        }
        /// <summary>
        /// toUnit may be null, which yields a null delegate; callers must check before invoking.
        /// </summary>
        public static Func<decimal, decimal> GetToUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum? toUnit = null)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            // Validation happens only when a unit is given.
            if (toUnit != null)
            {
                TUnitEnum uTo = toUnit.Value;
                if (!Enum.IsDefined(typeof(TUnitEnum), uTo)) throw new ArgumentOutOfRangeException(nameof(toUnit), uTo, $"Must be defined {typeof(TUnitEnum)}.");
                return GetToUnitConverterUnchecked(provider, uTo);
            }
            // No target unit means there is no conversion to offer.
            return null;
        }

        /// <summary>
        /// Like the nullable overload above, plus a captured radius; a null toUnit still returns
        /// null and leaves the radius unused.
        /// </summary>
        public static Func<decimal, decimal> GetToUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum? toUnit = null)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (toUnit != null)
            {
                TUnitEnum uTo = toUnit.Value;
                if (!Enum.IsDefined(typeof(TUnitEnum), uTo)) throw new ArgumentOutOfRangeException(nameof(toUnit), uTo, $"Must be defined {typeof(TUnitEnum)}.");
                return GetToUnitConverterUnchecked(provider, radius, uTo);
            }
            return null;
        }

        /// <summary>
        /// Builds a converter into the provider's current unit. For example, with fromUnit lbf and
        /// current unit N, the delegate maps pound-force values to newtons.
        /// </summary>
        public static Func<decimal, decimal> GetFromUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum fromUnit)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (!Enum.IsDefined(typeof(TUnitEnum), fromUnit)) throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, $"Must be defined {typeof(TUnitEnum)}.");
            return GetFromUnitConverterUnchecked(provider, fromUnit);
        }
        /// <summary>
        /// Unlike the other 'from' converters, the radius is the delegate's second argument, so
        /// each call can use its own.
        /// </summary>
        public static Func<decimal, decimal, decimal> GetFromRadialUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum fromUnit)
           where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (!Enum.IsDefined(typeof(TUnitEnum), fromUnit)) throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, $"Must be defined {typeof(TUnitEnum)}.");
            return GetFromRadialUnitConverterUnchecked(provider, fromUnit);
        }


        /// <summary>
        /// Captures one radius for all calls; the unit is checked now and the conversion is done
        /// later.
        /// </summary>
        public static Func<decimal, decimal> GetFromUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum fromUnit)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (!Enum.IsDefined(typeof(TUnitEnum), fromUnit)) throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, $"Must be defined {typeof(TUnitEnum)}.");
            return GetFromUnitConverterUnchecked(provider, radius, fromUnit);
        }

        /// <summary>
        /// Returns null when fromUnit is null, without touching the provider beyond the null check.
        /// </summary>
        public static Func<decimal, decimal> GetFromUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum? fromUnit = null)
           where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (fromUnit != null)
            {
                TUnitEnum uFrom = fromUnit.Value;
                if (!Enum.IsDefined(typeof(TUnitEnum), uFrom)) throw new ArgumentOutOfRangeException(nameof(fromUnit), uFrom, $"Must be defined {typeof(TUnitEnum)}.");
                return GetFromUnitConverterUnchecked(provider, uFrom);
            }
            return null;
        }

        /// <summary>
        /// Radius version of the nullable 'from' overload; a null fromUnit gives null.
        /// </summary>
        public static Func<decimal, decimal> GetFromUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum? fromUnit = null)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (fromUnit != null)
            {
                TUnitEnum uFrom = fromUnit.Value;
                if (!Enum.IsDefined(typeof(TUnitEnum), uFrom)) throw new ArgumentOutOfRangeException(nameof(fromUnit), uFrom, $"Must be defined {typeof(TUnitEnum)}.");
                return GetFromUnitConverterUnchecked(provider, radius, uFrom);
            }
            return null;
        }

        /// <summary>
        /// Both ends are fixed, so the provider's current unit plays no part in the resulting
        /// delegate.
        /// </summary>
        public static Func<decimal, decimal> GetUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum fromUnit, TUnitEnum toUnit)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (!Enum.IsDefined(typeof(TUnitEnum), fromUnit)) throw new ArgumentOutOfRangeException(nameof(fromUnit), fromUnit, $"Must be defined {typeof(TUnitEnum)}.");
            // toUnit is checked after fromUnit, so when both are bad the error names fromUnit.
            if (!Enum.IsDefined(typeof(TUnitEnum), toUnit)) throw new ArgumentOutOfRangeException(nameof(toUnit), toUnit, $"Must be defined {typeof(TUnitEnum)}.");
            return GetUnitConverterUnchecked(provider, fromUnit, toUnit);
        }

        /// <summary>
        /// The default arguments let a caller pass only fromUnit, which still returns null.
        /// </summary>
        public static Func<decimal, decimal> GetUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum? fromUnit = null, TUnitEnum? toUnit = null)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            // Needs both units; if either is null the result is null, even when the other is
            // valid.
            if (fromUnit != null && toUnit != null)
            {
                TUnitEnum uFrom = fromUnit.Value;
                TUnitEnum uTo = toUnit.Value;
                if (!Enum.IsDefined(typeof(TUnitEnum), uFrom)) throw new ArgumentOutOfRangeException(nameof(fromUnit), uFrom, $"Must be defined {typeof(TUnitEnum)}.");
                if (!Enum.IsDefined(typeof(TUnitEnum), uTo)) throw new ArgumentOutOfRangeException(nameof(toUnit), uTo, $"Must be defined {typeof(TUnitEnum)}.");
                return GetUnitConverterUnchecked(provider, uFrom, uTo);
            }
            return null;
        }
        /// <summary>
        /// Radius form of the nullable two-unit overload, with the same null rule.
        /// </summary>
        public static Func<decimal, decimal> GetUnitConverter<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum? fromUnit = null, TUnitEnum? toUnit = null)
            where TUnitEnum : struct, Enum
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));
            if (fromUnit != null && toUnit != null)
            {
                TUnitEnum uFrom = fromUnit.Value;
                TUnitEnum uTo = toUnit.Value;
                if (!Enum.IsDefined(typeof(TUnitEnum), uFrom)) throw new ArgumentOutOfRangeException(nameof(fromUnit), uFrom, $"Must be defined {typeof(TUnitEnum)}.");
                if (!Enum.IsDefined(typeof(TUnitEnum), uTo)) throw new ArgumentOutOfRangeException(nameof(toUnit), uTo, $"Must be defined {typeof(TUnitEnum)}.");
                return GetUnitConverterUnchecked(provider, radius, uFrom, uTo);
            }
            return null;
        }

        /// <summary>
        /// provider.CurrentUnit is read on every call. For example, with toUnit kgf and current
        /// unit N, f(10) converts 10 N; after the current unit becomes lbf, the same f treats 10 as
        /// lbf.
        /// </summary>
        private static Func<decimal, decimal> GetToUnitConverterUnchecked<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum toUnit)
            where TUnitEnum : struct, Enum
        {
            return value => provider.ConvertToUnit(value, provider.CurrentUnit, toUnit);
        }
        private static Func<decimal, decimal> GetToUnitConverterUnchecked<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum toUnit)
            where TUnitEnum : struct, Enum
        {
            // The radius captured at creation is used for every call.
            return value => provider.ConvertToUnit(value, radius, provider.CurrentUnit, toUnit);
        }
        private static Func<decimal, decimal> GetFromUnitConverterUnchecked<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum fromUnit)
            where TUnitEnum : struct, Enum
        {
            // The target is the current unit at call time, so results follow later unit changes.
            return value => provider.ConvertToUnit(value, fromUnit, provider.CurrentUnit);
        }
        private static Func<decimal, decimal, decimal> GetFromRadialUnitConverterUnchecked<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum fromUnit)
            where TUnitEnum : struct, Enum
        {
            return (value, radius) => provider.ConvertToUnit(value, radius, fromUnit, provider.CurrentUnit);
        }
        private static Func<decimal, decimal> GetFromUnitConverterUnchecked<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum fromUnit)
            where TUnitEnum : struct, Enum
        {
            return value => provider.ConvertToUnit(value, radius, fromUnit, provider.CurrentUnit);
        }
        private static Func<decimal, decimal> GetUnitConverterUnchecked<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, TUnitEnum fromUnit, TUnitEnum toUnit)
            where TUnitEnum : struct, Enum
        {
            // The lambda captures the provider and both units, so the delegate keeps the provider
            // reachable for as long as it is held.
            return value => provider.ConvertToUnit(value, fromUnit, toUnit);
        }
        private static Func<decimal, decimal> GetUnitConverterUnchecked<TUnitEnum>(this IUnitProvider<TUnitEnum> provider, decimal radius, TUnitEnum fromUnit, TUnitEnum toUnit)
            where TUnitEnum : struct, Enum
        {
            // No checks run here; the public overloads validate the units before calling.
            return value => provider.ConvertToUnit(value, radius, fromUnit, toUnit);
        }
    }
}
