/*
 * Groups small static helper classes that all derive from the same base type and declare no fields
 * of their own. Each class exposes a pair of constant boolean methods. Some classes also forward
 * to one shared start-up routine. LookAccessorA also reads an id and a Look value from an object
 * passed in as Object. Nothing here enforces a call order, so any method can be called on its own
 * at any time.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK
{
    class RuntimeStubA : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// NoInlining keeps this as a separate frame, so the shared start-up call is always made
        /// through this method rather than folded into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            // This is the same start-up call used by every EnsureInitialized here and by the
            // composers. Calling it more than once is expected, because each composer calls it on
            // every construction.
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        /// <summary>
        /// This always returns true and reads no state. Callers can rely on it being constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        /// <summary>
        /// This always returns false and reads no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    /// <summary>
    /// RuntimeStubB repeats RuntimeStubA member for member with identical bodies. Its methods are
    /// static, so they are reached through the class name and need no instance.
    /// </summary>
    class RuntimeStubB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// NoInlining is set on every member in this file, so each call shows up as its own frame
        /// in a stack trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    /// <summary>
    /// RuntimeStubC has no EnsureInitialized, so calling its methods never triggers the shared
    /// start-up call.
    /// </summary>
    class RuntimeStubC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    /// <summary>
    /// RuntimeStubD matches RuntimeStubC: it has the two constants and no start-up call.
    /// </summary>
    class RuntimeStubD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    /// <summary>
    /// RuntimeStubE, like A and B, pairs the start-up call with the two constants.
    /// </summary>
    class RuntimeStubE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }

    /// <summary>
    /// RuntimeStubF has the same three members as RuntimeStubE. Its EnsureInitialized calls the
    /// same routine, so either class can be used to reach it.
    /// </summary>
    class RuntimeStubF : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    /// <summary>
    /// RuntimeStubG, RuntimeStubH and RuntimeStubJ carry only the two constant methods. Their
    /// results are fixed, so a caller that branches on them always takes the same branch.
    /// </summary>
    class RuntimeStubG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
    class RuntimeStubH : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }

    /// <summary>
    /// RuntimeStubI is another class with both the start-up call and the constants, built the same
    /// way as E and F.
    /// </summary>
    class RuntimeStubI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }

    class RuntimeStubJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }

    /// <summary>
    /// Unlike the other classes here, LookAccessorA reads data. Both getters take an Object and
    /// cast it, so the caller chooses which instance is read and must pass the
    /// DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI type.
    /// </summary>
    class LookAccessorA : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        /// <summary>
        /// The int comes from GetId on the cast object with no conversion or range check, so any
        /// value GetId returns, negatives included, passes straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNumber(Object target)
        {
            // The target must be the character type. A wrong type throws InvalidCastException, and
            // null throws NullReferenceException at the call.
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).GetId();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetLook(Object target)
        {
            // This returns the Look reference itself and does not copy it, so callers share the
            // same object.
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).Look;
        }
        /// <summary>
        /// With these constants, LookAccessorA has the same pair of boolean members as every other
        /// class in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
}
