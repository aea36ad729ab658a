/*
 * Decides what happens to the session's player in the game bound to the session's room. The room's
 * id is used as the key to look up a game in a registry reached through a chain of static calls.
 * If no game is found, the message is ignored. The exact message "1" rejoins the game, and any
 * other text leaves it. The constructor runs the shared static initializer and then the empty
 * hook.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF;
using Newtonsoft.Json;
using Quantum;
using log4net;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
  internal partial class JHGFIIDGJCICACLDCFNILLAKDJPPCHMLJBNB : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, Fleck.IWebSocketConnection connection)
    {
      FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA game;
      // The out-parameter lookup returns false when no game is keyed by this room id, and the
      // handler then does nothing.
      if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().OKJPKHNLBCBEIOAKHILMOOPJKAFCDKOHEOPH(GetRoomId(GetRoom(session)), out game))
      {
        return;
      }
      // Only the exact string "1" rejoins. Anything else, including an empty string, falls through
      // to Leave. The boolean results of both calls are discarded.
      if (message == "1")
      {
        Rejoin(game, session, "REJOIN_GAME");
        return;
      }
      Leave(game, session);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public JHGFIIDGJCICACLDCFNILLAKDJPPCHMLJBNB()
    {
      Initialize();
      tu(this);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRoom(object session)
    {
      return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetRoomId(object room)
    {
      // Reads the integer id that is used as the key for the game lookup.
      return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)room).FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool Rejoin(object game, object session, object reason)
    {
      // Passes the session and the reason text to the game. The handler always sends "REJOIN_GAME"
      // as that reason.
      return ((FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA)game).LOKOAAILBFPJJJBJPLLDHDGFPJJABOOAHOHH((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, (string)reason);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool Leave(object game, object session)
    {
      return ((FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA)game).MCAJIOBGPINMGDLHGNLLAFJADDLFIDIMDGAP((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize()
    {
      JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }

      /// <summary>
      /// The per-instance hook the constructor calls; the handler holds no state of its own.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static void tu(JHGFIIDGJCICACLDCFNILLAKDJPPCHMLJBNB instance)
      {
      }
  }
}
