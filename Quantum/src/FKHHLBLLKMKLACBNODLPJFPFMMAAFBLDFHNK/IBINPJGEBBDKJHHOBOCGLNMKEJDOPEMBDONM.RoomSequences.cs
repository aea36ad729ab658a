/*
 * Produces items lazily from a sequence of integer ids, and tests items against a counter rule.
 * The iterator class d takes its ids from ck when GetEnumerator is called. It looks each id up
 * through the owning instance's MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC method with true as the
 * second argument, and returns only non-null results. Its state field tracks progress: 0 before
 * the first step, -3 while the id enumerator is open, 1 after returning an item, and -1 once
 * finished or disposed. BEPPJDOPIMBGENLCMGKJLEMLBFAODFDEOBHP holds the predicate that checks an
 * item's counter against a limit, and can also require the counter to be positive.
 */
namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public sealed partial class IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM
    {
        private sealed partial class CHGAGNAHHEPEHDBHOOLFFDHAMBMEKPJKKBPE
        {
            /// <summary>
            /// Fixed-result helpers: the first returns true and the second returns false on every
            /// call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() => false;
        }

        private sealed class BEPPJDOPIMBGENLCMGKJLEMLBFAODFDEOBHP
        {
            /// <summary>
            /// When true, the predicate below also requires the item's
            /// CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC counter to be above zero.
            /// </summary>
            public bool IMKDAGDAOOKDJBCPEGKEDGOLJMNEFAECNAAD;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BEPPJDOPIMBGENLCMGKJLEMLBFAODFDEOBHP()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ODDFAGMGEELHIKGCDKOIOEHJBNBPKFMDABJP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP item)
            {
                // True only when all three parts hold. For example, with the flag set, counter 2,
                // limit 5 and NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() returning 0, the result is
                // true. A counter of 0 with the flag set gives false, and so does a counter of 5
                // with a limit of 5.
                return (!IMKDAGDAOOKDJBCPEGKEDGOLJMNEFAECNAAD || item.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC > 0)
                    && item.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() == 0
                    && item.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC < item.FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse() => false;
        }

        private sealed class d : IEnumerable<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP>, IEnumerable, IEnumerator<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP>, IDisposable, IEnumerator
        {
            /// <summary>
            /// MoveNext, Dispose and GetEnumerator all read this. A value of -2 passed to the
            /// constructor lets GetEnumerator return this same instance.
            /// </summary>
            private int state;
            private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP current;
            /// <summary>
            /// Recorded so that GetEnumerator reuses this instance only on the thread that created
            /// it.
            /// </summary>
            private int initialThreadId;
            /// <summary>
            /// The id source actually iterated. GetEnumerator copies it from ck, so reassigning ck
            /// after that call has no effect on this iterator.
            /// </summary>
            private IEnumerable<int> users;
            public IEnumerable<int> ck;
            public IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM cl;
            private IEnumerator<int> enumerator;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerHidden]
            public d(int initialState)
            {
                // AlwaysTrue makes this condition hold on every call, so the body always runs.
                if (AlwaysTrue() || AlwaysFalse())
                {
                    JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
                    state = initialState;
                    initialThreadId = GetCurrentThreadId();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Only states -3 and 1 hold an open id enumerator, so other states have nothing to
                // release.
                switch (state)
                {
                    case -3:
                    case 1:
                        try
                        {
                        }
                        finally
                        {
                            DisposeEnumerator();
                        }
                        break;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            bool IEnumerator.MoveNext()
            {
                try
                {
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM owner = cl;
                    switch (state)
                    {
                        case 0:
                            state = -1;
                            // users must already be set by GetEnumerator. State stays -1 during
                            // this call, so a failure here leaves Dispose nothing to release.
                            enumerator = users.GetEnumerator();
                            state = -3;
                            break;
                        // Resuming after a returned item: the enumerator is still open, so the
                        // loop continues from the next id.
                        case 1:
                            state = -3;
                            break;
                        default:
                            return false;
                    }
                    // Ids whose lookup returns null are skipped. For ids 4, 7 and 9 where only 7
                    // is found, the caller gets one item and then false.
                    while (EnumeratorMoveNext((object)enumerator))
                    {
                        int id = enumerator.Current;
                        LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP found = owner.MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(id, true);
                        if (found != null)
                        {
                            current = found;
                            state = 1;
                            return true;
                        }
                    }
                    // Exhausted: release the enumerator and leave state at -1, so later MoveNext
                    // calls return false at once.
                    DisposeEnumerator();
                    enumerator = null;
                    return false;
                }
                catch
                {
                    ((System.IDisposable)this).Dispose();
                    // An exception from the lookup or the id source first closes the open
                    // enumerator through Dispose, then propagates unchanged.
                    throw;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void DisposeEnumerator()
            {
                // Set before disposing, so a second Dispose call finds a state with nothing to
                // release.
                state = -1;
                if (enumerator != null)
                {
                    DisposeObject((object)enumerator);
                }
            }

            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP IEnumerator<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP>.Current
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [System.Diagnostics.DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Restarting is not supported. Call GetEnumerator again for a fresh pass.
                throw new System.NotSupportedException();
            }

            object IEnumerator.Current
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [System.Diagnostics.DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerHidden]
            System.Collections.Generic.IEnumerator<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> IEnumerable<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP>.GetEnumerator()
            {
                IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM.d iterator;
                // Returns this instance only on its first use from the creating thread. A second
                // foreach, or a call from another thread, gets a fresh iterator with state 0 that
                // shares the same owner.
                if (state == -2 && initialThreadId == GetCurrentThreadId())
                {
                    state = 0;
                    iterator = this;
                }
                else
                {
                    iterator = new IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM.d(0);
                    iterator.cl = cl;
                }
                // Every iterator handed out reads ck at this moment.
                iterator.users = ck;
                return iterator;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerHidden]
            System.Collections.IEnumerator IEnumerable.GetEnumerator()
            {
                return ((System.Collections.Generic.IEnumerable<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP>)this).GetEnumerator();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetCurrentThreadId()
            {
                // The managed thread id, compared in GetEnumerator.
                return Environment.CurrentManagedThreadId;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse() => false;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool EnumeratorMoveNext(object target)
            {
                // Works through the non-generic interface, which the stored IEnumerator<int> also
                // implements.
                return ((System.Collections.IEnumerator)target).MoveNext();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object target)
            {
                ((System.IDisposable)target).Dispose();
            }
        }
    }
}
