/*
 * Holds a grid coordinate and a one-byte value, all assigned in the constructor; the value is read
 * back through the value property.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Pathfinding
{
    public partial struct GridPoint
    {
        private byte _value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridPoint(int posX, int posY, byte pointValue)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            x = posX;
            y = posY;
            value = pointValue;
        }
        /// <summary>
        /// The setter is private, so code outside the struct can read value but cannot change it
        /// after construction.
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
    }
}
