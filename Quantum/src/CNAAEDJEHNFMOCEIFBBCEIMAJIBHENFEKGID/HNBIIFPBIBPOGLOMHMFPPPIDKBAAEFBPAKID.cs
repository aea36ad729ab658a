namespace CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A friend request a user has received: who sent it (id and name, from messenger_requests
    /// and the sender's users row).
    /// </summary>
    public class HNBIIFPBIBPOGLOMHMFPPPIDKBAAEFBPAKID
    {
        public readonly int FromId;
        public readonly string FromName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HNBIIFPBIBPOGLOMHMFPPPIDKBAAEFBPAKID(int fromId, string fromName)
        {
            FromId = fromId;
            FromName = fromName;
        }
    }
}
