using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// The room's banzai floor: the banzai floor tiles placed in the room, by item id.
    /// </summary>
    public class INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF
    {
        private readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private readonly ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _tiles;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            _room = room;
            _tiles = new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
        }

        /// <summary>
        /// A tile placed in the room, under the id it is given; an id already held keeps its item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ELFMIIGNMKNCGAFBCOFGCEPLKILKHPOJPOBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int itemId)
        {
            _tiles.TryAdd(itemId, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CEAPGGEMEENLAAOEINCCJCCDILHLFKPPIKKF(int itemId)
        {
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF removed;
            _tiles.TryRemove(itemId, out removed);
        }

        /// <summary>
        /// A user of a team on one of the room's banzai floor tiles while the room's game round runs:
        /// a tile not yet theirs takes the team's colour as its state, and the team a point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PDNEMJOBAIIBNBEFGIKHNLEDCHDFLGJNKBII(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF tile)
        {
            if (user == null || tile == null || (int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0 || !_tiles.ContainsKey(tile.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                return;

            if (!_room.ENHLJEPDEEAPKOCMKOEMCNJMPEMLPEBLPOMB() || !_room.LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA().MLKJOPAAKMDOJCNAFAGNEAGGAANGBHNJJGEM())
                return;

            string team = ((int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL).ToString();
            if (tile.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == team)
                return;

            tile.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = team;
            tile.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
            _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().AddPointsToTeam(user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL, 1);
        }

        /// <summary>
        /// Empties the registry when the room unloads. The room must not use it after this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
            _tiles.Clear();
            GC.SuppressFinalize(this);
        }
    }
}
