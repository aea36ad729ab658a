/*
 * Keeps a two-value string state on an item, "1" or "0", and on each flip walks the users in the
 * item's room. Switching to "1" passes 0 to NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM on every
 * reachable user's NJPAONJNNBMJHLAOEDJFKMOBPONANJBKBHAF object, then passes 68 to the same method
 * for one user picked at random. Switching to "0" passes 0 to every reachable user. The
 * rights-checked entry point and the unchecked one both go through the private ToggleEffect, while
 * the first public method forces the state to "0" without touching users. Each static helper casts
 * its object arguments to a concrete type and makes one call, so a wrong type throws
 * InvalidCastException.
 */
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System;
using System.Collections.Generic;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    internal partial class IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        /// <summary>
        /// Forces the state to "0" and calls the item's GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP
        /// method; unlike ToggleEffect, it makes no calls on room users.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }

        /// <summary>
        /// Does nothing for this interactor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        /// <summary>
        /// Flips the state without a rights check, unlike PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO,
        /// which asks the room first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            this.ToggleEffect(item);
        }

        /// <summary>
        /// Flips the state only when the room's rights check passes for the session; request and
        /// hasRights are not read, and the rights answer comes from HasRights instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
        {
            // GetRoom reads the item's room and HasRights asks it about this session; a false
            // answer leaves the state and all users untouched.
            if (!IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB.HasRights(IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB.GetRoom(item), session))
            {
                return;
            }
            this.ToggleEffect(item);
        }

        /// <summary>
        /// Flips the state first and then updates users according to the new value, so the branch
        /// taken depends on the state after the flip, not before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleEffect(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> users;
            // Any value other than "1", including null or "0", becomes "1"; only an exact,
            // case-sensitive "1" becomes "0".
            if (IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB.StringEquals(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "1"))
            {
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
            }
            else
            {
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            }
            // The list is read after the flip from the item's room, so both branches below work on
            // this same list object.
            users = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL();
            if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1")
            {
                // With an empty room, Random.Next(0, 0) below would return 0 and users[0] would
                // throw ArgumentOutOfRangeException, so the method returns early with the state
                // already "1".
                if (IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB.CountUsers(users) < 1)
                {
                    return;
                }
                // Every user with a client and a habbo gets 0 first, so after this loop only the
                // picked user receives 68.
                foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in users)
                {
                    JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = user.GetClient();
                    // Users without a client are skipped instead of ending the loop.
                    if (client == null)
                    {
                        continue;
                    }
                    DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                    if (habbo != null)
                    {
                        habbo.NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                    }
                }
                // Next(0, count) returns an index from 0 to count - 1; with 3 users it picks 0, 1
                // or 2. The pick can land on a user without a client or habbo, and then the checks
                // below end the method with nobody receiving 68.
                JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN chosenClient = users[new Random().Next(0, IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB.CountUsers(users))].GetClient();
                if (chosenClient == null)
                {
                    return;
                }
                DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI chosenHabbo = chosenClient.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                if (chosenHabbo == null)
                {
                    return;
                }
                chosenHabbo.NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(68);
                return;
            }
            // Reached when the state was just switched to "0": every user with a client and a
            // habbo gets 0 through ApplyEffect, and nobody is picked.
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in users)
            {
                JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = user.GetClient();
                if (client == null)
                {
                    continue;
                }
                DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                if (habbo != null)
                {
                    IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB.ApplyEffect(habbo.NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF(), 0);
                }
            }
        }

        /// <summary>
        /// Runs DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO first,
        /// then hands the new instance to eeh.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            IILLICGIDMMNCBOOPGJIPBJMEBFAGFAJHEAB.eeh(this);
        }
        /// <summary>
        /// The per-instance hook the constructor calls; the interactor needs nothing from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void eeh(object instance)
        {
        }

        /// <summary>
        /// Casts to the item type and returns its LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD result, the
        /// same object whose GetRoomUserManager ToggleEffect uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoom(object item)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
        }

        /// <summary>
        /// Casts room and session to their concrete types and returns the room's
        /// NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ answer for that session.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasRights(object room, object session)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session);
        }

        /// <summary>
        /// Casts both arguments to string and compares them with ==, which is ordinal and
        /// case-sensitive; two nulls compare equal, and a non-string argument throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// A null list passes the cast but throws NullReferenceException on Count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountUsers(object users)
        {
            return ((List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>)users).Count;
        }

        /// <summary>
        /// Makes the same call as the "1" branch, reached through a cast to the nested
        /// NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyEffect(object effects, int effectId)
        {
            ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)effects).NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(effectId);
        }
    }
}
