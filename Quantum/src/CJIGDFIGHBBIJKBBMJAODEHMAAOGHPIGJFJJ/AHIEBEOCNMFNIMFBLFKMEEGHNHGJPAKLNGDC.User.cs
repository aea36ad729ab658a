using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ
{
    public partial class AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC
    {
        /// <summary>
        /// Raises a ticket: who sent it (0 for the system, when no session is given), its
        /// category and type, the reported user, the message, the room its sender is in (0 when
        /// none) and the chat lines it carries (each "user id: text"); it waits, open, for a
        /// moderator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HGENBFGMJGAIHGOCMOHHOADBBJCFMILNEGPN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int categoryId, int type, int reportedId, string message, List<Tuple<int, string>> chats)
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `moderation_tickets` (`sender_id`, `category_id`, `type`, `reported_id`, `message`, `room_id`, `chats`, `status`, `moderator_id`, `timestamp`) VALUES (@sender, @category, @type, @reported, @message, @room, @chats, 'open', 0, @now)");
                dbClient.AddParameter("sender", session != null && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null ? session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() : 0);
                dbClient.AddParameter("category", categoryId);
                dbClient.AddParameter("type", type);
                dbClient.AddParameter("reported", reportedId);
                dbClient.AddParameter("message", message);
                dbClient.AddParameter("room", session?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()?.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC()?.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO ?? 0);
                dbClient.AddParameter("chats", string.Join("\n", chats.Select(chat => chat.Item1 + ": " + chat.Item2)));
                dbClient.AddParameter("now", QuantumEnvironment.GetUnixTimestamp());
                dbClient.RunQuery();
            }
        }

        /// <summary>
        /// The session's moderator picks an open ticket.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BMEMPOPKEJLECMJBCEDONGBIPPOFFLNKPBKM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int ticketId)
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("UPDATE `moderation_tickets` SET `status` = 'picked', `moderator_id` = @moderator WHERE `id` = @id AND `status` = 'open'");
                dbClient.AddParameter("moderator", session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                dbClient.AddParameter("id", ticketId);
                dbClient.RunQuery();
            }
        }

        /// <summary>
        /// The session's moderator releases a ticket it picked: open again, for any moderator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AFDAENIEMBFKBAEJIFPHBDEJDLCEEJOKMFJI(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int ticketId)
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("UPDATE `moderation_tickets` SET `status` = 'open', `moderator_id` = 0 WHERE `id` = @id AND `status` = 'picked' AND `moderator_id` = @moderator");
                dbClient.AddParameter("moderator", session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                dbClient.AddParameter("id", ticketId);
                dbClient.RunQuery();
            }
        }

        /// <summary>
        /// The session's moderator closes a ticket it picked, with the result it gives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseTicket(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int ticketId, int result)
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("UPDATE `moderation_tickets` SET `status` = 'closed', `result` = @result WHERE `id` = @id AND `status` = 'picked' AND `moderator_id` = @moderator");
                dbClient.AddParameter("result", result);
                dbClient.AddParameter("moderator", session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                dbClient.AddParameter("id", ticketId);
                dbClient.RunQuery();
            }
        }
    }
}
