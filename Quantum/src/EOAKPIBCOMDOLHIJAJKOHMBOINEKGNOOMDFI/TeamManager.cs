/*
 * Keeps one game's players in four lists keyed by the value in the user's
 * NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL field, and notifies each player's client when it joins or
 * leaves. CreateTeam is the factory that gives all four lists empty instances; AddUser,
 * RemoveUser, HasAtMostOneTeam and ClearTeams all read them without null checks. RemoveUser also
 * resets the user's HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG value, first adjusting a matching object
 * in the user's room when that value is positive.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI
{
    public partial class TeamManager
    {
        public string Game;
        public List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> BlueTeam;
        public List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> GreenTeam;
        public List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> RedTeam;
        public List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> YellowTeam;

        /// <summary>
        /// Use this rather than the bare constructor so that each team list is non-null before any
        /// other member touches it.
        /// </summary>
        public static TeamManager CreateTeam(
          string game)
        {
            return new TeamManager()
            {
                Game = game,
                BlueTeam = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(),
                RedTeam = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(),
                GreenTeam = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(),
                YellowTeam = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>()
            };
        }

        public void AddUser(
          BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            // The user is placed only in the list matching its current team value, and other lists
            // are left untouched. A value with no case, such as None, adds the user nowhere, but
            // the client below is still sent the join message.
            switch (user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL)
            {
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Blue:
                    // A user already in the list is not added twice, which keeps each user listed
                    // at most once per team.
                    if (this.BlueTeam.Contains(user))
                        break;
                    this.BlueTeam.Add(user);
                    break;
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Yellow:
                    if (this.YellowTeam.Contains(user))
                        break;
                    this.YellowTeam.Add(user);
                    break;
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Green:
                    if (this.GreenTeam.Contains(user))
                        break;
                    this.GreenTeam.Add(user);
                    break;
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Red:
                    if (this.RedTeam.Contains(user))
                        break;
                    this.RedTeam.Add(user);
                    break;
            }
            // A null client means there is no one to notify, so the list change stands with no
            // message sent.
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = user.GetClient();
            if (client == null)
                return;
            client.SendMessage(new ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ.BLMBCGODKGCGOBGDKAPHJNDIPEMCDDMCILHG(true));
        }

        public void RemoveUser(
          BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            switch (user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL)
            {
                // Returning here skips both the HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG cleanup and
                // the leave message, unlike unlisted values in AddUser.
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.None:
                    return;
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Blue:
                    this.BlueTeam.Remove(user);
                    break;
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Yellow:
                    this.YellowTeam.Remove(user);
                    break;
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Green:
                    this.GreenTeam.Remove(user);
                    break;
                case IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Red:
                    this.RedTeam.Remove(user);
                    break;
            }
            // This block runs only for a positive value. The lookup by
            // LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK may fail, and then the room-side steps are
            // skipped.
            if (user.HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG > 0)
            {
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
                if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(user.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK, out room))
                {
                    FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF gate = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(user.HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG);
                    if (gate != null)
                    {
                        // The counter is decremented first and the string is rebuilt from the new
                        // number. For example, 4 becomes 3 and the string becomes "3".
                        gate.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ--;
                        gate.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = gate.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ.ToString();
                        gate.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                    }
                    user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(-1);
                }
                // This is reset whether or not the room was found, so a second RemoveUser call
                // skips this block.
                user.HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG = 0;
            }
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = user.GetClient();
            if (client == null)
                return;
            client.SendMessage(new ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ.BLMBCGODKGCGOBGDKAPHJNDIPEMCDDMCILHG(false));
        }

        public bool HasAtMostOneTeam()
        {
            // The result depends only on whether each list is empty, not on its size.
            List<List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> objList = new List<List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>>()
      {
        this.BlueTeam,
        this.GreenTeam,
        this.RedTeam,
        this.YellowTeam
      };
            int firstCount = 0;
            foreach (List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> list in objList)
            {
                if (list.Count > 0)
                {
                    // firstCount stays 0 until the first non-empty list is found, and a second
                    // non-empty list returns false. For example, Blue 2, Red 0, Green 1 gives
                    // false, and four empty lists give true.
                    if (firstCount == 0)
                        firstCount = list.Count;
                    else
                        return false;
                }
            }
            return true;
        }

        public void ClearTeams()
        {
            // This only empties the lists. Clients get no message, and the users' own fields are
            // left unchanged.
            this.BlueTeam.Clear();
            this.GreenTeam.Clear();
            this.RedTeam.Clear();
            this.YellowTeam.Clear();
        }

        public TeamManager()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            brp((object) this);
        }
    }
}
