using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM
{
    public sealed partial class INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO
    {
        /// <summary>
        /// The logged-in clients at this client's address, the client itself among them (the ones
        /// DOCOPP… counts), taken at once so that disconnecting them while going through them is safe.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> KGNCACPGHKHPFEBBFKBNFPBIKCCEFKJEJNHA(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client)
        {
            string ipAddress = client.GetConnection().IpAddress;
            return _userIdRegister.Values.Where(onlineClient => onlineClient.GetConnection() != null && onlineClient.GetConnection().IpAddress == ipAddress).ToList();
        }
    }
}
