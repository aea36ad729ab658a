using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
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
