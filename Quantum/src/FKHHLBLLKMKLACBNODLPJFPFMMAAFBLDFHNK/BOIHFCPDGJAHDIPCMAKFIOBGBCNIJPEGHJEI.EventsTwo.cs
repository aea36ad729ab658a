using System;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Rooms;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI
    {
        /// <summary>When the avatar fell asleep through the idle action (the action event sets it).</summary>
        public DateTime SleepStartedAt;

        /// <summary>When the sign the avatar holds up is due to go (a Unix time; the sign event sets it).</summary>
        public double SignTime;

        private AvatarAction _lastAction;
        private DateTime _lastActionAt;

        /// <summary>
        /// Records the action the avatar plays and when, which the room user manager counts among
        /// the room's recent actions of that kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterAction(AvatarAction action)
        {
            _lastAction = action;
            _lastActionAt = DateTime.Now;
        }

        /// <summary>Whether the avatar's last action was of the given kind, played at most the given milliseconds ago.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PlayedRecently(AvatarAction action, int milliseconds)
        {
            return _lastActionAt != default(DateTime) && _lastAction == action && (DateTime.Now - _lastActionAt).TotalMilliseconds <= milliseconds;
        }
    }
}
