/*
 * Holds an id, an owner and a group of lookup tables and integer lists as public fields, and the
 * constructor fills all eleven once from its arguments. Each reference is stored as given, without
 * copying or null checks. The collections therefore stay shared with the code that built them, and
 * a change made through either side is seen by both.
 */
namespace NOJHCEBFJIPAMLHNPOMMMIJEJKMGFDCPLOOC
{
    using log4net;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ServerState
    {
        public int Id;
        public PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI Owner;
        public Dictionary<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> Definitions;
        /// <summary>
        /// This is the only concurrent collection here. The plain Dictionary and List fields have
        /// no locking in this class, so code that uses them from several threads has to synchronize
        /// on its own.
        /// </summary>
        public ConcurrentDictionary<string, ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN> EntriesByName;
        public List<Quantum.Users.Badges.Badge> Items;
        public List<int> FirstIds;
        public Dictionary<int, CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.HNBIIFPBIBPOGLOMHMFPPPIDKBAAEFBPAKID> HandlersById;
        public Dictionary<int, CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD> ProcessorsById;
        public List<int> SecondIds;
        public Dictionary<int, int> Mappings;
        public List<int> ThirdIds;

        /// <summary>
        /// Parameter order differs from field order. firstIds, secondIds and thirdIds all have the
        /// type List&lt;int&gt;, so passing them in the wrong order still compiles and silently
        /// swaps the lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerState(int id, ConcurrentDictionary<string, ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN> entriesByName, List<int> firstIds, List<int> secondIds, List<Quantum.Users.Badges.Badge> items, Dictionary<int, CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD> processorsById, Dictionary<int, CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.HNBIIFPBIBPOGLOMHMFPPPIDKBAAEFBPAKID> handlersById, List<int> thirdIds, Dictionary<int, int> mappings, PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI owner, Dictionary<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> definitions)
        {
            // This call runs before any field is assigned.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            this.Id = id;
            this.EntriesByName = entriesByName;
            this.FirstIds = firstIds;
            this.SecondIds = secondIds;
            this.Items = items;
            this.ProcessorsById = processorsById;
            this.HandlersById = handlersById;
            this.ThirdIds = thirdIds;
            this.Mappings = mappings;
            this.Owner = owner;
            this.Definitions = definitions;
        }
    }
}
