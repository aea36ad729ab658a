using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Rooms;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        /// <summary>
        /// The room's listeners by event kind (3: an avatar's action or sign, 14: an action played by
        /// several avatars at once), each told the avatar, the quest goal, the value and the text of
        /// the event. No file of the build registers one.
        /// </summary>
        private readonly Dictionary<int, List<Action<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB, int, string>>> _eventListeners =
            new Dictionary<int, List<Action<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB, int, string>>>();

        /// <summary>Whether any listener of the room hears events of the given kind.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasListeners(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int kind)
        {
            return _eventListeners.TryGetValue(kind, out var listeners) && listeners.Count > 0;
        }

        /// <summary>Tells the room's listeners of the event's kind what the avatar did.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TriggerEvent(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int kind, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB goal, int value, string data)
        {
            if (!_eventListeners.TryGetValue(kind, out var listeners))
                return;
            foreach (var listener in listeners.ToList())
                listener(user, goal, value, data);
        }

        /// <summary>The room's pet of the given pet id (among its bots and pets, by their own ids).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetPet(int petId, out BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI pet)
        {
            return KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.TryGetValue(petId, out pet) && pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI != null;
        }

        /// <summary>How many of the room's avatars played the given action within the last milliseconds given.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CountRecentActions(AvatarAction action, int milliseconds)
        {
            return BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().Count(user => user != null && user.PlayedRecently(action, milliseconds));
        }
    }
}
