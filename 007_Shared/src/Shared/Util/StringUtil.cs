namespace Shared.Util;

public static class StringUtil
{
    /// <summary>
    /// Removes every whitespace character and every character in alsoRemove.
    /// </summary>
    public static string RemoveWhitespace(string value, params char[] alsoRemove)
    {
        return string.Concat(value.Where(c => !char.IsWhiteSpace(c) && !alsoRemove.Contains(c)));
    }
}
