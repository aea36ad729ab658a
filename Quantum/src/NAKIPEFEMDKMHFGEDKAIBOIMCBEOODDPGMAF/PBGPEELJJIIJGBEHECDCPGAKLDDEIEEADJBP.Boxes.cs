using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM
{
    /// <summary>
    /// The room's wired boxes: each wired item's box by item id, built by the factory
    /// (KJCAOCGM…) and its settings kept in wired_items; triggers fire on the events their kind
    /// names, and delayed boxes count down on the room's cycle.
    /// </summary>
    public partial class PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP
    {
        private static readonly log4net.ILog DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF;
        private static readonly int DGBAHPAOHCEFOOPLCIKFKILFDKHBOCMCFJDH;

        private readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE;
        private readonly ConcurrentDictionary<int, AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB;

        /// <summary>
        /// When the room's wired timers were last reset; timer conditions measure from it.
        /// </summary>
        public DateTime HNLOCDOAOBNMHGPECIAEGPAHJGFBOGFIIAFL;

        public PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE = room;
            KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB = new ConcurrentDictionary<int, AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA>();
            HNLOCDOAOBNMHGPECIAEGPAHJGFBOGFIIAFL = DateTime.Now;
        }

        /// <summary>
        /// Builds the boxes of every wired item in the room.
        /// </summary>
        public void LoadBoxes()
        {
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().IFGMICJGKCDFNBONLILJKKNBGHIBIBCMFBGC().ToList())
            {
                if (item.BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL())
                {
                    LoadBox(item);
                }
            }
        }

        /// <summary>
        /// Builds the box of one wired item with its saved settings and keeps it; null when the
        /// item's wired kind has no box.
        /// </summary>
        public AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA LoadBox(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box = KJCAOCGMLNKGFPPLGIPEGPADFHKBOFGFHAHF(item);
            if (box == null)
            {
                return null;
            }

            DataRow row;
            using (var dbClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `string`, `bool`, `delay`, `items` FROM `wired_items` WHERE `id` = @id LIMIT 1");
                dbClient.AddParameter("id", item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                row = dbClient.GetRow();
            }

            if (row != null)
            {
                box.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(Convert.ToString(row["string"]));
                box.HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(Convert.ToString(row["bool"]) == "1");
                box.JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(Convert.ToString(row["items"]));
                if (box is EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)
                {
                    ((EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)box).OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(Convert.ToInt32(row["delay"]));
                }

                foreach (string id in Convert.ToString(row["items"]).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int itemId;
                    LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected;
                    if (int.TryParse(id, out itemId) && (selected = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId)) != null)
                    {
                        box.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(itemId, selected);
                    }
                }
            }

            KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB[item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO] = box;
            return box;
        }

        /// <summary>
        /// Saves a box's settings and selected items, as the client's save packet left them.
        /// </summary>
        public void DGCHAKDOPCGEIGNPFOBDPOEONAIAJPLBLAPN(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box)
        {
            string items = string.Join(";", box.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Keys) + ";";
            box.JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(items);
            using (var dbClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("REPLACE INTO `wired_items` (`id`, `string`, `bool`, `delay`, `items`) VALUES (@id, @string, @bool, @delay, @items)");
                dbClient.AddParameter("id", box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                dbClient.AddParameter("string", box.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() ?? "");
                dbClient.AddParameter("bool", box.PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() ? "1" : "0");
                dbClient.AddParameter("delay", box is EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG ? ((EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)box).MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() : 0);
                dbClient.AddParameter("items", items);
                dbClient.RunQuery();
            }
        }

        /// <summary>
        /// The box on an item, by the item's id.
        /// </summary>
        public bool FLCEHNGOCNJAHBGPONJACKJMDKMGCBHFGIAI(int itemId, out AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box)
        {
            return KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.TryGetValue(itemId, out box);
        }

        /// <summary>
        /// Drops the box of an item taken from the room; its saved settings stay for when it is placed again.
        /// </summary>
        public void ELDDCBAPJAKOADBDFJEDKCHEBKGDOPBJNHEA(int itemId)
        {
            AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box;
            KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.TryRemove(itemId, out box);
        }

        /// <summary>
        /// Fires the triggers of one kind with the event's values; true when one of them ran its stack.
        /// </summary>
        public bool OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP type, params object[] Params)
        {
            bool fired = false;
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box in KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values.ToList())
            {
                if (box.KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() && box.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == type && box.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(Params))
                {
                    fired = true;
                    FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
                }
            }
            return fired;
        }

        /// <summary>
        /// The room's cycle: each delayed box counts down and acts when its count is spent.
        /// </summary>
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box in KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values.ToList())
            {
                EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG cycle = box as EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG;
                if (cycle == null)
                {
                    continue;
                }
                if (cycle.EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() > 0)
                {
                    cycle.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(cycle.EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() - 1);
                }
                else
                {
                    cycle.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
                }
            }
        }

        /// <summary>
        /// Lights a box's item up for a moment, as the client shows a box that ran.
        /// </summary>
        public void FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            if (item == null)
            {
                return;
            }
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true);
        }

        /// <summary>
        /// The random add-on's pick: when a random add-on box stands stacked with the trigger, one
        /// of the trigger's effects at random, which the trigger then runs alone; else null, and
        /// the trigger runs every effect.
        /// </summary>
        public AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA trigger, ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects)
        {
            if (effects == null || effects.Count == 0 || !DOHHCHJJHDCOHOPAKCPANHBOOPMNDHCAKACO(trigger).Any(box => box.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.AddonRandomEffect))
            {
                return null;
            }
            return effects.ElementAt(Quantum.Core.Util.RandomUtil.NextInclusive(0, effects.Count - 1));
        }

        /// <summary>
        /// A room item by its id, as the boxes' settings packets name the items they select.
        /// </summary>
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NEGHFDILNDJBOOJLOIENLFEMKBMJCDAGLNI(int itemId)
        {
            return AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
        }

        /// <summary>
        /// Resets the room's wired timers.
        /// </summary>
        public void CILJHBCDBDAKOOPFNMGMBGPIPNOLFJAFKKOJ()
        {
            HNLOCDOAOBNMHGPECIAEGPAHJGFBOGFIIAFL = DateTime.Now;
        }

        private static bool OnSameTile(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box, AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA other)
        {
            return box != null && other != null && box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() != null && other.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() != null
                && box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() == other.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD()
                && box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() == other.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
        }

        /// <summary>
        /// The conditions stacked with a trigger (GADODHNJ…): the boxes on its tile whose item is a
        /// condition (kind 182, NKMELODL…), as effects are kind 183 (IPIJINEF…) and triggers 185
        /// (EGKKEMLM…).
        /// </summary>
        private sealed class h : IEnumerable<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA>
        {
            public PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP da;
            public AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA db;

            public h(int state)
            {
            }

            public IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> GetEnumerator()
            {
                return da.KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values
                    .Where(box => box != db && OnSameTile(box, db) && da.NKMELODLJCELPJHNDHFBIIOINCMIFABEMAOE(box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()))
                    .GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// The boxes stacked with a box (DOHHCHJJ…).
        /// </summary>
        private sealed class HHNNPKOGGBJICNBNDGMLFJPLGNENFNHLGLDH
        {
            public PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC;
            public AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

            public bool HBMLAHILDIFNAAOOLHNOGEHKIHKKPFOBBEMD(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box)
            {
                return box != LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF && OnSameTile(box, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF);
            }
        }

        /// <summary>
        /// The effects stacked with a trigger (OAHFJLOG…): the boxes on its tile whose item is an
        /// effect (kind 183).
        /// </summary>
        private sealed class IDFJMGJMLLNNNEPHCGJGMLJOKLCLDBDDILPJ
        {
            public PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC;
            public AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

            public bool DPNBPPACGNNOFFLDBNEFFKPBPDBOJAJADHEG(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box)
            {
                return OnSameTile(box, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF) && GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC.IPIJINEFHNCIJCIAHNNKLDNAJGMJHEHLBHFO(box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }
        }

        /// <summary>
        /// The other effects stacked with a box (IMANAGKC…).
        /// </summary>
        private sealed class MFLLOLIPCOCEHDJNCJPMEJENCKHJAAGJCIHJ
        {
            public AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA HCIBCJFFNAKFPPABKJJBFNCOOLJLALPFIMOD;

            public bool KMHDLPIJOANBMJEGPFBJGLJNKFEJIDAGJDDP(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box)
            {
                return box != HCIBCJFFNAKFPPABKJJBFNCOOLJLALPFIMOD;
            }
        }

        private sealed partial class JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
        {
            /// <summary>
            /// Effects run from the bottom of the stack up.
            /// </summary>
            public double CIPMMANBONAJEKDCAPHAEDJCHOBCBLIOHBDG(AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box)
            {
                return box.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
            }
        }
    }
}
