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

                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = new LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF(Convert.ToInt32(row["id"]), AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId, baseItem, Convert.ToString(row["extra_data"]), Convert.ToInt32(row["x"]), Convert.ToInt32(row["y"]), Convert.ToDouble(row["z"]), Convert.ToInt32(row["rot"]), Convert.ToInt32(row["user_id"]), 0, 0, 0, Convert.ToString(row["wall_pos"]), 0, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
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
            return AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GIDIGAFIODKLAAKLDCJEJELJNBHEEAPMJEEK().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(x, y);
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
            AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GIDIGAFIODKLAAKLDCJEJELJNBHEEAPMJEEK();
            map.GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(item, false);
            List<Quantum.Pathfinding.ThreeDCoord> tiles = AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, newX, newY, item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, false);
            item.MHMEOALHOOIMICCBIIECLLBHLMPFMKIDHEBK(newX, newY, newZ, tiles);
            HPLNAINDLMKBMKKABJFELHAHNBFGHMJMLPMM(item);
            map.AddToMap(item);
            return true;
        }
    }
}
