/*
 * Offers small string helpers. ParseInt reads a plain digit string, ReplaceChars swaps any listed
 * character for one replacement, and FormatDouble formats with a fixed format provider. The
 * internal helpers take Object and cast to String, so passing anything that is not a string throws
 * InvalidCastException.
 */
using System;

namespace Quantum.Core.Util
{


    // 用于对应Java的StringUtils
    public partial class StringUtils
    {
        /// <summary>
        /// 字符串转换数值
        /// </summary>
        public static Int32 ParseInt(String text)
        {
            Int32 result = 0;
            for (Int32 i = 0, length = text.Length; i < length; i++)
            {
                Char c = CharAt(text, i);
                // Codes 48 to 57 are the digits '0' to '9'. Any sign, space or other character
                // makes the whole result 0, and so does an empty string. Overflow wraps silently,
                // so "2147483648" gives Int32.MinValue.
                if (c >= 48 && c <= 57) result = (10 * result) + (c - 48);
                else return 0;
            }
            return result;
        }

        /// <summary>
        /// 将字符串中出现在指定字符集合里的字符替换为指定字符
        /// </summary>
        public static String ReplaceChars(String text, String chars, Char replacement)
        {
            // Null or empty text, or an empty character set, returns text unchanged. Otherwise the
            // work is done on a copied char array.
            if (String.IsNullOrEmpty(text) || IsEmpty(chars)) return text; Char[] result = (Char[])ToChars(text);
            // Each character is compared against every character in chars; for example "a-b_c"
            // with "-_" and ' ' gives "a b c".
            for (Int32 x = 0; x < result.Length; x++) for (Int32 y = 0; y < LengthOf(chars); y++) if (result[x] == CharAt(chars, y)) result[x] = replacement;
            return new String(result);
        }

        /// <summary>
        /// 将双精度浮点型转换为其等效的十进制字符串形式
        /// </summary>
        public static String FormatDouble(Double value)
        {
            // ToString with only a provider uses the general "G" format under that provider.
            return value.ToString((IFormatProvider)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.CNAJJAJFMILMFKBADOMPHDLEPMMDIEHNEOJB);
        }

        public StringUtils()
        {
            Initialize();
            kh(this);
        }

        #region Methods
        internal static Char CharAt(Object text, Int32 index)
        {
            return ((String)text)[index];
        }

        internal static Boolean IsEmpty(Object text)
        {
            return String.IsNullOrEmpty((String)text);
        }

        internal static Object ToChars(Object text)
        {
            return ((String)text).ToCharArray();
        }

        internal static Int32 LengthOf(Object text)
        {
            return ((String)text).Length;
        }

        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        #endregion
    }
}
