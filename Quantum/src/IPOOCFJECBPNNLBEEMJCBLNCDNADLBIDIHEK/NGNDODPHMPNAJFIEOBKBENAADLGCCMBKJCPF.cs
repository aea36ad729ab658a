using System.Runtime.CompilerServices;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK
{
    /// <summary>
    /// Base of a bot's or pet's behaviour in a room: the room user manager hands it its record id,
    /// virtual id, room id, room user and room once deployed, then calls the handlers as the room
    /// runs (self enter and leave, users entering, leaving, talking and shouting, each tick).
    /// </summary>
    public abstract class NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF
    {
        public int FNINHIKDBOGIIKBFOJHLGIIKJPJCOFHHGEEF;
        private BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI _roomUser;
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(int baseId, int virtualId, int roomId, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            FNINHIKDBOGIIKBFOJHLGIIKJPJCOFHHGEEF = baseId;
            _roomUser = roomUser;
            _room = room;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()
        {
            return _room;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN()
        {
            return _roomUser;
        }

        /// <summary>The bot record of the room user this behaviour drives.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DGNPFEAGAGBJILIGAJBCBIBPOJBMLGNNGIHM MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI()
        {
            return _roomUser?.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF;
        }

        public abstract void CCGCMHCPMJHEDEGJIPLILIOKGLPFPKLNGHKI();

        public abstract void LEEFOJMEFAJFLCJADCOBAMIPBHJNOGGJGBKK(bool kicked);

        public abstract void KNLAOHCADFJEFOCPHILCFAFOGFDCMEINPPAN(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user);

        public abstract void IJBNAKFCMFKGLCJFFDJLNNENJOMKEHONPJAP(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client);

        public abstract void AJHFPIGFGIECOAAOBLGPLILMNNBOGJPCDBNL(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, string message);

        public abstract void CDECJDIKOBLOPCPNBIGECJCGKABNDJBCEILA(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, string message);

        public abstract void FHBKLEIODOODJINAEGCMNGOFLLAANBCLFOEF();
    }
}
