using System.Runtime.CompilerServices;

namespace EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI
{
    public partial class TeamManager
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the instance needs nothing beyond the
        /// lists CreateTeam sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void brp(object instance)
        {
        }
    }
}
