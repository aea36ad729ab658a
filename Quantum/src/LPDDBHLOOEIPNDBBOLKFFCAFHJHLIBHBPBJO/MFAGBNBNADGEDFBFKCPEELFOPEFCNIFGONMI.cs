using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace LPDDBHLOOEIPNDBBOLKFFCAFHJHLIBHBPBJO
{
    /// <summary>
    /// A respect's receiver, told to the room (declared nowhere; written from its caller, the
    /// respect handler JKIKOJ…, which sends it after raising the receiver's respect, with the
    /// receiver and its avatar): the user's id, its respect total and the avatar's id in the room.
    /// Header 2471 (no file gives the real one).
    /// </summary>
    internal class MFAGBNBNADGEDFBFKCPEELFOPEFCNIFGONMI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MFAGBNBNADGEDFBFKCPEELFOPEFCNIFGONMI(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2471)
        {
            WriteInteger(user.GetId());
            WriteInteger(user.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().Respect);
            WriteInteger(roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
        }
    }
}
