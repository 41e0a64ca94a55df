/*
 * Returns at most the first length characters of a string, or an empty string for null or empty
 * input.
 */
namespace iTimeBusinessLayer
{
    static partial class ExtensionMethods
    {
        public static string Left(this string value, int length)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            // Clamping keeps Substring from throwing, so "abc".Left(5) gives "abc".
            if (length > value.Length)
                length = value.Length;
            return value.Substring(0, length);
        }

    }
}
