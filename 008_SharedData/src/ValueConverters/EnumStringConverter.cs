using System;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Common.Enums;

namespace Shared.Data.ValueConverters
{
    /// <summary>
    /// Maps an enum to its member name in both directions.
    /// </summary>
    public sealed class EnumStringConverter<TEnum>
        : ValueConverter<TEnum, string>
        where TEnum : struct, Enum
    {
        /// <summary>
        /// Used when a configuration names only the converter type (HasConversion&lt;T&gt;()), which EF
        /// builds through a parameterless constructor.
        /// </summary>
        public EnumStringConverter() : this(default)
        {
        }

        /// <summary>
        /// defaultValue is never used; a null or unknown text throws from Enum.Parse.
        /// </summary>
        public EnumStringConverter(TEnum defaultValue = default)
            : base(
                v => v.ToString(),
                v => Enum.Parse<TEnum>(v))
        {
        }
    }
}
