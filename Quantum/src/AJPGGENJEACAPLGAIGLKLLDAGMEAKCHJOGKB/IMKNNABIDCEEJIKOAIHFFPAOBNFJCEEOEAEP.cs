using System;
using System.Runtime.CompilerServices;

namespace AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB
{
    /// <summary>
    /// A cached user (module 25): id, name, figure and gender, and when it was cached. Lists write
    /// the shared fallback in place of a user that no longer exists.
    /// </summary>
    public class IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP
    {
        /// <summary>
        /// How long a cached user stays fresh; the clean-up drops older ones.
        /// </summary>
        private static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(30);

        public static readonly IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP OBBEDDEAEFNJFIJFPKNCECLKCBJIFCEIBCOE = new IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP(0, "", "", "M");

        private int _id;
        private string _username;
        private string _gender;
        private DateTime _cached;
        public string Look;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP()
        {
            _cached = DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP(int id, string username, string look, string gender)
            : this()
        {
            _id = id;
            _username = username;
            Look = look;
            _gender = gender;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId() => _id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() => _username;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ() => _gender;

        /// <summary>
        /// Whether the user was cached long enough ago for the clean-up to drop it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FFDDGDNPMJNFNNOOLINNPHDBPNMMKLAFBBBE()
        {
            return DateTime.Now - _cached > Lifetime;
        }

        /// <summary>
        /// Called on a user the clean-up dropped; a cached user holds nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
        }
    }
}
