using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    /// <summary>
    /// The furniture definitions, loaded once from the furniture table when the game builds its
    /// managers and looked up by id when a room item is made.
    /// </summary>
    public class AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN
    {
        private readonly Dictionary<int, FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP> _definitions;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN()
        {
            _definitions = new Dictionary<int, FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `furniture`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                    _definitions[Convert.ToInt32(row["id"])] = Parse(row);
            }
        }

        /// <summary>
        /// The definition of the given id; false, with null, for an id the table doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(int id, out FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP item)
        {
            return _definitions.TryGetValue(id, out item);
        }

        /// <summary>
        /// One row to a definition. interaction_type holds a kind's name or its number; one that
        /// names no kind leaves the item without interaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP Parse(DataRow row)
        {
            Enum.TryParse(Convert.ToString(row["interaction_type"]), true, out FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction);
            string vending = Convert.ToString(row["vending_ids"]);
            return new FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP
            {
                LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = Convert.ToInt32(row["id"]),
                CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK = Convert.ToString(row["item_name"]),
                NBMFBHMGHAIIBFHMEFNKLACHMCOMIGMPFDEB = Convert.ToString(row["public_name"]),
                GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = Convert.ToString(row["type"])[0],
                EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI = Convert.ToInt32(row["width"]),
                IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM = Convert.ToInt32(row["length"]),
                OIJECIGMGMCIKGCLFHDIBAAKJIOANFMMBCJA = Convert.ToDouble(row["stack_height"]),
                LJLCAPHCFKMGMBLAFKEKGBCKJIDININAKFIJ = Convert.ToString(row["is_walkable"]) == "1",
                CLJAFDJEFBFPMGMELPPCDFGHKHGDGKIJKMBC = Convert.ToString(row["can_stack"]) == "1",
                ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL = Convert.ToString(row["ignore_tile_state"]) == "1",
                KJJCOMMJKCKBNAABAIAFLKKNHEJMJFFGEJKF = Convert.ToString(row["free_rotation"]) == "1",
                FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI = Convert.ToInt32(row["sprite_id"]),
                FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB = interaction,
                AMICNDBPCNAPKMJCAMAGFBHKHDBBEGMOHIGN = (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)Convert.ToInt32(row["wired_type"]),
                APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO = Convert.ToInt32(row["interaction_modes_count"]),
                FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO = Convert.ToInt32(row["effect_id"]),
                ECCMCCMFAINOMMEGJDBKHPABHABPMICFFHEK = Convert.ToInt32(row["achievement_id"]),
                EDFALJGCINJCIHEGMGJILMFDADJDFBJMIILM = vending.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList()
            };
        }
    }
}
