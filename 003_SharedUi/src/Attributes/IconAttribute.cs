/*
 * Tags enum fields with a glyph string and reads it back: GetIconUnicode finds the FontAwesomeIcon
 * field named by the value's ToString and returns the string in that field's IconAttribute.
 */
#nullable enable

using System;
using Shared.Ui.Enums;
using System.Reflection;

namespace Shared.Ui.Attributes;

/// <summary>
/// Associates an icon font glyph with an enum field.
/// </summary>
/// <param name="unicode">The glyph's character.</param>
[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public sealed class IconAttribute(string unicode) : Attribute
{
    public string Unicode { get; } = unicode;

    public static string GetIconUnicode(FontAwesomeIcon icon)
    {
        // An undefined value such as (FontAwesomeIcon)999 turns into "999", matches no member, and
        // falls through to the empty result.
        MemberInfo[] memberInfo = icon.GetType().GetMember(icon.ToString());
        if (memberInfo is not null && memberInfo.Length > 0)
        {
            var customAttribs = memberInfo[0].GetCustomAttributes(typeof(IconAttribute), false);
            if (customAttribs.Length > 0)
            {
                var iconAttribute = (IconAttribute)customAttribs[0];
                return iconAttribute.Unicode;
            }
        }

        // Reached when no field or no attribute is found, so callers get an empty glyph rather
        // than an exception.
        return string.Empty;
    }
}
