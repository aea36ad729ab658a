/*
 * Handles an incoming message by taking a client from the shared database manager and releasing it
 * again before returning; neither the sender nor the message is read. The constructor runs a
 * shared static call first and then hands the new instance to hmj.
 */
using System;
using System.Runtime.CompilerServices;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal partial class CDAGEABNCGOIKINOCHFBFCCFCHHAMFNLNCIE : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK client = ((LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager()).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();

            try
            {
            }
            finally
            {
                // The null check means Dispose is only called when the database manager actually
                // handed back a client, so a null result passes through without an exception.
                if (client != null)
                {
                    ((IDisposable)client).Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CDAGEABNCGOIKINOCHFBFCCFCHHAMFNLNCIE()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hmj(this);
        }
    }
}
