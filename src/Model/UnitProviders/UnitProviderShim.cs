using System;
using System.Linq;

using UnitProviderInterface = EZUtils.UnitConverter.IUnitProvider;

namespace MyPod.Model.UnitProviders {
    /// <summary>
    /// Четко говорит компайлу какой тип перечисления используется для хранения единиц измерения.
    /// </summary>
    public interface IUnitProvider : UnitProviderInterface {}
    /// <summary>
    /// Implementers must keep this CurrentUnit equal to the untyped one. IsRequired treats any
    /// implementation of this interface as already typed.
    /// </summary>
    public interface IUnitProvider<TUnitEnum> : IUnitProvider where TUnitEnum:Enum {
        /// <summary>
        /// Возвращает текущую единицу измерения.
        /// </summary>
        new TUnitEnum CurrentUnit { get; }
    }

    /// <summary>
    /// Добавляет <see cref="IUnitProvider"/> интерфейс унаследованному классу.
    /// </summary>
    public abstract class UnitProviderShim : IUnitProvider {
        protected UnitProviderShim(IUnitProvider inner) {
            // The shim holds no state of its own. Every member reads through Inner, so the inner
            // provider's changes are visible at once.
            Inner = inner ?? throw new ArgumentNullException("inner");
        }

        /// <summary>
        /// This is exposed so callers can reach the untyped provider behind a typed wrapper.
        /// </summary>
        public IUnitProvider Inner { get; }
        /// <summary>
        /// Возвращает текущую единицу измерения.
        /// </summary>
        public Enum CurrentUnit { get => Inner.CurrentUnit; }

        /// <summary>
        /// Возвращает тип перечисления, которое хранит единицы измерения.
        /// </summary>
        public Type UnitType { get => Inner.UnitType; }

        /// <summary>
        /// Возвращает количество знаков после десятичного разделителя для текущей единицы измерения.
        /// </summary>
        public int CurrentPreferredDecimalPlaces { get => Inner.CurrentPreferredDecimalPlaces; }

        /// <summary>
        /// Возвращает текущую локализуемую аббревиатуру, обозначающую единицу измерения.
        /// </summary>
        public string CurrentLocalizedAbbreviationKey { get => Inner.CurrentLocalizedAbbreviationKey; }

        /// <summary>
        /// Возникает при изменении текущей единицы измерения.
        /// </summary>
        public event EventHandler<EventArgs> UnitChanged {
            // Handlers are attached directly to the inner provider and the shim keeps none itself.
            // Subscribing through the shim and unsubscribing through the inner provider touches
            // the same list.
            add { Inner.UnitChanged += value; }
            remove { Inner.UnitChanged -= value; }
        }

        /// <summary>
        /// Проверяет, привести этот <see cref="IUnitProvider"/> к типизирующему его <see cref="IUnitProvider{TUnitEnum}"/>.
        /// </summary>
        /// <param name="provider">Провайдер для проверки.</param>
        /// <returns><code>true</code> если провайдер не реализует <see cref="IUnitProvider{TUnitEnum}"/>.</returns>
        public static bool IsRequired(IUnitProvider provider) {
            if (provider == null) throw new ArgumentNullException("provider");
            // This checks the runtime type's interfaces. Any closed IUnitProvider<T> counts,
            // whatever T is, so a shim always reports false and is never wrapped twice.
            return !provider.GetType().GetInterfaces()
                .Any(t => t.IsGenericType && t.GetGenericTypeDefinition().Equals(typeof(IUnitProvider<>)));
        }

        /// <summary>
        /// Преобразовывает не типизированный <see cref="IUnitProvider"/> к типизированному <see cref="IUnitProvider{TUnitEnum}"/>.
        /// </summary>
        /// <param name="provider">Провайдер для приведения.</param>
        /// <returns>Обертка с утсановленным типом.</returns>
        public static UnitProviderShim Create(IUnitProvider provider) {
            if (provider == null) throw new ArgumentNullException("provider");
            if (!provider.UnitType.IsEnum) throw new ArgumentException($"UnitType is not Enum.", "provider");
            // UnitType has already been checked to be an enum, so it satisfies the struct and Enum
            // constraints and MakeGenericType does not fail on them.
            var fullType = typeof(UnitProviderShim<>).MakeGenericType(new Type[] { provider.UnitType });
            // The constructor is invoked by reflection. An exception it throws arrives wrapped in
            // a TargetInvocationException rather than as the ArgumentException it raised.
            return (UnitProviderShim)Activator.CreateInstance(fullType, new object[] { provider });
        }

        /// <summary>
        /// Преобразовывает не типизированный <see cref="IUnitProvider"/> к типизированному <see cref="IUnitProvider{TUnitEnum}"/>.
        /// </summary>
        /// <param name="provider">Провайдер для приведения.</param>
        /// <returns>Обертка с утсановленным типом.</returns>
        public static UnitProviderShim<TUnitEnum> Create<TUnitEnum>(IUnitProvider provider) where TUnitEnum : struct, Enum {
            if (provider == null) throw new ArgumentNullException("provider");
            // This is an exact match, not an assignability check. It mirrors the constructor's
            // check so the failure is reported against this method's argument.
            if (provider.UnitType != typeof(TUnitEnum)) throw new ArgumentException($"{nameof(UnitType)} is not {typeof(TUnitEnum)}.", "provider");
            return new UnitProviderShim<TUnitEnum>(provider);
        }

        /// <summary>
        /// Преобразовывает не типизированный <see cref="IUnitProvider"/> к типизированному <see cref="IUnitProvider{TUnitEnum}"/>.
        /// </summary>
        /// <param name="provider">Провайдер для приведения.</param>
        /// <returns>Обертка с утсановленным типом.</returns>
        public static IUnitProvider CreateIfRequired(IUnitProvider provider) {
            // When no wrapping is needed, the same instance comes back. Callers must not assume
            // they receive a new object or a UnitProviderShim.
            return IsRequired(provider) ? Create(provider) : provider;
        }

        /// <summary>
        /// Преобразует заданное значение, в котором для измерения длины используется единица fromUnit, в значение, в котором используется единица toUnit.
        /// </summary>
        /// <param name="unconvertedValue">
        /// Непреобразованный вход, выраженный в единицах измерения fromUnit.
        /// </param>
        /// <param name="fromUnit">Единицы измерения входного значения.</param>
        /// <param name="toUnit">
        /// Единица измерения возвращенного значения.
        /// </param>
        /// <returns>
        /// Преобразованное значение длины в единицах измерения toUnit.
        /// </returns>
        public decimal ConvertToUnit(decimal unconvertedValue, Enum fromUnit, Enum toUnit) {
            // This is passed straight through. Unit checking and conversion errors come from the
            // inner provider.
            return Inner.ConvertToUnit(unconvertedValue, fromUnit, toUnit);
        }

        /// <summary>
        /// Преобразует заданное значение, в котором для измерения длины используется единица fromUnit, в значение, в котором используется единица toUnit.
        /// </summary>
        /// <param name="unconvertedValue">
        /// Непреобразованный вход, выраженный в единицах измерения fromUnit.
        /// </param>
        /// <param name="radius">Радиус.</param>
        /// <param name="fromUnit">Единицы измерения входного значения.</param>
        /// <param name="toUnit">
        /// Единица измерения возвращенного значения.
        /// </param>
        /// <returns>
        /// Преобразованное значение длины в единицах измерения toUnit.
        /// </returns>
        public decimal ConvertToUnit(decimal unconvertedValue, decimal radius, Enum fromUnit, Enum toUnit) {
            return Inner.ConvertToUnit(unconvertedValue, radius, fromUnit, toUnit);
        }
    }

    /// <summary>
    /// Обертка над <see cref="EZUtils.UnitConverter.IUnitProvider"/> для типизации.
    /// </summary>
    /// <typeparam name="TUnitEnum">Тип перечисления для хранения единиц измерения.</typeparam>
    public class UnitProviderShim<TUnitEnum> : UnitProviderShim, IUnitProvider<TUnitEnum>
        where TUnitEnum : struct, Enum {
        /// <summary>
        /// Конструктор обертки.
        /// </summary>
        /// <param name="inner">Интерфейс с которым будет идти работа.</param>
        public UnitProviderShim(IUnitProvider inner) : base(inner){
            // The base constructor runs first and rejects a null inner, so this line can
            // dereference inner safely. The check is exact type equality, so a provider whose
            // UnitType differs from TUnitEnum can never be wrapped under it.
            if (inner.UnitType != typeof(TUnitEnum)) throw new ArgumentException($"{nameof(UnitType)} Must be {typeof(TUnitEnum)}.", "inner");
        }

        /// <summary>
        /// Возвращает текущую единицу измерения.
        /// </summary>
        new public TUnitEnum CurrentUnit { get => (TUnitEnum)base.CurrentUnit; }

        /// <summary>
        /// Преобразует заданное значение, в котором для измерения длины используется единица fromUnit, в значение, в котором используется единица toUnit.
        /// </summary>
        /// <param name="unconvertedValue">
        /// Непреобразованный вход, выраженный в единицах измерения fromUnit.
        /// </param>
        /// <param name="fromUnit">Единицы измерения входного значения.</param>
        /// <param name="toUnit">
        /// Единица измерения возвращенного значения.
        /// </param>
        /// <returns>
        /// Преобразованное значение длины в единицах измерения toUnit.
        /// </returns>
        public decimal ConvertToUnit(decimal unconvertedValue, TUnitEnum fromUnit, TUnitEnum toUnit) {
            // The typed values are boxed into Enum and passed to the untyped overload. This typed
            // overload only narrows what callers can pass.
            return base.ConvertToUnit(unconvertedValue, fromUnit, toUnit);
        }

        /// <summary>
        /// Преобразует заданное значение, в котором для измерения длины используется единица fromUnit, в значение, в котором используется единица toUnit.
        /// </summary>
        /// <param name="unconvertedValue">
        /// Непреобразованный вход, выраженный в единицах измерения fromUnit.
        /// </param>
        /// <param name="radius">Радиус.</param>
        /// <param name="fromUnit">Единицы измерения входного значения.</param>
        /// <param name="toUnit">
        /// Единица измерения возвращенного значения.
        /// </param>
        /// <returns>
        /// Преобразованное значение длины в единицах измерения toUnit.
        /// </returns>
        public decimal ConvertToUnit(decimal unconvertedValue, decimal radius, TUnitEnum fromUnit, TUnitEnum toUnit) {
            return base.ConvertToUnit(unconvertedValue, radius, fromUnit, toUnit);
        }
    }
}
