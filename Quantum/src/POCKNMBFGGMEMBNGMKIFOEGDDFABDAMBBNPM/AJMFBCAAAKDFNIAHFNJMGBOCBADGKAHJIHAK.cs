namespace POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
    using Quantum;
    using Quantum.Database.Interfaces;

    /// <summary>
    /// A user's inventory: its furniture not placed in any room (its items rows with room 0),
    /// floor and wall items apart, read when first asked for, and the pets it holds.
    /// </summary>
    public class AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK
    {
        private readonly PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI _habbo;
        private readonly ConcurrentDictionary<int, IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP> _pets =
            new ConcurrentDictionary<int, IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP>();

        /// <summary>The floor items, by item id.</summary>
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();

        /// <summary>The wall items, by item id.</summary>
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH = new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();

        /// <summary>Whether the items have been read from the database.</summary>
        public bool NOIFCEDEFDKPLLCHMNCDAKAOHFBPJFGDEAMO;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo)
        {
            _habbo = habbo;
        }

        /// <summary>Reads the user's items that stand in no room; those of an unknown furniture are left out.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP()
        {
            DataTable table;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `items` WHERE `user_id` = @user AND `room_id` = 0");
                dbClient.AddParameter("user", _habbo.GetId());
                table = dbClient.GetTable();
            }

            LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Clear();
            NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Clear();
            foreach (DataRow row in table.Rows)
            {
                int baseItem = Convert.ToInt32(row["base_item"]);
                if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().NGCMMELPCLIIMEKKKBHBENDNOHHOKMEOIAAL().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(baseItem, out FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP _))
                {
                    continue;
                }

                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = new LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF(Convert.ToInt32(row["id"]), 0, baseItem, Convert.ToString(row["extra_data"]), 0, 0, 0, 0, Convert.ToInt32(row["user_id"]), Convert.ToInt32(row["group_id"]), 0, 0, Convert.ToString(row["wall_pos"]), 0, null);
                IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG(item);
            }
            NOIFCEDEFDKPLLCHMNCDAKAOHFBPJFGDEAMO = true;
        }

        /// <summary>Puts an item in the inventory, floor or wall by its kind; false when it is there already.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            if (item.GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP())
                return NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
            return LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
        }

        /// <summary>The inventory's item with this id, floor or wall, or null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(int id)
        {
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
            if (LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryGetValue(id, out item))
                return item;
            if (NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryGetValue(id, out item))
                return item;
            return null;
        }

        /// <summary>The floor items.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> KMBHFNKNENCCFGPBMINKMAMPDCNEGBKIPNME() => LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values;

        /// <summary>The floor items by item id, which the fill command hands to the room with the furniture id it is given.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> CJCPNFDCGHIIAJOLILIBMFGCCLHGDIHAGLMN() => LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE;

        /// <summary>Every item, floor ones first.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LLMCELKPIEHOBGFPIHKGCIAEELFJKDOMBOPA() =>
            LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values.Concat(NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Values).ToList();

        /// <summary>Tells the user's client its inventory changed, after reading it again when asked to.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PANDLGHCLDJGDALECKMMJFAEBLCHMCJEAHFI(bool fromDatabase)
        {
            if (fromDatabase)
                INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = _habbo.GetClient();
            if (client != null)
                client.SendMessage(new Quantum.Communication.Packets.Outgoing.Inventory.Furni.FurniListUpdateComposer());
        }

        /// <summary>Takes a pet back into the inventory; false when it is there already.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KEOIDMEIDCAKFLEEGDGLGBGFOJFHNMHKOCBO(IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP pet) =>
            _pets.TryAdd(pet.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL, pet);

        /// <summary>The pets the inventory holds.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP> IMENKAEHFDMHCFHIBEMAHDLFLKMMMFCBNFDP() => _pets.Values;
    }
}
