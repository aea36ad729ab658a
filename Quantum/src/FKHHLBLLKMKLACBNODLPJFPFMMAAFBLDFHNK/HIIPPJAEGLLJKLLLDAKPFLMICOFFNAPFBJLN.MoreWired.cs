using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        /// <summary>
        /// A player stepping from its tile to the next fires the room's walk-off triggers with the
        /// player and each item of the tile it leaves that the next tile doesn't hold too (a step
        /// on the same furniture leaves nothing).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FireWalkOff(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map)
        {
            if (user.GetClient() == null)
            {
                return;
            }
            var next = map.IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB, user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC);
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in map.IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
            {
                if (!next.Contains(item))
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerWalkOffFurni, user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), item);
                }
            }
        }
    }
}
