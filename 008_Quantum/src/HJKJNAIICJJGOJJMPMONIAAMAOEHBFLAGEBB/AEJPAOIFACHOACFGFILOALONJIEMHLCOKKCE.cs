using System.Runtime.CompilerServices;

namespace HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB
{
    /// <summary>
    /// A photo preview a room user holds until it buys it: its items_photos id and the time it was
    /// taken, from which the camera manager names its file.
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
        public int PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG()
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
