using System;

namespace Midelor.DataMgmt.Extensions
{
    /// <summary>
    /// CString-style string helpers used to split version strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The first n characters, or the whole string when it is shorter. A negative n gives "".
        /// </summary>
        public static string Left(this string s, int n)
        {
            if (n <= 0)
                return "";
            return n >= s.Length ? s : s.Substring(0, n);
        }

        /// <summary>
        /// From start to the end of the string; "" when start lies past the end.
        /// </summary>
        public static string Mid(this string s, int start)
        {
            if (start < 0)
                start = 0;
            return start >= s.Length ? "" : s.Substring(start);
        }

        /// <summary>
        /// Index of the first character of s that is one of chars, or -1.
        /// </summary>
        public static int FindOneOf(this string s, string chars)
        {
            return s.IndexOfAny(chars.ToCharArray());
        }
    }
}
