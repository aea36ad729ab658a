using System.Runtime.CompilerServices;

namespace Quantum.Pathfinding
{
    public partial class GridPoint
    {
        private byte _value;
        private int _y;
        private int _x;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridPoint(int posX, int posY, byte pointValue)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // This call runs before any coordinate is assigned, so it sees the point with x, y and
            // value still zero.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            x = posX;
            y = posY;
            value = pointValue;
        }
        /// <summary>
        /// The one-byte value is fixed at construction; the private setter lets only this class
        /// change it.
        /// </summary>
        public byte value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _value = value;
            }
        }
        /// <summary>
        /// Coordinates take any int, including negatives, because no range is checked here.
        /// </summary>
        public int y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _y;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _y = value;
            }
        }
        public int x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _x;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _x = value;
            }
        }
    }
}
