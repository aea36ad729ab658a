/*
 * Runs a repeating background loop for one instance of the outer class, and supplies static
 * helpers that cast an object argument to a known type and forward one call or read. The loop
 * struct runs while two boolean fields of that instance are false. On each pass where a third
 * field is true, it fires two actions, each driven by its own stopwatch and interval. It may then
 * send a timing and count report to every client that has a user, and it resets a counter. Every
 * pass ends with a fixed delay. The nested sealed class holds a static singleton and reads a flag
 * or integer from a client through the shared accessors GetClientFlag and GetClientData.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP : BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI
    {
        /// <summary>
        /// Casts the argument and calls through it; a null argument passes the cast but throws
        /// NullReferenceException at the call, and an argument of another type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bad(object epsilon)
        {
            ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)epsilon).BEEKMAHMBFDLBCMEMGABMNJOJPBECEACEJLK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bae(object epsilon)
        {
            // The string cast accepts null, so a null argument is forwarded as null instead of
            // failing here.
            AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.LDIFNPKENCAHDBLCKKIECJFCIPDNFMDBMGEF((string)epsilon);
        }

        /// <summary>
        /// Passes both integers on unchanged and in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object epsilon, int meter, int ometer)
        {
            ((IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)epsilon).JFBMCOECBDGLDBHAGIJKKGHBAOLFICNFLLLM(meter, ometer);
        }

        /// <summary>
        /// Empties the list in place, so every other holder of the same list sees it empty
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void baf(object epsilon)
        {
            ((System.Collections.Generic.List<int>)epsilon).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bag(object epsilon)
        {
            ((System.Collections.Generic.Dictionary<int, double>)epsilon).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bah(object epsilon)
        {
            ((INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF)epsilon).GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
        }

        /// <summary>
        /// Calls a method of the same name as bah, but on a different nested type, so it needs its
        /// own cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bai(object epsilon)
        {
            ((CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)epsilon).GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void baj(object epsilon)
        {
            ((CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD.BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD)epsilon).GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bak(object epsilon)
        {
            // Returns 0 for an empty list; a null argument throws instead of counting as empty.
            return ((System.Collections.Generic.List<AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI>)epsilon).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bal(object epsilon)
        {
            ((System.Collections.Generic.List<AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI>)epsilon).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bam(object epsilon)
        {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)epsilon).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ban(object epsilon)
        {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)epsilon).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
        }

        /// <summary>
        /// Holds a single shared instance whose methods read values from a client, plus delegate
        /// fields typed for those readers.
        /// </summary>
        [Serializable]
        private sealed class JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
        {
            /// <summary>
            /// Assigned once by the static constructor and shared by every caller.
            /// </summary>
            public static readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL;
            /// <summary>
            /// Delegate fields start as null until something assigns them.
            /// </summary>
            public static Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, bool> CGCEOFPIGLDKAPFFKEDOHJKPILPCJLBAKGHA;
            public static Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, int> EECMMAFMMMCEPGMCFNHGECCLABOCNEIAJHED;
            public static Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, int> ILOJOALIPPPFNPGHMCODOJBMFEAPAIPCMEBG;
            public static Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, bool> HIGBMLELOIEKOLCJMJMHMOLDDLHLGLNHJHHP;
            public static Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, int> DFNAHMLMDOKCAHHOIOKDINHBJJPEIKMBKGEM;
            public static Func<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH, int> LMFOICNHINOHPLIDBELJAIEOHPGBAABIPFBJ;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK()
            {
                // Runs the helper before the singleton is built, so its effect comes before the
                // first instance exists.
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();

                NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL = new LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK()
            {
                // Each new instance repeats the static helper call and then passes itself to the
                // outer class's helper of the same name.
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
            }
            /// <summary>
            /// Reads the client's boolean through GetClientFlag;
            /// JCHPIGDKBMJMEIBFJNPGGKGKCGHCKIEMAJPI takes the identical path, so both give the same
            /// answer for the same client.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool FOOHLDKIHDJAKJIPKMLPCMFGBCJHFJBADIPH(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI epsilon)
            {
                return GetClientFlag((object)epsilon);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int IFBILKLMMCPNIFIHFDCHDHODMACENJDMAJME(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI epsilon)
            {
                // GetClientData returns object, so the data must be cast before its integer field
                // is read; data of another type throws InvalidCastException and null data throws
                // NullReferenceException.
                return ((JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB)GetClientData((object)epsilon)).LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int CGEDNLANALONFOMECEGHAPGIGNMLDKBKFKJB(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI epsilon)
            {
                return epsilon.BJHACJJHLJPDOPABBLCOHNFBCBLKEAAKICFC();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool JCHPIGDKBMJMEIBFJNPGGKGKCGHCKIEMAJPI(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI epsilon)
            {
                return GetClientFlag((object)epsilon);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int AJBABEGLGNAKIFNBDOOLDOPPKGJNFEHPDIML(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI epsilon)
            {
                // Same path and result as IFBILKLMMCPNIFIHFDCHDHODMACENJDMAJME.
                return ((JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB)GetClientData((object)epsilon)).LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int HKCPMFKHHLBMKLKPGIGKFEDMPLLFHJIGGLJO(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH epsilon)
            {
                return epsilon.GOACHKEHAHNJCKKGFPECMGHAGAGFMBHDDBEL();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            /// <summary>
            /// Shared by both flag readers above, so a change to how the flag is read affects both.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool GetClientFlag(object epsilon)
            {
                return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)epsilon).LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetClientData(object epsilon)
            {
                return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)epsilon).NFKLCGHHPNHBAPNCDNPLDJGHBFHHJOJPJEJL();
            }
        }

        /// <summary>
        /// Drives an async void loop: bw is the resume point (0 means suspended on the delay, -1
        /// running, -2 finished), bx reports completion, and bz is the instance being serviced.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct b : IAsyncStateMachine
        {
            public int bw;
            public AsyncVoidMethodBuilder bx;
            public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP bz;
            /// <summary>
            /// Set when the second action runs and cleared once the report is sent; it is a field
            /// so its value survives across a suspension.
            /// </summary>
            private bool reportPending;
            private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter delayAwaiter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            void IAsyncStateMachine.MoveNext()
            {
                // The instance is a class, so this local aliases it, and changes made elsewhere to
                // its fields are seen at every loop check.
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = bz;

                try
                {
                    ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;

                    if (bw == 0)
                    {
                        awaiter = delayAwaiter;
                        delayAwaiter = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
                        // State becomes -1 before GetResult, so a failed delay lands in the catch
                        // and is never resumed again.
                        bw = -1;
                        awaiter.GetResult();
                    }
                    else
                    {
                        // A fresh start clears any report request left in the field.
                        reportPending = false;
                    }

                    // Both fields are checked only at the top of a pass, so after either becomes
                    // true the loop stops once the current delay has finished.
                    while (!room.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD && !room.KKOPABNANFKLPJIMGHIIJJIMEDJKMJMHIAED)
                    {
                        if (room.BMLEGGACPFJEDEIIDIJKCDFEPFOIFIKKLMAM)
                        {
                            // Marks the start of this pass's work, so the report can give its
                            // duration.
                            DateTime started = GetNow();
                            // Runs the first action once its stopwatch reaches the shared static
                            // interval, then restarts it so the next run waits a full interval
                            // counted from now.
                            if (GetElapsedMilliseconds((object)room.FKPDGKIEPBAAGFPEKBJCHPMLELAIODDLCKOK) >= IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM.GGHMEHJLFPCNJHANALPBIFIDFJGPNPBKJOKL)
                            {
                                room.DEIFCGFDHEPMCCHAJKJNJOJFLPPPHAMOJJPP();
                                room.FKPDGKIEPBAAGFPEKBJCHPMLELAIODDLCKOK.Restart();
                            }

                            // Uses this instance's own interval, and only a pass that actually
                            // runs the second action can request a report.
                            if (GetElapsedMilliseconds((object)room.JHNKLJPIKLNHFDFIMJGEBLPDIKEEHDDMIAJK) >= room.NLCNFOJLNMMIBJOHPEHIEGCEKKFGOFCFHIIL)
                            {
                                room.GENNALPBOHJDBHGDAHILNKIFKCBDHLGBJLEA();
                                room.JHNKLJPIKLNHFDFIMJGEBLPDIKEEHDDMIAJK.Restart();
                                reportPending = room.EDPLCMCKEBEDICIMEFJFNCJMNCGHCNCJDKCC;
                            }

                            TimeSpan elapsed = GetNow() - started;
                            // Rounds up, so 2.3 ms becomes 3 and any nonzero duration reports at
                            // least 1 ms; 0 stays 0.
                            int elapsedMilliseconds = (int)Math.Ceiling(elapsed.TotalMilliseconds);
                            if (reportPending)
                            {
                                reportPending = false;
                                int wiredCount, wiredCycleCount, requestedWiredCycleCount;
                                // The three counts are fetched once per report and are the same
                                // for every recipient.
                                room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FNPCOMFIOPEBBMHNPKCLFLBNPJMJGGENFFLJ(out wiredCount, out wiredCycleCount, out requestedWiredCycleCount);

                                foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI client in room.JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG.ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL())
                                {
                                    // Skips null clients and clients without a user; each
                                    // remaining user receives the same formatted text with a
                                    // second argument of 1.
                                    if (client == null || GetUser((object)client) == null)
                                    {
                                        continue;
                                    }

                                    ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetUser((object)client)).BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB((string)FormatText((object)"Last iteration took {0} ms, Wired Count: {1} Wired Cycle Count: {2} Requested Wired Cycle Count: {3}", (object)new object[] { (object)elapsedMilliseconds, (object)wiredCount, (object)wiredCycleCount, (object)requestedWiredCycleCount }), 1);
                                }
                            }

                            // The counter is reset on every active pass, after any report, and is
                            // left alone while the third field is false.
                            room.BFNDMOBLHDMKDEJMEHKMEIAAIACGKCNMNHHF = 0;
                        }

                        // ConfigureAwait(false) keeps the continuation from being posted back to a
                        // captured context, so later passes may run on a thread-pool thread.
                        awaiter = Task.Delay(IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM.ODNABAAEDLKHCGKADKNGGHEDHKBBICANLHKK).ConfigureAwait(false).GetAwaiter();

                        // A delay that has already finished continues straight into the next pass
                        // without suspending.
                        if (!awaiter.IsCompleted)
                        {
                            bw = 0;
                            delayAwaiter = awaiter;
                            // Hands the awaiter to the builder and returns; when the delay
                            // finishes, MoveNext runs again and takes the bw == 0 branch.
                            bx.AwaitUnsafeOnCompleted<ConfiguredTaskAwaitable.ConfiguredTaskAwaiter, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP.b>(ref awaiter, ref this);
                            return;
                        }

                        awaiter.GetResult();
                    }
                }
                catch (Exception exception)
                {
                    // Any exception from a pass ends the loop for good; for an async void builder,
                    // SetException rethrows it on the captured context or the thread pool.
                    bw = -2;
                    bx.SetException(exception);
                    return;
                }

                // Reached only when one of the two loop fields became true.
                bw = -2;
                bx.SetResult();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                bx.SetStateMachine(stateMachine);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.DateTime GetNow()
            {
                // Uses local clock time; only the difference between two readings is used.
                return System.DateTime.Now;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static long GetElapsedMilliseconds(object epsilon)
            {
                return ((System.Diagnostics.Stopwatch)epsilon).ElapsedMilliseconds;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetUser(object epsilon)
            {
                // Returns the client's user as object; the loop compares it with null before
                // casting.
                return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)epsilon).GetClient();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FormatText(object epsilon, object meter)
            {
                // Fills {0} to {3} from the array in order; an array with fewer than four elements
                // makes string.Format throw FormatException.
                return string.Format((string)epsilon, (object[])meter);
            }
        }
    }
}
