/*
 * Hands out random integers and booleans from three sources: a new Random on each call, one shared
 * Random behind a lock, and a per-thread Random created on first use. Each per-thread instance is
 * seeded from a common seed generator under a lock. NextInclusive and NextBoolean reach the
 * per-thread instance through GetRandomObject. XorShift needs no Random.
 */
using System;

namespace Quantum.Core.Util
{
    public static class RandomUtil
    {
        private static readonly Random SharedRandom;
        private static readonly object SharedLock;
        private static readonly Random SeedRandom;
        /// <summary>
        /// ThreadStatic gives each thread its own slot, which starts null on every new thread, so
        /// GetRandom must create the instance lazily.
        /// </summary>
        [ThreadStatic]
        private static Random ThreadRandom;

        /// <summary>
        /// 无锁随机数
        /// </summary>
        public static Int32 GetRandomNumber(Int32 min, Int32 max)
        {
            // Adding 1 to max makes the upper bound inclusive, unlike NextLocked where max is
            // exclusive.
            return NextInRange(new Random(), min, max + 1);
        }

        /// <summary>
        /// 加锁的线程安全随机数
        /// </summary>
        public static Int32 NextLocked(Int32 min, Int32 max)
        {
            lock (SharedLock)
            {
                return SharedRandom.Next(min, max);
            }
        }

        public static Int32 NextInclusive(Int32 min, Int32 max)
        {
            // The increment below would wrap if max were Int32.MaxValue; in the default unchecked
            // context min would then exceed max and Next would throw.
            if (min == max) return max;
            Object random = GetRandomObject();
            max++;
            return ((Random)random).Next(min, max);
        }

        public static Random GetRandom()
        {
            if (ThreadRandom == default)
            {
                Int32 seed;
                // Seeds come from one shared generator under its lock, so threads get different
                // seeds.
                lock (SeedRandom)
                {
                    seed = SeedRandom.Next();
                }
                ThreadRandom = new Random(seed);
            }
            return ThreadRandom;
        }

        public static Boolean NextBoolean()
        {
            Random random = (Random)GetRandomObject(); return random.Next() > Int32.MaxValue / 2;
        }

        public static Int32 XorShift(Int32 value)
        {
            // A zero input would map to zero forever, so it is replaced with -1. For example, 1
            // becomes 8193 after the first xor, stays 8193 because 8193 >> 17 is 0, and ends as
            // 270369.
            if (value == 0) value = -1;
            Int32 shifted =
                value << 13;

            value ^= shifted;

            // The right shift is arithmetic on Int32, so negative values keep their sign bits.
            shifted = value >> 17;

            value ^= shifted;

            shifted = value << 5;

            return value ^ shifted;
        }

        static RandomUtil()
        {
            // Initialize runs before the shared fields are assigned.
            Initialize();
            SharedRandom = new Random();
            SharedLock = new Object();
            SeedRandom = new Random();
        }

        internal static Int32 NextInRange(Object random, Int32 min, Int32 max)
        {
            return ((Random)random).Next(min, max);
        }

        internal static Object GetRandomObject()
        {
            return GetRandom();
        }

        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
