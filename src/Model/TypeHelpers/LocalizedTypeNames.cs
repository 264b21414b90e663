/*
 * Maps runtime types to the resource keys of their display names and resolves those keys through
 * the translation source on each request, so the text follows the current language. Lookup is by
 * exact type, and a type missing from the map is shown by its type name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using MyPod.Extensions;
using Strings = MyPod.Properties.strings;

using EZMetrology.DataTypes.Enum;
using EZMetrology.DataTypes.DateTime;
using EZMetrology.DataTypes.String;

namespace MyPod.Model.TypeHelpers
{
    public static class LocalizedTypeNames
    {
        /// <summary>
        /// Values are key names produced by nameof, not translated text; several types share one
        /// key, such as the date and time types.
        /// </summary>
        public static readonly ReadOnlyDictionary<Type, string> LocalizationMap
            = new ReadOnlyDictionary<Type, string>(new Dictionary<Type, string>
            {
                [typeof(bool)] = nameof(Strings.A_Bool_255),
                [typeof(byte)] = nameof(Strings.A_Byte_255),
                [typeof(sbyte)] = nameof(Strings.A_SByte_255),
                [typeof(ushort)] = nameof(Strings.A_UShort_255),
                [typeof(short)] = nameof(Strings.A_Short_255),
                [typeof(uint)] = nameof(Strings.A_UInt_255),
                [typeof(int)] = nameof(Strings.A_Int_255),
                [typeof(ulong)] = nameof(Strings.A_ULong_255),
                [typeof(long)] = nameof(Strings.A_Long_255),
                [typeof(float)] = nameof(Strings.A_Float_255),
                [typeof(double)] = nameof(Strings.A_Double_255),
                [typeof(decimal)] = nameof(Strings.A_Decimal_255),
                [typeof(char)] = nameof(Strings.A_Char_255),
                [typeof(string)] = nameof(Strings.A_String_255),
                [typeof(DateTime)] = nameof(Strings.A_DateTime_255),
                [typeof(DateTimeOffset)] = nameof(Strings.A_DateTime_255),
                [typeof(System.Enum)] = nameof(Strings.A_Enum_255),
                [typeof(CharASCII)] = nameof(Strings.A_Char_255),
                [typeof(UnixTime32)] = nameof(Strings.A_DateTime_255),
                [typeof(UEnum8)] = nameof(Strings.A_Enum_255),
                [typeof(Enum8)] = nameof(Strings.A_Enum_255),
                [typeof(UEnum16)] = nameof(Strings.A_Enum_255),
                [typeof(Enum16)] = nameof(Strings.A_Enum_255),
                [typeof(UEnum32)] = nameof(Strings.A_Enum_255),
                [typeof(Enum32)] = nameof(Strings.A_Enum_255),
                [typeof(UEnum64)] = nameof(Strings.A_Enum_255),
                [typeof(Enum64)] = nameof(Strings.A_Enum_255),
                [typeof(NullTerminatedStringASCII)] = nameof(Strings.A_String_255),
                [typeof(float[,])] = nameof(Strings.A_Float2DArray_255),
                [typeof(UEnum8[,])] = nameof(Strings.A_Enum2DArray_255)
            });

        public static string GetLocalTypeName(Type type)
        {
            if (type == null) { throw new ArgumentNullException(nameof(type)); }
            // Matching is exact, so a specific enum type such as DayOfWeek misses the System.Enum
            // entry and float[] misses float[,]; both fall back to ToString.
            if (LocalizationMap.TryGetValue(type, out string localizationKey))
            {
                return TranslationSource.Instance[localizationKey];
            }
            else
            {
                // Type.ToString gives the namespace-qualified name, for example "System.DayOfWeek"
                // or "System.Guid".
                return type.ToString();
            }
        }
    }
}
