using System.Collections.Generic;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// The users with rights in the room (usersWithRights, the room's one list of user ids), as
        /// the group purchase reads it to clear it when a group takes the room.
        /// </summary>
        public List<int> FCNDGKGGOOKMHFBMMILKBFGLHBMLADLDILMM => usersWithRights;
    }
}
