using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC
{
    /// <summary>
    /// The details of a room's pet or player (declared nowhere; written from its caller, KNODLD…'s
    /// BAOLAK…, which hands over the pet's room user, or the player found under the number asked):
    /// a pet's id, type, level, experience, energy and owner's name; a player's id, name and look.
    /// </summary>
    internal class DKNMOMLNNOEFFHNOPMBJDLOOGLGBMFNIPABD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DKNMOMLNNOEFFHNOPMBJDLOOGLGBMFNIPABD(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI pet) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2453)
        {
            IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP data = pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI;
            WriteInteger(data.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
            WriteInteger(data.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO);
            WriteInteger(data.LOOOPGEBPJCPDCIFKDJDLAFDCLAGAHHPECJB());
            WriteInteger(data.Experience);
            WriteInteger(data.KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE);
            WriteString(data.ACNCBKFJLBDIHPCILAGMPGOPACCCOJMJBFEN());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DKNMOMLNNOEFFHNOPMBJDLOOGLGBMFNIPABD(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2453)
        {
            WriteInteger(user.GetId());
            WriteString(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            WriteString(user.Look);
        }
    }
}
