using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// The room's trade setting the trade opening (MCHNLF…) reads (declared nowhere): 1 lets
        /// those with rights open trades, 0 only the owner, others anyone. No column or settings
        /// packet holds it, so it reads 0.
        /// </summary>
        public int JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH;

        /// <summary>
        /// An exchange one of its users closed leaves the room's open ones (under the lock the room
        /// adds them under), so neither user is found in it any more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DropExchange(AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI exchange)
        {
            lock (HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ)
            {
                MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN.Remove(exchange);
            }
        }
    }
}
