/*
 * Tracks a guide's id, name and look, plus the requester being helped. RequesterId decides whether
 * the guide is busy.
 */
using System.Runtime.CompilerServices;

namespace Quantum.HabboHotel.Guides
{
    public class GuideUser
    {
        public int UserId;

        public string Name;

        public string Look;

        public int RequesterId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GuideUser(int userId, string name, string look)
        {
            UserId = userId;
            Name = name;
            Look = look;
            // -1 means no requester, which IsBusy reads as free.
            RequesterId = -1;
        }

        public bool IsBusy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only positive ids count, so 0 and -1 both leave the guide free.
                return RequesterId > 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameClient GetClient()
        {
            return QuantumEnvironment.GetGame().GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(UserId);
        }
    }
}
