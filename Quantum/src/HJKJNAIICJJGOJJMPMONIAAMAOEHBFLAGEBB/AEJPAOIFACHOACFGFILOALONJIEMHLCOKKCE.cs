using System.Runtime.CompilerServices;

namespace HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB
{
    /// <summary>
    /// A photo a player has taken and not bought yet (its items_photos row): the room user holds
    /// it, and the purchase reads its id and the time it was taken to name the bought photo.
    /// </summary>
    public class AEJPAOIFACHOACFGFILOALONJIEMHLCOKKCE
    {
        private readonly int _id;
        private readonly int _createdAt;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AEJPAOIFACHOACFGFILOALONJIEMHLCOKKCE(int id, int createdAt)
        {
            _id = id;
            _createdAt = createdAt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId()
        {
            return _id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK()
        {
            return _createdAt;
        }
    }
}
