/*
 * Builds ranked listings from two keyed collections held by this partial class. Each query follows
 * the same path: filter the entries, sort them by a key, optionally project them, then cut the
 * result to a maximum count. A predicate that depends on an argument comes from a small object
 * created per call that holds that argument. Predicates that take no argument, key selectors and
 * projections are delegates created on first use and kept in fields for reuse. One method folds
 * tag lists into per-tag counts, and another picks a single entry or returns null.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

#endregion

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK {
    public sealed partial class IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM {
        /// <summary>
        /// Returns a deferred query rather than a list, so nothing is filtered or sorted until the
        /// caller enumerates it, and each enumeration reads the dictionary's contents at that
        /// moment. NoInlining keeps the JIT from inlining this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> MGBCCHGJGNLPOAKBMKNBAEAPNAMHGDKMNMHD(int e, int m = 50) {
            // A fresh filter instance per call keeps the predicate bound to this call's e.
            var filter = new EOHEKHIFLPKFEGCIBJGBHFBKGDFPDKFOPIPL();
            filter.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO = e;
            // The key selector is built once on first use, stored, and reused by later calls. LINQ
            // sorting is stable, so entries with equal keys keep the dictionary's enumeration
            // order. Take(m) yields at most m items: 3 when only 3 match and m is 50, and none
            // when m is zero or negative.
            return KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP
                   .Values
                   .Where(filter.PPHCKJAJPCHBCKFFJJKBBCHECELCGJOEFLAB)
                   .OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                      .IEEJHOMJGIKBIOLFJFLOBBNHJBOHILPKIKIL ??=
                                           JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                              .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                              .PJBGMCOOOBHFAFGKECMGPPKFDLGHFMPCKEAE)
                   .Take(m);
        }

        /// <summary>
        /// Follows the same filter, sort and take shape as the previous method, but over the other
        /// collection's values and in ascending key order. The result is copied into a list, so it
        /// no longer tracks later changes to the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>
            GMCDBDHMJJMKGKHCNHIBGKALCFNCMPBJMCFI(int e, int m = 50) {
            // Binds e into the predicate the same way, through its own filter type.
            var filter = new BBAEMGJMIFOPBGFBBNNDEMMIJNCMMNGKPLDO();
            filter.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO = e;
            // Take runs after OrderBy, so the list holds the m lowest-keyed matches, not the first
            // m found.
            return FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE
                   .Values
                   .Where(filter.CMKLGHIIJBNMJGDBHODCGLFDMICJPJLBCGCG)
                   .OrderBy(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                            .FKLKNJACNBELMKKMEJALEEJKNJGBAFOOIJEO ??=
                                 JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                     .KBPLFOMJOFMAPEDANCGOMCEPMCJEPNGOBCAA)
                   .Take(m)
                   .ToList();
        }

        /// <summary>
        /// Chooses between two fixed query shapes by e alone: only the value 17 takes the first
        /// branch, and every other value, including negatives, takes the second. Both branches
        /// enumerate the collection itself instead of its Values, so Select is what turns each
        /// element into the returned type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>
            ONJIEPMLOKCNABOLLAADLHIMFFDLIEHKGHFF(int e, int m = 50) {
            // Both branches assign result, so the null start value never reaches the ToList call.
            IEnumerable<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> result = null;
            if (e == 17) {
                result = FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE
                    .Where(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.PMOLIBEJKHFEKMHJFGGKGFAKNJCJFBEDBIDI ??=
                               JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                  .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                  .OFMIIDGCLKNDCKKMAJHLOCHBNKDKENCMLDFG)
                    .OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                       .EFIIIJIKNAMAKCDAGAIONKGJPCCPPGNJCJAL ??=
                                           JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                              .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                              .OGPKBFBHACMMMBELLNJJMELEKEGENAAOICGF)
                    .Select(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                            .HADHKCENHDKDEFBAKIDOJPLIBDPBPDPFHKFO ??=
                                 JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                     .OIHOPEFEOJGFNKGECCJBGJHBCCJCBMPKNBDA)
                    .Take(m);
            } else {
                // Uses the same order of steps as the 17 branch, with a different predicate, sort
                // key and projection, each cached in its own field.
                result = FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE
                    .Where(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.KLJJNPMILBPOJLHHIDBLEEIFKLMENOLPELGN ??=
                               JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                  .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                  .KDCMFDEADPEHEJNIGDIKNJGLIBNDPAOCOAAD)
                    .OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                       .FOHEPNMDBDCKHNBCHAJLPONIHHPFHLAPNMPE ??=
                                           JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                              .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                              .NBAMPGKFKKEHCICDMHLLIGDKKMENHMPGHHJK)
                    .Select(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                            .PLPIFKDCHFGJKMFNKKHMPGHNCBGFKBADONMH ??=
                                 JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                     .HLNDMDGEHMLLNBFPIEAKEJNAPFOLICPDEGKJ)
                    .Take(m);
            }

            // Runs the chosen deferred query once, here; when nothing matches, the result is an
            // empty list, not null.
            return result
                   .ToList();
        }

        /// <summary>
        /// Filters the collection's elements with a predicate bound to e, sorts them descending,
        /// projects them, and returns at most m items as a list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>
            KJFMCPDFPOJJKLPPLDKNDIINLLLGHAAIMNBL(int e, int m = 50) {
            // e is stored before the predicate is handed to Where, so every element is tested
            // against this call's value.
            var filter = new CHGAGNAHHEPEHDBHOOLFFDHAMBMEKPJKKBPE();
            filter.GADGGPCCAFKGCJJBCMCKLEJJFPFONFLOPNHM = e;
            // Projection comes after sorting, so the order is decided on the original elements and
            // the projected values only keep it.
            return FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE
                   .Where(filter.IBOFHCFELPFEEGOAAJIAPCOGNCENNFDMNCCA)
                   .OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                      .GIABMILFILCHOCPKCMOMHMEEJMHAFOJLNDIE ??=
                                           JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                              .NBLNPHFGPNIOMCOLAPCGNNGPOPBKCBPBPJPB)
                   .Select(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                           .HCILAELKKOFOOLILPDDFDMNJLADPAJBIIANB ??=
                                JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL.EBFHDLGHOFABAHFJMCIPNKCKJIPMOBAEKKKE)
                   .Take(m)
                   .ToList();
        }

        /// <summary>
        /// Counts how often each tag appears across the tag lists of at most 50 selected entries
        /// and returns the tag and count pairs as a list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KeyValuePair<string, int>> BLIFPIADIENEBJPOJLLBPFCHIIGMCADNLCOJ() {
            // The second OrderByDescending replaces the first as the primary sort; because LINQ
            // sorting is stable, the first key only settles ties within equal values of the
            // second. The limit of 50 is fixed and does not depend on any argument.
            IEnumerable<List<string>> tagLists = FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE
                                             .Where(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                                    .GJACEAMKMDPJIBIOLBKLCCIOHDGKKAMIECPC ??=
                                                         JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                                            .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                                            .FCFFGDAOHEOPNDKFOKLLJIKMBGDFKDIAHDKA)
                                             .OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                                                .NEBHCHJNCGIFAPPLCOLHCOCMBJMBOINCHDMB ??=
                                                                     JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                                                        .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                                                        .APPDJKPHPHNHKNDHDHCJIGJGGLOMECEHECJD)
                                             .OrderByDescending(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                                                .JKLPINJOPOHBINDJAHCMALGPDKEAJCMMCAJE ??=
                                                                     JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                                                        .NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                                                        .MAOGJHIHHMCJCDGEADMMJJNHHCBAIPKGBBMG)
                                             .Select(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                                                     .ILLNJIDBKECELAIIFPKMANFNLDLPCFDCBBKH ??=
                                                          JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                                              .GFLDDMGPDCHMCOJIDLLANJJDMACPBIKECAPF)
                                             .Take(50);
            // Each occurrence adds one, whether the tag repeats within one list or across lists:
            // lists [a, b] and [a] give a=2 and b=1.
            var counts = new Dictionary<string, int>();
            foreach (List<string> tags in tagLists)
            foreach (var tag in tags) {
                if (!counts.ContainsKey(tag))
                    counts.Add(tag, 1);
                else
                    counts[tag]++;
            }

            // Copies the pairs out of the dictionary so they can be sorted; with no matching
            // entries the result is an empty list.
            var sorted = new List<KeyValuePair<string, int>>(counts);
            // List.Sort is not stable, so pairs the comparison treats as equal can come out in any
            // relative order.
            sorted.Sort(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                      .KJACDGFKALFCPGMKEKEPOBCAGOCECAKHIGDO ??=
                          JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                              .DPGCLACLJJEEAEJMNNJCALCGNNDLENDOLHGM);
            // Reversing flips the whole sorted list, so the returned order is the opposite of what
            // the comparison defines, for example descending if it compares counts ascending.
            sorted.Reverse();
            return sorted;
        }

        /// <summary>
        /// Returns one entry from the values passing the filter bound to e, or null if none pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP KCMIICEEJHFEJDKMCPGBBOJKJACOFHIKKLMD(bool e = true) {
            var filter = new BEPPJDOPIMBGENLCMGKJLEMLBFAODFDEOBHP();
            filter.IMKDAGDAOOKDJBCPEGKEDGOLJMNEFAECNAAD = e;
            // The filter closes over e. Candidates are ordered by a fresh random key and the first
            // one is taken, so each call picks one of them at random.
            IEnumerable<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> candidates =
                KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP
                   .Values
                   .Where(filter.ODDFAGMGEELHIKGCDKOIOEHJBNBPKFMDABJP)
                   .OrderBy(JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
                            .JPJLMFAJIHGNPOAFMBBMEBCGHNKMLJBCJDAP ??=
                                 JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL
                                     .GNDLACLCDABDHGDHDLKLBAACOCCEHJNDCGJN);

            // Count() and First() each enumerate the deferred query, so the filter and sort run
            // twice, and the entry returned comes from the second pass, not the one that was
            // counted.
            if (candidates.Count() > 0)
                return candidates.First();

            // Null means no value satisfied the filter, so callers must check for it before use.
            return null;
        }
    }
}
