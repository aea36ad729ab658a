/*
 * Maps moderation action types to lowercase text names, such as "trade_ban" for trade bans.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Moderation
{
    public static class ModerationActionTypeUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetActionName(ModerationActionType type)
        {
            switch (type)
            {
                case ModerationActionType.Alert:
                    return "alert";
                case ModerationActionType.Kick:
                    return "kick";
                case ModerationActionType.Mute:
                    return "mute";
                case ModerationActionType.Ban:
                    return "ban";
                case ModerationActionType.TradeBan:
                    return "trade_ban";
                // Any value without a case, including a number cast to the enum that it does not
                // define, yields "not_detected" rather than throwing.
                default:
                    return "not_detected";
            }
        }
    }
}
