/*
 * Runs two fire-and-forget tasks for a room: firing the user-enters-room trigger a second after
 * entry, and stamping the exit time on a user's latest visit row. Both methods are async void, so
 * callers cannot await them or observe their exceptions. The second method discards every
 * exception it meets.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
  public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
  {
    private async void OnUserEnteredRoomDelayed(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session)
    {
      // This check comes before the delay, so a room with no such trigger skips the wait entirely.
      if (!this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FEEOHAKKJFIGNIHHMMPACHBJGBFAAPCPLODD(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerUserEntersRoom))
        return;

      // The session or its user may be gone after the wait, so everything below is checked again.
      await Task.Delay(1000);

      if (Session == null || Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
        return;

      // The room and its handler are read again after the wait rather than reused from the first
      // check.
      LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE;
      if (room == null)
        return;

      PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP handler = room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
      if (handler == null)
        return;

      // The session's user is the only trigger argument.
      handler.OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerUserEntersRoom, new object[] { Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() });
    }

    private async void UpdateRoomVisitExit(int HabboID)
    {
      try
      {
        // The using block disposes the database client even when the query throws.
        using (CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
        {
          // Only the newest visit row, the one with the highest entry_timestamp, for this room and
          // user gets the exit time. The values are concatenated straight into the SQL text.
          await ((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG) dbClient).HMOJDMFHCNFINELBGGJBKOPHKCNNMBNINNBN("UPDATE user_roomvisits SET exit_timestamp = '" + ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + "' WHERE room_id = '" + this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId + "' AND user_id = '" + HabboID + "' ORDER BY entry_timestamp DESC LIMIT 1").ConfigureAwait(false);
        }
      }
      catch
      {
      }
    }
  }
}
