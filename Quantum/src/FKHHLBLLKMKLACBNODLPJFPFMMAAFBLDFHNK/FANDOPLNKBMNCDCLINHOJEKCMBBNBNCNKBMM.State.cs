using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using Quantum;
using Quantum.Database.Interfaces;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// The room item manager's state: its room, the floor and wall items by id, the rollers, the
    /// items queued for their next tick, and the packets and ids waiting to be sent or saved.
    /// </summary>
    public partial class FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM
    {
        private readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE;
        private readonly ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE;
        private readonly ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH;
        private readonly ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> KNOIEJFEMAMIIANCNBCKEJDJMPPIDBJOBMEE;
        private readonly ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> IMJCCHANNMIGPDHEFIFFMEPGLDEMPPFJOKOM;
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> ENMAGOOEGFODBHLJBNBLCFCAGJCBDKMLIKFJ;
        private readonly ConcurrentQueue<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN;
        private readonly List<int> MJCMNGCINKIFFOEDHEEPOGKEHKKFLKFDODPE;
        private readonly List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> NANEKNBLFNKJLOAEAGNEKAKMICPLKJJFAOEH;

        /// <summary>
        /// While set, each tick sends the room the item updates gathered since the last one.
        /// </summary>
        private bool MGBPJJMPAPOABNAOBCMCDGHJNKGGJCKCPCIC = true;

        /// <summary>
        /// Ticks the rollers wait between two moves, and the ticks waited so far.
        /// </summary>
        private int rollerSpeed;
        private int rollerTicks;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE = room;
            LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            KNOIEJFEMAMIIANCNBCKEJDJMPPIDBJOBMEE = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            IMJCCHANNMIGPDHEFIFFMEPGLDEMPPFJOKOM = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN = new ConcurrentQueue<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            MJCMNGCINKIFFOEDHEEPOGKEHKKFLKFDODPE = new List<int>();
            NANEKNBLFNKJLOAEAGNEKAKMICPLKJJFAOEH = new List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>();
        }

        /// <summary>
        /// Reads the room's items from the items table, floor items by their tile and wall items
        /// by their wall position. A row whose furniture the furniture table doesn't hold is left
        /// out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFurniture()
        {
            DataTable table;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `items` WHERE `room_id` = @room");
                dbClient.AddParameter("room", AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId);
                table = dbClient.GetTable();
            }

            foreach (DataRow row in table.Rows)
            {
                int baseItem = Convert.ToInt32(row["base_item"]);
                if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().NGCMMELPCLIIMEKKKBHBENDNOHHOKMEOIAAL().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(baseItem, out FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP _))
                {
                    continue;
                }

                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = new LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF(Convert.ToInt32(row["id"]), AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId, baseItem, Convert.ToString(row["extra_data"]), Convert.ToInt32(row["x"]), Convert.ToInt32(row["y"]), Convert.ToDouble(row["z"]), Convert.ToInt32(row["rot"]), Convert.ToInt32(row["user_id"]), Convert.ToInt32(row["group_id"]), 0, 0, Convert.ToString(row["wall_pos"]), 0, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
                if (item.GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP())
                {
                    NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
                }
                else
                {
                    LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
                }
            }
        }

        /// <summary>
        /// The items standing on (x, y).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> KHANGLPCLHNEHIMDJGLONNMMGJFFCNCMILMA(int x, int y)
        {
            return AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bdj(object grid, int x, int y)
        {
            return ((MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[,])grid)[x, y];
        }

        /// <summary>
        /// Queues an item for the next tick of the room's items (the tick runs it and keeps it
        /// queued while it has work left).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JKIPBDPNLIPPGDBCJGBMPEHCCCEKGNHOFHPH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            PPCNDEEPPJFIDGKMEDFIPLBIIKEALIMJJKAN.Enqueue(item);
        }

        /// <summary>
        /// Whether the room still holds the item, on the floor or on a wall.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(int itemId)
        {
            return LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.ContainsKey(itemId) || NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.ContainsKey(itemId);
        }

        /// <summary>
        /// Sets whether the tick sends the room its gathered item updates; a roller placed in the
        /// room sets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CCCCPKFCOEEHMNEKIGIGKENJADIJDPDPNPKM(bool value)
        {
            MGBPJJMPAPOABNAOBCMCDGHJNKGGJCKCPCIC = value;
        }

        /// <summary>
        /// Moves an item of the room to (newX, newY) at the given height without the placement
        /// checks, as a moving item (a ball, a wired move, an item walking on its own) needs: it
        /// leaves its old tiles, takes the new ones with its rotation, is saved to its row and
        /// stands on the map again. The caller sends the room whatever shows the move.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int newX, int newY, double newZ)
        {
            AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap();
            map.GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(item, false);
            List<Quantum.Pathfinding.ThreeDCoord> tiles = AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, newX, newY, item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, false);
            item.MHMEOALHOOIMICCBIIECLLBHLMPFMKIDHEBK(newX, newY, newZ, tiles);
            HPLNAINDLMKBMKKABJFELHAHNBFGHMJMLPMM(item);
            map.AddToMap(item);
            return true;
        }

        /// <summary>
        /// Sets how many ticks the rollers wait between two moves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CJCEDCPIPDABBJEBGMMHHAMJMCMMAHHJJKEN(int speed)
        {
            rollerSpeed = speed;
        }

        /// <summary>
        /// Slides an item to the tile at the given height (moved and saved as any moving item is)
        /// and gives the packet that shows the slide from where it stood, on the given roller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH JJMANHPCKMFACPNKLEBIBDPFOCBHCDKCBKNM(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, System.Drawing.Point target, int rollerId, double newZ)
        {
            int oldX = item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
            int oldY = item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
            double oldZ = item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
            CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(item, target.X, target.Y, newZ);
            return new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD(oldX, oldY, oldZ, target.X, target.Y, item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF(), rollerId, 0, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
        }

        /// <summary>
        /// Slides a user to the tile at the given height: it leaves its tile on the map for the
        /// new one, stands there and is marked for the next status update; gives the packet that
        /// shows the slide, on the given roller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH GKPILAOEOFHNOJEAPEJDCNCFDJDHBHFBBAAK(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, System.Drawing.Point target, int rollerId, double newZ)
        {
            System.Drawing.Point old = user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            double oldZ = user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM;
            AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN(old, target, user);
            user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(target.X, target.Y, newZ);
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            return new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD(old.X, old.Y, oldZ, target.X, target.Y, newZ, rollerId, user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 0);
        }

        /// <summary>
        /// The rollers' move, once every roller-speed ticks: each roller carries the items lying on
        /// it and the user standing on it (not walking) to the tile in front of it, when that tile
        /// is on the map and nobody stands there; an item keeps its height above the roller, a user
        /// stands on the new tile. Each thing moves once per pass. Gives the slide packets, gathered
        /// in the manager's pending packets, and keeps the ids of the items it moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> JBBEOIMHMEOIBPBNOJFKNEBEELKOEIKLJFCL()
        {
            List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> messages = NANEKNBLFNKJLOAEAGNEKAKMICPLKJJFAOEH;
            messages.Clear();
            if (rollerTicks < rollerSpeed)
            {
                rollerTicks++;
                return messages;
            }
            rollerTicks = 0;

            AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap();
            List<int> movedItems = MJCMNGCINKIFFOEDHEEPOGKEHKKFLKFDODPE;
            movedItems.Clear();
            HashSet<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> movedUsers = new HashSet<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>();
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF roller in new List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>(LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values))
            {
                if (roller == null || !roller.DIJIHJEBGBABIEFNNKENLMPILLAJCPHPABCK())
                {
                    continue;
                }

                System.Drawing.Point next = roller.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME();
                if (!map.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(next.X, next.Y, false) || map.AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(next.X, next.Y))
                {
                    continue;
                }

                double rollerTop = roller.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD();
                double nextHeight = map.MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(next.X, next.Y);
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = map.NFDMHFPBDNOKHCKEOOGMNMNPAOBHPIDIALOJ(roller.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
                foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in map.IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(roller.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), roller.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                {
                    if (item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == roller.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO || item.DIJIHJEBGBABIEFNNKENLMPILLAJCPHPABCK() || item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() < rollerTop || movedItems.Contains(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                    {
                        continue;
                    }

                    movedItems.Add(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);

                    messages.Add(JJMANHPCKMFACPNKLEBIBDPFOCBHCDKCBKNM(item, next, roller.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() - rollerTop + nextHeight));
                }

                if (user != null && !user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK && movedUsers.Add(user))
                {
                    messages.Add(GKPILAOEOFHNOJEAPEJDCNCFDJDHBHFBBAAK(user, next, roller.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, nextHeight));
                }
            }
            return messages;
        }

        /// <summary>
        /// A newly placed item's row is written with the room, tile and rotation it now has, so it
        /// is in the room when the room loads again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HDGHLOIJAIICBNBCNPPNEKOLNIFHEGFMDCKG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            HPLNAINDLMKBMKKABJFELHAHNBFGHMJMLPMM(item);
        }

        /// <summary>
        /// After an item of the room moved (its old tiles given, null when it stayed), the users
        /// standing on the tiles it left and on the tiles it now takes stand again at their tile's
        /// height and state, with what the items there do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NFGKDDOJMHPKCFFNNANKDPOBMBJCDODLLBLE(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, List<System.Drawing.Point> oldTiles)
        {
            AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap();
            List<System.Drawing.Point> tiles = new List<System.Drawing.Point>(item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP());
            if (oldTiles != null)
            {
                tiles.AddRange(oldTiles);
            }

            foreach (System.Drawing.Point tile in tiles)
            {
                foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(map.ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL(tile)))
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager().DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(user, true, null);
                }
            }
        }

        /// <summary>
        /// The placement's context: the item being placed, and the test a single-stack item's
        /// anchor tile is checked with (another item already lies there).
        /// </summary>
        private sealed class CJMKLCNIALFCNGOGDINMGCGNAKFEOGDDEAHJ
        {
            public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool KGKGILDAOBGJDJLCNJMGJOFNBDIGCFAADAFE(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF other)
            {
                return other.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO != LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
            }
        }
    }
}
