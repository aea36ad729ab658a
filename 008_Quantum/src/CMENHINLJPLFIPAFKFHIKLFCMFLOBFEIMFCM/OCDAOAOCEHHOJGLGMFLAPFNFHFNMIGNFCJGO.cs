using System.Collections;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Rooms.Competitions;

namespace CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM
{
    /// <summary>
    /// A room competition (RoomCompetition) under the names the obfuscated callers use: whether a
    /// room or a user has entered, a room's entry, and the furniture a room still lacks.
    /// </summary>
    public class OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO : RoomCompetition
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO(string campaignName, int votes, string requiredItems) : base(campaignName, votes, requiredItems)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool JLDHAGKJJFDKPLFCEKHIDPOHHLBFMJLKILOA(int roomId) => IsRoomEntered(roomId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MBKFFOIOEBOPHEJLAOKOJNFGHOCOMOBBMJNK(int userId) => HasUserEntered(userId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NLGOPJNHBDNHNKJGAHBMNJILMDDDLOKHDBIP(int userId, int roomId) => AddRoom(userId, roomId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection IJPGEKFDILLPOCILHECNCIJFKPDHKHIBCNPC(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) => GetMissingItems(room);
    }
}
