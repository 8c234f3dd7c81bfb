/*
 * Stores a nullable enum as its lowercase name and reads names back case-insensitively; blank text
 * reads as readDefault, and an unknown name makes Enum.Parse throw.
 */
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

using System;
using System.Linq.Expressions;

namespace Shared.Data.ValueConverters;

public sealed class NullableEnumStringConverter<TEnum> : ValueConverter<TEnum?, string>
    where TEnum : struct, Enum
{
    public NullableEnumStringConverter(TEnum readDefault = default) :
        base(v => v.HasValue ? v.Value.ToString().ToLowerInvariant() : null, v => string.IsNullOrWhiteSpace(v) ? readDefault : Enum.Parse<TEnum>(v!, true))
    {
    }
}
