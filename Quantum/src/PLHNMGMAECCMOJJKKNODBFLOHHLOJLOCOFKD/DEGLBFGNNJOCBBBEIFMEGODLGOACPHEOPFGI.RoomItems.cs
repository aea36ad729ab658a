using System;
using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        private DateTime _lastItemMove;

        /// <summary>
        /// When the user last moved an item in someone else's room (the move handler IJDFBP….PJEIHA…
        /// reads and sets it, declared nowhere); DateTime.MinValue before the first move.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateTime DHMKEKAIOFBJKDCKABCACFAAEKOLMODMOKIN() => _lastItemMove;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OKGHKANLJLEKMFFHDEPDDGLMNCLMHHHFLMJM(DateTime time) => _lastItemMove = time;
    }
}
