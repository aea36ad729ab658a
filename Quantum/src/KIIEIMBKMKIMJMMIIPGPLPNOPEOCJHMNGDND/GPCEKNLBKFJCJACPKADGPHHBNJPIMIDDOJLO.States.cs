namespace KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND
{
    public static partial class GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO
    {
        /// <summary>
        /// The state of a mystery box, as its extra data gives it: "0" is a box not yet active (the
        /// parser names it BLUE), then 1, 2 and 3 within each colour's group of three. A box that
        /// can't be found has no state.
        /// </summary>
        public enum DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD
        {
            Inactive = 0,
            BLUE = Inactive,
            Active = 1,
            Unlocking = 2,
            Opened = 3,
            INVALID_DATA = -1
        }
    }
}
