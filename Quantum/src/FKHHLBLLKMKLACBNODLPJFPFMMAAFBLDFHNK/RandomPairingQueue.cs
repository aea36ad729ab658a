/*
 * Keeps a keyed set of room items under a lock and, on request, pairs one item with a randomly
 * chosen other one. AddParticipant and RemoveParticipant edit the dictionary. PairWithRandom draws
 * a partner from it, then changes both items after releasing the lock. Destroy empties the
 * dictionary and drops it. After Destroy, removal and pairing return early, while AddParticipant
 * builds a fresh dictionary and the queue works again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public class RandomPairingQueue
    {
        readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP Context;
        /// <summary>
        /// Null only after Destroy; each member checks for that before touching it.
        /// </summary>
        private Dictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> Participants;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RandomPairingQueue(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP context)
        {
            Participants = new Dictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            Context = context;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddParticipant(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF user, int key)
        {
            if (Participants == null)
                Participants = new Dictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();

            lock (Participants)
            {
                // A key already present keeps its first item, and the new one is silently dropped.
                if (!Participants.ContainsKey(key))
                    Participants.Add(key, user);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveParticipant(int key)
        {
            if (Participants == null)
                return;

            // The local copy makes Monitor.Exit release the same object Monitor.Enter locked, even
            // if the field is replaced in between.
            var participants = Participants;
            Monitor.Enter(participants);
            try
            {
                Participants.Remove(key);
            }
            finally
            {
                Monitor.Exit(participants);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PairWithRandom(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF user)
        {
            // Checked before locking: with fewer than two entries, no entry other than the
            // caller's can exist to pair with.
            if (Participants == null || Participants.Keys.Count < 2) return;

            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF partner;
            var participants = Participants;
            Monitor.Enter(participants);
            try
            {
                // Excludes every entry whose LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO equals the
                // caller's, so the caller is never its own partner. Ordering by a fresh Guid per
                // entry shuffles the candidates, and one is taken; if no candidate remains the
                // call returns without pairing.
                var candidates = Participants.Values.Where(p => p.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO != user.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO).OrderBy(p => Guid.NewGuid()).Take(1).ToList();
                // Returning here still runs the finally block, so the lock is released.
                if (candidates.Count == 0) return;
                partner = candidates[0];
            }
            finally
            {
                Monitor.Exit(participants);
            }

            // Both items change only after the lock is released, so these calls never run while
            // holding it. The partner is set and handed to the game map before the caller is set.
            partner.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            partner.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(3, true);
            partner.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            Context.GetGameMap().GMBIFAMDKJOKFABLHNJBLKNNJNJMNIGIFGKI(session, partner, false);

            user.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            user.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(3, true);
            user.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroy()
        {
            var participants = Participants;
            participants?.Clear();
            // Nulling the field makes later RemoveParticipant and PairWithRandom calls return at
            // their null checks.
            Participants = null;
            GC.SuppressFinalize(this);
        }
    }
}
