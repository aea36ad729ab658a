/*
 * Converts ban types to and from lowercase text names, with user bans as the fallback in both
 * directions so unknown input never throws.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Moderation
{
    public static class BanTypeUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BanType ParseBanType(string type)
        {
            switch (type)
            {
                case "ip":
                    return BanType.Ip;
                case "machine":
                    return BanType.Machine;
                // Anything else, including null, "user" or differently cased text such as "IP",
                // becomes a user ban.
                default:
                    return BanType.User;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBanTypeName(BanType type)
        {
            switch (type)
            {
                case BanType.Machine:
                    return "machine";
                case BanType.Ip:
                    return "ip";
                // Unnamed enum values also map to "user", which parses back to User.
                case BanType.User:
                default:
                    return "user";
            }
        }
    }
}
