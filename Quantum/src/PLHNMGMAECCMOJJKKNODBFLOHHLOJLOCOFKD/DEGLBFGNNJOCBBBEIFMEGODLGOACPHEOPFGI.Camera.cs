using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// Set once the user has bought a photo this session (the camera's purchase handler
        /// AIKKPI… reads and sets it, declared nowhere): the photo achievement and the file move
        /// run for the first purchase only.
        /// </summary>
        private bool photoPurchased;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CHFAAILEPDFLFIOHLHFNNNFGDPHLPAIDANPA() => this.photoPurchased;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKECPHDDCNKEBBADAOFFDGIFEMCHMAPIHAHB(bool value) => this.photoPurchased = value;
    }
}
