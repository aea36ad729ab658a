using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC
{
    /// <summary>
    /// The game's module 16: the quests, read from the quests table when the game builds its
    /// modules. A user works on one quest at a time (its statistics hold the quest's id); its
    /// progress in each quest is kept with the user and in its user_quests rows.
    /// </summary>
    public sealed class AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO
    {
        private readonly Dictionary<int, Quest> _quests;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO()
        {
            _quests = new Dictionary<int, Quest>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `quests`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    Quest quest = new Quest(Convert.ToInt32(row["id"]), Convert.ToString(row["category"]), Convert.ToInt32(row["series_number"]),
                        (ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)Convert.ToInt32(row["goal_type"]), Convert.ToInt32(row["goal_data"]), Convert.ToString(row["name"]),
                        Convert.ToInt32(row["reward"]), Convert.ToString(row["data_bit"]), Convert.ToInt32(row["reward_type"]), Convert.ToInt32(row["start_time"]),
                        Convert.ToInt32(row["duration"]), Convert.ToString(row["enabled"]) == "1", Convert.ToInt32(row["level"]), Convert.ToString(row["action_name"]));
                    _quests[quest.Id] = quest;
                }
            }
        }

        /// <summary>
        /// The quest with the id, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Quest DBELOOJLFHAOJKOCDOLAMCFBLJBNEDHNDLEH(int id)
        {
            return _quests.TryGetValue(id, out Quest quest) ? quest : null;
        }

        /// <summary>
        /// How many quests of the category the user has completed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BHOEDCEEAEHGLAAKMPMJMMOEFBDKIFLPHBMO(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, string category)
        {
            return _quests.Values.Count(quest => quest.Category == category && quest.IsCompleted(user.JJLEBCNBCGLHENOFMECPPDLABMCNFFFCNAIK(quest.Id)));
        }

        /// <summary>
        /// How many quests the category holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DJGEJINAPKFLEFHHIGPAAABAGDGINAFKMAPA(string category)
        {
            return _quests.Values.Count(quest => quest.Category == category);
        }

        /// <summary>
        /// The quest of the category the user is to do next: the first by number it hasn't
        /// completed; null when it has completed them all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Quest OGJEAHMDBJKGKKNKGMGIMMMMPNEDBBJLLPLN(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, string category)
        {
            return _quests.Values.Where(quest => quest.Category == category && quest.Enabled && !quest.IsCompleted(user.JJLEBCNBCGLHENOFMECPPDLABMCNFFFCNAIK(quest.Id)))
                .OrderBy(quest => quest.Number).FirstOrDefault();
        }

        /// <summary>
        /// Progresses the client's user in its current quest when the quest asks for this goal
        /// (and, when the quest names a data bit, for this data or extra text): one step, and on
        /// completing it the quest's reward in its currency, and the user has no current quest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB goal, int data, string extra)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = client?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (user == null)
                return;

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics statistics = user.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
            Quest quest = DBELOOJLFHAOJKOCDOLAMCFBLJBNEDHNDLEH(statistics.GetQuestId());
            if (quest == null || quest.GoalType != goal)
                return;
            if (!string.IsNullOrEmpty(quest.DataBit) && quest.DataBit != data.ToString() && quest.DataBit != extra)
                return;

            int progress = Math.Max(0, user.JJLEBCNBCGLHENOFMECPPDLABMCNFFFCNAIK(quest.Id));
            if (quest.IsCompleted(progress))
                return;

            progress++;
            SaveProgress(user, quest.Id, progress);
            if (!quest.IsCompleted(progress))
                return;

            statistics.SetQuestId(0);
            user.ADJBJMLNPBCBEHCPCGMBOIKLOLDIEGEAIDDP(quest.RewardType, quest.Reward, true, "Quest");
        }

        /// <summary>
        /// Makes the quest the client's user's current one, its progress kept (none yet counts
        /// as 0); a completed quest or an unknown id changes nothing. With reset, the progress
        /// starts again from 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GGNHFOIAGNMBHJBDAGOCOGOOKMHDABEIOPEB(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, int questId, bool reset)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = client?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            Quest quest = DBELOOJLFHAOJKOCDOLAMCFBLJBNEDHNDLEH(questId);
            if (user == null || quest == null)
                return;

            int progress = Math.Max(0, user.JJLEBCNBCGLHENOFMECPPDLABMCNFFFCNAIK(questId));
            if (!reset && quest.IsCompleted(progress))
                return;

            SaveProgress(user, questId, reset ? 0 : progress);
            user.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().SetQuestId(questId);
        }

        /// <summary>
        /// The room entry's call for a user with a current quest: the quest stays its current one
        /// (the same as taking it up again, progress kept).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HLDAKEAPIMNBFLDLDJAKMPNBJDEPICGACDLN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, int questId)
        {
            GGNHFOIAGNMBHJBDAGOCOGOOKMHDABEIOPEB(client, questId, false);
        }

        /// <summary>
        /// The quest request that reads nothing (its handler passes true): the client's user gives
        /// up its current quest, its progress kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HHEGCONBGOFDLNKIKMGGDBPIMAPPDIAPDKJK(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, bool cancel)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = client?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (user != null && cancel)
                user.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().SetQuestId(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveProgress(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, int questId, int progress)
        {
            user.NMHGFKDJKKEOHACDHFBKIOJFIKAGGGNGDJIF[questId] = progress;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("REPLACE INTO `user_quests` (`user_id`, `quest_id`, `progress`) VALUES (@user, @quest, @progress)");
                dbClient.AddParameter("user", user.GetId());
                dbClient.AddParameter("quest", questId);
                dbClient.AddParameter("progress", progress);
                dbClient.RunQuery();
            }
        }
    }
}
