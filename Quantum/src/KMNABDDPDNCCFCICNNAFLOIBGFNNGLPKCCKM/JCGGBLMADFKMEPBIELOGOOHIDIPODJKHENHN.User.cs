using System.Runtime.CompilerServices;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using AMIJDBNJJFMEPJFHGDFNFHINLNCOJPJHFABM;
using Quantum;
using Quantum.Communication;

namespace KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM
{
    public partial class JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN
    {
        /// <summary>
        /// The logged-in user, or null before login (GetHabbo under its type).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()
        {
            return (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)_habbo;
        }

        /// <summary>
        /// The client's connection, its encryption (the RC4 its parser reads through; null until
        /// one is set) and the machine id it sent (null until then), as the login events read them.
        /// </summary>
        public ConnectionInformation Connection => _connection;

        public ARC4 Encryption => RC4Client;

        public string MachineId;

        /// <summary>
        /// Logs the client in with its login ticket: the user the ticket belongs to becomes the
        /// client's user and the client is registered under the user's id and name; the user
        /// attaches the client's web socket, if it has one, to the game's module 31. An unknown
        /// ticket disconnects it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryAuthenticate(string ticket)
        {
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.LoadByTicket(ticket);
            if (user == null)
            {
                Disconnect(-1);
                return false;
            }

            _habbo = user;
            QuantumEnvironment.GetClientManager().RegisterClient(this, user.GetId(), user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.AttachConnection(DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.ReadFieldG(QuantumEnvironment.GetGame()), DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.GetName(this));
            Log.Info(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + " logged in");
            return true;
        }

        /// <summary>
        /// Shows the user a text in an alert window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO(string text)
        {
            SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM(text));
        }

        /// <summary>
        /// Whispers a text to the user from its own avatar, in the given bubble; nothing is sent
        /// while the user is in no room.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(string text, int colour = 0)
        {
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = user?.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
                return;

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(user.GetId());
            if (roomUser == null)
                return;

            SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, text, 0, colour));
        }
    }
}
