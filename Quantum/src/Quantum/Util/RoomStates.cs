/*
 * Maps RoomState values to and from integer codes and string names. ToCode and GetState(int)
 * round-trip only Open, Locked, Password and Invisible. GetState(string) recognises more names but
 * has no integer counterpart for the extra states.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Util
{
    public static class RoomStates
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToCode(RoomState state)
        {
            switch (state)
            {
                case RoomState.Open: return 0;
                case RoomState.Locked: return 1;
                case RoomState.Password: return 2;
                case RoomState.Invisible: return 3;
            }
            // States without a code, such as NoobsOnly or Frozen, fall through to 0 and so read
            // back as Open.
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RoomState GetState(string value)
        {
            switch (value)
            {
                case "locked": return RoomState.Locked;
                case "password": return RoomState.Password;
                case "invisible": return RoomState.Invisible;
                case "noobsonly": return RoomState.NoobsOnly;
                case "maintenance": return RoomState.Maintenance;
                case "frozen": return RoomState.Frozen;
                case "friends": return RoomState.Friends;
                // Matching is exact and case-sensitive, so "Locked", null or any unknown name
                // yields Open.
                default: return RoomState.Open;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RoomState GetState(int value)
        {
            switch (value)
            {
                case 0: return RoomState.Open;
                case 1: return RoomState.Locked;
                case 2: return RoomState.Password;
                case 3: return RoomState.Invisible;
                // Any code outside 0 to 3, such as -1 or 4, reads as Open.
                default: return RoomState.Open;
            }
        }
    }
}
