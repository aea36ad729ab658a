/*
 * Answers a request only for connections that the connection manager already knows. It then sends
 * back a "27|" reply with a value read from the global root object. Unknown connections get no
 * reply. The constructor runs the shared static initializer and then the empty hook.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF;
using Newtonsoft.Json;
using Quantum;
using log4net;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
  internal partial class NKLJCMLMOANDLMDLBNDAACKLPKKALEAJFEMH : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, Fleck.IWebSocketConnection connection)
    {
      // The check uses the Fleck connection object, not the session, so the session is only used
      // to send the reply.
      if (!IsRegistered(GetConnectionManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()), connection))
      {
        return;
      }
      // The reply is the prefix "27|" followed by the value from the root object's getter chain,
      // joined as a string.
      session.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("27|" + HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP().KLNBADFAPMFOMAKHNKONFOKMAFCEOGGBAPKO());
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public NKLJCMLMOANDLMDLBNDAACKLPKKALEAJFEMH()
    {
      Initialize();
      ts(this);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetConnectionManager(object game)
    {
      // Gets the object that IsRegistered casts to the manager type holding the known connections.
      return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsRegistered(object manager, object connection)
    {
      // Returns the manager's answer for this exact connection. A false answer stops the reply.
      return ((HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA)manager).EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN((Fleck.IWebSocketConnection)connection);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize()
    {
      JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }

    /// <summary>
    /// The per-instance hook the constructor calls; the handler holds no state of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static void ts(NKLJCMLMOANDLMDLBNDAACKLPKKALEAJFEMH instance)
    {
    }
  }
}
