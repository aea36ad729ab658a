/*
 * Builds lists of entries by filtering one of two shared keyed collections, or a sequence fetched
 * through a static chain. Each list is ordered by one or more keys and cut to a limit; one method
 * instead answers a yes/no check on a single target. Filter inputs are copied into small helper
 * objects whose predicate methods are handed to Where, so each query reads its criteria from those
 * fields. Every list is materialised with ToList, so callers get a snapshot that later changes to
 * the collections do not alter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public sealed partial class IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> 
            NLANDDLBDJFPOGIOHCMILOJOMIAHAINIPJJF(int value, int limit, bool flag)
        {
            // The value and flag are stored on the helper before the query runs, because its
            // predicate method reads them from those fields for every element.
            var filter = new JGAPAKGEPBMFBHMLENFJILMAGJDKHDKBIIDM();
            filter.DHGHNIMHEIJJNHAKGFJLFMODPCHMPNBCAOEI = value;
            filter.IHJIFCCJKLICJCIAKIGDCLKBPKLFGEHIAAFA = flag;
            // OrderBy is stable, so ties on the first key fall to the second key, then the third
            // in descending order, then the fourth. Take keeps the first limit entries only after
            // the full sort; a limit of zero or below gives an empty list.
            return KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.Values.Where(filter.EMIHLNKBDAOHDNMGNJKNLFJHIKGLJCHBLFEA).OrderBy(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.KAPOPECKMIJNLENEJIGILNJJFEMDLMHGMABI).ThenBy(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.NOPEEIBKPDMFBCJAEKOAGDEADNPDMAHHJDEN).ThenByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.LDKOPEJHFAEEIOFKCJDCMFLKGGIOOACCKCHO).ThenBy(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.AOEGMHNHDIPNHEHDAFOGDMPNKBJMCDKJDFOH).Take(limit).ToList<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> 
            APPOKKNGCMGMDPOOHHNMLGHOIBLNBCHPICIA()
        {
            var context = new BFKHINAJAOCELCAGKKPCHFCGBFPHEAHPLJDD();
            // The chained lookup's result is kept on the helper so its predicate can compare each
            // entry against it.
            context.CLOPHLNALEKPIDKDECJKOMNBEADJMFILGICK = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().HEKDBCMJKIFBPOIJFENHOKFFCPHBKGGPLLGK().MDPLGPJCMONFDLOEHGOCDBADNMJFJOKALMAK();

            // Without a result there is nothing to match against, so an empty list is returned and
            // the filter never runs.
            if (context.CLOPHLNALEKPIDKDECJKOMNBEADJMFILGICK == null)
            {
                return new List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>();
            }

            return FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.Values.Where(context.MICHKFCHBCIDEPPLDGFNPJIFAKBOJPPPHMBB).ToList();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>
            JMJAEDEONFNCOHDGELNGIBHLEFCCMAECLHAO(int limit = 50, int offset = 0)
        {
            var state = new PDHILIAGDMLJNHCIHACAJLGJLHPGDEABBJHG();
            state.GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC = this;
            // The threshold is the smallest value of that key across entries, raised to at least
            // 30: a minimum of 12 gives 30, a minimum of 45 gives 45. The count check matters
            // because Min throws on an empty sequence; an empty collection gets 5 instead.
            state.IDHBCAONKKBHPCMFOJHMEBCFCALMMJFLMMDG = 
                KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.Keys.Count > 0
                ? Math.Max(KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.Values.Min(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.GMIABMNHDJLFHHJNEGGIDAJGEDAHDIGAAPPA), 30)
                : 5;
            
            // All the matches are put in a random order before limit of them are taken, so any
            // match may be among them; offset is never read.
            return KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.Values.Where(state.BHDDJOPLCPGDOONBFAGGPKPDCMIPBLCIEDHM)
                .OrderBy(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.MIDHABOEPGEELOIIEJNKCGGEFMCFCDDEGNJG)
                .Take(limit)
                .ToList<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool 
            OBMMCMIMLCLLMGCIIJCKHIIEKPNBNJKLMOBF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP target, int threshold)
        {
            int staffPickCategory = 0;
            int gamesPromoCategory = 0;

            // A target with this flag set never qualifies, whatever the other checks would say.
            if (target.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
            {
                return false;
            }

            // This runs for every target that passes the first check, before the branch condition
            // below is evaluated.
            DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM();

            if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
            {
                if (target.GKMALIOGCMJHGNFDMOKACEDGDPCKECDFNIMI())
                {
                    return false;
                }

                // Both settings are read only on this branch; the checks below that require a
                // value above 0 treat 0 as no category configured.
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().TryGetInt("staffpickrooms_category", out staffPickCategory);
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().TryGetInt("gamespromo_category", out gamesPromoCategory);

                // The checks run in order and the first that holds returns true: the user count at
                // or above threshold, then the field match with the cast object, then the
                // staff-pick category. With threshold 10, a count of 10 already returns true.
                if (target.GetRoomUserManager().HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE >= threshold)
                {
                    return true;
                }

                if (((HEHMMBOJJBPCBBAOHBFMLEIGBGBOPCFOMGAN.LJHCFNHFIBCGICMACGOAKHBIKKGMMOPAOAOE)bee(bes())).MNGINOMOOFONFHIIHOAMLOLHNEOJHHOGAFAK == target.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
                {
                    return true;
                }

                if (staffPickCategory > 0 && target.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == staffPickCategory)
                {
                    return true;
                }
            }
            else if (target.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == staffPickCategory)
            {
                return true;
            }

            // The final test needs a positive promo category that equals the target's category.
            return gamesPromoCategory > 0 && target.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == gamesPromoCategory;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> KFIMHPBJHIJGMNJFJLPCCPGPCAOHNAEBBDCE(int limit = 50, int offset = 0)
        {
            // The fetched sequence is filtered and projected by this instance's own methods and
            // sorted descending so the largest key comes first, then cut to limit.
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().DNPEJHLKGCEADCDFAMKGGLCBAMEOAHLAGHMH().Where(PBNOCIAILBOMOMFGMGBECCIDNNKGCLKGIOGL).OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.CMCMJMKILEDCGMNDNIMMBICDJILEGMEELPFI).Select(HCOCOBPDPMFDCHKJNPFPLAKNBGGJJGEBOMAN).Take(limit).ToList();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>
            HJHCPBDOOPLPPJKGGLAGJMHOOFKJINFDGHFA(int limit = 30)
        {
            // The collection is enumerated directly rather than through Values, so the filter,
            // sort key and projection see its raw elements, which the projection maps to entries.
            return FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.Where(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.EOCLAIBCFHECOHMPEHDODGENBDKFIBJCDNBK).OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.NJJPIHILJOBEIBNECIEIBHMOMOBGOIILAMCJ).Select(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.KHIJCBJHAMDNMHKHILPLNGMDLKEOHCPJFPHM).Take(limit).ToList();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>
            EJDLJEKAMNJOOHKCJKINLDJPPELKBGAGBAPG(int limit = 30)
        {
            // The staff-pick category setting is read here and passed on together with the limit.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().TryGetInt("staffpickrooms_category", out var category);
            return GMCDBDHMJJMKGKHCNHIBGKALCFNCMPBJMCFI(category, limit);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>
            PJPDFGOLGCGHLNMOIHCCICMKAEPMFLLONKPH(int category, int limit = 50)
        {
            var filter = new CIDDICBHPFNJGAFMBFHOIPECDPAGGMPIFILO();
            // The category is stored on the helper first, because its predicate compares each
            // element against that field.
            filter.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO = category;
            // The descending sort puts the highest key first before Take; when fewer than limit
            // elements match, all of them are returned.
            return FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.Where(filter.GKFHDHPJEGELCINJENGCPLMLMLGBEMGKKMEH)
                .OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.MFHHGJIMEANABAIAHDAEDLGDHMEEKFHOHHPO).Select(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.NFJMEEPILABPCEJNKBJLANGOAIHGINPDCEKL)
                .Take(limit).ToList();
        }
    }
}
