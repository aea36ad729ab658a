/*
 * These helpers reject a change set by throwing ChangeSetRejectedException with reason
 * SecurityViolationRightNow when a sequence yields an offending element. The overloads without a
 * predicate pass null to the predicate overloads, which then treat the sequence's first element as
 * the offender. An element counts as found only when it differs from default; for key-value pairs
 * only the key is tested, and both key and value go into the exception. A null sequence passes
 * unchecked. The async overloads evaluate the predicate on every element concurrently, then take
 * the first flagged element in sequence order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// Validates change sets against the current person's rights and purview.
    /// </summary>
    public static partial class Security
    {
        /// <summary>
        /// Passing a null predicate means that any non-default first element rejects the change
        /// set.
        /// </summary>
        static void AssertNone<T>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<T> sequence, string message) where T : IEquatable<T>
        {
            AssertNone(changesToBeApplied, transactor, sequence, null, message);
        }

        static void AssertNone<T>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<T> sequence, Func<T, bool> predicate, string message) where T : IEquatable<T>
        {
            if (sequence != null)
            {
                T dude = default;
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else
                {
                    dude = sequence.FirstOrDefault(predicate);
                }
                // Finding and defaulting are not told apart, so a matched element equal to
                // default(T) passes. For example, with T as int, a matched 0 passes, and so does a
                // matched null reference.
                if (!EqualityComparer<T>.Default.Equals(dude, default(T)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude, null);
                }
            }
        }

        static async Task AssertNoneAsync<T>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<T> sequence, Func<T, Task<bool>> predicate, string message) where T : IEquatable<T>
        {
            if (sequence != null)
            {
                T dude = default;
                // With no predicate, only the first element decides and nothing is awaited.
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else if (sequence.Any())
                {
                    // Every predicate task is started before any is awaited, and WhenAll returns
                    // the results in enumeration order, so flags[i] belongs to the i-th element.
                    bool[] flags = await Task.WhenAll(from i in sequence
                                                      let t = predicate(i)
                                                      select t).ConfigureAwait(false);
                    // The sequence is enumerated again here, so it must yield the same elements in
                    // the same order as before. For example, flags {false, true, true} pick the
                    // second element.
                    dude = sequence.Where((s, i) => flags[i]).FirstOrDefault();
                }
                if (!EqualityComparer<T>.Default.Equals(dude, default(T)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude, null);
                }
            }
        }

        static void AssertNone<TKey, TValue>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<KeyValuePair<TKey, TValue>> sequence, string message) where TKey : IEquatable<TKey>
        {
            AssertNone(changesToBeApplied, transactor, sequence, null, message);
        }

        static void AssertNone<TKey, TValue>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<KeyValuePair<TKey, TValue>> sequence, Func<KeyValuePair<TKey, TValue>, bool> predicate, string message) where TKey : IEquatable<TKey>
        {
            if (sequence != null)
            {
                KeyValuePair<TKey, TValue> dude = default;
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else
                {
                    dude = sequence.FirstOrDefault(predicate);
                }
                // Only the key is compared, so a pair whose key equals default(TKey) passes
                // whatever its value.
                if (!EqualityComparer<TKey>.Default.Equals(dude.Key, default(TKey)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude.Key, dude.Value);
                }
            }
        }

        static async Task AssertNoneAsync<TKey, TValue>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<KeyValuePair<TKey, TValue>> sequence, Func<KeyValuePair<TKey, TValue>, Task<bool>> predicate, string message) where TKey : IEquatable<TKey>
        {
            if (sequence != null)
            {
                KeyValuePair<TKey, TValue> dude = default;
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else if (sequence.Any())
                {
                    // Each pair's predicate runs concurrently, and the indexed Where below relies
                    // on a stable enumeration order, as in the single-value overload.
                    bool[] flags = await Task.WhenAll(from i in sequence
                                                      select predicate(i)).ConfigureAwait(false);
                    dude = sequence.Where((s, i) => flags[i]).FirstOrDefault();

                }
                if (!EqualityComparer<TKey>.Default.Equals(dude.Key, default(TKey)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude.Key, dude.Value);
                }
            }
        }
    }
}
