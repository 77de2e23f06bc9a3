using System;

namespace JalvoFen.Utilities
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Compares two texts ignoring case; two nulls are equal.
        /// </summary>
        public static bool EqualsIgnoreCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
