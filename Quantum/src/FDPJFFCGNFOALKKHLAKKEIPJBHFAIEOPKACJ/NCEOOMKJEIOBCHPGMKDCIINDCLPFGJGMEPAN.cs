/*
 * Counts votes on an item, one per user, keeping the running total in the item's string state and
 * the ids of users who have voted in a list held by the interactor. A request of 0 from a user
 * with rights resets the total to "0" and empties the list. Any other request adds the sign of the
 * request to the item's NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN value, once per user id. The first
 * public method resets without any check. The constructor creates the list, which must exist
 * before any vote or reset, and it belongs to the interactor instance rather than to any item
 * passed in.
 */
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System;
using System.Collections.Generic;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    internal partial class NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        /// <summary>
        /// Sets the state to "0", calls GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP through
        /// UpdateItemState, and empties the whole id list, so every user can vote again no matter
        /// which item they voted on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetVotes(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
            NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN.UpdateItemState(item);
            NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN.ClearList(votedUserIds);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            // Resets without any rights check.
            this.ResetVotes(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
        {
            // Request 0 is the reset command, so the vote path below never sees a zero request.
            if (request == 0)
            {
                // Without rights, a reset request is dropped silently rather than counted as a
                // vote.
                if (!hasRights)
                {
                    return;
                }
                this.ResetVotes(item);
                return;
            }
            // An id already in the list ends the call, so each user counts once until the next
            // reset; a session without a habbo makes GetId throw NullReferenceException here.
            if (votedUserIds.Contains(((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN.GetHabbo(session)).GetId()))
            {
                return;
            }
            // The id is added before the state changes, so a later call from the same user stops
            // at the check above.
            votedUserIds.Add(NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN.GetHabboId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            // Math.Sign reduces any nonzero request to -1 or +1, so requests 5 and 1 both add 1
            // and -3 adds -1; string.Concat(object) then turns the result of the + into the new
            // state text.
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (string)NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN.ConcatToString(item.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN() + Math.Sign(request));
            // Makes the same call that UpdateItemState makes after a reset.
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }

        /// <summary>
        /// Does nothing for this interactor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        /// <summary>
        /// Runs the runtime call first, then creates the list, then calls eef; the list must exist
        /// before ResetVotes or a vote reads it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN()
        {
            NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN.InitializeRuntime();
            votedUserIds = new List<int>();
            NCEOOMKJEIOBCHPGMKDCIINDCLPFGJGMEPAN.eef(this);
        }
        /// <summary>
        /// The per-instance hook the constructor calls; the interactor needs nothing from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void eef(object instance)
        {
        }

        /// <summary>
        /// Casts to the item type and calls GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateItemState(object item)
        {
            ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }

        /// <summary>
        /// Empties the list in place, so every holder of this list sees it empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearList(object list)
        {
            ((List<int>)list).Clear();
        }

        /// <summary>
        /// Returns the session's FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO result untyped; callers cast
        /// it back before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHabboId(object habbo)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
        }

        /// <summary>
        /// With a single object argument, string.Concat returns that value's ToString() text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatToString(object value)
        {
            return string.Concat(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// Ids of users who have voted since the last reset; it is not tied to any one item.
        /// </summary>
        private List<int> votedUserIds;
    }
}
