using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The user whose list (GDLMBJ…) the user asked for last (INCHND…'s EBNJBD… sets it,
        /// declared nowhere). Nothing reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JFIIOIHFHPENILOHKBAGPDAMPOCOKBPDGECN(int userId) => _listViewedUserId = userId;

        private int _listViewedUserId;
    }
}
