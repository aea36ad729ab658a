using System.Runtime.CompilerServices;

namespace MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE
{
    public sealed partial class BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL
    {
        /// <summary>
        /// Makes a group owned by the user (the group purchase); false when there's no user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GMEJBIDAFLLCHJNFLLHODAMJCLHEPJLCFLKI(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, string name, string description, int roomId, string badge, int colour1, int colour2, out HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group)
        {
            group = user == null ? null : Create(user.GetId(), name, description, roomId, badge, colour1, colour2);
            return group != null;
        }
    }
}
