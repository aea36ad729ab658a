using System;
using System.IO;

namespace Quantum.Entities
{
    /// <summary>
    /// Decodes Ascii85 text (five characters '!' to 'u' for every four bytes, 'z' for four zero
    /// bytes), the older encoded form of stored Guids.
    /// </summary>
    public class Ascii85
    {
        private const string PrefixMark = "<~";
        private const string SuffixMark = "~>";

        /// <summary>
        /// When set, the text must be wrapped in the &lt;~ and ~&gt; marks; when not, the marks are
        /// optional.
        /// </summary>
        public bool EnforceMarks { get; set; } = true;

        /// <summary>
        /// Decodes the text into bytes. White space is skipped; a last group of fewer than five
        /// characters gives one byte less than its character count.
        /// </summary>
        public byte[] Decode(string s)
        {
            if (s == null)
                throw new ArgumentNullException(nameof(s));

            var hasMarks = s.StartsWith(PrefixMark, StringComparison.Ordinal) && s.EndsWith(SuffixMark, StringComparison.Ordinal);
            if (EnforceMarks && !hasMarks)
                throw new FormatException("Ascii85 text must begin with " + PrefixMark + " and end with " + SuffixMark);
            if (hasMarks)
                s = s.Substring(PrefixMark.Length, s.Length - PrefixMark.Length - SuffixMark.Length);

            using (var output = new MemoryStream())
            {
                var group = new int[5];
                var count = 0;
                foreach (var c in s)
                {
                    if (char.IsWhiteSpace(c))
                        continue;
                    if (c == 'z')
                    {
                        if (count != 0)
                            throw new FormatException("The character 'z' is not allowed inside an Ascii85 group");
                        output.Write(new byte[4], 0, 4);
                        continue;
                    }
                    if (c < '!' || c > 'u')
                        throw new FormatException("Bad character '" + c + "' in Ascii85 text");
                    group[count++] = c - '!';
                    if (count == 5)
                    {
                        WriteGroup(output, group, 4);
                        count = 0;
                    }
                }
                if (count == 1)
                    throw new FormatException("The last Ascii85 group has a single character");
                if (count > 1)
                {
                    // Pads the short group with the highest digit, then keeps one byte less than
                    // the characters it had.
                    for (var i = count; i < 5; i++)
                        group[i] = 'u' - '!';
                    WriteGroup(output, group, count - 1);
                }
                return output.ToArray();
            }
        }

        private static void WriteGroup(Stream output, int[] group, int bytes)
        {
            ulong value = 0;
            foreach (var digit in group)
                value = value * 85 + (ulong)digit;
            if (value > uint.MaxValue)
                throw new FormatException("An Ascii85 group is larger than four bytes");
            for (var i = 0; i < bytes; i++)
                output.WriteByte((byte)(value >> (24 - 8 * i)));
        }
    }
}
