/*
 * Runs a debug chat command whose first argument picks a room maintenance action: saving
 * furniture, changing an item's interaction type, deleting recent chat logs, toggling the wired
 * handler and several room flags, setting the task timer, or sending other users to an item.
 * Execute first finds the caller's RoomUser, then dispatches on parameters[1], and each branch
 * reports its result to the room through SendDebug. Exceptions thrown inside the switch are caught
 * and reported as a debug message with the exception text rather than propagating.
 */
using System;
using System.Drawing;
using ChatCommands;
using Core;
using Database;
using GameClients;
using Items;
using Rooms;

namespace DebugCommands
{
    class LogRoomCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_log_room"; }
        }

        public string Parameters
        {
            get { return ""; }
        }

        public string Description
        {
            get { return "[DEBUG]"; }
        }
        
        public void Execute(GameClient session, Room room,
            string[] parameters)
        {
            RoomUser user = null;
            // With one element, the command word alone, there is no subcommand, so the caller only
            // gets a "?" whisper.
            if (parameters.Length == 1)
            {
                session.SendWhisper("?", 1);
                return;
            }
            // The caller's room user is needed for "front" tiles and to exclude them in
            // allwalktofurni; without one the command returns silently.
            user = room.GetRoomUserManager().GetRoomUserByHabbo(session.GetHabbo().GetId());
            if (user == null)
            {
                return;
            }
            try
            {
                string commandKey = parameters[1];
                switch (commandKey)
                {
                    case "save":
                        using (IQueryAdapter classHandler = ServerEnvironment.GetDatabaseManager().GetQueryReactor())
                        {
                            room.GetRoomItemHandler().SaveFurniture(classHandler);
                        }
                        SendDebug(room, "[itemhandler] saving room");
                        break;

                    case "changeinteractor":
                        // Coordinates arrive as "x,y", so "3,5" becomes Point(3,5). The split runs
                        // even for "front" but its result is only used in the else branch.
                        string[] arrowSplit = parameters[2].Split(',');
                        Point newTile;
                        if (parameters[2] == "front")
                        {
                            newTile = user.GetSquareInFront();
                        }
                        else
                        {
                            newTile = new Point(int.Parse(arrowSplit[0]), int.Parse(arrowSplit[1]));
                        }
                        InteractionType to2 = InteractionTypes.GetTypeFromString(parameters[3]);
                        // Only the topmost item on the tile gets the new interaction type.
                        var item = room.GetGameMap().GetTopItem(newTile.X, newTile.Y, null);
                        if (item != null)
                        {
                            item.SetInteraction(to2);
                            SendDebug(room,
                                "[item] Set interactor " + parameters[3] + " to " + item.Id);
                        }
                        else
                        {
                            SendDebug(room, "[" + parameters[1] + "] item not found.");
                        }
                        break;

                    case "clearchatlog":
                        int to = int.Parse(parameters[2]);
                        // ORDER BY timestamp DESC with LIMIT selects the most recent rows, so an
                        // argument of 20 deletes this room's last 20 chat log entries.
                        using (IQueryAdapter on = ServerEnvironment.GetDatabaseManager().GetQueryReactor()) on.RunQuery(
                                $"DELETE FROM chatlogs WHERE room_id ='{room.Id}' ORDER BY timestamp DESC LIMIT {to}");
                        SendDebug(room, "[chatlog] removed " + to + " logs");
                        break;

                    case "wiredoff":
                        room.GetWiredHandler().Disable();
                        // The status is read back from the handler after the call, so the message
                        // reflects the state it actually reports.
                        SendDebug(room, "[wiredhandler] Status " + ServerEnvironment.BoolToEnum(room.GetWiredHandler().IsEnabled()));
                        break;

                    case "wiredon":
                        room.GetWiredHandler().Enable();
                        SendDebug(room, "[wiredhandler] Status " + ServerEnvironment.BoolToEnum(room.GetWiredHandler().IsEnabled()));
                        break;

                    case "logging":
                        // This case and the next two are toggles: each call flips the flag and
                        // reports the new value.
                        room.LoggingEnabled = !room.LoggingEnabled;
                        SendDebug(room, "Logging is " + ServerEnvironment.BoolToEnum(room.LoggingEnabled));
                        break;

                    case "logprocess":
                        room.ProcessLoggingEnabled = !room.ProcessLoggingEnabled;
                        SendDebug(room,
                            "Process logging is " + ServerEnvironment.BoolToEnum(room.ProcessLoggingEnabled));
                        break;

                    case "saver":
                        room.SaveFurnitureEnabled = !room.SaveFurnitureEnabled;
                        SendDebug(room,
                            "SaveFurniture is " + ServerEnvironment.BoolToEnum(room.SaveFurnitureEnabled));
                        break;

                    case "tasktimer":
                        // The reported message treats this value as milliseconds.
                        room.TaskTimer = int.Parse(parameters[2]);
                        SendDebug(room,
                            "[generic] Set room tasktimer to " + room.TaskTimer + "ms ");
                        break;

                    case "allwalktofurni":
                        int id = int.Parse(parameters[2]);
                        var furni = room.GetRoomItemHandler().GetItem(id);
                        if (furni == null)
                        {
                            SendDebug(room, "[" + parameters[1] + "] item not found.");
                            // Returns instead of breaking, which has the same effect because
                            // nothing runs after the switch.
                            return;
                        }

                        foreach (var habbo in room.GetRoomUserManager().GetUserList())
                        {
                            // The caller stays in place while every other user in the list starts
                            // walking to the item.
                            if (habbo != user)
                                habbo.WalkToItem(furni);
                        }

                        SendDebug(room, "[generic] Set all walking to item " + id);
                        break;

                    default:
                        session.SendWhisper("INVALID", 1);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Index and parse errors from missing or malformed arguments in the branches above
                // are reported here.
                SendDebug(room, "[error] Exception executing " + parameters[1] + " e:" + ex.Message);
            }

        }
        /// <summary>
        /// All command output goes through this wrapper to the room's debug channel.
        /// </summary>
        private void SendDebug(Room room, string message)
        {
            room.SendDebug(message);
        }
    }
}
