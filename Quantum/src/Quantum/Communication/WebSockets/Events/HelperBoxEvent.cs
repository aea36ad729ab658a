/*
 * Answers a helper-box request by sending the session two tab-separated messages. The one prefixed
 * 29| lists the user's own topics (type 2), the commands returned for them (type 0) and every
 * topic (type 1), in that order. The one prefixed 47| pairs each command key with a second value
 * taken from that command. Nothing is sent unless the socket check passes and the
 * helperbox_enabled setting is true.
 */
using System;
using System.Collections.Generic;
using Fleck;
using Quantum.HabboHotel.Helpers;
using Quantum.HabboHotel.Rooms.Chat.Commands;

namespace Quantum.Communication.WebSockets.Events
{
    internal class HelperBoxEvent : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(GameClient session, string data, IWebSocketConnection socket)
        {
            if (!((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)QuantumEnvironment.GetGame()).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(socket))
                return;

            if (!QuantumEnvironment.GetSettingsManager().GetBool("helperbox_enabled"))
                return;

            // Tab (character 9) separates both the fields and the records, so each entry appends
            // its fields and then one trailing tab.
            string tab = Convert.ToChar(9).ToString();
            string helperData = "";
            string commandData = "";

            foreach (HelperTopic topic in QuantumEnvironment.GetGame().GetHelperManager().GetUserTopics(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()))
            {
                helperData += string.Join(tab, new string[] { "2", topic.Name }) + tab;
            }

            foreach (KeyValuePair<string, NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL> command in QuantumEnvironment.GetGame().GetChatManager().JFLDMALLOBJBFMFCAGFLNDMJNGAFLGKECPCI().GetCommandsForUser(session, true))
            {
                bool canUse = QuantumEnvironment.GetGame().GetChatManager().JFLDMALLOBJBFMFCAGFLNDMJNGAFLGKECPCI().CanUse(session, command.Key);

                // Each command record has four fields: type 0, the key, a value from the command,
                // and 1 or 0 depending on CanUse for that key.
                helperData += string.Join(tab, new string[] { "0", command.Key, command.Value.GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID(), canUse ? "1" : "0" }) + tab;
                commandData += string.Join(tab, new string[] { command.Key, command.Value.JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() }) + tab;
            }

            foreach (HelperTopic topic in QuantumEnvironment.GetGame().GetHelperManager().GetTopics())
            {
                helperData += string.Join(tab, new string[] { "1", topic.Name }) + tab;
            }

            // Removes the single trailing tab left by the last entry; an empty list stays empty,
            // so the message is only its prefix.
            if (helperData.Length > 0)
                helperData = helperData.Substring(0, helperData.Length - 1);
            if (commandData.Length > 0)
                commandData = commandData.Substring(0, commandData.Length - 1);

            session.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("29|" + helperData);
            session.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("47|" + commandData);
        }
    }
}
