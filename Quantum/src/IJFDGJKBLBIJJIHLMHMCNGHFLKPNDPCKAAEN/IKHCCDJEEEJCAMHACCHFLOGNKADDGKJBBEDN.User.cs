using System.Runtime.CompilerServices;
using Quantum;

namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN
{
    public partial class IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN
    {
        /// <summary>
        /// Logs a user's suspicious action for staff: queued as a staff log entry (the user, the
        /// text, the room the user is in) that the chat manager's log queue writes to
        /// logs_client_staff on its next pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, string text)
        {
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GetChatManager().CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF().AddStaffLog(new KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK(user.GetId(), text, user.BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), "", QuantumEnvironment.GetUnixTimestamp()));
        }
    }
}
