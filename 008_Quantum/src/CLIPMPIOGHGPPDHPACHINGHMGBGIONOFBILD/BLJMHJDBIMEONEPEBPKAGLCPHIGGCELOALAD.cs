using System;
using System.Collections.Concurrent;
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
