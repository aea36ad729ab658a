/*
 * Applies a settings command to the session's current room, sent as text in the form
 * "command;value". The handler checks, in order, that the message, its value part, the room, the
 * room user and the looked-up item all exist, and returns silently as soon as one is missing. It
 * then changes fields on the room's settings object or on the item. Numeric values are clamped to
 * fixed ranges, and some clamps send the user a notice. The static helpers do the casts to the
 * concrete room, user and session types.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF;
using Newtonsoft.Json;
using Quantum;
using log4net;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
  internal class DEADDOIPFCBKDBMMBAAHNBILAJDMADMJDNHG : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
  {
    /// <summary>
    /// Handles one message. Nothing is sent back except the notices in case "3" and the reply to an
    /// unknown command. Every other failed check returns without any reply.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, Fleck.IWebSocketConnection connection)
    {
      if (string.IsNullOrEmpty(message))
      {
        return;
      }
      // Split keeps empty entries, so "4;" gives two parts with an empty value, which TryParse
      // then rejects. Every command needs a value part, even "1" and "7", which never read it.
      string[] parts = message.Split(new char[]{';'});
      if (parts.Length < 2)
      {
        return;
      }
      // The room is checked for null here. GetRoom below calls the same getter again and casts the
      // result without a further check.
      if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
      {
        return;
      }
      FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP roomUser = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
      if (roomUser == null)
      {
        return;
      }
      // The lookup key is the room's own id, not a value taken from the message.
      FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetItem(GetItemCollection(roomUser), ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetRoom(session)).GetId());
      if (item == null)
      {
        return;
      }
      // All cases except "1" to "2" write into this one settings object of the room, so the
      // changes are seen by anything that reads that room's settings.
      PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.JLGNGJEFPIOLDJBJKEAABFPDCFGPEOKHOGPN settings = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetRoom(session)).LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK;
      string command = parts[0];
      switch (command)
      {
        case "1":
        {
          settings.NEOBNIJFJFGDHFJAPABNCBOMGABHAGKFOCLP = false;
          item.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = true;
          return;
        }
        case "2":
        {
          // Only the exact text "1" enables the flag. Any other value, including "true", disables
          // it.
          bool enabled = parts[1] == "1";
          item.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = enabled;
          return;
        }
        case "3":
        {
          double height;
          if (!double.TryParse(parts[1], out height))
          {
            return;
          }
          // The value is clamped to the range -12 to 64, with a notice at each end. For example,
          // "3;70" stores 64, and "3;-20" stores -12.
          if (height > 64d)
          {
            height = 64d;
            session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("[BC] El valor máximo se ha establecido a 64.", 1);
          }
          else if (height < 0d)
          {
            // -100 is tested before the -12 clamp, because otherwise it would be clamped to -12.
            // It turns the feature off and leaves the stored height unchanged.
            if (height == -100d)
            {
              settings.JDKHJOJIEAFEBCOOIPKFHEAOHBNJLMHPMPPO = false;
              session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("[BC] Stack desactivado.", 1);
              return;
            }
            if (height < -12d)
            {
              height = -12d;
              session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("[BC] El valor mínimo se ha establecido a -12.", 1);
            }
          }
          // Any accepted height turns the flag back on, which undoes an earlier "-100".
          settings.JDKHJOJIEAFEBCOOIPKFHEAOHBNJLMHPMPPO = true;
          settings.KPNKGHPFJJDCDFENNNMDJCIIGJMDNOLCMHIP = height;
          return;
        }
        case "4":
        {
          int state;
          if (!int.TryParse(parts[1], out state))
          {
            return;
          }
          // The value is clamped silently to the range 0 to 10. For example, "4;15" stores 10 and
          // "4;-3" stores 0.
          if (state > 10)
          {
            state = 10;
          }
          else if (state < 0)
          {
            state = 0;
          }
          settings.DPKNDMNCJEMABEIJMAOHHCLBJHLCBGILHACI = state;
          return;
        }
        case "5":
        {
          // "-1" resets all three related fields together, "1" sets only the flag, and any other
          // value changes nothing.
          if (parts[1] == "-1")
          {
            settings.IFHIHGACCACFCEIGDPKNDJGGLCHPKFFHEJNJ = false;
            settings.HOMJFHGGKDAKJHHFCMNCNMOPHFEOCANLFNFH = 0;
            settings.GFIFNONLMMELCOMBFFDGOKDBGADMCAGFJPHA = "";
          }
          else if (parts[1] == "1")
          {
            settings.IFHIHGACCACFCEIGDPKNDJGGLCHPKFFHEJNJ = true;
          }
          return;
        }
        case "6":
        {
          int rotation;
          if (!int.TryParse(parts[1], out rotation))
          {
            return;
          }
          // The allowed range is -1 to 4. Values above 4 wrap to 0 rather than clamping to 4, so
          // "6;7" stores 0, while "6;-5" stores -1.
          if (rotation > 4)
          {
            rotation = 0;
          }
          else if (rotation < -1)
          {
            rotation = -1;
          }
          settings.DINFCOOJKHKKMIKPDAMDEBNIBOHELONMHNJB = rotation;
          return;
        }
        case "7":
        {
          settings.FCCKGDAKOCIGACCIOFBNFEMEEILNJJECCOPC = true;
          return;
        }
        default:
        {
          SendNotification(session, "BCMenu: No se reconoció el comando");
          return;
        }
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DEADDOIPFCBKDBMMBAAHNBILAJDMADMJDNHG()
    {
      Initialize();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItemCollection(object roomUser)
    {
      // Casts to the room user type and returns its GetRoomUserManager result, which GetItem then
      // casts to its own collection type.
      return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).GetRoomUserManager();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRoom(object session)
    {
      return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItem(object collection, int itemId)
    {
      // Looks up an entry by integer id in the given collection. The caller treats a null result
      // as "nothing to change".
      return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)collection).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(itemId);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SendNotification(object session, object text)
    {
      ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO((string)text);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize()
    {
      JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }
  }
}
