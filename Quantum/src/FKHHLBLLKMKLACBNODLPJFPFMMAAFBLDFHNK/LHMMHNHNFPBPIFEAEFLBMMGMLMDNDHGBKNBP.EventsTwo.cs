using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Rooms.Slots;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        private RoomSlotManager _slotManager;

        /// <summary>The room's text slots, read on the first ask.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomSlotManager GetSlotManager()
        {
            return _slotManager ?? (_slotManager = new RoomSlotManager(LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
        }
    }
}
