/*
 * Keeps a score table for one owner object, keyed by user id and guarded by one lock, and builds
 * ranked lists from it. AddScore and Load fill the table. GetTop, GetTopWinners and GetNearby each
 * sort a copy by descending score, number it from 1, cut it to a window, and append the asking
 * user's own row when the window left it out. Serialize writes one of those ranked lists, after
 * the owner's fields and fixed header values, into an outgoing data object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB;
using CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF
{
    public class GameScoreboard
    {
        public readonly NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC Owner;

        /// <summary>
        /// Keyed by user id; each entry also carries that same id, which GetTop and GetNearby
        /// compare against.
        /// </summary>
        private Dictionary<int, EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP> scores;
        /// <summary>
        /// Every method that reads or writes scores locks this object; Serialize takes no lock
        /// because it reads only Owner and the list it is given.
        /// </summary>
        private readonly object syncRoot;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameScoreboard(NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC owner)
        {
            Owner = owner;
            syncRoot = new object();
            scores = new Dictionary<int, EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP AddScore(int userId, int points)
        {
            EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP entry = default(EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP);
            lock (syncRoot)
            {
                // An existing user's score field is raised by points; a new user starts with
                // points as the whole score and the flag false. Negative points are not checked,
                // so a score can fall.
                if (scores.TryGetValue(userId, out entry))
                {
                    entry.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC += points;
                }
                else
                {
                    entry = new EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP(userId, points, false);
                    scores.Add(userId, entry);
                }
                return entry;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP> GetAllScores()
        {
            // Reads the dictionary under syncRoot.
            lock (syncRoot)
            {
                // The list is built inside the lock, so later AddScore or Load calls do not change
                // its length.
                return scores.Values.ToList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> GetTopWinners()
        {
            // Only the first ten ranked entries are tested for the flag, so a flagged user ranked
            // eleventh or lower is never returned, and the result can hold fewer than ten rows.
            return GetTop(10, 0, 0).Where((HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE item) => item.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.HCBHJEOGPPFOIEFIHENEDAONNOGMCENPAFEP)
                .ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> GetTop(int count, int offset, int mode, int userId = -1)
        {
            lock (syncRoot)
            {
                int rank = 1;
                // ToList runs the Select once in sorted order, so ranks run 1, 2, 3 with no gaps.
                // Equal scores get different consecutive ranks because OrderByDescending is
                // stable.
                List<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> list = scores.Values.OrderByDescending((EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP score) => score.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC).Select((EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP score) => new HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE(rank++, score))
                    .ToList();
                HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE userEntry = null;
                int index = 0;
                for (index = 0; index < list.Count; index++)
                {
                    // With no positive userId every pass skips, and index ends equal to the number
                    // of entries.
                    if (userId <= 0)
                    {
                        continue;
                    }
                    HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE candidate = list[index];
                    if (candidate.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == userId)
                    {
                        userEntry = candidate;
                        break;
                    }
                }
                // Keeps the first count entries; a negative count makes RemoveRange throw.
                if (list.Count > count)
                {
                    list.RemoveRange(count, list.Count - count);
                }
                // Example: 20 scores, count 10, user ranked 15th. The list is cut to ranks 1 to
                // 10, then the user's rank-15 row is appended, giving 11 rows.
                if (userId > 0 && !list.Any((HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE item) => item.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == userId))
                {
                    if (userEntry == null)
                    {
                        // A user with no score gets a zero-point row that is not stored in scores;
                        // its rank is taken from index, which here equals the full entry count.
                        userEntry = new HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE(index, new EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP(userId, 0, false));
                    }
                    list.Add(userEntry);
                }
                return list;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> GetNearby(int range, DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, bool friendsOnly)
        {
            lock (syncRoot)
            {
                int rank = 1;
                // Filtering runs before numbering, so with friendsOnly the ranks count only
                // friends and the user. With friendsOnly set and user null, the filter throws.
                List<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> list = scores.Values.OrderByDescending((EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP score) => score.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC)
                    .Where((EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP score) => !friendsOnly || user.GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK().NPOOKKDMLJBABDAJLFCMCDNNNMGHMDOMDPDH(score.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO) || user.GetId() == score.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
                    .Select((EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP score) => new HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE(rank++, score))
                    .ToList();
                HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE userEntry = null;
                int index = 0;
                for (index = 0; index < list.Count; index++)
                {
                    if (user == null)
                    {
                        continue;
                    }
                    HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE candidate = list[index];
                    if (candidate.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == user.GetId())
                    {
                        userEntry = candidate;
                        break;
                    }
                }
                // Example: range 2, user at index 7 of 20. cut is 5, so the first 5 rows are
                // dropped and index becomes 2. The next step keeps rows 0 to 4, which are ranks 6
                // to 10.
                int cut = index - range;
                if (cut > 0)
                {
                    list.RemoveRange(0, cut);
                    index -= cut;
                }
                cut = index + range + 1;
                if (list.Count - cut > 0)
                {
                    list.RemoveRange(cut, list.Count - cut);
                }
                if (user != null && !list.Any((HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE item) => item.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == user.GetId()))
                {
                    if (userEntry == null)
                    {
                        userEntry = new HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE(index, new EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP(user.GetId(), 0, false));
                    }
                    list.Add(userEntry);
                }
                return list;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(System.Data.DataRowCollection rows)
        {
            lock (syncRoot)
            {
                foreach (System.Data.DataRow dataRow in rows)
                {
                    // Rows are added, not replaced. A repeated userid, or a user already present
                    // before Load, makes Dictionary.Add throw, and the rows added earlier in this
                    // call stay.
                    scores.Add(Convert.ToInt32(dataRow["userid"]), new EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP(Convert.ToInt32(dataRow["userid"]), Convert.ToInt32(dataRow["score"]), HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.EnumToBool(Convert.ToString(dataRow["winner"]))));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH data, int gameIndex, int maxWins, ICollection<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> leaderboard)
        {
            // Header order is the owner's two fields, the constant 1, gameIndex, then the constant
            // 10; a reader must expect the same order.
            data.WriteInteger(Owner.KBGGKFKNLGDKJCLHAHHNJPLBJCJIGHEGBHPO);
            data.WriteInteger(Owner.OOFLNJBDBGLJPAIANAPFOLKGJNEGOHFPBMBD);
            data.WriteInteger(1);
            data.WriteInteger(gameIndex);
            data.WriteInteger(10);
            // The count goes out before the rows, so the collection must not change while it is
            // enumerated.
            data.WriteInteger(leaderboard.Count);
            foreach (HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE item in leaderboard)
            {
                IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP user = item.CJJBBEEGLJOJBKBNLEAEHABODJNMFOPHCMLO();
                if (user == null)
                {
                    // A row whose user lookup returns null is written using this shared fallback
                    // object instead of failing.
                    user = IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP.OBBEDDEAEFNJFIJFPKNCECLKCBJIFCEIBCOE;
                }
                data.WriteInteger(user.GetId());
                // Each row is written as id, score and the item's
                // GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED value, then three strings, the last one
                // lowercased.
                data.WriteInteger(item.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC);
                data.WriteInteger(item.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED);
                data.WriteString(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
                data.WriteString(user.Look);
                data.WriteString(user.PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ().ToLower());
            }
            // The trailer is the constant 10, then maxWins, after every row.
            data.WriteInteger(10);
            data.WriteInteger(maxWins);
        }
    }
}
