/*
 * Turns the message text into a game type with GameTypeUtility.StringToGameType. It hands that
 * value, the session and a fixed false flag to a manager, which it reaches through the same static
 * root. No checks are done before the call.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF;
using Newtonsoft.Json;
using Quantum;
using log4net;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
  internal class KHOEHIBBNGJKPPHGAKHEKEFFHLDHMMLNILDB : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, Fleck.IWebSocketConnection connection)
    {
      // No null or empty check is done on the message, so unknown text is handled entirely by
      // StringToGameType.
      HandlePacket(((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB(), session, Games.GameTypeUtility.StringToGameType(message), false);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public KHOEHIBBNGJKPPHGAKHEKEFFHLDHMMLNILDB()
    {
      JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGame()
    {
      return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
    }
    
    /// <summary>
    /// The only call site always passes false for the flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void HandlePacket(object manager, object session, FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB packet, bool flag)
    {
      ((FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD)manager).PKGJFLDDHHOGNDGMPMLCCEPCMFECBNAFJIJM((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, packet, flag);
    }
  }
}
