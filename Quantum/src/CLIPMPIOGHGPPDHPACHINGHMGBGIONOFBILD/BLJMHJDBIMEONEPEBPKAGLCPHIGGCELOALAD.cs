using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD
{
    /// <summary>
    /// The room's first game (the one the game timer starts before the freeze game): its banzai
    /// teleports by item id and whether a round has been started.
    /// </summary>
    public class BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD
    {
        private readonly FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private bool _gameStarted;
        private readonly ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _teleports;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            _room = room;
            _gameStarted = false;
            _teleports = new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
        }

        /// <summary>
        /// Whether a round has been started (the football only scores for the game while it is).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MLKJOPAAKMDOJCNAFAGNEAGGAANGBHNJJGEM()
        {
            return _gameStarted;
        }

        /// <summary>
        /// Starts a round when the game timer starts; a second start while one runs does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ODNGOOKNAECPNOJJNNMDDNHEKDOEMGCOABHH()
        {
            if (_gameStarted)
                return;

            _gameStarted = true;
        }

        /// <summary>
        /// Ends the round when the room's game timer runs down or the game is stopped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndRound()
        {
            _gameStarted = false;
        }

        /// <summary>
        /// The room cycle's turn for the game: the round is timed by the game timer item and the
        /// tiles change as users and the ball move, so nothing here runs by the clock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
        }

        /// <summary>
        /// A user of a team moved while a round runs: on a banzai teleport they are sent on to
        /// another one, picked at random.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDBMFPNKDICONJNBFAMPKNGCLFAIPEKHPAJA(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            if (!_gameStarted || user == null || (int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0)
                return;

            Point from = user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> others = _teleports.Values.Where(teleport => teleport.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() != from).ToList();
            if (others.Count == _teleports.Count || others.Count == 0)
                return;

            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF target = others[Quantum.Core.Util.RandomUtil.NextInclusive(0, others.Count - 1)];
            Point to = target.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            _room.GetGameMap().GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN(from, to, user);
            user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(to.X, to.Y, target.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF());
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
        }

        /// <summary>
        /// The ball the user kicked came to a tile while a round runs: a banzai floor tile there
        /// takes the user's team, as when the user steps on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DFIHONGOBCNIKAKLOJCMGDEHIPMCMHLIPLKJ(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, Point tile, bool byBall)
        {
            if (!_gameStarted || user == null)
                return;

            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in _room.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(tile))
            {
                _room.PMGDGNDCEELKCDLLBJKDKFIHEGKLHHLDIFCN().PDNEMJOBAIIBNBEFGIKHNLEDCHDFLGJNKBII(user, item);
            }
        }

        /// <summary>
        /// A banzai teleport placed in the room, under the id it is given; an id already held keeps
        /// its item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OJCADMFNLHPELMMHEIGICHDGCJLMDGAIGOJA(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int itemId)
        {
            _teleports.TryAdd(itemId, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NFCADMALHPLODPPDPPANJADGBDLKHKGPEBKM(int itemId)
        {
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF removed;
            _teleports.TryRemove(itemId, out removed);
        }

        /// <summary>
        /// Empties the registry when the room unloads. The room must not use this game after this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
            _teleports.Clear();
            GC.SuppressFinalize(this);
        }
    }
}
