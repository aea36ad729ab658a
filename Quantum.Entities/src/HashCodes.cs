using System.Collections.Generic;

namespace Quantum.Entities
{
    /// <summary>
    /// Utilities to combine HashCodes.
    /// </summary>
    internal static class HashCodes
    {
        /// <summary>
        /// HashCode Combining as per http://stackoverflow.com/questions/1646807/quick-and-simple-hash-code-combinations
        /// </summary>
        private static int CombineTwo (int h1, int h2)
        {
            // Rotates h1 left by 5 bits. The casts to uint make >> a logical shift, so no sign
            // bits are copied in. For example, h1 = 1 gives 32.
            var rol5 = ( ( uint ) h1 << 5 ) | ( ( uint ) h1 >> 27 );
            // + binds tighter than ^, so this is (rol5 + h1) ^ h2, which equals (h1 * 33) ^ h2
            // with 32-bit wraparound. For example, h1 = 1 and h2 = 2 give (32 + 1) ^ 2 = 35.
            return ( int ) rol5 + h1 ^ h2;
        }

        /// <summary>
        /// Basically an implementation of a well-known Hashcode combining as found here: http://stackoverflow.com/a/263416/3252596
        /// and here: http://stackoverflow.com/a/1646913/3252596
        /// 
        /// It doesn't currently have any number on how random it actually is, but it's reported to be pretty well distributed
        /// </summary>
        /// <param name="hashCodes">The list of hash codes</param>
        private static int CombineMultiple(params int[] hashCodes)
        {
            // Needs at least two elements, or indexing throws. The only caller passes three.
            var result = CombineTwo(hashCodes[0], hashCodes[1]);

            // Folds from left to right, so the order of the values changes the result.
            for (var i = 2; i < hashCodes.Length; i++)
            {
                result = CombineTwo(result, hashCodes[i]);
            }

            return result;
        }

        /// <summary>
        /// Combines the specified hashcodes and returns just the combined hashcode.
        /// </summary>
        /// <typeparam name="T1">The type of the first argument.</typeparam>
        /// <param name="obj1">the first parameter to include in the hash code.</param>
        /// <returns>the hashcode is hash</returns>
        public static int Combine<T1>(T1 obj1)
        {
            // A single value is returned unhashed. A null reference gives the default comparer's
            // hash for null.
            return EqualityComparer<T1>.Default.GetHashCode(obj1);
        }

        /// <summary>
        /// Combines the specified hashcodes and returns just the combined hashcode.
        /// </summary>
        /// <typeparam name="T1">The type of the first argument.</typeparam>
        /// <typeparam name="T2">The type of the second argument.</typeparam>
        /// <param name="obj1">the first parameter to include in the hash code.</param>
        /// <param name="obj2">the second parameter to include in the hashcode.</param>
        /// <returns>the hashcode is hash</returns>
        public static int Combine<T1, T2>(T1 obj1, T2 obj2)
        {
            // Not symmetric: swapping obj1 and obj2 generally gives a different hash.
            return CombineTwo(EqualityComparer<T1>.Default.GetHashCode(obj1),
                              EqualityComparer<T2>.Default.GetHashCode(obj2));
        }

        /// <summary>
        /// Combines the specified hashcodes and returns just the combined hashcode.
        /// </summary>
        /// <typeparam name="T1">The type of the first argument.</typeparam>
        /// <typeparam name="T2">The type of the second argument.</typeparam>
        /// <typeparam name="T3">The type of the third argument.</typeparam>
        /// <param name="obj1">the first parameter to include in the hash code.</param>
        /// <param name="obj2">the second parameter to include in the hashcode.</param>
        /// <param name="obj3">the third parameter to include in the hashcode.</param>
        /// <returns>the hashcode is hash</returns>
        public static int Combine<T1, T2, T3>(T1 obj1, T2 obj2, T3 obj3)
        {

            return CombineMultiple(EqualityComparer<T1>.Default.GetHashCode(obj1),
                                   EqualityComparer<T2>.Default.GetHashCode(obj2),
                                   EqualityComparer<T3>.Default.GetHashCode(obj3));
        }

    }
}
