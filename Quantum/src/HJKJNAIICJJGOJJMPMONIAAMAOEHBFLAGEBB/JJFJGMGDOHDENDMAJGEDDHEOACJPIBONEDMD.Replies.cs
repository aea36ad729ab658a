using System.Runtime.CompilerServices;

namespace HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB
{
    public partial class JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD
    {
        /// <summary>
        /// The camera's flag the user's perks (BMJNCE…'s MKJIJM…) carry; no setting or caller sets
        /// it, so it answers no.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OFKNBBJPANEDJLGKLGHPAOBCPBKDHPHOGAIL() => false;
    }
}
