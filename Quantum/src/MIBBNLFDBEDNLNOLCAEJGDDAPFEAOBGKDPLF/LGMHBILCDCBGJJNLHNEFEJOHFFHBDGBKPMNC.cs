using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF
{
    /// <summary>
    /// The room's score manager: the points the wired score effect credits each user, by user id,
    /// which the score condition reads.
    /// </summary>
    public class LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC
    {
        private readonly FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private readonly ConcurrentDictionary<int, IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK> _scores;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            _room = room;
            _scores = new ConcurrentDictionary<int, IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK>();
        }

        /// <summary>
        /// The room cycle's turn: the scores change only when a wired score effect credits them, so
        /// nothing here runs by the clock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
        }

        /// <summary>
        /// The user's entry, or null when the user has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK PHIGIKMHMFEFAJBEKGBMMLONPHPDDNHPKKNJ(int userId)
        {
            IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK entry;
            return _scores.TryGetValue(userId, out entry) ? entry : null;
        }

        /// <summary>
        /// Credits points to the room user's entry (the caller has found one).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KIAANMJMDPHGBGDDOLAICCNBNEIKKIFAMNKH(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int points)
        {
            PHIGIKMHMFEFAJBEKGBMMLONPHPDDNHPKKNJ(user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP).BFBBBKIHLCOLPMGGKJDNIODJDCKOLNCLMLKN += points;
        }

        /// <summary>
        /// Gives the room user a first entry holding the points (the caller has found none).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MAIJOCLBOGOCBAOKFDHJAFGMJHMOKPHDCOLF(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int points)
        {
            IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK entry = _scores.GetOrAdd(user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, id => new IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK());
            entry.BFBBBKIHLCOLPMGGKJDNIODJDCKOLNCLMLKN += points;
        }
    }

    /// <summary>
    /// A user's score entry: the points credited so far.
    /// </summary>
    public class IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK
    {
        public int BFBBBKIHLCOLPMGGKJDNIODJDCKOLNCLMLKN;

        /// <summary>
        /// The unix time (seconds) from which the user may collect prizes again; the prize
        /// condition counts the hours left to it.
        /// </summary>
        public double ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK;
    }
}
