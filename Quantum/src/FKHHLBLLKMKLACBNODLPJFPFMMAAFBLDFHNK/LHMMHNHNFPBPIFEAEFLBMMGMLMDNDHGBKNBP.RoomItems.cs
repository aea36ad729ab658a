using System;
using System.Runtime.CompilerServices;
using log4net;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        private static readonly ILog RoomLog = LogManager.GetLogger("FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP");

        /// <summary>
        /// When a user last entered the room (the move handler IJDFBP….PJEIHA… reads it under this
        /// name, declared nowhere; the room user manager sets it through DMPGNP…).
        /// </summary>
        public DateTime EDHPBLOIILIEEBFLBKCFMKJOOAJBFLHIBMDK => lastEntered;

        /// <summary>
        /// A line of what was done in the room (the move handler writes who moved which item where;
        /// declared nowhere): the debug log, with the room's id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA(string message)
        {
            RoomLog.Debug("Room " + RoomId + ": " + message);
        }
    }
}
