/*
 * Holds two kinds of per-room state: a collection of group objects, and a dictionary of group
 * whispers keyed by the owner's id whose member lists start with that owner. Adding a whisper
 * member passes distance, permission and size checks, while leaving takes the user out of the
 * first list that holds them and dissolves the whisper when the owner leaves or at most one member
 * remains. Lookups return either the owner or the live member list. The whisper dictionary is also
 * the lock used when groups are created. A separate map from room id to user ids can be reset,
 * which first calls a method with 0 on each listed user still in the room.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP : BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI
    {
        /// <summary>
        /// Returns the first group whose own id equals groupId or whose lookup by groupId yields
        /// non-null. With no match, found keeps its default and null comes back. The scan does not
        /// take the whisper lock that group creation holds.
        /// </summary>
        public AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(int groupId)
        {
            AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI found = default;
            foreach (AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI group in MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN)
            {
                if (group.KPPMPJOPAHJHMIKLNNOADMNOIBNHIBEGIAGA == groupId || group.HHPJHBDNGCDKOOMGIDDDFNNEAJFMMGMCAEPB(groupId) != null)
                {
                    found = group;
                    break;
                }
            }

            return (found == default(AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI)) ? null : found;
        }

        /// <summary>
        /// Builds a group from the creator's id, the member's account id and this room's RoomId,
        /// holding the whisper dictionary's lock. Nothing is added when member is null or its flag
        /// is set. Duplicate groups are not checked.
        /// </summary>
        public void LPAIHDOMMLDIAAEMJBCDDLEFOAGIAFMOFCCF(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI creator, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI member)
        {
            lock (HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ)
            {
                if (member == null || member.JMCCEICBLOEEHCLPNKELELFBPDLGDPNGGNKC)
                    return;
                MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN.Add(new AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI(creator.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, member.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), RoomId));
            }
        }

        /// <summary>
        /// Resolves the group through the lookup above and forwards the same id to it. An unknown
        /// id does nothing.
        /// </summary>
        public void DJGIIIOIHLHEBDMBPGEHLGLHPHPHBJNNCHPD(int groupId)
        {
            OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(groupId)?.EDFAOFCKFDNOCFNAJKCOKOHGOHPJJMJMJMOA(groupId);
        }

        /// <summary>
        /// Calls the group method with 0 for every group except those whose id is 999. For each of
        /// those, the calling thread blocks for about 100 ms instead.
        /// </summary>
        public void NNAEJOGBDBEBKMOHIBOEHNOJIEPDOFOKMOFK()
        {
            foreach (AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI group in MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN)
            {
                if (group.KPPMPJOPAHJHMIKLNNOADMNOIBNHIBEGIAGA != 999)
                    group.EDFAOFCKFDNOCFNAJKCOKOHGOHPJJMJMJMOA(0);
                else
                    Task.Delay(100).Wait();
            }
        }

        public void OCDPKDIDCEPGMGAHIJMEPCLGGHFHNIDENJIJ(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target)
        {
            Dictionary<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> whispers;

                // Both locks are taken on the same dictionary instance, so the inner one re-enters
                // a monitor that this thread already holds.
                lock (HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ)
                {
                    whispers = HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ;
                }

            lock (whispers)
            {
                // Only the first list that already contains target is handled, and the method
                // returns after it. Distance, permission and size checks are reached only when
                // target is in no whisper at all.
                foreach (KeyValuePair<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> entry in HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ)
                {
                    if (!entry.Value.Contains(target)) //Si el usuario a añadir ya está en un susurro en grupo o ya fue añadido por...
                        continue;

                    // When user owns that list, adding the same target again removes them, so the
                    // call acts as a toggle.
                    if (entry.Key == user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                    {
                        entry.Value.Remove(target);
                        user.GetClient()?.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("groupwhisper_leave", "Has quitado a " + target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " de tu susurro en grupo.", "BUBBLE", "", ""));
                    }
                    else if (entry.Value.Contains(user)) //Si el usuario que agregó al susurro en grupo está ya en un susuro en grupo
                    {
                        user.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB($"Estarás respondiendo al susurro en grupo donde está {target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE()}");
                    }
                    else
                    {
                        user.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Vaya, El usuario ya está en un susurro en grupo! No puedes añadirlo ahora mismo.");
                    }
                    return;
                }
                // Uses both users' coordinate pairs. A result above 10 rejects the add, while
                // exactly 10 is still allowed.
                if (AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) > 10)
                {
                    user.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Vaya, estás demasiado lejos del usuario! Acercate más.");
                }
                else
                {
                    // Creating or growing a whisper needs the value to be at least 1 or the
                    // "groupwhisper_freeall" right. Without either, the user can only answer
                    // whispers they were added to.
                    if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().CEFBLANKAGCBFFEAGFHIHGCBAEKDKCAMOCNE() < 1 && !session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("groupwhisper_freeall"))
                    {
                        session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("¡Vaya! Requieres subscripción VIP para crear susurros grupales, Sólo puedes responder susurros grupales en los que te añadan.");
                        return;

                    }
                    List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> members;
                    // The first add creates the list with the owner at index 0, which the owner
                    // lookup further down depends on.
                    if (!HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ.TryGetValue(user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, out members))
                    {
                        members = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>() { user };
                        HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ.Add(user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, members);
                    }
                    // The count includes the owner, so a full list is the owner plus five targets.
                    // At 6 members a sixth target is refused.
                    if (members.Count >= 6)
                    {
                        user.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡No puedes añadir más de 6 participantes!");
                    }
                    else
                    {
                        members.Add(target);
                        // A count of 2 means this is the first target in a new list, so the
                        // distance note is sent once per list.
                        if (members.Count == 2)
                        {
                            user.GetClient()?.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Nota: Si un usuario que añadiste se aleja demasiado se quitará del susurro en grupo");
                        }
                        user.GetClient()?.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("groupwhisper_add", "Has añadido a " + target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " a tu susurro en grupo.", "BUBBLE", "", ""));
                    }
                }
            }
        }

        /// <summary>
        /// Takes user out of the first list that contains them and returns true. Returns false when
        /// there are no whispers or when user is in none of them.
        /// </summary>
        public bool HBCCNEPBKECNLEJDBOLOIBNODHDBBAPIFGLP(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            Dictionary<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> whispers;

            lock (HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ)
                whispers = HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ;

            lock (whispers)
            {
                if (HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ.Keys.Count == 0)
                    return false;

                foreach (KeyValuePair<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> entry in HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ)
                {
                    if (entry.Value.Remove(user))
                    {
                        // A member who is not the owner leaves quietly: the leaver and each
                        // remaining member get a leave bubble.
                        if (entry.Key != user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                        {
                            user.GetClient()?.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("groupwhisper_leave", "Saliste del susurro en grupo de " + user.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + ".", "BUBBLE", "", ""));
                            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI member in entry.Value)
                            {
                                member.GetClient()?.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("groupwhisper_leave", user.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " salió del susurro en grupo.", "BUBBLE", "", ""));
                            }
                        }
                        // The whisper is dissolved when its owner leaves or one member or fewer
                        // remains. Example: an owner with one target, the target leaves, and only
                        // the owner is left, so the owner is notified and the entry is dropped.
                        if (entry.Key == user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP || entry.Value.Count <= 1)
                        {
                            if (entry.Key == user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                            {
                                user.GetClient()?.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("groupwhisper_leave", "Has abandonado/eliminado tu susurro en grupo.", "BUBBLE", "", ""));

                            }
                            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI member in entry.Value)
                            {
                                member.GetClient()?.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("groupwhisper_leave", "Saliste del susurro en grupo de " + user.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " por que ya no participa en él.", "BUBBLE", "", ""));
                            }
                            // Clearing empties the list instance itself, so a caller still holding
                            // it from the out-parameter lookup sees it empty.
                            entry.Value.Clear();
                            HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ.Remove(entry.Key);
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns element 0 of the first list holding user, which is the owner for lists created
        /// by the add method. Null means user is in no whisper. Only the dictionary's own lock is
        /// taken here.
        /// </summary>
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI HHKALDCPOHMKOPLJJOHGJJINGKIKDHIFIIKA(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            Dictionary<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> whispers = HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ;

            lock (whispers)
            {
                foreach (List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> members in HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ.Values)
                {
                    if (members.Contains(user))
                    {
                        return members[0];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Works like TryGetValue keyed by membership. members receives the stored list itself, not
        /// a copy, so later changes made through it alter the whisper.
        /// </summary>
        public bool IHGKMCHHDJOIPOPCMHEDEHGBFIIADNGNMNIB(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, out List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> members)
        {
            Dictionary<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> whispers;

            lock (HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ)
            {
                whispers = HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ;
            }
            lock (whispers)
            {
                members = null;
                foreach (List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> group in HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ.Values)
                {
                    if (group.Contains(user))
                    {
                        members = group;
                        break;
                    }
                }
                return members != null;
            }
        }

        /// <summary>
        /// Clearing first removes any existing entry for roomId, so the Add that follows does not
        /// hit a duplicate key.
        /// </summary>
        public void IIDPMLPKDBKAJEPCCEMJFFGKNOFINHEHKHEG(int roomId)
        {
            MNAGGMGHFNOCBIADIINOELPDMLBHOHJNIIHK(roomId);
            JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF.Add(roomId, new List<int>());
        }

        /// <summary>
        /// Does nothing when roomId has no entry.
        /// </summary>
        public void MNAGGMGHFNOCBIADIINOELPDMLBHOHJNIIHK(int roomId)
        {
            if (JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF.TryGetValue(roomId, out List<int> userIds))
            {
                foreach (int userId in userIds)
                {
                    // Ids that no longer resolve to a user in this room, or users without a client
                    // or account object, are skipped rather than failing the loop.
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
                    if (user == null || user.GetClient() == null || user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                        continue;

                    // Each user still present gets the call with 0 before their room's list is
                    // discarded.
                    user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NMEAJODLCBKHDIJGELBKAMCJHHKBAOIGNANN(0);
                }

                JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF.Remove(roomId);
            }
        }
    }
}
