using System.Runtime.CompilerServices;

namespace AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH
{
    /// <summary>
    /// An exchange two users of a room have open with each other: a trade one started with the
    /// other, or a request to breed two plants (their item ids kept with it). The room keeps its
    /// open ones and finds one by the id of the user who opened it.
    /// </summary>
    public partial class MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI
    {
        /// <summary>The user who opened the exchange; the room finds it by this id.</summary>
        public int KPPMPJOPAHJHMIKLNNOADMNOIBNHIBEGIAGA;

        /// <summary>The user asked to take part.</summary>
        private readonly int otherUserId;
        private readonly int roomId;

        /// <summary>The two plants a breeding request names; 0 for a trade.</summary>
        private readonly int firstItemId;
        private readonly int secondItemId;

        /// <summary>Set once the exchange is closed.</summary>
        private bool closed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI(int userId, int otherUserId, int roomId)
            : this(userId, otherUserId, roomId, 0, 0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI(int userId, int otherUserId, int roomId, int firstItemId, int secondItemId)
        {
            KPPMPJOPAHJHMIKLNNOADMNOIBNHIBEGIAGA = userId;
            this.otherUserId = otherUserId;
            this.roomId = roomId;
            this.firstItemId = firstItemId;
            this.secondItemId = secondItemId;
        }

        /// <summary>
        /// Closes the exchange, by one of its users or, with 0, by the room (when it unloads); a
        /// closed exchange stays closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDFAOFCKFDNOCFNAJKCOKOHGOHPJJMJMJMOA(int userId)
        {
            if (closed)
                return;

            closed = true;
        }
    }
}
