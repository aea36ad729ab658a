namespace CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// One friend on a user's friend list: the friend's id, name, look and motto from its users
    /// row, and the client it is online on (null while it is offline).
    /// </summary>
    public class GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD
    {
        public readonly int Id;
        public readonly string Name;
        public string Look;
        public string Motto;
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Client;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD(int id, string name, string look, string motto)
        {
            Id = id;
            Name = name;
            Look = look;
            Motto = motto;
        }

        /// <summary>Whether the friend is logged in.</summary>
        public bool Online => Client != null && Client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null;

        /// <summary>Whether the friend is online and in a loaded room.</summary>
        public bool InRoom => Online && Client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN();
    }
}
