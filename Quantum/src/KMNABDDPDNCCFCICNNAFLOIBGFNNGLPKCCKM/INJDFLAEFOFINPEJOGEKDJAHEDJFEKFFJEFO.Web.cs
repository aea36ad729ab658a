using System.Runtime.CompilerServices;

namespace KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM
{
    public sealed partial class INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO
    {
        /// <summary>
        /// Sends a web message to every logged-in user, as the room's namesake does to its users;
        /// with a right named, only to the users who hold it (as the packet form above).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LLFGJPELOPNLPHOANKHEPFDBFPGFHIPDGKPL(string data, string right)
        {
            foreach (JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client in _userIdRegister.Values)
            {
                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                    continue;
                if (!string.IsNullOrEmpty(right) && !client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight(right))
                    continue;
                client.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD(data);
            }
        }
    }
}
