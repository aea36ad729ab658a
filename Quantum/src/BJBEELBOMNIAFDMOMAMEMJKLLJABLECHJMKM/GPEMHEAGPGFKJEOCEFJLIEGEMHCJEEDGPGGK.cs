using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM
{
    /// <summary>
    /// A room competition entry's answer (declared nowhere; written from its caller, KMAODC…'s
    /// MDOHDN…, which hands over the competition, the room and the answer's code: 0 entered, 2 or
    /// 4 by the room's state, 3 the room lacks furniture, 5 the room's age, 6 ready): the
    /// competition's name, the room's id, the code.
    /// </summary>
    internal class GPEMHEAGPGFKJEOCEFJLIEGEMHCJEEDGPGGK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GPEMHEAGPGFKJEOCEFJLIEGEMHCJEEDGPGGK(CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO competition, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, int code) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2452)
        {
            WriteString(competition.CampaignName);
            WriteInteger(room.RoomId);
            WriteInteger(code);
        }
    }
}
