using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// Sets the flag NBDJLJ… reads (the camera settings handler PKEIBO… reads it and sets it
        /// here once the user's web interface was sent its "5|" request, so it goes out once).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NJJEMGEKIDCJBAPLJLBPGFDCLFNEKAKFENHJ(bool value) => NBDJLJLANMKDMOLKGDBHLGGLPBNPDMKBBLGI = value;

        /// <summary>
        /// Whether the room holds the user's avatar (the handler HKIBOH… sends a user whose current
        /// room does not back to the hotel view).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DOBBCEBKJIENJLFNHJKOENBEBKMMPJHKFLLK(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) =>
            room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetId()) != null;
    }
}
