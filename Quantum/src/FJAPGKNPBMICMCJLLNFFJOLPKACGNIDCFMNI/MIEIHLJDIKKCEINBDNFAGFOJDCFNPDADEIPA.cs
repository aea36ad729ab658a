/*
 * Keeps lists of integers per user id, grouped by category, and sends them to that user's client.
 * AddValues stores values, creating the user's store on first use, and sends just the new values
 * at once if a client is found. SendAll sends every stored category, and ClearCategory empties one
 * category's list. Both messages share one layout: an entry count, then for each entry its
 * category, value count and values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
    using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

    public sealed partial class MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA
    {
        /// <summary>
        /// Keyed by user id. Entries are added by AddValues and never removed here.
        /// </summary>
        private ConcurrentDictionary<int, UserValues> userValues;

        /// <summary>
        /// The category an unseen entry is shown under; the client reads it as its int value. Both
        /// names its callers use mark a furni item.
        /// </summary>
        public enum KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN
        {
            FURNI = 1,
            EHLOLDPCDIMEEPJJFDIDJBNHLPGPHBHMHOJB = 1
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA()
        {
            this.userValues = new ConcurrentDictionary<int, UserValues>();
        }

        private class UserValues
        {
            public readonly List<CategoryValues> Entries;
            private readonly object syncRoot;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public UserValues()
            {
                this.Entries = new List<CategoryValues>(0x2);
                // The lock object is the Entries list itself, so ClearCategory and SendAll, which
                // lock values.Entries, share this monitor with Find and Add.
                this.syncRoot = this.Entries;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CategoryValues Find(KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN category)
            {
                lock (syncRoot)
                    foreach (CategoryValues entry in this.Entries)
                        if (entry.Category == category)
                            return entry;

                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN category, params Int32[] Values)
            {
                CategoryValues entry = null;
                lock (syncRoot)
                {
                    // Find takes the same lock again, which is fine because the monitor is
                    // reentrant. Holding it across find-then-add keeps each category to at most
                    // one entry per user.
                    entry = Find(category);
                    if (entry == null)
                    {
                        entry = new CategoryValues(category);
                        Entries.Add(entry);
                    }

                    // Values accumulate and duplicates are kept: adding 3 and then 3 again to a
                    // category leaves [3, 3].
                    entry.Values.AddRange(Values);
                }
            }
        }

        private class CategoryValues
        {
            public KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN Category;

            public readonly List<Int32> Values;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CategoryValues(KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN category)
            {
                Category = category;
                Values = new List<Int32>(0x1);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Serialize(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet)
            {
                // A cleared entry still writes its category, followed by a value count of 0.
                packet.WriteInteger(
                   (Int32)Category);

                packet.WriteInteger(
                    Values.Count);

                foreach (Int32 Value in Values)
                    packet.WriteInteger(Value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Clear()
            {
                // Only the values are dropped; the entry stays in Entries and is still sent by
                // SendAll.
                Values.Clear();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddValues(Int32 userId, KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN category, params Int32[] Values)
        {
            // Ids of zero or below and empty value lists are ignored, so nothing is stored or
            // sent.
            if (userId <= 0)
                return;

            if (Values == null || Values.Length == 0)
                return;

            UserValues values = null;
            if (!userValues.TryGetValue(userId, out values))
            {
                values = new UserValues();
                // If another thread added this id first, GetOrAdd returns that thread's instance
                // and the new one is discarded, so both callers write to one store.
                values = userValues.GetOrAdd(userId, values);
            }

            values.Add(category, Values);

            // The values are already stored even when no client is found, so SendAll can deliver
            // them later.
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
            if (client == null)
                return;

            NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
                packet =
                    new NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.UserValuesComposer);
            // Uses the SendAll layout with a single entry, but carries only the values passed in
            // this call. For example, AddValues(5, FURNI, 10, 11) writes 1, 1, 2, 10, 11.
            packet.WriteInteger(1);
            packet.WriteInteger((Int32)category);
            packet.WriteInteger(Values.Length);
            foreach (Int32 value in Values)
                packet.WriteInteger(value);

            client.SendMessage(packet);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearCategory(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, Int32 category)
        {
            UserValues values = null;
            // The int is cast without a check, so a value with no stored entry, such as 2, matches
            // nothing and nothing is cleared.
            KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN type = (KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN)category;
            if (userValues.TryGetValue(client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), out values))
                lock (values.Entries)
                    values.Find(type)?.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendAll(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client)
        {
            if (client == null)
                return;

            if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;

            UserValues values = null;
            if (userValues.TryGetValue(client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), out values))
            {
                // A user with no entries gets no message.
                if (values.Entries.Count == 0) return;

                NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
                    packet =
                        new NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.UserValuesComposer);

                // Locking keeps the count written here equal to the number of entries serialized
                // after it, even while other threads add categories.
                lock (values.Entries)
                {
                    packet.WriteInteger(values.Entries.Count);
                    foreach (CategoryValues entry in values.Entries)
                        entry.Serialize(packet);
                }

                client.SendMessage(packet);
            }
        }
    }
}
