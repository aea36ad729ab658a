using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM
{
    /// <summary>
    /// A room competition as module 30 reads it from room_competitions: its name, the votes a user
    /// has per day and the furniture a room must hold (ids separated by ';'); the rooms users
    /// entered (one each) from room_competitions_rooms. Under the names the obfuscated callers use:
    /// whether a room or a user has entered, a room's entry, and the furniture a room still lacks.
    /// </summary>
    public class OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO
    {
        public readonly string CampaignName;
        public readonly int Votes;
        // Keyed by user id: each user enters one room.
        private readonly Dictionary<int, int> _enteredRooms = new Dictionary<int, int>();
        private readonly List<int> _requiredItems = new List<int>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO(string campaignName, int votes, string requiredItems)
        {
            CampaignName = campaignName;
            Votes = votes;
            foreach (string itemId in requiredItems.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                _requiredItems.Add(int.Parse(itemId));
            }

            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `user_id`, `room_id` FROM `room_competitions_rooms` WHERE `competition` = @competition");
                dbClient.AddParameter("competition", CampaignName);
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    _enteredRooms.Add(Convert.ToInt32(row["user_id"]), Convert.ToInt32(row["room_id"]));
                }
            }
        }

        /// <summary>
        /// Loads each entered room through the room manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadRooms(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM roomManager)
        {
            foreach (int roomId in _enteredRooms.Values)
            {
                roomManager.MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            }
        }

        /// <summary>
        /// Whether some user entered the room.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool JLDHAGKJJFDKPLFCEKHIDPOHHLBFMJLKILOA(int roomId)
        {
            return _enteredRooms.ContainsValue(roomId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MBKFFOIOEBOPHEJLAOKOJNFGHOCOMOBBMJNK(int userId)
        {
            return _enteredRooms.ContainsKey(userId);
        }

        /// <summary>
        /// Enters the user's room; a user who entered keeps the first room.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NLGOPJNHBDNHNKJGAHBMNJILMDDDLOKHDBIP(int userId, int roomId)
        {
            if (_enteredRooms.ContainsKey(userId))
            {
                return;
            }
            _enteredRooms.Add(userId, roomId);
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `room_competitions_rooms` (`user_id`, `room_id`, `competition`, `rating`) VALUES (@user, @room, @competition, '0')");
                dbClient.AddParameter("user", userId);
                dbClient.AddParameter("room", roomId);
                dbClient.AddParameter("competition", CampaignName);
                dbClient.RunQuery();
            }
        }

        /// <summary>
        /// The furniture of each required id the room does not hold; ids the item manager does not
        /// know are left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP> IJPGEKFDILLPOCILHECNCIJFKPDHKHIBCNPC(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP> missingItems = new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP>();
            foreach (int itemId in _requiredItems)
            {
                if (!room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(itemId) && QuantumEnvironment.GetGame().GetItemManager().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId, out FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP item))
                {
                    missingItems.Add(item);
                }
            }
            return missingItems;
        }
    }
}
