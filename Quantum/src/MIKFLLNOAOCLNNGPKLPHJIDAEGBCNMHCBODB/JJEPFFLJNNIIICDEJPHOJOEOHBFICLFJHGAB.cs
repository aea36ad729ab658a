using System.Runtime.CompilerServices;

namespace MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB
{
    /// <summary>
    /// A rental of a rentable space (declared nowhere; written from its callers, the rent, status,
    /// end and move handlers): a row of room_rentable_spaces with its renter's name. Its id is what
    /// the end handler hands back to end it and what the move handler marks an item moved into the
    /// space with; the renter's id and name are what the status reply shows.
    /// </summary>
    public class JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB
    {
        public int EBLNNMAHDGOFLGNMLBEONEKHHKBBNKEHIILN;
        public int ItemId;
        public int FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG;
        public string OwnerName;
        public double ExpireTimestamp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB(int id, int itemId, int ownerId, string ownerName, double expireTimestamp)
        {
            EBLNNMAHDGOFLGNMLBEONEKHHKBBNKEHIILN = id;
            ItemId = itemId;
            FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG = ownerId;
            OwnerName = ownerName;
            ExpireTimestamp = expireTimestamp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ACNCBKFJLBDIHPCILAGMPGOPACCCOJMJBFEN()
        {
            return OwnerName;
        }
    }
}
