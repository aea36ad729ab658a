using System.Runtime.CompilerServices;

namespace HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB
{
    public partial class JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD
    {
        /// <summary>
        /// The furniture a bought photo becomes: the small photo's when asked for, else the photo's;
        /// null when the furniture table has no such definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP HGIMGHHKHDMAKKODNKDPOHFFBGIKNBEKIHCN(bool small)
        {
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GetItemManager().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(small ? _smallPhotoItemId : _photoItemId, out FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP definition);
            return definition;
        }
    }
}
