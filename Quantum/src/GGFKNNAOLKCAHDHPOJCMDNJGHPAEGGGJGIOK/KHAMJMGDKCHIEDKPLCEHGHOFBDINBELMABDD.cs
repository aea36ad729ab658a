/*
 * Checks whether a player's score in the room falls inside a configured inclusive range. The
 * packet handler skips one integer, reads two more and stores them as "min;max" in the string
 * data. The check parses that string back and compares it with the score entry taken from the
 * room's score manager. When the score is out of range, the player's client may get one of two
 * notifications: one for zero points, or one giving the hours left until a timestamp on the score
 * entry. The room and the string data must be set first, or every check returns false.
 */
using System;
using System.Collections.Concurrent;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    using IncomingPacket = OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM;

    using NotificationComposer = KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM;

    using GameClient = KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN;

    using ScoreManager = MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC;

    using ScoreEntry = MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.IKHBHAOOFFOIEHPDAPPHBGLFJJJECCOACHCK;

    using RoomInstance = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

    using RoomItem = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

    using UnixTime = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ;

    using Player = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

    internal class KHAMJMGDKCHIEDKPLCEHGHOFBDINBELMABDD : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private RoomInstance _instance;
        private RoomItem _item;
        private ConcurrentDictionary<int, RoomItem> _setItems;
        private string _stringData;
        private bool _boolData;
        private string _itemsData;

        public RoomInstance GetRoom() => _instance;

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(RoomInstance e) => _instance = e;

        public RoomItem NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => _item;

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(RoomItem e) => _item = e;

        /// <summary>
        /// Returns the fixed enum value 79 whatever the fields hold.
        /// </summary>
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() => (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)79;

        public ConcurrentDictionary<int, RoomItem> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => _setItems;

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, RoomItem> e) => _setItems = e;

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => _stringData;

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) => _stringData = e;

        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => true;

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => _boolData;

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) => _boolData = e;

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => _itemsData;

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) => _itemsData = e;

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(IncomingPacket e)
        {
            // The first integer is read only to advance the packet; the next two become the
            // bounds.
            e.PopInt();
            int minimum = e.PopInt();
            int maximum = e.PopInt();
            // Minimum 5 and maximum 20 are stored as "5;20", which the check later splits on ';'.
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string.Concat(minimum, ";", maximum));
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Only Params[0] is used, and it is cast to Player, so any other type there throws.
            if (Params.Length == 0)
                return false;

            // A null or empty range string fails here, so the fallback bounds of 1 and 50 below
            // are never used.
            if (GetRoom() == null || string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
                return false;

            Player player = (Player)Params[0];
            if (player == null)
                return false;

            ScoreEntry score = ((ScoreManager)GetRoom().GLCDAIBHJFNMIHAOFKPFLBBJONPOPOLIFMJJ()).PHIGIKMHMFEFAJBEKGBMMLONPHPDDNHPKKNJ(player.GetId());

            // A player with no score entry counts as 0 points.
            int points = 0;
            if (score != null)
                points = score.BFBBBKIHLCOLPMGGKJDNIODJDCKOLNCLMLKN;

            // The string must keep the "min;max" shape written by the packet handler, or the parse
            // or the index on the next line throws.
            int minimum = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() != null ? int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(';')[0]) : 1;
            int maximum = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() != null ? int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(';')[1]) : 50;

            // Both bounds are inclusive: with "5;20", scores 5 and 20 pass and 21 fails.
            if (points >= minimum && points <= maximum)
                return true;

            // This branch is reached only when 0 lies outside the range, for example when the
            // minimum is 1.
            if (points == 0)
            {
                GameClient client = player.GetClient();
                if (client != null)
                    client.SendMessage(new NotificationComposer("No tienes ninguna puntuación, no recibes ningún premio."));
                return false;
            }

            // Here an entry exists but its points are out of range. The hours are (timestamp −
            // now) seconds divided by 3600 and rounded up, so 5400 seconds gives 1.5 and shows 2.
            if (score != null)
            {
                GameClient client = player.GetClient();
                if (client != null)
                    client.SendMessage(new NotificationComposer(string.Format("Ya has reunido todos los premios que podias obtener. Podrás nuevamente en {0} hora(s).", Math.Ceiling((score.ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK - UnixTime.GetUnixTimestamp()) / 60d / 60d))));
            }

            // Every out-of-range case returns false, whether or not a notification was sent.
            return false;
        }
    }
}
