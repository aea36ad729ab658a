using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace GJCCKJDFKHNOIGJPMBHNHIOLANKGGEKJAOEI
{
    /// <summary>
    /// The current room's filtered words, for one with rights in it (its namespace exists nowhere;
    /// written from its caller, GKHJCO….HJCBGP…, which gives it the room): their count, then each
    /// word, as the room's filter (MJHAFK….OKCBFHCM…, which GKHJCO….OBBEEJ… edits) holds them.
    /// </summary>
    internal class EIOCNNFEBCGLCENOKDOAJIHPLCLGCBILLKAC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EIOCNNFEBCGLCENOKDOAJIHPLCLGCBILLKAC(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2527)
        {
            List<string> words = room.GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().Words();
            WriteInteger(words.Count);
            foreach (string word in words)
            {
                WriteString(word);
            }
        }
    }
}
