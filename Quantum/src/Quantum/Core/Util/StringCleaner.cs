/*
 * Prepares text for use as a parameter. It trims spaces and tabs from both ends, then turns
 * selected control characters into spaces. It can also escape double quotes with a backslash. The
 * static constructor fills both character tables before any method runs.
 */
using System;

namespace Quantum.Core.Util
{
    internal static class StringCleaner
    {
        private static readonly Char[] ControlChars;
        private static readonly Char[] TrimChars;

        /// <summary>
        /// 去除首尾空白并将参数中的控制字符替换为空格
        /// </summary>
        public static String CleanParameter(String text, Boolean includeWhitespace = false)
        {
            // Trimming happens before the replacement, so a leading control character such as code
            // 1 becomes a leading space that is not trimmed.
            text = text.Trim(TrimChars);
            // The loop replaces only a prefix of ControlChars: 3 entries (codes 1, 2, 3) by
            // default, or 5 entries (adding tab and line feed) when includeWhitespace is true.
            for (Int32 count = (includeWhitespace ? ControlChars.Length : ControlChars.Length - 2) - 1, i = 0; i < count; i++)
            {
                text = (String)ReplaceChar(text, ControlChars[i], ' ');
            }
            return text;
        }

        /// <summary>
        /// 字符串数据替换
        /// </summary>
        public static String EscapeQuotes(String text)
        {
            // Existing backslashes are left as they are; for example a"b becomes a\"b.
            return text.Replace("\"", "\\\"");
        }

        static StringCleaner()
        {
            Initialize();
            // The order matters, because CleanParameter uses only a leading slice of this array.
            ControlChars = new Char[] { ToChar(1), Convert.ToChar(2), Convert.ToChar(3), ToChar(9), Convert.ToChar(10), Convert.ToChar(13) };
            TrimChars = new Char[] { ' ', '\t' };
        }

        internal static Object ReplaceChar(Object text, Char oldChar, Char newChar)
        {
            return ((String)text).Replace(oldChar, newChar);
        }

        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        internal static Char ToChar(Int32 value)
        {
            return Convert.ToChar(value);
        }
    }
}
